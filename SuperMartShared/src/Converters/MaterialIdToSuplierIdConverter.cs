/*
 * Maps a material id to the supplier id of its first matching entry in the shared material cache,
 * for direct calls or one-way binding.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Data;

namespace SuperMartShared.Converters
{
    public class MaterialIdToSuplierIdConverter : IValueConverter
    {
        public static long MaterialIdToSuplierId(long id)
        {
            var materials = SuperMartShared.DatatCache.DatatCaches.Shared_MaterialInfos.Where(f => f.MaterialId == id).ToArray();
            // A result of 0 serves as "not found", so it cannot be told apart from an entry whose
            // SupplierId is 0.
            if (materials != null && materials.Count() > 0)
            {
                return materials[0].SupplierId;
            }
            return 0;
        }

        #region IValueConverter Members

        object IValueConverter.Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // This returns a string for null input but a boxed long otherwise, so the binding
            // target gets different types depending on the input.
            if (value == null) return string.Empty;
            long id = (long)value;
            return MaterialIdToSuplierId(id);
        }

        object IValueConverter.ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        #endregion
    }
}
