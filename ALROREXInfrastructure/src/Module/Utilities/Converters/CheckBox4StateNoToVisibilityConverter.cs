/*
 * Maps a char value to Visibility: Visible only for 'n' or 'N', and Collapsed for null or any
 * other char. ConvertBack throws, so it suits one-way bindings only.
 */
using System;
using System.Windows;

namespace ALROREX.Infrastructure.Module.Utilities.Converters
{
    public class CheckBox4StateNoToVisibilityConverter : System.Windows.Data.IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return value == null ? Visibility.Collapsed : char.ToUpper((char)value) == 'N' ? Visibility.Visible : Visibility.Collapsed;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
