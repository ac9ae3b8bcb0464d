/*
 * Lists the unit names of every cached material entry carrying the given id, joined with commas,
 * for one-way display in a binding.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Data;
using WelviNix;

namespace SuperMartShared.Converters
{
    public class MaterialIdToUnitName : IValueConverter
    {
        object IValueConverter.Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value == null) return string.Empty;
            long id = (long)value;
            // Every matching entry contributes its unit, so a material listed several times can
            // show repeated or differing units.
            IEnumerable<MaterialInfo> list = SuperMartShared.DatatCache.DatatCaches.Shared_MaterialInfos.Where(f => f.MaterialId == id);
            StringBuilder s = new StringBuilder();
            if(list != null)
            {
                foreach (MaterialInfo m in list)
                {
                    s.AppendFormat("{0}, ", m.UnitName);
                }
            }
            // For units "kg" and "box", the text built is "kg, box, ". The two trims remove the
            // trailing space and then the last comma, giving "kg, box". No matches give an empty
            // string.
            return s.ToString().Trim().Trim(new char[] { ',' });
        }

        object IValueConverter.ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
