/*
 * Declares the administrative ACL operations: permission and role-membership checks, reading and
 * maintaining users and roles, reading domains, verbs and nodes, role assignments, and allow/deny
 * grants at node, table and field level. The checks return bool? directly, while every other
 * operation except LastError wraps its value in AdminResult<T>. Only users and roles have add,
 * update and remove methods here.
 */
using ALROREX.Infrastructure.ClientServerLib.InterLinq.Crud;

namespace ALROREX.Infrastructure.ClientServerLib.ACL2.AdminRequestHandler
{
    public interface IAdminsRequest
    {
        /// <summary>
        /// Read-only for callers; the contract gives no way to reset it.
        /// </summary>
        string LastError { get;}

        /// <summary>
        /// Two overloads: this one checks a user against a node alone, and the next one adds a verb
        /// to the check.
        /// </summary>
        bool? IsAllow(ALROREX.Infrastructure.ClientServerLib.ACL2.Register.AclUserInfo userinfo, ALROREX.Infrastructure.ClientServerLib.ACL2.Register.AclNodeInfo nodeinfo);
        bool? IsAllow(ALROREX.Infrastructure.ClientServerLib.ACL2.Register.AclUserInfo userinfo, ALROREX.Infrastructure.ClientServerLib.ACL2.Register.AclVerbInfo verb, ALROREX.Infrastructure.ClientServerLib.ACL2.Register.AclNodeInfo nodeinfo);
        
        /// <summary>
        /// The root and any-domain admin checks take no bExactly flag, unlike the supervisor and
        /// user checks. All of these checks take role ids as an int array.
        /// </summary>
        bool? IsRootAdmins(int[] arrnRolesToCheck);
        bool? IsRootSupervisors(int[] arrnRolesToCheck, bool bExactly);
        bool? IsRootUsers(int[] arrnRolesToCheck, bool bExactly);
        bool? IsDomainAdmins(int[] arrnRolesToCheck, int nDomainId, bool bExactly);
        bool? IsDomainSupervisors(int[] arrnRolesToCheck, int nDomainId, bool bExactly);
        bool? IsDomainUsers(int[] arrnRolesToCheck, int nDomainId, bool bExactly);
        bool? IsAnyDomainAdmins(int[] arrnRolesToCheck);
        bool? IsAnyDomainSupervisors(int[] arrnRolesToCheck);

        /// <summary>
        /// CountUsers and FindUsers share the same nullable disabled flag and filter entity;
        /// FindUsers adds only a PagingRequest.
        /// </summary>
        AdminResult<int> CountUsers(bool? bDisabled, ALROREX.Infrastructure.ClientServerLib.ACL2.ServiceEntities.UserEntity userentity);
        AdminResult<ALROREX.Infrastructure.ClientServerLib.ACL2.ServiceEntities.UserEntity[]> FindUsers(bool? bDisabled, ALROREX.Infrastructure.ClientServerLib.ACL2.ServiceEntities.UserEntity userentity, 
            ALROREX.Infrastructure.ClientServerLib.InterLinq.Crud.Request.PagingRequest paging);
        AdminResult<ALROREX.Infrastructure.ClientServerLib.ACL2.ServiceEntities.UserEntity> GetUser(int nUserId);
        AdminResult<ALROREX.Infrastructure.ClientServerLib.ACL2.ServiceEntities.UserEntity> GetUser(string sUserId);
        /// <summary>
        /// The new user's id comes back as int?, so the value may be null.
        /// </summary>
        AdminResult<int?> AddUser(ALROREX.Infrastructure.ClientServerLib.ACL2.ServiceEntities.UserEntity userentity);
        AdminResult<int?> GetUserIndex(ALROREX.Infrastructure.ClientServerLib.ACL2.ServiceEntities.UserEntity userentityFilter, int userId);
        /// <summary>
        /// The disabled state travels as a separate nullable argument rather than inside the
        /// entity.
        /// </summary>
        AdminResult<bool> UpdateUser(ALROREX.Infrastructure.ClientServerLib.ACL2.ServiceEntities.UserEntity userentity, bool? bDisabled);
        AdminResult<bool> RemoveUser(int nUserId);

        /// <summary>
        /// The domain id is nullable here, as in FindTables. Name lookups of roles and tables
        /// require a domain id, while name lookups of domains and verbs do not.
        /// </summary>
        AdminResult<ALROREX.Infrastructure.ClientServerLib.ACL2.ServiceEntities.RoleEntity[]> FindRoles(int? nDomainId, ALROREX.Infrastructure.ClientServerLib.ACL2.ServiceEntities.RoleEntity roleentity);
        AdminResult<ALROREX.Infrastructure.ClientServerLib.ACL2.ServiceEntities.RoleEntity> GetRole(int nRoleId);
        AdminResult<ALROREX.Infrastructure.ClientServerLib.ACL2.ServiceEntities.RoleEntity> GetRole(string sRoleName, int nDomainId);
        AdminResult<int?> AddRole(ALROREX.Infrastructure.ClientServerLib.ACL2.ServiceEntities.RoleEntity roleentity);
        AdminResult<bool> UpdateRole(ALROREX.Infrastructure.ClientServerLib.ACL2.ServiceEntities.RoleEntity roleenetity);
        AdminResult<bool> RemoveRole(int nRoleId);

