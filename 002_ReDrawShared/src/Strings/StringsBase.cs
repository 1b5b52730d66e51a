using System;
using System.Collections.Generic;
using System.IO;

namespace ReDraw.Shared.Strings
{
    /// <summary>
    /// Serves texts from the embedded tables Tables/en.txt and Tables/es.txt: one "key = value" a line
    /// (split at the first '=', both sides trimmed; lines without '=' are skipped; "\n" in a value is a
    /// line break). A key missing from the current table comes from English, one missing there too
    /// comes back as the key. The language is shared by everyone; tables load once, on first use.
    /// </summary>
    public class StringsBase
    {
        private const string English = "en";

        private static readonly Dictionary<string, Lazy<Dictionary<string, string>>> _tables = new Dictionary<string, Lazy<Dictionary<string, string>>>
        {
            { English, new Lazy<Dictionary<string, string>>(() => LoadTable(English)) },
            { "es", new Lazy<Dictionary<string, string>>(() => LoadTable("es")) },
        };

        private static volatile string _language = English;

        // "es", "es-ES" and "es_ES" all pick Spanish; an unknown or missing locale picks English.
        public static void Initialize(string locale)
        {
            var language = (locale ?? English).Split('-', '_')[0].Trim().ToLowerInvariant();
            _language = _tables.ContainsKey(language) ? language : English;
        }

        public virtual void SetLocale(string locale)
        {
            Initialize(locale);
        }

        public static string GetString(string key)
        {
            string value;
            if (_tables[_language].Value.TryGetValue(key, out value) || _tables[English].Value.TryGetValue(key, out value))
            {
                return value;
            }
            return key;
        }

        private static Dictionary<string, string> LoadTable(string language)
        {
            var table = new Dictionary<string, string>();
            using (var reader = new StreamReader(typeof(StringsBase).Assembly.GetManifestResourceStream("ReDraw.Shared.src.Strings.Tables." + language + ".txt")))
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    var split = line.IndexOf('=');
                    if (split > 0)
                    {
                        table[line.Substring(0, split).Trim()] = line.Substring(split + 1).Trim().Replace("\\n", "\n");
                    }
                }
            }
            return table;
        }
    }
}
