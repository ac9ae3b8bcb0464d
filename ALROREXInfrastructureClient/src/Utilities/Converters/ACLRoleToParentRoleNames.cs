/*
 * A WPF converter that shows a role's parent roles as text: each parent id is resolved to a name
 * within the role's domain and the names are joined with ", ". A null value or a missing or empty
 * ParentRoleIds array gives an empty string. Converting back is not supported.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Data;
using ALROREX.Infrastructure.ClientServerLib;
using ALROREX.Infrastructure.ClientServerLib.ACL2;
using ALROREX.Infrastructure.ClientServerLib.ACL2.ServiceEntities;


namespace ALROREX.Infrastructure.Client.Utilities.Converters
{
   public class ACLRoleToParentRoleNames : IValueConverter
   {
      #region Convert , ConvertBack

      public object Convert(object value, Type targetType, object parameter,
          System.Globalization.CultureInfo culture)
      {
         if (value == null)
            return string.Empty;
         // The cast throws InvalidCastException when the bound value is not a RoleEntity.
         RoleEntity role = (RoleEntity)value;
         if (role == null || role.ParentRoleIds == null || role.ParentRoleIds.Length == 0)
            return string.Empty;

         var roleIds = role.ParentRoleIds;

         StringBuilder sb = new StringBuilder();
         // Writing the first name before the loop avoids a leading separator; a single id gives
         // just its name.
         sb.Append(ACLRoleIdToName_2.RoleIdToName(role.DomainId, roleIds[0]));
         for (int i = 1; i < roleIds.Length; i++)
         {
            sb.AppendFormat(", {0}", ACLRoleIdToName_2.RoleIdToName(role.DomainId, roleIds[i]));
         }
         return sb.ToString();
      }

      public object ConvertBack(object value, Type targetType, object parameter,
          System.Globalization.CultureInfo culture)
      {
         throw new NotImplementedException();
      }

      #endregion
   }
}
