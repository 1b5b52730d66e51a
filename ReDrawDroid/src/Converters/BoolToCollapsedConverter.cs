/*
 * Turns a bound value into an Android view state that hides the view when the value is true and
 * shows it when false; converting back is not supported.
 */
using System;
using Android.Graphics;
using Android.Views;
using Codon.MissingTypes.System.Windows.Data;
using Splat;

namespace ReDraw.Droid.Converters
{
    public class BoolToCollapsedConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Convert.ToBoolean treats null as false, so a null value leaves the view visible.
            return System.Convert.ToBoolean(value) ? ViewStates.Gone : ViewStates.Visible;
        } 

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
