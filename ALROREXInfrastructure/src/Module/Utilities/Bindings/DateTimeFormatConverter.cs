/*
 * Formats DateTime values for display with a fixed day/month/year culture and parses edited text
 * back with the same culture. Each instance carries its own output format, parse styles and a path
 * label that is used only in assertion messages. An optional predicate can blank out values that
 * should not be shown.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.Windows.Data;

namespace ALROREX.Infrastructure.Module.Utilities.Bindings
{
	public class DateTimeFormatConverter : IValueConverter
	{

		public static readonly DateTimeFormatInfo dfiGarsaRex;

		static DateTimeFormatConverter()
		{
			// Cloned because InvariantInfo is read-only. Only the short date pattern is changed,
			// so format "d" prints as dd/MM/yyyy and parsing accepts that order.
			dfiGarsaRex = (DateTimeFormatInfo)DateTimeFormatInfo.InvariantInfo.Clone();
			dfiGarsaRex.ShortDatePattern = "dd/MM/yyyy";
		}

        public Func<object, bool> Condition_Display = null;
        private readonly string sPath;
		protected readonly string sToStringFormat;
		protected readonly DateTimeStyles nDateTimeStyles;
        			public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
            if (value == null) return null;
            // Values that fail Condition_Display are shown as an empty string rather than
            // formatted.
            if (Condition_Display != null && !Condition_Display(value)) return string.Empty;

			Type type = value.GetType();
			if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(Nullable<>))
				type = type.GetGenericArguments()[0];

			Debug.Assert(type == typeof(DateTime), string.Format("Calling SetupDate/Time(Path={0}) required DateTime, DateTime? but parameter is {1}", sPath, type.FullName));
			// Anything other than a DateTime passes through unchanged; the assertion only fires in
			// debug builds.
			if (type == typeof(DateTime))
				return ((DateTime)value).ToString(sToStringFormat, dfiGarsaRex);
			else
			{
				return value;
			}
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			string sValue = (string)value;
			// Empty text clears the target to null. Text that does not parse also yields null
			// rather than keeping the old value.
			if (string.IsNullOrEmpty(sValue)) return null;

			Type type = targetType;
			if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(Nullable<>))
				type = type.GetGenericArguments()[0];

			Debug.Assert(type == typeof(DateTime), string.Format("Calling SetupDate/Time(Path={0}) required DateTime, DateTime? but parameter is {1}", sPath, type.FullName));
			if (type == typeof(DateTime))
			{
				DateTime dateTime;
				return DateTime.TryParse(sValue, dfiGarsaRex, nDateTimeStyles, out dateTime) ? dateTime : (object)null;
			}
			else
			{
				return value;
			}
		}

		public DateTimeFormatConverter(string sPath, string sToStringFormat, DateTimeStyles nDateTimeStyles)
		{
			this.sPath = sPath;
			this.sToStringFormat = sToStringFormat;
			this.nDateTimeStyles = nDateTimeStyles;
		}
	}
}
