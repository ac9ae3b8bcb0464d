/*
 * One-way WPF converter that returns a boxed true for a non-null bound value and false for null.
 * Converting back is not supported.
 */
using System;
using System.Windows.Data;

namespace ALROREX.Infrastructure.Module.Controls.ALROREXDataGrid.FilterSection.EditorFilters
{
    public class ValueDataTypeToIsEnabledConverter : IValueConverter
    {

        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Neither targetType, parameter nor culture affects the result.
            return (value != null);
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        #endregion
    }
}
