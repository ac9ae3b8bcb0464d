/*
 * Adjusts the calling thread's culture for Vietnamese display: day/month/year short dates, VNĐ
 * after the amount, a dot as the group separator and a comma as the decimal separator. The
 * parameterless overload fixes the decimal digits at zero, while the other takes them from its
 * arguments. Other threads keep their own culture.
 */
using System.Threading;

namespace VietnameseHelper
{
    public class CultureHelper
    {
        public static void SetupVietNamese()
        {
            // The current culture is cloned and reassigned before editing because its format
            // objects may be read-only. The edits then land only on the clone this thread now
            // uses.
            var culture = Thread.CurrentThread.CurrentCulture = (System.Globalization.CultureInfo)Thread.CurrentThread.CurrentCulture.Clone();
            var datePattern = culture.DateTimeFormat;
            datePattern.ShortDatePattern = "dd/MM/yyyy";
            var numberPattern = culture.NumberFormat;
            numberPattern.CurrencySymbol = "VNĐ";
            numberPattern.CurrencyPositivePattern = 3;  // '24.000 VNĐ'
            numberPattern.CurrencyNegativePattern = 8;  // '-24.000 VNĐ'
            numberPattern.CurrencyDecimalSeparator = ",";
            numberPattern.CurrencyGroupSeparator = ".";
            numberPattern.CurrencyDecimalDigits = 0;
            numberPattern.NumberDecimalSeparator = ",";
            numberPattern.NumberGroupSeparator = ".";
            numberPattern.NumberDecimalDigits = 0;
        }

        /// <summary>
        /// Takes decimal digit counts, so 2 and 2 would show 24000 as "24.000,00 VNĐ". Negative
        /// counts make the NumberFormatInfo setters throw.
        /// </summary>
        public static void SetupVietNamese(int nCurrencyDecimalDigits, int nNumberDecimalDigits)
        {
            var culture = Thread.CurrentThread.CurrentCulture = (System.Globalization.CultureInfo)Thread.CurrentThread.CurrentCulture.Clone();
            var datePattern = culture.DateTimeFormat;
            datePattern.ShortDatePattern = "dd/MM/yyyy";
            var numberPattern = culture.NumberFormat;
            numberPattern.CurrencySymbol = "VNĐ";
            numberPattern.CurrencyPositivePattern = 3;  // '24.000 VNĐ'
            numberPattern.CurrencyNegativePattern = 8;  // '-24.000 VNĐ'
            numberPattern.CurrencyDecimalSeparator = ",";
            numberPattern.CurrencyGroupSeparator = ".";
            numberPattern.CurrencyDecimalDigits = nCurrencyDecimalDigits;
            numberPattern.NumberDecimalSeparator = ",";
            numberPattern.NumberGroupSeparator = ".";
            numberPattern.NumberDecimalDigits = nNumberDecimalDigits;
        }
    }
}
