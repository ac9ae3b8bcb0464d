using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Data;
using ALROREX.Infrastructure.ClientServerLib.ACL2.ServiceEntities;

namespace ALROREX.Infrastructure.Client.Utilities.Converters
{
    /// <summary>
    /// Checks a checkbox bound to an id when the id is in the list the subclass names.
    /// </summary>
    public abstract class IsIdInList : IValueConverter
    {
        protected abstract List<int> Ids { get; }

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value == null || Ids == null) return false;
            return Ids.Contains((int)value);
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    /// <summary>
    /// Checks a user checkbox (bound to UserId) when the user is in ChildUsersOfRole, the editable
    /// member list of the role being shown.
    /// </summary>
    public class IsChildUsersOfRole : IsIdInList
    {
        public List<int> ChildUsersOfRole { get; set; }

        protected override List<int> Ids { get { return ChildUsersOfRole; } }
    }

    /// <summary>
    /// Checks a role checkbox (bound to RoleId) when the role is in ChildRolesOfRole.
    /// </summary>
    public class IsChildRolesOfRole : IsIdInList
    {
        public List<int> ChildRolesOfRole { get; set; }

        protected override List<int> Ids { get { return ChildRolesOfRole; } }
    }

    /// <summary>
    /// Checks a role checkbox (bound to RoleId) when the role is in RoleOfUser, the editable role
    /// list of the user being shown.
    /// </summary>
    public class IsRoleOfUser : IsIdInList
    {
        public List<int> RoleOfUser { get; set; }

        protected override List<int> Ids { get { return RoleOfUser; } }
    }

    /// <summary>
    /// The verb grants of one role on the node nNodeId: a verb checkbox (bound to VerbId) shows
    /// true when allowed, false when denied and null when the role has no entry. Edits go to a
    /// working copy of the role's AllowDenies; NewUpdate and Delete compare it with the original.
    /// </summary>
    public class IsAllowDenyOfRoleOnNode : IValueConverter
    {
        public int nNodeId;

        private readonly int nRoleId;
        private readonly AllowDenyEntity[] allowDenies_Original;
        private readonly List<AllowDenyEntity> allowDenies_Changed = new List<AllowDenyEntity>();

        public IsAllowDenyOfRoleOnNode(int roleId, AllowDenyEntity[] allowDenies)
        {
            nRoleId = roleId;
            allowDenies_Original = allowDenies == null ? new AllowDenyEntity[0] : allowDenies;
            // Copies, so the role's own entries keep the original values for the comparison.
            foreach (AllowDenyEntity a in allowDenies_Original)
                allowDenies_Changed.Add(new AllowDenyEntity { RoleId = a.RoleId, NodeId = a.NodeId, VerbId = a.VerbId, Denied = a.Denied });
        }

        /// <summary>
        /// Sets the grant of the verb on the current node: true allows, false denies, null removes
        /// the role's entry.
        /// </summary>
        public void AddAllowDenyInfo(int nVerbId, bool? bAllow)
        {
            AllowDenyEntity allowDeny = allowDenies_Changed.FirstOrDefault(a => a.NodeId == nNodeId && a.VerbId == nVerbId);
            if (bAllow == null)
            {
                if (allowDeny != null) allowDenies_Changed.Remove(allowDeny);
                return;
            }
            if (allowDeny == null)
            {
                allowDeny = new AllowDenyEntity { RoleId = nRoleId, NodeId = nNodeId, VerbId = nVerbId };
                allowDenies_Changed.Add(allowDeny);
            }
            allowDeny.Denied = !bAllow.Value;
        }

        /// <summary>
        /// Entries that are new or whose Denied differs from the original.
        /// </summary>
        public AllowDenyEntity[] NewUpdate
        {
            get
            {
                return allowDenies_Changed.Where(a => !allowDenies_Original.Any(o =>
                    o.NodeId == a.NodeId && o.VerbId == a.VerbId && o.Denied == a.Denied)).ToArray();
            }
        }

        /// <summary>
        /// Original entries whose node and verb no longer have an entry.
        /// </summary>
        public AllowDenyEntity[] Delete
        {
            get
            {
                return allowDenies_Original.Where(o => !allowDenies_Changed.Any(a =>
                    a.NodeId == o.NodeId && a.VerbId == o.VerbId)).ToArray();
            }
        }

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value == null) return null;
            int nVerbId = (int)value;
            AllowDenyEntity allowDeny = allowDenies_Changed.FirstOrDefault(a => a.NodeId == nNodeId && a.VerbId == nVerbId);
            return allowDeny == null ? (bool?)null : !allowDeny.Denied;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
