/*
 * Maps a Pack to its localized display name, taken from the bound strings, and to its inclusive
 * range of level group numbers.
 */
using System;
using ReDraw.Shared.Strings;

namespace ReDraw.Shared.Models
{
    public static class PackExtensions
    {
        public static string GetPackName(this Pack pack, BindableReDrawStrings strings)
        {
            switch (pack)
            {
                case Pack.Learn: return strings.LevelPackLearn;
                case Pack.Second: return strings.LevelPack2;
                case Pack.Extreme: return strings.LevelPackExtreme;
                // Originals and any value outside the enum both fall back to the original pack's
                // name.
                default: return strings.LevelPackOriginal;
            }
        }

        /// <summary>
        /// First and last group of the pack, both inclusive.
        /// </summary>
        public static Tuple<int, int> GetPackBounds(this Pack pack)
        {
            switch (pack)
            {
                case Pack.Originals: return Tuple.Create(1, 8);
                case Pack.Learn: return Tuple.Create(9, 10);
                case Pack.Second: return Tuple.Create(11, 13);
                case Pack.Extreme: return Tuple.Create(14, 18);
                // Values outside the enum get null, so callers must check before reading Item1 and
                // Item2; for example, Learn gives groups 9 to 10.
                default: return null;
            }
        }
    }
}
