/*
 * Maps a material id to its material name by filtering the shared material cache. It can be called
 * directly or used as a one-way binding converter.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Data;

namespace SuperMartShared.Converters
{
    public class MaterialIdToMaterialName:IValueConverter
    {
        public static string MaterialIdToName(long id)
        {
            var materials = SuperMartShared.DatatCache.DatatCaches.Shared_MaterialInfos.Where(f => f.MaterialId == id).ToArray();
            // When several cached entries share the id, the first one's name is returned, and no
            // match gives an empty string.
            if (materials != null && materials.Count() > 0)
            {
                return materials[0].MaterialName;
            }
            return string.Empty;
        }

        #region IValueConverter Members

        object IValueConverter.Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // A null bound value gives an empty string, and a boxed value that is not a long
            // throws at the cast.
            if (value == null) return string.Empty;
            long id = (long)value;
            return MaterialIdToName(id);
        }

        object IValueConverter.ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        #endregion
    }
}
