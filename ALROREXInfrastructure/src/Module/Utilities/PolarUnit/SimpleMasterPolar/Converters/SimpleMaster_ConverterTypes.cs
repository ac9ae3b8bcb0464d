using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace ALROREX.Infrastructure.Module.Utilities.PolarUnit.SimpleMasterPolar.Converters
{
    /// <summary>
    /// A cell's State shown as Visibility: true gives Visible, anything else Collapsed.
    /// </summary>
    public class BoolToVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is bool && (bool)value ? Visibility.Visible : Visibility.Collapsed;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is Visibility && (Visibility)value == Visibility.Visible;
        }
    }

    /// <summary>
    /// A cell's State as whether the master list may be navigated: true only for true.
    /// </summary>
    public class NavigateConvereter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is bool && (bool)value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is bool && (bool)value;
        }
    }
}
