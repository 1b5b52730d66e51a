using System;
using Android.Text.Method;
using Codon.MissingTypes.System.Windows.Data;

namespace ReDraw.Droid.Converters
{
    /// <summary>
    /// Makes the links in a text view clickable, whatever the bound value.
    /// </summary>
    public class MovementMethodConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return LinkMovementMethod.Instance;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
