/*
 * Converts between a bool and the strings "Yes" and "No" for WPF bindings, and defaults to "No" or
 * false for any value it does not recognise.
 */
using System;
using System.Windows;
using System.Windows.Data;
using System.Globalization;

namespace ALROREX.Infrastructure.Module.Utilities.Converters {
    public class TrueFalseToYesNoConverter : IValueConverter {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
            if (value != null && value is Boolean) {
                if ((Boolean)value == true)
                    return "Yes";
                else
                    return "No";
            }
            return "No";
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) {
            if (value != null && value is String) {
                // Case and surrounding spaces are ignored, so " YES " gives true; any other text,
                // including "y", gives false.
                if (((String)value).ToLower().Trim() == "yes")
                    return true;
                else
                    return false;
            }
            return false;
        }
        #endregion
    }
}
