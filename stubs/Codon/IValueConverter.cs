// Stand-in for Codon's IValueConverter (the WPF-style converter interface Codon brings to Android).
namespace Codon.MissingTypes.System.Windows.Data
{
    public interface IValueConverter
    {
        object Convert(object value, global::System.Type targetType, object parameter, global::System.Globalization.CultureInfo culture);

        object ConvertBack(object value, global::System.Type targetType, object parameter, global::System.Globalization.CultureInfo culture);
    }
}
