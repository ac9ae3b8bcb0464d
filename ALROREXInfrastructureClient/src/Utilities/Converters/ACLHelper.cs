#region

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using ALROREX.Infrastructure.ClientServerLib.ACL2.ServiceEntities;
using ALROREX.Infrastructure.Library;

#endregion

namespace ALROREX.Infrastructure.Client.Utilities.Converters
{
    /// <summary>
    /// convert verb id to verb name
    /// </summary>
    public class ACLVerbIdToName: IValueConverter
    {
        static List<VerbEntity> _Verbs = new List<VerbEntity>();
        
        /// <summary>
        /// a list of all verbs
        /// </summary>
        public static VerbEntity[] Verbs
        {
            // Each read copies the cache into a new array, so callers cannot alter the shared list
            // through the result.
            get { return _Verbs.ToArray(); }
            set
            {
                if (value == null) return;
                // The cache only grows. New verbs are merged only when the incoming array is
                // longer than the current cache, so a shorter or equal-length array is ignored
                // even if it holds different verbs.
                if (_Verbs == null || _Verbs.Count < value.Length)
                {
                    AddVerbEntities(value);
                }
            }
        }
        private static void AddVerbEntities(VerbEntity[] domains)
        {
            if (domains == null) return;
            foreach (var domain in domains)
            {
                if (_Verbs == null) _Verbs = new List<VerbEntity>();
                // VerbId is the merge key. An incoming verb whose id is already cached is dropped,
                // so the first entry stored for an id keeps its name.
                if (!_Verbs.Any(d => d.VerbId == domain.VerbId))
                {
                    _Verbs.Add(domain);
                }
            }
        }

        /// <summary>
        /// convert a given verb id to a verb name
        /// </summary>
        /// <param name="nVerbId">verb id</param>
        public static string VerbIdToName(int nVerbId)
        {
            if (Verbs == null) return null;
            var verbName =
                from t in Verbs
                where t.VerbId == nVerbId
                select t.VerbName;
            // An id with no cached verb gives null rather than an error.
            return verbName.FirstOrDefault();
        }

        #region IValueConverter Members
        /// <summary>
        /// Convert
        /// </summary>
        /// <param name="value">verid id</param>
        /// <returns>verb name</returns>
        public object Convert(object value, Type targetType, object parameter,
            System.Globalization.CultureInfo culture)
        {
            if (value == null || Verbs == null) return null;
            // The bound value must be a boxed int; any other type throws on this cast.
            int verbId = (int)value;
            return VerbIdToName(verbId);
        }
        /// <summary>
        /// not supported
        /// </summary>
        public object ConvertBack(
            object value, Type targetType, object parameter,
            System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
        #endregion
    }

    /// <summary>
    /// convert a given list-of-verb-ids of a node into the verb name string
    /// i.e. 1, 4, 8 to: List;Delete;Revert
    /// </summary>
    public class ACLNodeVerbSupportConverter : IValueConverter
    {
        #region IValueConverter Members
        /// <summary>
        /// Convert
        /// </summary>
        /// <param name="value">given a list of verb ids</param>
        /// <returns>a conbination (; separated) of verb names</returns>
        public object Convert(object value, Type targetType, object parameter,
            System.Globalization.CultureInfo culture)
        {
            if (value == null) return string.Empty;
            var supportIds = (int[])value;
            if (supportIds == null) return string.Empty;
            var strBuilder = new System.Text.StringBuilder();
            // The first name goes in without a prefix and every later one with "; ". For ids 1, 4,
            // 8 this yields "List; Delete; Revert". An id with no cached verb adds an empty name,
            // so the result can read "List; ; Revert".
            if(supportIds.Length >0)
                strBuilder.Append(ACLVerbIdToName.VerbIdToName(supportIds[0]));
            for (int i = 1; i < supportIds.Length; i++)
            {
                strBuilder.AppendFormat("; {0}", ACLVerbIdToName.VerbIdToName(supportIds[i]));
            }
            return strBuilder.ToString();
        }
        /// <summary>
        /// not supported
        /// </summary>
        public object ConvertBack(
            object value, Type targetType, object parameter,
            System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
        #endregion
    }

   /// <summary>
    /// given a node id and verb list, convert a list of roles to a string like: Administrator; Leader
    /// </summary>
   public class ACLNodeToGrantingPermission : IValueConverter
   {
       int nVerbId = 0;
       int nDomainId = 0;

