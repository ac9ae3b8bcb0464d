/*
 * Lists the supplier names of every cached material entry carrying the given id, joined with
 * commas, for one-way display in a binding.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Data;
using WelviNix;

namespace SuperMartShared.Converters
{
    public class MaterialIdToSupliersName : IValueConverter
    {
        object IValueConverter.Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value == null) return string.Empty;
            long id = (long)value;
            // Every match is collected because the same material id can occur in several cache
            // entries, each with its own supplier.
            IEnumerable<MaterialInfo> list = SuperMartShared.DatatCache.DatatCaches.Shared_MaterialInfos.Where(f => f.MaterialId == id);
            StringBuilder s = new StringBuilder();
            if (list != null)
            {
                foreach (MaterialInfo m in list)
                {
                    s.AppendFormat("{0}, ", m.SupplierName);
                }
            }
            // For suppliers "X" and "Y", the text built is "X, Y, ". Trimming first removes the
            // trailing space and then the final comma, giving "X, Y". No matches give an empty
            // string.
            return s.ToString().Trim().Trim(new char[] { ',' });
        }

        object IValueConverter.ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
