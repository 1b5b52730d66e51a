using System;
using Android.Text;
using Codon.MissingTypes.System.Windows.Data;

namespace ReDraw.Droid.Converters
{
    /// <summary>
    /// Shows an HTML string as styled text; null gives empty text.
    /// </summary>
    public class StringToHtmlConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return Html.FromHtml(value?.ToString() ?? string.Empty);
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
