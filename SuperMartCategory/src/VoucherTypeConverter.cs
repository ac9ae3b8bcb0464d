/*
 * A one-way WPF binding converter that turns a boolean discount flag into a label: the percent
 * label when true, the amount label otherwise.
 */
using System;
using System.Windows.Data;

namespace SuperMartCategory
{
    public class VoucherTypeConverter : IValueConverter
    {

        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Unboxing throws when the bound value is null or not a bool.
            bool bDiscountType = (bool)value;
            if (bDiscountType) return "Chiết khấu (%)";
            else return "Chiết khấu (tiền)";

        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        #endregion
    }
}
