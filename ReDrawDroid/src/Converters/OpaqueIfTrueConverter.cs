using System;
using Codon.MissingTypes.System.Windows.Data;

namespace ReDraw.Droid.Converters
{
    /// <summary>
    /// An alpha for the view: true shows it opaque, false dims it to half.
    /// </summary>
    public class OpaqueIfTrueConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return System.Convert.ToBoolean(value) ? 1f : 0.5f;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
