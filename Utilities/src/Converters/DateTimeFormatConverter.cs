/*
 * Formats DateTime or DateTime? binding values as text and parses text back, both through
 * dfiGarsaRex, so the culture passed in by the binding is ignored. Convert asks Condition_Display
 * first and shows empty text when it rejects a value. ConvertBack turns empty or unparseable text
 * into null. sPath only labels the debug assertion messages.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using System.Diagnostics;

namespace Utilities.Converters
{
    public class DateTimeFormatConverter : IValueConverter
    {
        /// <summary>
        /// Shared by every instance and filled by the static constructor before any instance is
        /// used.
        /// </summary>
        public static readonly DateTimeFormatInfo dfiGarsaRex;

        static DateTimeFormatConverter()
        {
            // Cloned because InvariantInfo is read-only, and setting a pattern on it directly
            // throws.
            dfiGarsaRex = (DateTimeFormatInfo)DateTimeFormatInfo.InvariantInfo.Clone();
            // The "d" specifier uses this pattern, so the day is shown before the month. TryParse
            // in ConvertBack reads short dates with the same day-first order.
            dfiGarsaRex.ShortDatePattern = "dd/MM/yyyy";
        }

        private readonly string sPath;
        public Func<object, bool> Condition_Display;
        protected readonly string sToStringFormat;
        protected readonly DateTimeStyles nDateTimeStyles;
        public DateTimeFormatConverter(string sPath, string sToStringFormat, DateTimeStyles nDateTimeStyles)
        {
            this.sPath = sPath;
            this.sToStringFormat = sToStringFormat;
            this.nDateTimeStyles = nDateTimeStyles;
        }

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value == null) return null;
            if (Condition_Display != null)
            {
                if (!Condition_Display(value)) return string.Empty;
            }

            Type t = value.GetType();
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(Nullable<>)) t = t.GetGenericArguments()[0];
            // Values of other types fail this check only in debug builds. In release builds they
            // are returned unchanged below.
            Debug.Assert(t == typeof(DateTime), string.Format("Calling SetupDate/Time(Path={0}) required DateTime, DateTime? but parameter is {1}", sPath, t.FullName));

            if (t == typeof(DateTime))
            {
                return ((DateTime)value).ToString(this.sToStringFormat, dfiGarsaRex);
            }
            else
            {
                return value;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // value must be a string or null, because any other type throws on this cast.
            string sValue = (string)value;
            if (string.IsNullOrEmpty(sValue))return null;
            Type t = targetType;
            // targetType is DateTime? when the bound property is nullable, so it is unwrapped
            // before the check.
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(Nullable<>)) t = t.GetGenericArguments()[0];
            Debug.Assert(t == typeof(DateTime), string.Format("Calling SetupDate/Time(Path={0}) required DateTime, DateTime? but parameter is {1}", sPath, t.FullName));
            if (t == typeof(DateTime))
            {
                DateTime er;
                // A failed parse yields null instead of throwing, so the binding gets null back
                // for bad text.
                return DateTime.TryParse(sValue, dfiGarsaRex, nDateTimeStyles, out er) ? er : (DateTime?)null;
            }
            else
            {
                return value;
            }
        }
    }
}