       /// <summary>
       /// Role names are resolved within the given domain, and only grants for the given verb are
       /// listed.
       /// </summary>
       public ACLNodeToGrantingPermission(int domainId, int verbId)
       {
           nDomainId = domainId;
           nVerbId = verbId;
       }

        public object Convert(object value, Type targetType, object parameter,
            System.Globalization.CultureInfo culture)
        {
            if (value == null) return string.Empty;
            int nodeId = (int)value;
            var allowRoles = new System.Text.StringBuilder();
            var denyRoles = new System.Text.StringBuilder();
            var allowDenies = ACLRoleIdToName_2.GetAllowDenyEntities(nodeId, nVerbId);
            foreach(var d in allowDenies)
            {
                // Each entry gets a ", +" or ", -" prefix. Allowed and denied roles go into
                // separate builders, so every allow is listed before any deny, whatever the source
                // order.
                if(!d.Denied)
                    allowRoles.AppendFormat(", +{0}", ACLRoleIdToName_2.RoleIdToName(nDomainId, d.RoleId));
                else
                    denyRoles.AppendFormat(", -{0}", ACLRoleIdToName_2.RoleIdToName(nDomainId, d.RoleId));
            }
            var allow = allowRoles.ToString();
            // This drops the leading ", " of the first entry. For example, ", +Admin, +Leader"
            // becomes "+Admin, +Leader".
            if (allow.Length > 2) allow = allow.Substring(2);
            var deny = denyRoles.ToString();
            if (deny.Length > 2) deny = deny.Substring(2);
            var strBuilder = new System.Text.StringBuilder(allow);
            // A non-null converter parameter replaces the default ", " between the allow part and
            // the deny part. The separator appears only when both parts are non-empty, giving for
            // example "+Admin, +Leader, -Guest".
            var sep = parameter == null ? ", " : (string)parameter;
            strBuilder.Append(allow.Length > 0 && deny.Length > 0 ? sep : "");
            strBuilder.Append(deny);
            // The builder itself is returned, not a string, so callers get a StringBuilder object.
            return strBuilder;
        }
        /// <summary>
        /// not supported
        /// </summary>
        public object ConvertBack(
            object value, Type targetType, object parameter,
            System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
   }

    /// <summary>
    /// convert: given a node id and a list of all allow/deny, get a string representation of all verbs granted
    /// i.e: +List, -Restore
    /// </summary>
    public class ACLNodeToGrantingStatusOnRole : IValueConverter
    {
        AllowDenyEntity[] AllowDenies = null;

        /// <summary>
        /// The array is kept as given and filtered by node on every Convert call. Entries for all
        /// nodes can be passed in at once.
        /// </summary>
        public ACLNodeToGrantingStatusOnRole(AllowDenyEntity[] allowDenies)
        {
            AllowDenies = allowDenies;
        }
      
        #region IValueConverter Members
        /// <summary>
        /// Convert
        /// </summary>
        /// <param name="value">node id</param>
        /// <returns>a grant/deny list separated by ; i.e: +List; -Restore</returns>
        public object Convert(object value, Type targetType, object parameter,
            System.Globalization.CultureInfo culture)
        {
            if (value == null || AllowDenies == null) return string.Empty;
            int nNodeId = (int)value;
            var allowVerbs = new System.Text.StringBuilder();
            var denyVerbs = new System.Text.StringBuilder();
            var specificNodes = from a in AllowDenies
                                where a.NodeId == nNodeId
                                select a;
            if (specificNodes == null) return string.Empty;
            foreach (var allowDeny in specificNodes) 
            {
                if (allowDeny.Denied)
                {
                    denyVerbs.AppendFormat(", -{0}", ACLVerbIdToName.VerbIdToName(allowDeny.VerbId));
                }
                else
                {
                    allowVerbs.AppendFormat(", +{0}", ACLVerbIdToName.VerbIdToName(allowDeny.VerbId));
                }
            }
            // With no parameter the two parts are joined with nothing between them. A given
            // separator is inserted even when one side is empty, e.g. "+List" + "; " + "" gives
            // "+List; ".
            var seperator = parameter == null ? "" : (string)parameter;
            // The check on length 2 removes the ", " before the first verb. For example, ", +List,
            // +Read" becomes "+List, +Read".
            var allow = allowVerbs.Length >= 2 ? allowVerbs.ToString().Substring(2) : string.Empty;
            var deny = denyVerbs.Length >= 2 ? denyVerbs.ToString().Substring(2) : string.Empty;
            return allow + seperator + deny;
        }
        /// <summary>
        /// not supported
        /// </summary>
        public object ConvertBack(
            object value, Type targetType, object parameter,
            System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
        #endregion
    }
    /// <summary>
    /// check whether a given node id granting a given verb to a given list of roles
    /// </summary>
    public class ACLNodeIsGrantingVerbForRole : IValueConverter
    {
        int nNodeId;

