/*
 * Maps role permission entries between action names and their nullable flags, and works out which
 * entries to send as new or updated and which to delete. The static helpers compare an edited
 * collection with the original one. An entry that differs in any flag counts as new or updated,
 * and an original role-and-target key missing from the edited set counts as a deletion. The
 * converter keeps a private copy of one field's entries and lets bindings read per-role flags
 * through Convert. It takes edits through SetAllowDeny and exposes the same diff through NewUpdate
 * and Delete.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Collections;

using System.Windows.Data;
using System.Windows.Controls;

using ALROREX.Infrastructure.ClientServerLib.ACL2.ServiceEntities;

namespace ALROREX.Infrastructure.Client.Utilities.Converters
{
    public static class DACLHelper
    {
        /// <summary>
        /// Maps an action name onto one of the four table flags and stores null as given. Any other
        /// name, including null, falls to the default branch and throws ArgumentOutOfRangeException
        /// with the name as parameter name.
        /// </summary>
        public static void SetAllowDenyOfTableAction(AllowDenyTableEntity allow,
                    string action, bool? bAllow)
        {
            switch (action)
            {
                case "Read":
                    allow.CanRead = bAllow;
                    break;
                case "Create":
                    allow.CanCreate = bAllow;
                    break;
                case "Update":
                    allow.CanUpdate = bAllow;
                    break;
                case "Delete":
                    allow.CanDelete = bAllow;
                    break;
                default:
                    throw new ArgumentOutOfRangeException(action);

            }

        }

        public static bool? GetAllowDenyOfTableAction(AllowDenyTableEntity allow, string action)
        {
            switch (action)
            {
                case "Read":
                    return allow.CanRead;
                case "Create":
                    return allow.CanCreate;
                case "Update":
                    return allow.CanUpdate;
                case "Delete":
                    return allow.CanDelete;
                default:
                    throw new ArgumentOutOfRangeException(action);

            }

        }

        /// <summary>
        /// Field permissions use the names Get, Set and SetNew and throw the same exception for
        /// others; this is an extension method, so it can also be called on the entity itself.
        /// </summary>
        public static bool? GetAllowDenyOfFieldAction(this AllowDenyFieldEntity allow, string action)
        {
            switch (action)
            {
                case "Get":
                    return allow.CanGet;
                case "Set":
                    return allow.CanSet;
                case "SetNew":
                    return allow.CanSetNew;
                default:
                    throw new ArgumentOutOfRangeException(action);

            }

        }
        public static void SetAllowDenyOfFieldAction(this AllowDenyFieldEntity allow,
                    string action, bool? bAllow)
        {
            switch (action)
            {
                case "Get":
                    allow.CanGet = bAllow;
                    break;
                case "Set":
                    allow.CanSet = bAllow;
                    break;
                case "SetNew":
                    allow.CanSetNew = bAllow;
                    break;
                default:
                    throw new ArgumentOutOfRangeException(action);

            }

        }

        /// <summary>
        /// Returns each changed entry that has no exact twin in the original, matching role, table
        /// and all four flags; a null original returns every changed entry. Example: original role
        /// 2/table 7 Read=true against changed role 2/table 7 Read=false returns that entry, while
        /// an unchanged copy returns nothing. Each entry scans the whole original, so the cost
        /// grows with the product of both sizes.
        /// </summary>
        public static AllowDenyTableEntity[] GetNewUpdate(IEnumerable<AllowDenyTableEntity> allowDenies_Changed,
                                                          IEnumerable<AllowDenyTableEntity> allowDenies_Original)
        {

            IEnumerable<AllowDenyTableEntity> NewUpdate = allowDenies_Changed.Where((a) =>
                     allowDenies_Original == null || !allowDenies_Original.Any((ao) =>
                                                                                  ao.RoleId == a.RoleId &&
                                                                                      ao.TableId == a.TableId &&
                                                                                      ao.CanRead == a.CanRead &&
                                                                                      ao.CanUpdate == a.CanUpdate &&
                                                                                      ao.CanDelete == a.CanDelete &&
                                                                                      ao.CanCreate == a.CanCreate));

            return NewUpdate.ToArray();
        }

        /// <summary>
        /// Returns originals whose role and table pair no longer appears in the changed set. Flags
        /// are ignored here, so an entry whose flags changed is reported by GetNewUpdate instead. A
        /// null original yields an empty array rather than null.
        /// </summary>
        public static AllowDenyTableEntity[] GetDelete(IEnumerable<AllowDenyTableEntity> allowDenies_Changed,
                                                 IEnumerable<AllowDenyTableEntity> allowDenies_Original)
        {

            IEnumerable<AllowDenyTableEntity> Delete = allowDenies_Original == null ? null :  allowDenies_Original
                                    .Where((a) => !allowDenies_Changed.Any((ao) => ao.RoleId == a.RoleId &&
                                                                            ao.TableId == a.TableId));
            return Delete == null ? new AllowDenyTableEntity[0] : Delete.ToArray();

        }

        /// <summary>
        /// Field version of the diff, matching on role, field and the three field flags.
        /// </summary>
        public static AllowDenyFieldEntity[] GetNewUpdate(this IEnumerable<AllowDenyFieldEntity> allowDenies_Changed,
                                                          IEnumerable<AllowDenyFieldEntity> allowDenies_Original)
        {

            IEnumerable<AllowDenyFieldEntity> NewUpdate = allowDenies_Changed.Where((a) =>
                     allowDenies_Original == null || !allowDenies_Original.Any((ao) =>
                                                                                  ao.RoleId == a.RoleId &&
                                                                                      ao.FieldId == a.FieldId &&
                                                                                      ao.CanGet == a.CanGet &&
                                                                                      ao.CanSet == a.CanSet &&
                                                                                      ao.CanSetNew == a.CanSetNew));

            return NewUpdate.ToArray();
        }

        /// <summary>
        /// Field version of GetDelete, keyed on role and field.
        /// </summary>
        public static AllowDenyFieldEntity[] GetDelete(this IEnumerable<AllowDenyFieldEntity> allowDenies_Changed,
                                                 IEnumerable<AllowDenyFieldEntity> allowDenies_Original)
        {

            IEnumerable<AllowDenyFieldEntity> Delete = allowDenies_Original == null ? null : allowDenies_Original
                                    .Where((a) => !allowDenies_Changed.Any((ao) => ao.RoleId == a.RoleId &&
                                                                                ao.FieldId == a.FieldId));
            return Delete == null ? new AllowDenyFieldEntity[0] : Delete.ToArray();

        }

    }


    /// <summary>
    /// Holds the editable permission entries of one field and serves them to WPF bindings one role
    /// at a time, with the binding parameter naming the action. ConvertBack is not supported, so
    /// edits must go through SetAllowDeny.
    /// </summary>
    public class DACL_RoleToFieldAction : IValueConverter
    {
        /// <summary>
        /// Working copy that SetAllowDeny edits and Convert reads; none of its entities are the
        /// ones held in allowDeniesOriginal.
        /// </summary>
        private List<AllowDenyFieldEntity> allowDenies_Changed = new List<AllowDenyFieldEntity>();
        /// <summary>
        /// Stays null until AllowDeniesOriginal is assigned; while it is null, NewUpdate treats
        /// every working entry as new and Delete returns an empty array.
        /// </summary>
        private AllowDenyFieldEntity[] allowDeniesOriginal = null;

        public int? nFieldId { get; set; }

        public AllowDenyFieldEntity[] AllowDeniesOriginal
        {
            set
            {
                // Assigning resets the working list, which discards any pending edits; null is
                // stored as an empty array.
                allowDeniesOriginal = value == null ? new AllowDenyFieldEntity[0] : value;
                allowDenies_Changed.Clear();
                if (allowDeniesOriginal != null)
                {
                    foreach (AllowDenyFieldEntity a in allowDeniesOriginal)
                    {
                        // Each entity is copied rather than shared: if the working list held the
                        // same objects, edits would also change the originals, and NewUpdate would
                        // never see a difference.
                        allowDenies_Changed.Add(new AllowDenyFieldEntity()
                            {
                                CanGet      = a.CanGet,
                                CanSet      = a.CanSet,
                                CanSetNew   = a.CanSetNew,
                                RoleId      = a.RoleId, 
                                FieldId     = a.FieldId
                            });
                    }

                }
            }
        }

        public DACL_RoleToFieldAction()
        { }

        public DACL_RoleToFieldAction(FieldEntity Field)
        {
            // A null field gives field id 0 and no original entries.
            nFieldId = Field == null ? 0 : Field.FieldId;
            AllowDeniesOriginal = Field == null ? null : Field.AllowDenies;
        }

        /// <summary>
        /// Finds the role's entry, creating one with all three flags null if it is missing, then
        /// sets the named action. If an entry exists and bAllow is null, the whole entry is removed
        /// instead, clearing every action for that role. Example: role 3 has Get=true and
        /// Set=false; SetAllowDeny(3, null, "Set") leaves no entry, so Convert also returns null
        /// for Get.
        /// </summary>
        public void SetAllowDeny(int nRoleId, bool? bAllow, string action)
        {
            // nFieldId must be set first, because new entries take their field id from it.
            System.Diagnostics.Debug.Assert(nFieldId.HasValue);

            AllowDenyFieldEntity allow = allowDenies_Changed.FirstOrDefault((a) => a.RoleId == nRoleId);

            if (allow == null)
            {
                allow = new AllowDenyFieldEntity()
                {
                    RoleId  = nRoleId,
                    FieldId = nFieldId.Value,
                    CanGet = null,
                    CanSet = null,
                    CanSetNew = null
                };

                allowDenies_Changed.Add(allow);
            }
            else
            {
                if (!bAllow.HasValue)
                {
                    allowDenies_Changed.Remove(allow);
                    return;
                }

            }


            DACLHelper.SetAllowDenyOfFieldAction(allow, action, bAllow);
        }

        internal AllowDenyFieldEntity[] NewUpdate
        {
            get
            {
                
                // Same comparison as DACLHelper.GetNewUpdate, applied to this instance's working
                // copy and originals.
                IEnumerable<AllowDenyFieldEntity> NewUpdate = allowDenies_Changed.Where((a) =>
                         allowDeniesOriginal == null || !allowDeniesOriginal.Any((ao) => 
                                                                            ao.RoleId == a.RoleId && 
                                                                                        ao.FieldId == a.FieldId &&
                                                                                                ao.CanGet == a.CanGet &&
                                                                                                ao.CanSet == a.CanSet &&
                                                                                                ao.CanSetNew == a.CanSetNew));

                return NewUpdate.ToArray();
            }
        }

        internal AllowDenyFieldEntity[] Delete
        {
            get
            {
                // Same rule as DACLHelper.GetDelete: originals whose role and field no longer
                // appear in the working list.
                IEnumerable<AllowDenyFieldEntity> Delete = allowDeniesOriginal == null ? null : allowDeniesOriginal
                                        .Where((a) => !allowDenies_Changed.Any((ao) => ao.RoleId == a.RoleId &&
                                                                                    ao.FieldId == a.FieldId));
                return Delete == null ? new AllowDenyFieldEntity[0] : Delete.ToArray();
            }
        }

        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value == null)
                return null;

            // The bound value must be a boxed int role id, or this cast throws.
            int nRoleId = (int)value;
            string action = (string)parameter;
            System.Diagnostics.Debug.Assert(action != null, "Must be set Paramater. inlist:Read, Create, Update, Delete ");

            // A role without an entry reads as null, the same as an entry whose flag is unset.
            AllowDenyFieldEntity allow = allowDenies_Changed.FirstOrDefault((a) => a.RoleId == nRoleId);
            return allow == null ? default(bool?) : DACLHelper.GetAllowDenyOfFieldAction(allow, action);
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        #endregion
    }
}
