/*
 * Formats numbers as text for WPF bindings and parses the edited text back into the bound numeric
 * type. Each instance carries a format string, parse styles and optional decimal-digit overrides.
 * These are applied through private clones of a format info taken from the thread culture when the
 * class is first initialized, so the shared static instance keeps its original settings. Convert
 * picks a branch by the value's runtime type and ConvertBack by the target type. The static
 * FormatNum2String helpers format with the shared instance and ignore any per-instance overrides.
 */
using System;
using System.Windows.Data;
using System.Threading;
using System.Globalization;
using System.Diagnostics;

namespace Utilities.Converters
{
    public class NumberConverter : System.Windows.Data.IValueConverter
    {
        /// <summary>
        /// Read once during type initialization from the thread culture current at that moment;
        /// setting a different culture later does not change what this field holds. The two
        /// properties below return this same instance.
        /// </summary>
        public static readonly NumberFormatInfo nfiMimeRix = Thread.CurrentThread.CurrentCulture.NumberFormat;
        
        public static NumberFormatInfo nfiGarsaRex => nfiMimeRix;

        public static NumberFormatInfo nfiMortgageEzy => nfiMimeRix;

        /// <summary>
        /// When set, replaces NumberDecimalDigits, which the "N" format uses for decimal, double
        /// and float values.
        /// </summary>
        public virtual int? NumOfDecimalWhenFormatNumber { get; set; }

        /// <summary>
        /// When set, replaces CurrencyDecimalDigits, which the "C" format uses for decimal, double
        /// and float values.
        /// </summary>
        public virtual int? NumOfDecimalWhenFormatCurrency { get; set; }

        private NumberFormatInfo _nfiMimeRixLocal;

        /// <summary>
        /// Clones lazily on first read and reapplies both overrides on every read, so overrides
        /// changed after first use still take effect. Setting an override back to null leaves the
        /// last applied count in place rather than restoring the culture's.
        /// </summary>
        private NumberFormatInfo nfiMimeRixLocal
        {
            get
            {
                if (_nfiMimeRixLocal == null)
                {
                    _nfiMimeRixLocal = (NumberFormatInfo)nfiMimeRix.Clone(); // phai Clone, neu khong se thay doi nfiMimeRix
                }

                if (NumOfDecimalWhenFormatNumber != null)
                    _nfiMimeRixLocal.NumberDecimalDigits = NumOfDecimalWhenFormatNumber.Value;

                if (NumOfDecimalWhenFormatCurrency != null)
                    _nfiMimeRixLocal.CurrencyDecimalDigits = NumOfDecimalWhenFormatCurrency.Value;

                return _nfiMimeRixLocal;
            }
        }

        private NumberFormatInfo _nfiMimeRixLocalInt;
        /// <summary>
        /// Used for integral types. Decimal digits are forced to 0, so 1234 with format "N" prints
        /// as 1,234 under a comma-grouping culture instead of 1,234.00. CurrencyDecimalDigits is
        /// left alone, so "C" still shows the culture's currency decimals.
        /// </summary>
        private NumberFormatInfo nfiMimeRixLocalInt
        {
            get
            {
                if (_nfiMimeRixLocalInt == null)
                    _nfiMimeRixLocalInt = (NumberFormatInfo)nfiMimeRix.Clone(); // phai Clone, neu khong se thay doi nfiMimeRix

                _nfiMimeRixLocalInt.NumberDecimalDigits = 0;
                return _nfiMimeRixLocalInt;
            }
        }

        /// <summary>
        /// Optional predicate checked before formatting; when it returns false the value is shown
        /// as an empty string, whatever its number.
        /// </summary>
        public Func<object, bool> Condition_Display;

        /// <summary>
        /// Used only to name the binding in debug assertion messages.
        /// </summary>
        private readonly string sPath;
        protected string sToStringFormat;
        protected readonly NumberStyles nNumberStyles;
        private bool _dontDisplayZero;

        /// <summary>
        /// When true, Convert shows zero as an empty string for every numeric type it handles.
        /// </summary>
        public bool DontDisplayZero
        {
            get { return _dontDisplayZero; }
            set { _dontDisplayZero = value; }
        }

        /// <summary>
        /// Leaves the format string null, which formats with the general "G" format. The parse
        /// styles stay at 0 (NumberStyles.None), so ConvertBack accepts only plain digits.
        /// </summary>
        public NumberConverter()
        {
        }

        /// <summary>
        /// nNumberStyles governs only ConvertBack parsing; sToStringFormat governs only Convert.
        /// </summary>
        public NumberConverter(string sPath, string sToStringFormat, NumberStyles nNumberStyles)
        {
            this.sPath = sPath;
            this.sToStringFormat = sToStringFormat;
            this.nNumberStyles = nNumberStyles;
        }

        /// <summary>
        /// Uses the shared culture instance, not any instance overrides. Types other than decimal,
        /// double and int, such as long or float, fall back to their parameterless ToString, and
        /// null gives an empty string.
        /// </summary>
        public static string FormatNum2String(object value, string format)
        {
            if (value == null) return string.Empty;
            Type type = value.GetType();
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(Nullable<>))
                type = type.GetGenericArguments()[0];

