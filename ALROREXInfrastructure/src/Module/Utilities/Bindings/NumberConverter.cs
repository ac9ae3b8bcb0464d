/*
 * Formats the decimal, double, int and long values of a WPF binding as text and parses text typed
 * into the bound control back into the target's numeric type. A static shared format, with "$",
 * "%" and a leading minus sign, backs the static helpers, and each instance lazily clones it so
 * that its own decimal-digit overrides never touch the shared copy. Convert and ConvertBack both
 * strip Nullable<> from the type, then dispatch on it: Convert uses sToStringFormat and
 * ConvertBack uses nNumberStyles. Values or types outside these four pass through unchanged.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace ALROREX.Infrastructure.Module.Utilities.Bindings
{
    /// <summary>
    /// Chuyển đổi các kiểu (Int,Int?,Long,Long?,Decimal,Decimal?,Double,Double?) 
    /// Sang (String, ) và ngược lại
    /// </summary>
    public class NumberConverter : IValueConverter
    {
        /// <summary>
        /// Shared by every instance and by the static helpers; the field is readonly but the object
        /// it holds can still be changed, and any change shows in all formatting.
        /// </summary>
        public static readonly NumberFormatInfo nfiALROREX;
        static NumberConverter()
        {
            // InvariantInfo is read-only, so it is cloned to get a writable copy with invariant
            // separators, such as a comma between groups and a dot before decimals.
            nfiALROREX = (NumberFormatInfo)NumberFormatInfo.InvariantInfo.Clone();
            nfiALROREX.CurrencySymbol = "$";
            nfiALROREX.PercentSymbol = "%";
            // Pattern 1 puts the minus sign before the symbol, so -5 in currency format gives
            // "-$5.00" and in percent format gives "-500.00%".
            nfiALROREX.CurrencyNegativePattern = 0x1;
            nfiALROREX.PercentNegativePattern = 0x1;
        }
        /// <summary>
        /// Created on first use by nfiALROREXLocal so that per-instance digit settings never change
        /// the shared nfiALROREX.
        /// </summary>
        private NumberFormatInfo _nfiALROREXLocal = null;

        /// <summary>
        /// When set, Convert calls it with the raw value and shows an empty string when it returns
        /// false; it is checked before the zero test and the type checks.
        /// </summary>
        public Func<object, bool> Condition_Display;
        private readonly string sPath;
        protected string sToStringFormat; // Yêu cầu so sánh với property lẫn value nên không để là readonly
        /// <summary>
        /// Used only by ConvertBack, where it limits which signs, symbols and separators a typed
        /// string may contain.
        /// </summary>
        protected readonly NumberStyles nNumberStyles;
        /// <summary>
        /// Debug.Assert only runs in debug builds, so setting this to false only silences the type
        /// check there.
        /// </summary>
        public bool FireDebugAssert=true;

        /// <summary>
        /// This constructor leaves sPath and sToStringFormat null and nNumberStyles at None, so
        /// Convert uses the general format and ConvertBack accepts only plain digits.
        /// </summary>
        public NumberConverter()
        {
            NumOfDecimalWhenFormatNumber=null;
            NumOfDecimalWhenFormatCurrency=null;
        }

        /// <summary>
        /// Returns the same shared object as nfiALROREX, not a copy.
        /// </summary>
        public static NumberFormatInfo nfiGarsaRex
        {
            get { return nfiALROREX; }
        }
        public virtual int? NumOfDecimalWhenFormatNumber { get; set; }
        public virtual int? NumOfDecimalWhenFormatCurrency { get; set; }
        /// <summary>
        /// The digit overrides are applied again on every get, so a change to either property takes
        /// effect on the next conversion; setting a property back to null leaves the last applied
        /// digit count in place.
        /// </summary>
        private NumberFormatInfo nfiALROREXLocal
        {
            get
            {
                if (_nfiALROREXLocal == null)
                {
                    _nfiALROREXLocal = (NumberFormatInfo)nfiALROREX.Clone();
                }
                if (NumOfDecimalWhenFormatNumber.HasValue)
                    _nfiALROREXLocal.NumberDecimalDigits = NumOfDecimalWhenFormatNumber.Value;
                if (NumOfDecimalWhenFormatCurrency.HasValue)
                    _nfiALROREXLocal.CurrencyDecimalDigits = NumOfDecimalWhenFormatCurrency.Value;
                return _nfiALROREXLocal;
            }
        }

        /// <summary>
        /// When true, a value equal to zero of any handled type is shown as an empty string instead
        /// of formatted text.
        /// </summary>
        public bool DontDisplayZero { set; get; }
        public NumberConverter(string sPath, string sToStringFormat, NumberStyles nNumberStyles)
        {
            this.sPath = sPath;
            this.sToStringFormat = sToStringFormat;
            this.nNumberStyles = nNumberStyles;
        }

        /// <summary>
        /// Formats with the shared nfiALROREX, so per-instance digit settings do not apply here;
        /// null gives an empty string rather than null.
        /// </summary>
        public static string FormatNum2String(object value, string format)
        {

            if (value == null) return string.Empty;
            Type type = value.GetType();
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(Nullable<>))
                type = type.GetGenericArguments()[0];
            if (type == typeof(decimal)) return ((decimal)value).ToString(format, nfiALROREX);
            if (type == typeof(double)) return ((double)value).ToString(format, nfiALROREX);
            if (type == typeof(int)) return ((int)value).ToString(format, nfiALROREX);
            // Types other than decimal, double and int, long included, fall back to the plain
            // ToString with the current culture and ignore the format.
            return value.ToString();
        }
        public static string FormatNum2StringNumber(object value ){
            // With the invariant default of 2 digits, 1234.5m gives "1,234.50".
            return FormatNum2String(value,"N");        
        }
        public static string FormatNum2StringCurrency(object value)
        {
            // With the invariant default of 2 digits, -1234.5m gives "-$1,234.50" because of the
            // negative pattern set in the static constructor.
            return FormatNum2String(value, "C");
        }

        #region IValueConverter Members
        /// <summary>
        /// Null stays null, so the target shows nothing; the parameter and culture arguments are
        /// ignored in favour of nfiALROREXLocal.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null) return null; //no need to convert;

            if (Condition_Display != null && !Condition_Display(value)) return string.Empty;
            Type type = value.GetType();
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(Nullable<>))
                type = type.GetGenericArguments()[0];
            if (FireDebugAssert)
            {
            Debug.Assert(
                type == typeof(decimal) ||
                type == typeof(double) ||
                type == typeof(int) ||
                type == typeof(int) ||
                type == typeof(long) ||
                type == typeof(long),
                string.Format("Calling SetupNumber/Currency(Path={0}) required double, double?, decimal, decimal?,int, int?  but parameter is {1}", sPath, type.FullName));
            }
            // Example: 1234.56m with format "C" and NumOfDecimalWhenFormatCurrency set to 0 gives
            // "$1,235"; with DontDisplayZero set, 0m gives "".
            if (type == typeof(decimal))
            {
                if (DontDisplayZero)
                    if ((decimal)value == 0) return string.Empty;
                return ((decimal)value).ToString(sToStringFormat, nfiALROREXLocal);
            }
            if (type == typeof(double))
            {
                if (DontDisplayZero)
                    if ((double)value == 0) return string.Empty;
                return ((double)value).ToString(sToStringFormat, nfiALROREXLocal);
            }
            if (type == typeof(int))
            {
                if (DontDisplayZero)
                    if ((int)value == 0) return string.Empty;
                return ((int)value).ToString(sToStringFormat, nfiALROREXLocal);
            }
            if (type == typeof(int))
            {
                if (DontDisplayZero)
                    if ((int)value == 0) return string.Empty;
                return ((int)value).ToString(sToStringFormat, nfiALROREXLocal);
            }
            if (type == typeof(long))
            {
                if (DontDisplayZero)
                    if ((long)value == 0) return string.Empty;
                return ((long)value).ToString(sToStringFormat, nfiALROREXLocal);
            }
            if (type == typeof(long))
            {
                if (DontDisplayZero)
                    if ((long)value == 0) return string.Empty;
                return ((long)value).ToString(sToStringFormat, nfiALROREXLocal);
            }

            // A type that is not handled is returned as the object itself, so the binding shows
            // its default text.
            return value;
        }

        /// <summary>
        /// Turns the control's text back into the source type; a string that does not parse gives
        /// null instead of an exception.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The value must be a string or null; any other type makes this cast throw.
            string sValue = (string)value;
            // Empty text clears the source to null, which only a nullable source property can
            // accept.
            if (string.IsNullOrEmpty(sValue)) return null;
            Type type = targetType;
            if (type != null && type.IsGenericType && type.GetGenericTypeDefinition() == typeof(Nullable<>))
                type = type.GetGenericArguments()[0];
            if (FireDebugAssert)
            {
                Debug.Assert(
                type == typeof(decimal) ||
                type == typeof(double) ||
                type == typeof(int) ||
                type == typeof(int) ||
                type == typeof(long) ||
                type == typeof(long),
                string.Format("Calling SetupNumber/Currency(Path={0}) required double, double?, decimal, decimal?,int, int? but parameter is {1}", sPath, type.FullName));
            }
            if (type == typeof(decimal))
            {
                decimal dValue;
                // Example: with NumberStyles.Currency, "$1,234.50" parses to 1234.50m; with
                // NumberStyles.Number the "$" is not allowed, so parsing fails and null is
                // returned.
                return (decimal.TryParse(sValue, nNumberStyles, nfiALROREXLocal, out dValue) ? (object)dValue : null);
            }
            else if (type == typeof(double))
            {
                double dValue;
                return double.TryParse(sValue, nNumberStyles, nfiALROREXLocal, out dValue) ? (object)dValue : null;
            }
            else if (type == typeof(int))
            {
                int nValue;
                return int.TryParse(sValue, nNumberStyles, nfiALROREXLocal, out nValue) ? (object)nValue : null;
            }
            else if (type == typeof(int))
            {
                int nValue;
                return int.TryParse(sValue, nNumberStyles, nfiALROREXLocal, out nValue) ? (object)nValue : null;
            }
            else if (type == typeof(long))
            {
                long nValue;
                return long.TryParse(sValue, nNumberStyles, nfiALROREXLocal, out nValue) ? (object)nValue : null;
            }
            else if (type == typeof(long))
            {
                long nValue;
                return long.TryParse(sValue, nNumberStyles, nfiALROREXLocal, out nValue) ? (object)nValue : null;
            }
            // For a target type that is not handled, the original string is passed back unchanged.
            return value;
        }
        #endregion
    }
}