        public int NodeId
        {
            get { return nNodeId; }
        }
        int nVerbId;

        public int VerbId
        {
            get { return nVerbId; }
        }
        List<AllowDenyEntity> ListAllowDenies = null;

        public ACLNodeIsGrantingVerbForRole(int nodeId, int verbId)
        {
            nNodeId = nodeId;
            nVerbId = verbId;
            // The grants for this node and verb are copied into a private list. Later edits
            // through SetNewGranting change only this copy, which AllowDenies then exposes.
            ListAllowDenies = ACLRoleIdToName_2.GetAllowDenyEntities(nNodeId, nVerbId).ToList();
        }
        internal void Clear()
        {
            ListAllowDenies.Clear();
        }
        /// <summary>
        /// gets allow/deny acls
        /// </summary>
        public AllowDenyEntity[] AllowDenies
        {
            get { return ListAllowDenies == null ? null : ListAllowDenies.ToArray(); }
        }

        /// <summary>
        /// set a new grant for this specific role on the given node and verb
        /// </summary>
        /// <param name="nRoleId"></param>
        /// <param name="grant"></param>
        public void SetNewGranting(int nRoleId, bool? grant)
        {
            System.Diagnostics.Debug.Assert(ListAllowDenies != null);
            // A role has at most one entry per node and verb. Only the first match is read or
            // changed.
            var allowDeny = ListAllowDenies.FirstOrDefault(a => a.RoleId == nRoleId);
            if (allowDeny == null)
            {
                System.Diagnostics.Debug.Assert(grant != null);
                allowDeny = new AllowDenyEntity()
                {
                    Denied = !(bool)grant,
                    NodeId = nNodeId,
                    VerbId = nVerbId,
                    RoleId = nRoleId
                };
                ListAllowDenies.Add(allowDeny);
            }
            // A null grant clears the role's explicit setting by removing its entry. True stores
            // an allow and false stores a deny (Denied = !grant).
            if(grant == null)
            {
                ListAllowDenies.Remove(allowDeny);
            }
            else
            {
                allowDeny.Denied = !(bool)grant;
            }
        }
        #region IValueConverter Members
        /// <summary>
        /// check whether a given node id grant a given verb to a given role id
        /// </summary>
        /// <param name="value">role id</param>
        /// <returns>true if granting</returns>
        public object Convert(object value, Type targetType, object parameter,
            System.Globalization.CultureInfo culture)
        {
            if (value == null) return null;
            int roleId = (int)value;
            var nodeAllowDeny =
                from a in ListAllowDenies
                where a.RoleId == roleId
                select new bool?(!a.Denied);
            // The result has three states: true when allowed, false when denied, and null when the
            // role has no entry for this node and verb.
            return nodeAllowDeny.FirstOrDefault();
        }
        /// <summary>
        /// not supported
        /// </summary>
        public object ConvertBack(
            object value, Type targetType, object parameter,
            System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
        #endregion
    }

    /// <summary>
    /// check whether a given table grant a given verb to a given role id
    /// </summary>
    public class DACLTableIsGrantingVerbForRole : IMultiValueConverter
    {
        #region IMultiValueConverter Members

        /// <summary>
        /// list of all changed, but not updated allow/denies
        /// </summary>
        List<AllowDenyTableEntity> allowDenies_Changed = new List<AllowDenyTableEntity>();
        /// <summary>
        /// list of all original allow/denies
        /// </summary>
        List<AllowDenyTableEntity> allowDenies_Original = new List<AllowDenyTableEntity>();

        /// <summary>
        /// role id
        /// </summary>
        int _RoleId;
        /// <summary>
        /// Changing the role starts tracking over. Both the changed list and the original snapshot
        /// are cleared, so pending edits for the previous role are lost.
        /// </summary>
        public int RoleId
        {
            get { return _RoleId; }
            set
            {
                _RoleId = value;
                allowDenies_Changed.Clear();
                allowDenies_Original.Clear();
            }
        }

        /// <summary>
        /// The new AllowDenyTableEntity[]
        /// </summary>
        public AllowDenyTableEntity[] NewUpdate
        {
            // Both results are derived from comparing the edited entries with the snapshot taken
            // when each entry was first seen in Convert.
            get { return DACLHelper.GetNewUpdate(allowDenies_Changed, allowDenies_Original); }
        }

