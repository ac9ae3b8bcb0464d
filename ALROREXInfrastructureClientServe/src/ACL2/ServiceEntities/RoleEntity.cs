/*
 * RoleEntity carries one role's id, name, domain, description, related role and user id arrays,
 * and allow/deny entries as a data contract, so it can be serialized and passed between client and
 * server. The computed flags at the end are not data members, so they are not serialized. Each
 * side works them out again from RoleName on every read. Three reserved names mark a role as built
 * in, and two of those also mark it as granting permission automatically.
 */
namespace ALROREX.Infrastructure.ClientServerLib.ACL2.ServiceEntities
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// Under a data contract only members marked DataMember are serialized, so fields and computed
    /// properties without the attribute stay off the wire.
    /// </summary>
    [DataContractAttribute]
    public class RoleEntity
    {
        private Int32 roleId;

        private String roleName;

        private Int32 domainId;

        private String description;

        /// <summary>
        /// The id arrays and allowDenies are stored and returned as the same references that were
        /// assigned, with no copying or null checks.
        /// </summary>
        private Int32[] parentRoleIds;

        private Int32[] recursiveParentRoleIds;

        private Int32[] childRoleIds;

        private Int32[] childUserIds;

        private AllowDenyEntity[] allowDenies;

        [DataMemberAttribute()]
        public Int32 RoleId
        {
            get
            {
                return this.roleId;
            }

            set
            {
                this.roleId = value;
            }
        }

        [DataMemberAttribute()]
        public string RoleName
        {
            get
            {
                return this.roleName;
            }

            set
            {
                this.roleName = value;
            }
        }

        [DataMemberAttribute()]
        public int DomainId
        {
            get
            {
                return this.domainId;
            }

            set
            {
                this.domainId = value;
            }
        }

        [DataMemberAttribute()]
        public string Description
        {
            get
            {
                return this.description;
            }

            set
            {
                this.description = value;
            }
        }

        [DataMemberAttribute()]
        public int[] ParentRoleIds
        {
            get
            {
                return this.parentRoleIds;
            }

            set
            {
                this.parentRoleIds = value;
            }
        }

        [DataMemberAttribute()]
        public int[] RecursiveParentRoleIds
        {
            get
            {
                return this.recursiveParentRoleIds;
            }

            set
            {
                this.recursiveParentRoleIds = value;
            }
        }

        [DataMemberAttribute()]
        public int[] ChildRoleIds
        {
            get
            {
                return this.childRoleIds;
            }

            set
            {
                this.childRoleIds = value;
            }
        }

        [DataMemberAttribute()]
        public int[] ChildUserIds
        {
            get
            {
                return this.childUserIds;
            }

            set
            {
                this.childUserIds = value;
            }
        }

        [DataMemberAttribute()]
        public AllowDenyEntity[] AllowDenies
        {
            get
            {
                return this.allowDenies;
            }

            set
            {
                this.allowDenies = value;
            }
        }

        /// <summary>
        /// The match ignores case and uses the current culture, so "Admins" and "ADMINS" both
        /// count. A null RoleName compares as unequal and gives false. Because the comparison
        /// follows the thread's culture, the result can vary from one culture to another.
        /// </summary>
        public bool IsRoleAdmins
        {
            get
            {
                const StringComparison comparison = StringComparison.CurrentCultureIgnoreCase;
                return String.Compare(this.RoleName, "admins", comparison) == 0;
            }
        }

        public bool IsRoleUsers
        {
            get
            {
                const StringComparison comparison = StringComparison.CurrentCultureIgnoreCase;
                return String.Compare(this.RoleName, "users", comparison) == 0;
            }
        }

        public bool IsRoleSupervisors
        {
            get
            {
                const StringComparison comparison = StringComparison.CurrentCultureIgnoreCase;
                return String.Compare(this.RoleName, "supervisors", comparison) == 0;
            }
        }

        /// <summary>
        /// Any of the three reserved names makes a role built in, whatever its id or domain.
        /// </summary>
        public bool IsBuiltIn
        {
            get
            {
                return this.IsRoleAdmins || this.IsRoleUsers || this.IsRoleSupervisors;
            }
        }

        /// <summary>
        /// Supervisors is left out here. A role named "Supervisors" therefore has IsBuiltIn true
        /// but IsAutoGrantPermission false, while "users" is true for both.
        /// </summary>
        public bool IsAutoGrantPermission
        {
            get
            {
                return this.IsRoleAdmins || this.IsRoleUsers;
            }
        }
    }
}
