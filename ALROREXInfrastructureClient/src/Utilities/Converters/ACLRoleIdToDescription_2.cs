/*
 * Binding converter that turns a role ID into that role's description, read from the shared role
 * cache of ACLRoleIdToName_2; a null value gives null.
 */
using System.Windows.Data;
using ALROREX.Infrastructure.ClientServerLib.ACL2.ServiceEntities;

namespace ALROREX.Infrastructure.Client.Utilities.Converters
{
    public class ACLRoleIdToDescription_2 : IValueConverter
    {
        public object Convert(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value == null) return null;

            // Non-int values make this cast throw.
            int nRoleId = (int)value;
            return ACLRoleIdToName_2.RoleIdToDescription(nRoleId);
        }

        public object ConvertBack(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new System.NotImplementedException();
        }
    }
}
