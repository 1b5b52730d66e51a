/*
 * A UI language as a locale code and display name; Supported lists them, with English first as the
 * fallback.
 */
namespace ReDraw.Shared.Services
{
    public class Language
    {
        public static readonly Language[] Supported =
        {
            new Language { Locale = "en", DisplayName = "English" },
            new Language { Locale = "es", DisplayName = "Español" }
        };

        public string Locale { get; set; }
        public string DisplayName { get; set; }
    }
}