        /// <summary>
        /// The array containing deleted AllowDenyTableEntity objs
        /// </summary>
        public AllowDenyTableEntity[] Delete
        {
            get { return DACLHelper.GetDelete(allowDenies_Changed, allowDenies_Original); }
        }

        /// <summary>
        /// Clone AllowDenyTableEntity
        /// </summary>
        private AllowDenyTableEntity CloneAllowDenyTableEntity(AllowDenyTableEntity original)
        {
            // This copy is what makes the snapshot independent. The changed list holds the source
            // instance itself, so edits to it must not reach the original values.
            return new AllowDenyTableEntity
            {
                TableId = original.TableId,
                RoleId = original.RoleId,
                CanUpdate = original.CanUpdate,
                CanRead = original.CanRead,
                CanDelete = original.CanDelete,
                CanCreate = original.CanCreate
            };
        }

        /// <summary>
        /// Changes granting for the given action an table obj
        /// </summary>
        /// <param name="nTableId"></param>
        /// <param name="value"></param>
        /// <param name="action"></param>
        public void ChangeTableGranting(int nTableId, bool? value, string action)
        {
            // Entries are matched by table only, because both lists belong to the single current
            // RoleId.
            var a = allowDenies_Changed.FirstOrDefault(d => d.TableId == nTableId);

            if (a != null)
            {
                DACLHelper.SetAllowDenyOfTableAction(a, action, value);
           
                // Once every action of an entry is back to null, the entry is dropped from the
                // changed list, just as if it had never been edited.
                if (value == null && a.CanCreate == null && a.CanDelete == null && a.CanRead == null 
                    && a.CanUpdate == null)
                    allowDenies_Changed.Remove(a);
            }
            else
            {
                // An edit to a table with no tracked entry creates a blank entry for the current
                // role. All actions start null, and then only the given action is set.
                AllowDenyTableEntity newEntity = new AllowDenyTableEntity
                {
                    RoleId = RoleId,
                    TableId = nTableId,
                    CanCreate = null,
                    CanDelete = null,
                    CanRead = null,
                    CanUpdate = null
                };

                allowDenies_Changed.Add(newEntity);
                DACLHelper.SetAllowDenyOfTableAction(newEntity, action, value);
            }
        }

        /// <summary>
        /// Add an AllowDenyTableEntity to a List if it doesn't exist
        /// </summary>
        private void AddToListIfNotExist(List<AllowDenyTableEntity> list, AllowDenyTableEntity allow)
        {
            // RoleId and TableId together form the key. The first instance seen is kept, so later
            // bindings cannot overwrite pending edits or the original snapshot.
            if (!list.Any(a => a.RoleId == allow.RoleId && a.TableId == allow.TableId))
                list.Add(allow);
        }

        /// <summary>
        /// Convert
        /// </summary>
        public object Convert(object[] values, Type targetType, object parameter,
            System.Globalization.CultureInfo culture)
        {
            if (values == null) return null;
            if (values[0] == DependencyProperty.UnsetValue || values[1] == DependencyProperty.UnsetValue) return null;

            // values[0] must be the table id as an int, and values[1] must be that table's
            // AllowDenyTableEntity array.
            int nTableId = (int)values[0];

            var allow_Deny_Tables = (AllowDenyTableEntity[])values[1];

            if (allow_Deny_Tables == null)
                return null;

            // Only the first entry for the current role and this table is used. Binding a table seeds both lists
            // lazily, which makes the snapshot hold the state as first displayed.
            var aa = allow_Deny_Tables.FirstOrDefault(a => a.RoleId == RoleId && a.TableId == nTableId);

            if (aa != null)
            {
                // Adds to "original" and "changed" list if property doesn't exist
                AddToListIfNotExist(allowDenies_Changed, aa);
                AddToListIfNotExist(allowDenies_Original, CloneAllowDenyTableEntity(aa));
            }

            var a_Or_D_Table = allowDenies_Changed.FirstOrDefault(a => a.TableId == nTableId);

            if (a_Or_D_Table != null)
            {
                // The converter parameter names the action (create, read, update or delete) to
                // read from the tracked entry. The changed list is read so that unsaved edits are
                // shown.
                return DACLHelper.GetAllowDenyOfTableAction(a_Or_D_Table, (string)parameter);
            }

            return null;
        }

        /// <summary>
        /// ConvertBack
        /// </summary>
        public object[] ConvertBack(object value, Type[] targetTypes, object parameter,
            System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
        #endregion

    }
}
