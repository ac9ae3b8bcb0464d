/*
 * Turns raw image bytes into WPF BitmapImage objects for data binding, and offers static helpers
 * that re-encode GDI+ images to bytes and shrink stored images. Convert unwraps a LINQ to SQL
 * Binary and hands its bytes to SqlImageToBitmapImage; the reverse direction is not supported and
 * always yields null.
 */
using System;
using System.Linq;
using System.Windows.Data;
using System.Drawing;
using System.IO;
using System.Windows.Media.Imaging;

namespace Utilities.Converters
{
    public class BinaryToImageConverter : System.Windows.Data.IValueConverter
    {
        #region static
        /// <summary>
        /// Decodes the bytes, scales them to exactly width by height with no aspect-ratio
        /// correction, and re-encodes the result in the input's own format, so a JPEG stays a JPEG.
        /// </summary>
        public static byte[] GetThumbnailImage(byte[] data, int width, int height)
        {
            Bitmap bmpInput = new Bitmap(new System.IO.MemoryStream(data));

            using (MemoryStream mmOutput = new MemoryStream())
            {
                Image bmpOutput = bmpInput.GetThumbnailImage(width, height, null, IntPtr.Zero);
                bmpOutput.Save(mmOutput, bmpInput.RawFormat);
                return mmOutput.ToArray();
            }
        }


        public static BitmapImage SqlImageToBitmapImage(byte[] data)
        {
            if (data == null) return null;
            using (MemoryStream memStream = new MemoryStream(data))
            {
                BitmapImage _image;
                try
                {
                    _image = new BitmapImage();
                    _image.BeginInit();
                    // OnLoad makes EndInit read the whole stream at once, so the image stays
                    // usable after the using block disposes memStream.
                    _image.CacheOption = BitmapCacheOption.OnLoad;
                    _image.StreamSource = memStream;
                    _image.EndInit();
                }
                catch (Exception _ex)
                {
                    // Bytes that cannot be decoded are logged to the console and reported as null
                    // rather than thrown.
                    Console.WriteLine(_ex.Message);
                    return null;
                }
                return _image;
            }
        }


        /// <summary>
        /// Returns the image encoded in its own RawFormat as a byte array.
        /// </summary>
        public static byte[] ImageToBitmapImage(Image imagefile)
        {
            using (MemoryStream memStream = new MemoryStream())
            {
                imagefile.Save(memStream, imagefile.RawFormat);
                return memStream.ToArray();
            }
        }
        #endregion

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            var bin = value as System.Data.Linq.Binary;
            // Values that are not a Binary and zero-length blobs both bind as null, so no image is
            // shown.
            if (bin != null && bin.Length > 0)
                return SqlImageToBitmapImage(bin.ToArray());
            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }

    }
}
