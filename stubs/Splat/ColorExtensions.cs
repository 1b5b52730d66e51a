// Stand-in for Splat's colour extensions: between System.Drawing colours and Android colours.
namespace Splat
{
    public static class ColorExtensions
    {
        public static global::Android.Graphics.Color ToNative(this System.Drawing.Color value)
            => global::Android.Graphics.Color.Argb(value.A, value.R, value.G, value.B);

        public static System.Drawing.Color FromNative(this global::Android.Graphics.Color value)
            => System.Drawing.Color.FromArgb(value.A, value.R, value.G, value.B);
    }
}
