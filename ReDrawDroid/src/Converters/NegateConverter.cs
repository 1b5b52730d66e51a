using System;
using Codon.MissingTypes.System.Windows.Data;

namespace ReDraw.Droid.Converters
{
    /// <summary>
    /// Turns true into false and back; null counts as false, so it gives true.
    /// </summary>
    public class NegateConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return !System.Convert.ToBoolean(value);
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return !System.Convert.ToBoolean(value);
        }
    }
}
