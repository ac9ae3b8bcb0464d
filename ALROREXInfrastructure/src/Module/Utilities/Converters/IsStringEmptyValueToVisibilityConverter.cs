/*
 * Binds a string to visibility one way: null or empty text collapses the element so it takes no
 * layout space, and other text shows it; a non-string value fails the cast, and converting back
 * throws.
 */
using System;
using System.Windows.Data;
using System.Windows;

namespace ALROREX.Infrastructure.Module.Utilities.Converters
{
    public class IsStringEmptyValueToVisibilityConverter : IValueConverter
    {

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return string.IsNullOrEmpty((String)value) ? Visibility.Collapsed : Visibility.Visible;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

}
