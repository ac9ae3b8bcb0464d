/*
 * Converts a bool binding value into its opposite for a check state. Null is treated as false, so
 * it yields true; for example, true gives false. ConvertBack returns null.
 */
using System;
using System.Windows.Data;
using System.Windows;
using System.Windows.Controls;
using System.Globalization;

namespace ALROREX.Infrastructure.Module.Utilities.Converters
{
    public class RadioButtonCheckedConverter : IValueConverter
    {

        #region IValueConverter 成员

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return value == null || !(bool)value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }

        #endregion
    }
}
