/*
 * Multi-binding converters that add up their bound values as decimals for display. Each Convert
 * walks the values array, skips nulls and anything decimal.TryParse rejects, and formats the
 * total. One formats the total as currency with NumberConverter.nfiGarsaRex, one as plain decimal
 * text, and one as currency after first stripping dollar signs from each input. None of them
 * converts back.
 */
namespace Utilities.Converters
{
    using System;
    using System.Windows.Data;
    using System.Globalization;

    public class TotalNumber
    {
        /// <summary>
        /// The sum is formatted as currency using NumberConverter.nfiGarsaRex. For example, values
        /// "1.5", null and "x" give the currency form of 1.5.
        /// </summary>
        public class TotalNumber_Decimal : IMultiValueConverter
        {
            public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
            {
                // An empty or missing values array gives null instead of a zero total.
                if (values == null || values.Length == 0) return null;
                decimal toTalSum = new decimal(0);
                for (int i = 0; i < values.Length; i++)
                {
                    if (values[i] == null) continue;
                    decimal decVal;
                    // Parsing ignores the culture argument and uses the current thread's culture,
                    // so decimal separators follow that setting.
                    if (decimal.TryParse(values[i].ToString(), out decVal)) toTalSum += decVal;
                }
                return toTalSum.ToString("C", NumberConverter.nfiGarsaRex);
            }

            public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
            {
                return null;
            }
        }

        public class TotalNumber_Decimal_NoCurrencyFormat : IMultiValueConverter
        {
            public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
            {
                if (values == null || values.Length == 0) return null;
                decimal toTalSum = new decimal(0);
                for (int i = 0; i < values.Length; i++)
                {
                    if (values[i] == null) continue;
                    decimal decVal;
                    if (decimal.TryParse(values[i].ToString(), out decVal)) toTalSum += decVal;
                }
                // Example: the values 2, "3.25" and null give "5.25".
                return toTalSum.ToString();
            }

            public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
            {
                return null;
            }
        }

        public class TotalNumber_Currency : IMultiValueConverter
        {
            public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
            {
                if (values == null || values.Length == 0) return null;
                decimal toTalSum = new decimal(0);
                for (int i = 0; i < values.Length; i++)
                {
                    if (values[i] == null) continue;
                    decimal decVal;
                    // Removing "$" lets amounts that are already formatted be counted: "$1.50" and
                    // 2 give the currency form of 3.5.
                    if (decimal.TryParse(values[i].ToString().Replace("$", ""), out decVal)) toTalSum += decVal;
                }
                return toTalSum.ToString("C", NumberConverter.nfiGarsaRex);
            }

            /// <summary>
            /// Returning null means the converter works only one way.
            /// </summary>
            public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
            {
                return null;
            }
        }
    }
}
