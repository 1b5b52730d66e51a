/*
 * Parses a "#AARRGGBB"-style hex string into a System.Drawing.Color.
 */
namespace ReDraw.Shared.Tools
{
    public static class ColorTools
    {
		public static System.Drawing.Color StringToColor(this string hexColor)
		{
			// Character 0 is skipped, so "#FF102030" gives alpha 255, red 16, green 32, blue 48; a
			// string shorter than nine characters makes Substring throw.
			var a = byte.Parse(hexColor.Substring(1, 2), System.Globalization.NumberStyles.HexNumber);
			var r = byte.Parse(hexColor.Substring(3, 2), System.Globalization.NumberStyles.HexNumber);
			var g = byte.Parse(hexColor.Substring(5, 2), System.Globalization.NumberStyles.HexNumber);
			var b = byte.Parse(hexColor.Substring(7, 2), System.Globalization.NumberStyles.HexNumber);

			return System.Drawing.Color.FromArgb(a, r, g, b);
		}
    }
}
