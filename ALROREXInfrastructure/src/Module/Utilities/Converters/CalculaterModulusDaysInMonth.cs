/*
 * Multi-value converter that takes a start and an end DateTime and returns, as an int, the days
 * left over after counting whole months between them. It returns null when fewer than two values
 * arrive or when the start is later than the end. When the start day is past the end day, the
 * length of the start month bridges the gap. ConvertBack always returns null.
 */
using System;
using System.Windows.Data;

namespace ALROREX.Infrastructure.Module.Utilities.Converters
{
    public class CalculaterModulusDaysInMonth : IMultiValueConverter
    {
        #region IMultiValueConverter Members

        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (values == null || values.Length < 2) return null;

            // Both values must be boxed DateTime; any other object throws InvalidCastException
            // here.
            DateTime from = (DateTime)values[0];
            DateTime to = (DateTime)values[1];
            int compareValue = DateTime.Compare(from, to);
                if (compareValue > 0) return null;

            //same date
            if (compareValue == 0) return 0;

            // Example: from the 5th of any month to the 20th of any later month gives 20 - 5 = 15.
            if (from.Day <= to.Day) return to.Day - from.Day;

            #region  Complicated
            //31 day
            if (from.Month == 1 || from.Month == 3 || from.Month == 5 || from.Month == 7 || from.Month == 8 || from.Month == 10 || from.Month == 12)
            {
                // Example: January 28 to February 3 gives 31 - 28 + 3 = 6.
                return 31 - from.Day + to.Day;
            }

            //30 day
            else if (from.Month == 4 || from.Month == 6 || from.Month == 9 || from.Month == 11)
            {
                return 30 - from.Day + to.Day;
            }

            //2 month 
            else if (from.Month == 2)
            {
                // The year of the start date decides February's length, so the 27th to the 2nd
                // gives 4 in a leap year and 3 otherwise.
                if (DateTime.IsLeapYear(from.Year))
                {
                    return 29 - from.Day + to.Day;
                }
                else
                {
                    return 28 - from.Day + to.Day;
                }
            }
            #endregion

            return null;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }

        #endregion
    }
}
