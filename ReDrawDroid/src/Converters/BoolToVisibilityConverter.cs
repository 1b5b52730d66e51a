/*
 * Turns a bound value into an Android view state that shows the view when the value is true and
 * hides it when false; converting back is not supported.
 */
using System;
using Android.Graphics;
using Android.Views;
using Codon.MissingTypes.System.Windows.Data;
using Splat;

namespace ReDraw.Droid.Converters
{
    public class BoolToVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Gone rather than Invisible, so a hidden view also gives up its layout space.
            return System.Convert.ToBoolean(value) ? ViewStates.Visible : ViewStates.Gone;
        } 

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
