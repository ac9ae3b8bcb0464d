/*
 * Ready-made WPF converters with a fixed format and parsing style, so XAML can use them through
 * their parameterless constructors. The currency and number classes inherit all conversion logic
 * from Bindings.NumberConverter, using "C" with NumberStyles.Currency and "N" with
 * NumberStyles.Number. The date and time classes pass the "d" and "t" formats to
 * Bindings.DateTimeFormatConverter. The other constructors set Condition_Display and, for the
 * numeric ones, the count of decimal digits.
 */
using System;
using System.Windows.Data;
using System.Globalization;
namespace ALROREX.Infrastructure.Module.Utilities.Converters
{
    public class CurrencyFormatConverter : Bindings.NumberConverter
    {
        /// <summary>
        /// "&lt;XAML.Binding&gt;" only fills the path shown in debug assertion messages; "C" puts
        /// "$" in the text, and NumberStyles.Currency lets ConvertBack accept it again.
        /// </summary>
        public CurrencyFormatConverter() : base("<XAML.Binding>", "C", NumberStyles.Currency) { }
        public CurrencyFormatConverter(Func<object, bool> condition_Display) : base("<XAML.Binding>", "C", NumberStyles.Currency) { this.Condition_Display = condition_Display; }
        public CurrencyFormatConverter(Func<object, bool> condition_Display, int numOfDecimalWhenFormatCurrency) : base("<XAML.Binding>", "C", NumberStyles.Currency)
        {
            this.Condition_Display = condition_Display;
            
            // The digit count goes into CurrencyDecimalDigits the next time the instance's format
            // is built, so 2 turns 5 into "$5.00" and 0 turns it into "$5".
            this.NumOfDecimalWhenFormatCurrency = numOfDecimalWhenFormatCurrency;
        }
        public CurrencyFormatConverter(int numOfDecimalWhenFormatCurrency) : base("<XAML.Binding>", "C", NumberStyles.Currency)
        {
            this.NumOfDecimalWhenFormatCurrency = numOfDecimalWhenFormatCurrency;
        }
    }
    ///<summary>
    /// Formats a Decimal Number with Commas
    ///</summary>
    public class NumberFormatConverter : Bindings.NumberConverter
    {
        /// <summary>
        /// "N" writes group separators and no currency symbol, and NumberStyles.Number rejects a
        /// "$" when parsing back.
        /// </summary>
        public NumberFormatConverter() : base("<XAML.Binding>", "N", NumberStyles.Number) { }
        public NumberFormatConverter(Func<object, bool> condition_Display) : base("<XAML.Binding>", "N", NumberStyles.Number) { this.Condition_Display = condition_Display; }
        public NumberFormatConverter(Func<object, bool> condition_Display,int numOfDecimalWhenFormatNumber) : base("<XAML.Binding>", "N", NumberStyles.Number)
        { 
            this.Condition_Display = condition_Display;
            // Sets NumberDecimalDigits for this instance only, so 0 turns 1234.56 into "1,235".
            this.NumOfDecimalWhenFormatNumber =numOfDecimalWhenFormatNumber;
        }
        public NumberFormatConverter(int numOfDecimalWhenFormatNumber) : base("<XAML.Binding>", "N", NumberStyles.Number)
        {
            this.NumOfDecimalWhenFormatNumber = numOfDecimalWhenFormatNumber;
        }
    }

    /// <summary>
    /// Formats a dateTimeCurrent to 
    ///     Short date for DisplayNormalDate ("/")
    ///     Long date time for DisplayNormalDateAndTime("/" and ":")
    /// </summary>
    public class DateFormatConverter : Bindings.DateTimeFormatConverter
    {
        /// <summary>
        /// "d" is the standard short date format.
        /// </summary>
        public DateFormatConverter() : base("<XAML.Binding>", "d", DateTimeStyles.None) { }
        public DateFormatConverter(Func<object, bool> condition_Display) : base("<XAML.Binding>", "d", DateTimeStyles.None) { this.Condition_Display = condition_Display; }
    }
    ///<summary>
    /// Generic Date Time format(Sample: only time - hh:mm). Same format as calling DateTime.toString("HH:mm");
    ///</summary>
    public class TimeFormatConverter : Bindings.DateTimeFormatConverter
    {
        /// <summary>
        /// "t" is the standard short time format.
        /// </summary>
        public TimeFormatConverter() : base("<XAML.Binding>", "t", DateTimeStyles.None) { }
        public TimeFormatConverter(Func<object, bool> condition_Display) : base("<XAML.Binding>", "t", DateTimeStyles.None) { this.Condition_Display = condition_Display; }
    }
}
