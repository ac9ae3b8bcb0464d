/*
 * Shows the goods type name for a bound id. Unlike the converters that filter cached arrays, it
 * fetches the record through DataContextHelper.GetGenericEntity with an id predicate.
 */
using System;
using System.Windows.Data;
using DBMLHelper;

namespace SuperMartShared.Converters
{
    public class TypeGoodsConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value == null) return null;
            long id = (long)value;

            WelviNix.TypeGoodInfo typegoods = DataContextHelper.GetGenericEntity <WelviNix.TypeGoodInfo>(t => t.TypeGoodsId == id);
                
            // A null input gives null, but an id with no matching record gives an empty string.
            return typegoods != null ? typegoods.TypeGoodsName : string.Empty;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
