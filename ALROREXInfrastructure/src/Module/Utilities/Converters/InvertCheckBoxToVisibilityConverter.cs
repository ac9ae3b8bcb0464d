/*
 * Maps a bound bool to a Visibility in the inverted sense: false shows the element and true
 * collapses it. Null still collapses, as it does in CheckBoxToVisibilityConverter, so an unset
 * value hides the element under either converter.
 */
using System;
using System.Windows.Data;
using System.Windows;

namespace ALROREX.Infrastructure.Module.Utilities.Converters
{
    public class InvertCheckBoxToVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value == null)
            {
                return Visibility.Collapsed;
            }
            // A non-null value that is not a bool throws InvalidCastException, so the source must
            // be bool or bool?.
            bool flag = (bool)value;

            if (flag)
            {
                return Visibility.Collapsed;
            }

            return Visibility.Visible;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
