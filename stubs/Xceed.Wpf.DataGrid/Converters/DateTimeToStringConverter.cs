// Stand-in for Xceed.Wpf.DataGrid (Xceed DataGrid for WPF) by Xceed Software, which no package registry here serves: only what this project calls.
using System;
using System.Globalization;
using System.Windows.Data;

namespace Xceed.Wpf.DataGrid.Converters
{
    /// <summary>Date to text: the parameter names a format ("ShortDate", "LongDate", ...) or is a format string.</summary>
    public class DateTimeToStringConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (!(value is DateTime))
                return value;
            var date = (DateTime)value;
            var format = parameter as string;
            switch (format)
            {
                case null:
                case "":
                    return date.ToString(culture);
                case "ShortDate":
                    return date.ToString("d", culture);
                case "LongDate":
                    return date.ToString("D", culture);
                case "ShortTime":
                    return date.ToString("t", culture);
                case "LongTime":
                    return date.ToString("T", culture);
                default:
                    return date.ToString(format, culture);
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var text = value as string;
            if (text == null)
                return value;
            if (text.Length == 0)
                return null;
            DateTime date;
            if (DateTime.TryParse(text, culture, DateTimeStyles.None, out date))
                return date;
            return value;
        }
    }
}
