/*
 * Binding converter that turns a user ID into that user's description, read from the static user
 * cache of ACLUserIdToName_2; a null value gives null and converting back is unsupported.
 */
using System.Windows.Data;
using ALROREX.Infrastructure.ClientServerLib.ACL2.ServiceEntities;

namespace ALROREX.Infrastructure.Client.Utilities.Converters
{
    public class ACLUserIdToDescription_2 : IValueConverter
    {
        public object Convert(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value == null) return null;

            // Non-int values make this cast throw.
            int nUserId = (int)value;
            return ACLUserIdToName_2.UserIdToDescription(nUserId);
        }

        public object ConvertBack(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new System.NotImplementedException();
        }
    }
}
