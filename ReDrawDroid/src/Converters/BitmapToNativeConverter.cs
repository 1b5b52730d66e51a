using System;
using Android.Graphics;
using Codon.MissingTypes.System.Windows.Data;

namespace ReDraw.Droid.Converters
{
    /// <summary>
    /// Image bytes (a level's JPEG thumbnail) to an Android bitmap; no bytes give no bitmap.
    /// </summary>
    public class BitmapToNativeConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            var bytes = value as byte[];
            if (bytes == null || bytes.Length == 0) { return null; }

            return BitmapFactory.DecodeByteArray(bytes, 0, bytes.Length);
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
