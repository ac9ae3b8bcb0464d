/*
 * Holds WPF value converters for date display. One turns a start and end date into a calendar
 * difference, returned as either whole months or leftover days, chosen by the converter parameter.
 * Another formats a single DateTime as a short date.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.Windows.Data;

namespace ALROREX.Infrastructure.Module.Utilities.Converters
{
	public class DateTimeToMonthsDays : IMultiValueConverter
	{

		public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
		{
			Debug.Assert(values.Length == 2);
			// Both bindings must supply DateTime values; a missing value returns null.
			if ((!(values[0] is DateTime)) || (!(values[1] is DateTime))) return null;
			DateTime dtEnd = (DateTime)values[1];
			DateTime dtStart = (DateTime)values[0];

			#region calculate
			// A field-by-field difference that borrows from years and months when needed. Take 15
			// Jan to 10 Mar, not a leap year: months 2 and days -5 borrow one month, the month
			// before March is February with 28 days, and the result is 1 month and 10+28-15 = 23
			// days.
			int nYear = dtEnd.Year - dtStart.Year;
			int nMonth = dtEnd.Month - dtStart.Month;
			int nDay = dtEnd.Day - dtStart.Day;
            if (dtEnd.Month < dtStart.Month)
			{
				nYear--;
				nMonth = dtEnd.Month + 12 - dtStart.Month;
			}
			if (dtEnd.Day < dtStart.Day)
			{
				nMonth--;

				#region calculate this Month
				// This expression maps the end month to the month before it; January maps to 12.
				// That month's length is used as the days borrowed.
				switch ((dtEnd.Month + 10) % 12 + 1)
				{
					case 1:
					case 3:
					case 5:
					case 7:
					case 8:
					case 10:
					case 12:
						nDay = dtEnd.Day + 31 - dtStart.Day;
						break;
					case 4:
					case 6:
					case 9:
					case 11:
						nDay = dtEnd.Day + 30 - dtStart.Day;
						break;
					case 2:
						if (DateTime.IsLeapYear(dtEnd.Year)) nDay = dtEnd.Day + 29 - dtStart.Day;
						else nDay = dtEnd.Day + 28 - dtStart.Day;
						break;
				}
				// A start day past the end of that month counts from its last day: 31/03 to 01/05 is
				// 1 month and 1 day.
				if (nDay < dtEnd.Day) nDay = dtEnd.Day;
                #endregion
			}
			#endregion

			// "Months" returns total months including whole years, and "Days" returns the
			// remaining days, both as strings. Any other parameter returns null.
			switch ((string)parameter)
			{
				case "Months":
					return (nMonth + nYear * 12).ToString();
				case "Days":
					return nDay.ToString();
			}
			return null;
		}

		public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
		{
			return null;
		}
	}

	public class TwoDateToDistanceDays : IMultiValueConverter
	{
		public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
		{
			throw new NotImplementedException();
		}

		public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
		{

			throw new NotImplementedException();
		}
	}
    

    public class DateTimeToDateConverter : IValueConverter {

        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
            // Formats with the current thread culture's short date pattern, unlike
            // DateTimeFormatConverter's fixed pattern.
            if (!(value is DateTime)) return null;
            return ((DateTime)value).ToShortDateString();
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) {
            throw new NotImplementedException();
        }

        #endregion IValueConverter Members
    }
  

}
