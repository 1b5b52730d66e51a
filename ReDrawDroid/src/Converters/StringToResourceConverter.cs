using System;
using Android.App;
using Codon.MissingTypes.System.Windows.Data;

namespace ReDraw.Droid.Converters
{
    /// <summary>
    /// A drawable's name to its resource id, e.g. "InAppProduct_PackLearn_300x300"; Android
    /// resource names are lower case. An unknown name gives 0.
    /// </summary>
    public class StringToResourceConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value == null) { return 0; }

            var context = Application.Context;
            return context.Resources.GetIdentifier(value.ToString().ToLowerInvariant(), "drawable", context.PackageName);
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
