using System;
using System.Collections.Generic;
using System.Linq;

namespace ReDraw.Shared.Navigation
{
    /// <summary>
    /// Page keys; PageKeys maps each key to the platform's page type (filled by IPageAssociation).
    /// </summary>
    public static class Pages
    {
        public const string Main = "Main";
        public const string Playing = "Playing";
        public const string Settings = "Settings";
        public const string Levels = "Levels";
        public const string Packs = "Packs";
        public const string Purchase = "Purchase";
        public const string Help = "Help";
        public const string Finished = "Finished";
        public const string Statistics = "Statistics";

        public static Dictionary<string, Type> PageKeys { get; } = new Dictionary<string, Type>();

        /// <summary>
        /// The page key named by a deep link's root, ignoring case; Main when none matches.
        /// </summary>
        public static string GetPageFromArgument(string argument)
        {
            var keys = new[] { Main, Playing, Settings, Levels, Packs, Purchase, Help, Finished, Statistics };
            return keys.FirstOrDefault(x => string.Equals(x, argument, StringComparison.OrdinalIgnoreCase)) ?? Main;
        }
    }
}
