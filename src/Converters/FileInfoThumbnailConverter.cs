/*
 * Turns a bound thumbnail stream into a BitmapImage for display, returning
 * DependencyProperty.UnsetValue for null so the binding falls back to its default; the binding is
 * one-way.
 */
using System;

using Windows.UI.Xaml.Data;
using Windows.Storage.Streams;
using Windows.UI.Xaml.Media.Imaging;

namespace PhotoBrowser.Converters
{
    class FileInfoThumbnailConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string culture)
        {
            if (value != null)
            {
                // Any non-null value that is not an IRandomAccessStream throws
                // InvalidCastException here.
                IRandomAccessStream fileInfoThumbnail = (IRandomAccessStream)value;
                var bitmapImage = new BitmapImage();
                bitmapImage.SetSource(fileInfoThumbnail);
                return bitmapImage;
            }
            else
                return global::Windows.UI.Xaml.DependencyProperty.UnsetValue;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string culture)
        {
            throw new NotSupportedException();
        }
    }
}
