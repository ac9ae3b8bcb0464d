using System.Globalization;

namespace ALROREX.Infrastructure.Module.Utilities.Bindings
{
    /// <summary>
    /// Formats numbers with "N" and zero decimals, for example 1234.6 as "1,235" under an en-US
    /// culture. NumberStyles.Number lets that text parse back.
    /// </summary>
    public class IntegerNumberConverter : NumberConverter
    {
        public IntegerNumberConverter()
            : base("<XAML.Binding>", "N", NumberStyles.Number)
        {
            NumOfDecimalWhenFormatCurrency = 0;
            NumOfDecimalWhenFormatNumber = 0;
            sToStringFormat = "N";
        }

        /// <summary>
        /// Hidden with protected so callers cannot change the decimal count from zero.
        /// </summary>
        protected new int? NumOfDecimalWhenFormatCurrency
        {
            get { return base.NumOfDecimalWhenFormatCurrency; }
            set { base.NumOfDecimalWhenFormatCurrency = value; }
        }

        protected new int? NumOfDecimalWhenFormatNumber
        {
            get { return base.NumOfDecimalWhenFormatNumber; }
            set { base.NumOfDecimalWhenFormatNumber = value; }
        }


    }
}