        AdminResult<ALROREX.Infrastructure.ClientServerLib.ACL2.ServiceEntities.DomainEntity[]> FindDomains(ALROREX.Infrastructure.ClientServerLib.ACL2.ServiceEntities.DomainEntity domainentity);
        AdminResult<ALROREX.Infrastructure.ClientServerLib.ACL2.ServiceEntities.DomainEntity> GetDomain(int nDomainId);
        AdminResult<ALROREX.Infrastructure.ClientServerLib.ACL2.ServiceEntities.DomainEntity> GetDomain(string sDomainName);

        AdminResult<ALROREX.Infrastructure.ClientServerLib.ACL2.ServiceEntities.VerbEntity[]> FindVerbs(ALROREX.Infrastructure.ClientServerLib.ACL2.ServiceEntities.VerbEntity verbentity);
        AdminResult<ALROREX.Infrastructure.ClientServerLib.ACL2.ServiceEntities.VerbEntity> GetVerb(int nVerbId);
        AdminResult<ALROREX.Infrastructure.ClientServerLib.ACL2.ServiceEntities.VerbEntity> GetVerb(string sVerbName);
        
        /// <summary>
        /// Nodes are fetched by id or by domain id plus path, each with a recursion flag.
        /// </summary>
        AdminResult<ALROREX.Infrastructure.ClientServerLib.ACL2.ServiceEntities.NodeEntity> GetNode(int nNodeId, bool bRecurisve);
        AdminResult<ALROREX.Infrastructure.ClientServerLib.ACL2.ServiceEntities.NodeEntity> GetNode(int nDomainId, string sNodePath, bool bRecursive);

        /// <summary>
        /// Membership checks return AdminResult&lt;bool?&gt;, while the matching Modify methods
        /// take a bAssign flag and return AdminResult&lt;bool&gt;.
        /// </summary>
        AdminResult<bool?> IsAssignUsersToRole(int nChildUserId, int nParentRoleId);
        AdminResult<bool> ModifyUsersToRole(int nChildUserId, int nParentRoleId, bool bAssign);

        /// <summary>
        /// Role-to-role links use the same check and modify pair, with a child role in place of a
        /// child user.
        /// </summary>
        AdminResult<bool?> IsAssignRolesToRole(int nChildRoleId, int nParentRoleId);
        AdminResult<bool> ModifyRolesToRole(int nChildRoleId, int nParentRoleId, bool bAssign);

        /// <summary>
        /// Node permissions are keyed by the triple of node, verb and role; grant takes a bAllow
        /// value, and remove takes only the key.
        /// </summary>
        AdminResult<bool?> GetAllowDeny(int nNodeid, int nVerbId, int nRoleId);
        AdminResult<bool> GrantAllowDeny(int nNodeId, int nVerbId, int nRoleId, bool bAllow);
        AdminResult<bool> RemoveAllowDeny(int nNodeId, int nVerbId, int nRoleId);

        AdminResult<ALROREX.Infrastructure.ClientServerLib.ACL2.ServiceEntities.TableEntity[]> FindTables(int? nDomainId, ALROREX.Infrastructure.ClientServerLib.ACL2.ServiceEntities.TableEntity tableentity);
        AdminResult<ALROREX.Infrastructure.ClientServerLib.ACL2.ServiceEntities.TableEntity> GetTable(int nTableId);
        AdminResult<ALROREX.Infrastructure.ClientServerLib.ACL2.ServiceEntities.TableEntity> GetTable(string sTableName, int nDomainId);
        /// <summary>
        /// Table permissions are keyed by table and role; grant takes a whole AllowDenyTableEntity,
        /// while get and remove take the two ids.
        /// </summary>
        AdminResult<ALROREX.Infrastructure.ClientServerLib.ACL2.ServiceEntities.AllowDenyTableEntity> GetAllowDenyTable(int nTableId, int nRoleId);
        AdminResult<bool> GrantAllowDenyTable(ALROREX.Infrastructure.ClientServerLib.ACL2.ServiceEntities.AllowDenyTableEntity allowdenytableentity);
        AdminResult<bool> RemoveAllowDenyTable(int nTable, int nRoleId);

        /// <summary>
        /// Field permissions follow the table pattern, keyed by field and role.
        /// </summary>
        AdminResult<ALROREX.Infrastructure.ClientServerLib.ACL2.ServiceEntities.AllowDenyFieldEntity> GetAllowDenyField(int nFieldId, int nRoleId);
        AdminResult<bool> GrantAllowDenyField(ALROREX.Infrastructure.ClientServerLib.ACL2.ServiceEntities.AllowDenyFieldEntity allowdenyfieldentity);
        AdminResult<bool> RemoveAllowDenyField(int nField, int nRoleId);
        
    }
}
