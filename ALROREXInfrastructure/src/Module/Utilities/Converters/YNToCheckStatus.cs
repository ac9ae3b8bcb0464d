/*
 * Converts between a 'Y'/'N' character and a nullable bool, such as a check box state, ignoring
 * case. Any other value, including a non-char such as the string "Y", maps to null. ConvertBack
 * turns true into 'Y', false into 'N' and null into 'X'. The static ConvertYNToCheckStatus gives
 * the same mapping for a char? outside of binding.
 */
using System;
using System.Windows.Data;

namespace ALROREX.Infrastructure.Module.Utilities.Converters
{
    public class YNToCheckStatus : IValueConverter
    {
        #region IValueConverter Members

        public static bool? ConvertYNToCheckStatus(char? YN)
        {
            if (YN == null) return null;
            // Upper-casing first lets 'y' and 'n' match too.
            switch (char.ToUpper(YN.Value))
            {
                case 'Y':
                    return true;

                case 'N':
                    return false;

                default:
                    return null;
            }
        }

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if ((value is char) == false) return null;
            switch (char.ToUpper((char)value))
            {
                case 'Y':
                    return true;

                case 'N':
                    return false;

                default:
                    return null;
            };
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Null, such as an indeterminate check box, becomes 'X', which Convert in turn maps
            // back to null.
            if (value == null) return 'X';
            return (bool)value ? 'Y' : 'N';
        }

        #endregion
    }
}
