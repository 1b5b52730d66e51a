using System.Drawing;

namespace ReDraw.Droid.Tools
{
    public static class ColorExtensions
    {
        /// <summary>
        /// Compares the ARGB values only; Color's == also compares names.
        /// </summary>
        public static bool IsSame(this Color color, Color other)
        {
            return color.ToArgb() == other.ToArgb();
        }
    }
}
