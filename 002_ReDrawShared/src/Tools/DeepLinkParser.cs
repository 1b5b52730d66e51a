namespace ReDraw.Shared.Tools
{
    /// <summary>
    /// Reads a launch link "root?first&amp;second", e.g. "Levels?Learn": Root "Levels", FirstParameter
    /// "Learn" (for "key=value" the value).
    /// </summary>
    public class DeepLinkParser
    {
        public string Root { get; private set; }
        public string FirstParameter { get; private set; }

        public static DeepLinkParser Create(string link)
        {
            var parts = (link ?? string.Empty).Split(new[] { '?' }, 2);
            var parser = new DeepLinkParser { Root = parts[0].Trim('/') };

            if (parts.Length > 1 && parts[1].Length > 0)
            {
                var first = parts[1].Split('&')[0];
                parser.FirstParameter = first.Substring(first.IndexOf('=') + 1);
            }

            return parser;
        }
    }
}
