/*
 * Maps a material id to the shelf id of its first matching entry in the shared material cache, for
 * direct calls or one-way binding.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Data;

namespace SuperMartShared.Converters
{
    public class MaterialIdToShelfIdConverter : IValueConverter
    {
        public static long MaterialIdToShelfId(long id)
        {
            var materials = SuperMartShared.DatatCache.DatatCaches.Shared_MaterialInfos.Where(f => f.MaterialId == id).ToArray();
            // A result of 0 serves as "not found", so callers cannot tell a missing material from
            // an entry whose ShelfId is 0.
            if (materials != null && materials.Length > 0)
            {
                return materials[0].ShelfId;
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
            return MaterialIdToShelfId(id);
        }

        object IValueConverter.ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        #endregion
    }
}