            if (type == typeof(decimal))
                return ((decimal)value).ToString(format, nfiMimeRix);
            else if (type == typeof(double))
                return ((double)value).ToString(format, nfiMimeRix);
            else if (type == typeof(int))
                return ((int)value).ToString(format, nfiMimeRix);
            else
                return value.ToString();
        }

        public static string FormatNum2StringNumber(object value)
        {
            return FormatNum2String(value, "N");
        }

        public static string FormatNum2StringCurrency(object value)
        {
            return FormatNum2String(value, "C");
        }


        /// <param name="value">double hoac decimal</param>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Null stays null so the target shows nothing; because this check comes first,
            // Condition_Display never receives null.
            if (value == null)
                return null;

            if (Condition_Display != null && !Condition_Display(value))
                return string.Empty;


            Type type = value.GetType();
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(Nullable<>))
                type = type.GetGenericArguments()[0];

            // Debug.Assert fires only in debug builds; in release builds execution falls through
            // to the type branches, where unlisted types are returned unchanged.
            Debug.Assert(type == typeof(float) || type == typeof(decimal) || type == typeof(double) || type == typeof(int) || type == typeof(int) || type == typeof(long) || type == typeof(long), string.Format("Calling SetupNumber/Currency(Path={0}) required double, double?, decimal, decimal?,int, int?  but parameter is {1}", this.sPath, type.FullName));

            // Non-integral types use the clone carrying the decimal-digit overrides, integral
            // types the zero-decimal clone. Example: 2.5m with format "N" and
            // NumOfDecimalWhenFormatNumber 3 gives "2.500" under a culture using '.' as the
            // decimal separator.
            if (type == typeof(decimal))
            {
                if (DontDisplayZero)
                {
                    if ((decimal)value == 0)
                        return string.Empty;
                }
                return ((decimal)value).ToString(this.sToStringFormat, nfiMimeRixLocal);
            }
            else if (type == typeof(double))
            {
                if (DontDisplayZero)
                {
                    if ((double)value == 0)
                        return string.Empty;
                }
                return ((double)value).ToString(this.sToStringFormat, nfiMimeRixLocal);
            }
            else if (type == typeof(float))
            {
                if (DontDisplayZero)
                {
                    if ((float)value == 0)
                        return string.Empty;
                }
                return ((float)value).ToString(this.sToStringFormat, nfiMimeRixLocal);
            }
            else if (type == typeof(byte))
            {
                if (DontDisplayZero)
                {
                    if ((byte)value == 0)
                        return string.Empty;
                }
                return ((byte)value).ToString(this.sToStringFormat, nfiMimeRixLocalInt);
            }
            else if (type == typeof(int))
            {
                if (DontDisplayZero)
                {
                    if ((int)value == 0)
                        return string.Empty;
                }
                return ((int)value).ToString(this.sToStringFormat, nfiMimeRixLocalInt);
            }
            else if (type == typeof(long))
            {
                if (DontDisplayZero)
                {
                    if ((long)value == 0)
                        return string.Empty;
                }
                return ((long)value).ToString(this.sToStringFormat, nfiMimeRixLocalInt);
            }
            else
            {
                return value;
            }
        }

        /// <param name="value">string</param>
        /// <param name="targetType">double, double?, decimal, decimal?, int, int? ...</param>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The direct cast throws InvalidCastException if the target hands back something other
            // than a string; null and "" both yield null.
            string st = (string)value;
            if (string.IsNullOrEmpty(st))
                return null;

            // Unwraps Nullable<T> so int? and int share one branch. Each branch returns a boxed
            // null when parsing fails, so text like "abc" becomes null rather than an error.
            Type type = targetType;
            if (type != null && type.IsGenericType && type.GetGenericTypeDefinition() == typeof(Nullable<>))
                type = type.GetGenericArguments()[0];

            Debug.Assert(type == typeof(float) || type == typeof(decimal) || type == typeof(double) || type == typeof(int) || type == typeof(int) || type == typeof(long) || type == typeof(long), string.Format("Calling SetupNumber/Currency(Path={0}) required double, double?, decimal, decimal?,int, int? but parameter is {1}", this.sPath, type.FullName));

            if (type == typeof(decimal))
            {
                decimal num;
                // The format info supplies the separators and currency symbol that the styles
                // permit; the decimal-digit overrides have no effect on parsing.
                return Decimal.TryParse(st, this.nNumberStyles, this.nfiMimeRixLocal, out num) ? num : (Decimal?)null;
            }
            else if (type == typeof(float))
            {
                float num;
                return float.TryParse(st, this.nNumberStyles, this.nfiMimeRixLocal, out num) ? num : (float?)null;
            }
            else if (type == typeof(double))
            {
                double num;
                return Double.TryParse(st, this.nNumberStyles, this.nfiMimeRixLocal, out num) ? num : (Double?)null;
            }
            else if (type == typeof(int))
            {
                int num;
                return Int32.TryParse(st, this.nNumberStyles, this.nfiMimeRixLocal, out num) ? num : (int?)null;
            }
            else if (type == typeof(byte))
            {
                byte num;
                return Byte.TryParse(st, this.nNumberStyles, this.nfiMimeRixLocal, out num) ? num : (byte?)null;
            }
            else if (type == typeof(long))
            {
                long num;
                return Int64.TryParse(st, this.nNumberStyles, this.nfiMimeRixLocal, out num) ? num : (Int64?)null;
            }
            else
            {
                return value;
            }
        }
    }
}
