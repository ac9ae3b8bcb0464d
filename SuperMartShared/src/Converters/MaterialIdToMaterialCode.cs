/*
 * Maps a material id to its material code by filtering the shared material cache. It can be called
 * directly or used as a one-way binding converter.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Data;

namespace SuperMartShared.Converters
{
    public class MaterialIdToMaterialCode : IValueConverter
    {
        public static string MaterialIdToCode(long id)
        {
            var materials = SuperMartShared.DatatCache.DatatCaches.Shared_MaterialInfos.Where(f => f.MaterialId == id).ToArray();
            // When several cached entries share the id, the first one is used, and no match gives
            // an empty string.
            if (materials != null && materials.Count() > 0)
            {
                return materials[0].MaterialCode;
            }
            return string.Empty;
        }

        #region IValueConverter Members

        object IValueConverter.Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // A null bound value gives an empty string rather than null, so the target shows blank
            // text. A non-long value fails at the unboxing cast.
            if (value == null) return string.Empty;
            long id = (long)value;
            return MaterialIdToCode(id);
        }

        object IValueConverter.ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        #endregion
    }
}
