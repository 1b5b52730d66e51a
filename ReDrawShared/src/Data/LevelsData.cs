/*
 * Loads the level list by reading the embedded JSON resource whole and deserializing it with
 * Json.NET into SavedLevel objects.
 */
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;
using ReDraw.Shared.Models;

namespace ReDraw.Shared.Data
{
    /// <summary>
    /// Reads the levels embedded as src/Data/Levels.json.
    /// </summary>
    public static class LevelsData
    {
        public static List<SavedLevel> Read()
        {
            // The name must match the embedded file's path in dotted form, or the lookup finds
            // nothing.
            using (var reader = new StreamReader(typeof(LevelsData).Assembly.GetManifestResourceStream("ReDraw.Shared.src.Data.Levels.json")))
            {
                return JsonConvert.DeserializeObject<List<SavedLevel>>(reader.ReadToEnd());
            }
        }
    }
}
