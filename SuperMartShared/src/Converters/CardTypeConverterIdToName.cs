/*
 * Turns a card type id into its card type name by searching the shared cached card type list. The
 * static method can be called directly or through the WPF binding converter, and only the forward
 * direction is supported.
 */
using System;
using System.Linq;
using System.Windows.Data;
using System.Diagnostics;

namespace SuperMartShared.Converters
{
    public class CardTypeConverterIdToName:IValueConverter
    {
        private static WelviNix.CardTypeInfo[] _BranchInfo = null;

        public static string ConvertIdToName(long Id)
        {
            // This is a linear search, and if ids repeat the first match wins. The assert only
            // fires in debug builds; a release build returns null for an unknown id.
            var card = SuperMartShared.DatatCache.DatatCaches.Shared_CardTypeInfos.
             Where(c => c.CardTypeId == Id).FirstOrDefault();
            Debug.Assert(!(card == null));
            return card != null ? card.CardTypeName : null;
        }

        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value == null) return null;
            // Unboxing needs the boxed value to be exactly a long, so a bound int would throw
            // InvalidCastException here.
            long Id = (long)value;
            return ConvertIdToName(Id);
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        #endregion
    }
}
