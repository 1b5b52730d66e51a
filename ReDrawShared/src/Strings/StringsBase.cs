using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace ReDraw.Shared.Strings
{
    /// <summary>
    /// Serves texts from the embedded "key = value" tables Tables/en.txt and Tables/es.txt. A key
    /// missing from the current table comes from English, one missing there too comes back as the key.
    /// </summary>
    public class StringsBase
    {
        private static readonly Dictionary<string, Dictionary<string, string>> _tables = new[] { "en", "es" }.ToDictionary(x => x, LoadTable);

        private static volatile string _language = "en";

        public static void Initialize(string locale)
        {
            _language = locale;
        }

        public virtual void SetLocale(string locale)
        {
            Initialize(locale);
        }

        public static string GetString(string key)
        {
            return _tables[_language].TryGetValue(key, out var value) || _tables["en"].TryGetValue(key, out value) ? value : key;
        }

        private static Dictionary<string, string> LoadTable(string language)
        {
            using (var reader = new StreamReader(typeof(StringsBase).Assembly.GetManifestResourceStream("ReDraw.Shared.src.Strings.Tables." + language + ".txt")))
            {
                return reader.ReadToEnd().Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries)
                    .Select(l => l.Split(new[] { '=' }, 2)).ToDictionary(p => p[0].Trim(), p => p[1].Trim());
            }
        }
    }
}
