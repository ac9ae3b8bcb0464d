/*
 * Turns a string binding value into a checked state. The result is true when the value equals the
 * string parameter or is "24", and false when either the value or the parameter is null. For
 * example, value "24" with any non-null parameter gives true.
 */
using System;
using Microsoft.Practices.CompositeUI;
using System.Windows.Data;
using System.Windows;
using Microsoft.Practices.CompositeUI.Commands;

namespace ALROREX.Infrastructure.Module.Utilities.Converters
{
    public class CheckBoxAMPM_Converter : IValueConverter
    {
        #region IValueConverter 成员

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value == null || parameter == null) return false;
            return ((string)value == (string)parameter || (string)value == "24");

        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }

        #endregion
    }
}
