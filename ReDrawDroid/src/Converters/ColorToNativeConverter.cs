/*
 * Converts colors between System.Drawing and Android for bindings, through Splat's ToNative and
 * FromNative extensions. In either direction, null or a value of any other type becomes
 * transparent instead of failing.
 */
using System;
using Android.Graphics;
using Codon.MissingTypes.System.Windows.Data;
using Splat;

namespace ReDraw.Droid.Converters
{
    public class ColorToNativeConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Null gets an early return here because the type checks below would not match it
            // anyway.
            if (value == null) { return Color.Transparent; }

            if (value is System.Drawing.Color)
            {
                return ((System.Drawing.Color)value).ToNative();
            }

            return Android.Graphics.Color.Transparent;
        } 

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value == null) { return System.Drawing.Color.Transparent; }

            if (value is Android.Graphics.Color)
            {
                return ((Android.Graphics.Color)value).FromNative();
            }

            return System.Drawing.Color.Transparent;
        }
    }
}
