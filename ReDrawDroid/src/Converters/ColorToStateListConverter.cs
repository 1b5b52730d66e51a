/*
 * Turns a bound System.Drawing.Color into an Android ColorStateList, using the full colour for the
 * enabled state and a half-transparent copy for the others. ConvertBack maps an Android colour
 * back to System.Drawing.Color. Null or other values get an all-transparent list, or Transparent
 * when converting back.
 */
using Android.Content.Res;
using Android.Graphics;
using Codon.MissingTypes.System.Windows.Data;
using Splat;
using System;
using System.Drawing;
using System.Globalization;

namespace ReDraw.Droid.Converters
{
    public class ColorToStateListConverter
        : IValueConverter
    {
        /// <summary>
        /// Rows pair index by index with the colour arrays; ColorStateList uses the first row
        /// matching the view's state, so row order decides the result.
        /// </summary>
        private static int[][] states = new int[][]
        {
            new int[] { Android.Resource.Attribute.StateEnabled },
            new int[] { -Android.Resource.Attribute.StateEnabled },
            new int[] { -Android.Resource.Attribute.StateChecked },
            new int[] { Android.Resource.Attribute.StatePressed }
        };

        private static int[] colors = new int[]
        {
            Android.Graphics.Color.Transparent,
            Android.Graphics.Color.Transparent,
            Android.Graphics.Color.Transparent,
            Android.Graphics.Color.Transparent
        };

        /// <summary>
        /// Built once and shared by every conversion that falls back to transparent.
        /// </summary>
        private static ColorStateList stateList = new ColorStateList(states, colors);

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null)
            {
                return stateList;
            }

            if (value is System.Drawing.Color)
            {
                var color = ((System.Drawing.Color)value).ToNative();
                // Keeps the RGB values and sets alpha to 128, so opaque red (255,0,0) becomes
                // (128,255,0,0), roughly half transparent.
                var lightColor = Android.Graphics.Color.Argb(128, color.R, color.G, color.B);

                var colors = new int[]
                {
                    color,
                    lightColor,
                    lightColor,
                    lightColor
                };

                return new ColorStateList(states, colors);
            }
            return stateList;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null)
            {
                return System.Drawing.Color.Transparent;
            }

            if (value is Android.Graphics.Color)
            {
                return ((Android.Graphics.Color)value).FromNative();
            }
            return System.Drawing.Color.Transparent;
        }
    }
}
