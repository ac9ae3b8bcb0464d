/*
 * Displays and tracks field-level allow/deny settings for one role. Each Convert call gets a field
 * id, the role's entity array and an action name; it records the matching entity in a working list
 * and a clone in a snapshot, then returns that action's value from the working list.
 * ChangeFieldGranting edits the working list, and NewUpdate and Delete compare it against the
 * snapshot. Setting RoleId clears both lists, so it must be set before conversions begin.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Data;
using ALROREX.Infrastructure.ClientServerLib;
using ALROREX.Infrastructure.ClientServerLib.ACL2;
using ALROREX.Infrastructure.ClientServerLib.ACL2.ServiceEntities;


namespace ALROREX.Infrastructure.Client.Utilities.Converters
{
   public class DACLFieldIsGrantingVerbForRole : IMultiValueConverter
   {
      #region associated role

      /// <summary>
      /// Filters entities in Convert and stamps entities that ChangeFieldGranting creates.
      /// </summary>
      private int _RoleId;

      public int RoleId
      {
         get
         {
            return _RoleId;
         }
         set
         {
            _RoleId = value;

            // Clearing here drops any pending edits made for the previous role.
            allowDenies_Changed.Clear();
            allowDenies_Original.Clear();
         }
      }

      #endregion

      #region allow_Changed

      /// <summary>
      /// Holds the bound instances themselves plus entities created by ChangeFieldGranting; edits
      /// are applied directly to these objects.
      /// </summary>
      List<AllowDenyFieldEntity> allowDenies_Changed = new List<AllowDenyFieldEntity>();


      #endregion

      #region allowDenies_Original

      /// <summary>
      /// Holds clones taken at first sight, so it keeps the pre-edit values.
      /// </summary>
      List<AllowDenyFieldEntity> allowDenies_Original = new List<AllowDenyFieldEntity>();

      #endregion;

      #region NewUpdate , Delete

      /// <summary>
      /// Both results are recomputed from the two lists on every read.
      /// </summary>
      public AllowDenyFieldEntity[] NewUpdate
      {
         get
         {
            return this.allowDenies_Changed.GetNewUpdate(allowDenies_Original);
         }
      }

      public AllowDenyFieldEntity[] Delete
      {
         get
         {
            return this.allowDenies_Changed.GetDelete(allowDenies_Original);
         }
      }

      /// <summary>
      /// Copies the five values into a new object, so edits to the working instance do not reach
      /// the snapshot.
      /// </summary>
      AllowDenyFieldEntity CloneAllowDenyFieldEntity(AllowDenyFieldEntity original)
      {
         return new AllowDenyFieldEntity()
                           {
                              FieldId = original.FieldId,
                              RoleId = original.RoleId,
                              CanGet = original.CanGet,
                              CanSet = original.CanSet,
                              CanSetNew = original.CanSetNew,
                           };
      }

      #region ChangeFieldGranting

      public void ChangeFieldGranting(int nFieldId, bool? value, string action)
      {
         AllowDenyFieldEntity allowDeny;
         // The lookup matches on FieldId alone; entries of another role cannot be present because
         // changing RoleId clears the list.
         AllowDenyFieldEntity allowUpdate = allowDenies_Changed.FirstOrDefault(a => a.FieldId == nFieldId);

         if (allowUpdate != null)
         {
            allowUpdate.SetAllowDenyOfFieldAction(action, value);
            // An entry is dropped only when a null value leaves CanGet, CanSet and CanSetNew all
            // null.
            if (!value.HasValue && allowUpdate.CanGet == null && allowUpdate.CanSet == null && allowUpdate.CanSetNew == null)
               this.allowDenies_Changed.Remove(allowUpdate);
         }
         else
         {
            // A new entry starts with all three values null, and the requested action is then set
            // on it.
            allowDeny = new AllowDenyFieldEntity { RoleId = this.RoleId, FieldId = nFieldId, CanGet = null, CanSet = null, CanSetNew = null };
            allowDenies_Changed.Add(allowDeny);
            allowDeny.SetAllowDenyOfFieldAction(action, value);
         }
      }

      #endregion

      #endregion

      #region AddToListIfNotExist

      private void AddToListIfNotExist(List<AllowDenyFieldEntity> list, AllowDenyFieldEntity allow)
      {
         // Matching on RoleId and FieldId keeps repeated Convert calls for a cell from adding
         // duplicates or replacing an already edited instance.
         if (!list.Any(a => a.RoleId == allow.RoleId && a.FieldId == allow.FieldId))
            list.Add(allow);
      }

      #endregion

      #region Convert , ConvertBack

      public object Convert(object[] values, Type targetType, object parameter,
          System.Globalization.CultureInfo culture)
      {
         // Returns null while either binding has no value yet.
         if (values == null)
            return null;
         if (values[0] == System.Windows.DependencyProperty.UnsetValue || values[1] == System.Windows.DependencyProperty.UnsetValue)
            return null;

         // values[0] must be an int and values[1] an AllowDenyFieldEntity array; any other type
         // makes these casts throw.
         int nFieldId = (int)values[0];
         AllowDenyFieldEntity[] allowDenies = (AllowDenyFieldEntity[])values[1];
         if (allowDenies == null)
            return null;

         // Only the first entity for RoleId and this field is used. The working list gets that same instance, so
         // edits change it, while the snapshot gets a clone holding the pre-edit values.
         var allowDenies_original = allowDenies.FirstOrDefault(a => a.RoleId == RoleId && a.FieldId == nFieldId);
         if (allowDenies_original != null)
         {
            AddToListIfNotExist(allowDenies_Changed, allowDenies_original);
            AddToListIfNotExist(allowDenies_Original, CloneAllowDenyFieldEntity(allowDenies_original));
         }

         // The working list is read instead of the bound array, so pending edits and new entries
         // appear; a field with no entry gives null, and the parameter selects which action value
         // is returned.
         var allowDeny = allowDenies_Changed.FirstOrDefault(a => a.FieldId == nFieldId);
         return allowDeny == null ? (bool?)null : allowDeny.GetAllowDenyOfFieldAction((string)parameter);
      }

      public object[] ConvertBack(object value, Type[] targetTypes, object parameter,
          System.Globalization.CultureInfo culture)
      {
         throw new NotImplementedException();
      }

      #endregion
   }
}
