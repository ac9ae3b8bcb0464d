/*
 * Preset converters that fix the format string and parse styles for their bases. Currency uses "C"
 * and number uses "N" for NumberConverter, while short date uses "d" and short time uses "t" for
 * DateTimeFormatConverter. Each passes "<XAML.Binding>" as the path, which DateTimeFormatConverter
 * uses only in its assertion messages. Optional constructor arguments set the display condition
 * and, for the number types, a decimal count held by the base.
 */
using System;
using System.Windows.Data;
using System.Globalization;

namespace Utilities.Converters
{
    public class CurrencyFormatConverter : NumberConverter
    {
        /// <summary>
        /// A parameterless constructor is what lets XAML create the converter as a resource.
        /// </summary>
        public CurrencyFormatConverter():base("<XAML.Binding>", "C", NumberStyles.Currency)
        {
        }
        /// <summary>
        /// The condition is assigned after the base constructor runs, so it is in place before any
        /// Convert call.
        /// </summary>
        public CurrencyFormatConverter(Func<object, bool> condition_Display)
            : base("<XAML.Binding>", "C", NumberStyles.Currency)
        {
            this.Condition_Display = condition_Display;
        }
        public CurrencyFormatConverter(Func<object, bool> condition_Display, int numOfDecimalWhenFormatCurrency)
            : base("<XAML.Binding>", "C", NumberStyles.Currency)
        {
            this.Condition_Display = condition_Display;
            this.NumOfDecimalWhenFormatCurrency = numOfDecimalWhenFormatCurrency;
        }
        public CurrencyFormatConverter(int numOfDecimalWhenFormatCurrency)
            : base("<XAML.Binding>", "C", NumberStyles.Currency)
        {
            this.NumOfDecimalWhenFormatCurrency = numOfDecimalWhenFormatCurrency;
        }
        
    }

    public class NumberFormatConverter : NumberConverter
    {
        /// <summary>
        /// Number style accepts group separators and a sign when text is parsed back, according to
        /// NumberStyles.Number.
        /// </summary>
        public NumberFormatConverter():base("<XAML.Binding>", "N", NumberStyles.Number)
        {
        }
        public NumberFormatConverter(Func<object, bool> condition_Display)
            : base("<XAML.Binding>", "N", NumberStyles.Number)
        {
            this.Condition_Display = condition_Display;
        }
        public NumberFormatConverter(Func<object, bool> condition_Display, int numOfDecimalWhenFormatNumber)
            : base("<XAML.Binding>", "N", NumberStyles.Number)
        {
            this.Condition_Display = condition_Display;
            this.NumOfDecimalWhenFormatNumber = numOfDecimalWhenFormatNumber;
        }
        public NumberFormatConverter(int numOfDecimalWhenFormatNumber)
            : base("<XAML.Binding>", "N", NumberStyles.Number)
        {
            this.NumOfDecimalWhenFormatNumber = numOfDecimalWhenFormatNumber;
        }
    }

    public class DateFormatConverter : DateTimeFormatConverter
    {
        /// <summary>
        /// With dfiGarsaRex, "d" shows day/month/year. DateTimeStyles.None leaves parsing to the
        /// plain TryParse rules.
        /// </summary>
        public DateFormatConverter() : base("<XAML.Binding>", "d", DateTimeStyles.None) { }
        public DateFormatConverter(Func<object, bool> condition_Display) : base("<XAML.Binding>", "d", DateTimeStyles.None) { this.Condition_Display = condition_Display; }
    }
    public class TimeFormatConverter : DateTimeFormatConverter
    {
        /// <summary>
        /// "t" uses the invariant short time pattern of hours and minutes, and ConvertBack parses
        /// the text with the same format info.
        /// </summary>
        public TimeFormatConverter() : base("<XAML.Binding>", "t", DateTimeStyles.None) { }
        public TimeFormatConverter(Func<object, bool> condition_Display) : base("<XAML.Binding>", "t", DateTimeStyles.None) { this.Condition_Display = condition_Display; }
    }
}
