/*
 * Holds the store product ids as constants and maps packs onto them, for single lookups or for the
 * full set of pack products.
 */
using System.Collections.Generic;

namespace ReDraw.Shared.Models
{
    /// <summary>
    /// Store product ids of the packs and of unlimited ink.
    /// </summary>
    public static class PackIds
    {
        public const string IdLevelOriginal = "levelpack_original";
        public const string IdLevelLearn = "levelpack_learn";
        public const string IdLevel2 = "levelpack_2";
        public const string IdLevelExtreme = "levelpack_extreme";
        public const string IdUnlimitedInk = "unlimited_ink";

        public static string GetIdForPack(Pack pack)
        {
            switch (pack)
            {
                case Pack.Learn: return IdLevelLearn;
                case Pack.Second: return IdLevel2;
                case Pack.Extreme: return IdLevelExtreme;
                // Originals and any value outside the enum both map to the original pack id.
                default: return IdLevelOriginal;
            }
        }

        public static IEnumerable<string> GetAllPackIds()
        {
            // Unlimited ink is left out, so only the four pack products come back, in enum order,
            // as a new array each call.
            return new[] { IdLevelOriginal, IdLevelLearn, IdLevel2, IdLevelExtreme };
        }
    }
}
