/*
 * Turns image bytes read from a database, either a LINQ to SQL Binary or a plain byte array, into
 * a WPF BitmapImage for one-way binding. It also turns a System.Drawing image back into bytes in
 * its own format. Convert sends both input kinds through SqlImageToBitmapImage, and any other
 * value type gives null.
 */
using System;
using System.Data.Linq;
using System.Globalization;
using System.IO;
using System.Windows.Data;
using System.Windows.Media.Imaging;
using System.Drawing;

namespace ALROREX.Infrastructure.Module.Utilities.Converters
{
    public class BinaryToImageConverter : IValueConverter
    {
        public static BitmapImage SqlImageToBitmapImage(byte[] data)
        {
            if (data == null || data.Length == 0) return null;
            using (var stream = new MemoryStream(data))
            {
                var image = new BitmapImage();
                try
                {
                    image.BeginInit();
                    // OnLoad decodes every pixel during EndInit, so the image stays usable after
                    // the using block disposes the stream.
                    image.CacheOption = BitmapCacheOption.OnLoad;
                    image.StreamSource = stream;
                    image.EndInit();
                }
                catch (Exception ex)
                {
                    // Bytes that cannot be decoded give null, so the bound target shows no image
                    // instead of throwing.
                    Console.WriteLine(ex.Message);
                    return null;
                }
                return image;
            }
        }

        public static byte[] ImageToBitmapImage(Image imagefile)
        {
            using (var stream = new MemoryStream())
            {
                // RawFormat keeps the image's original encoding, such as JPEG or PNG.
                imagefile.Save(stream, imagefile.RawFormat);
                return stream.ToArray();
            }
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null) return null;
            var b = value as Binary;
            if (b != default(Binary)) return SqlImageToBitmapImage(b.ToArray());

            var bytes = value as byte[];
            if (bytes != null) return SqlImageToBitmapImage(bytes);

            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }
    }
}
