/*
 * Drives a role-administration screen by sending requests to the ACL admin service and passing
 * each result to a matching Show_ method on the view. Each action method wraps a private _Exec
 * method in an ActionItem along with a set of UILocker names. The _Exec method sends one or more
 * requests through AclClient.Instance and then hands results and error texts to the view through
 * ActionItem.UIThreadCall. SetupBehaviour, called from OnViewLoaded, wires the view's buttons and
 * role list into one new/edit/delete unit and four save/cancel units whose callbacks start these
 * actions. Those callbacks and the state checkers share the roleEditing field.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows;
using ALROREX.Infrastructure.Interface;
using ALROREX.Infrastructure.ClientServerLib.ACL2.ServiceEntities;
using ALROREX.Infrastructure.Library.Controls;
using ALROREX.Infrastructure.Client.ACL2;
using ALROREX.Infrastructure.ClientServerLib.ACL2.AdminRequestHandler;
using ALROREX.Infrastructure.Module.Utilities.LogicUnits;
using ALROREX.Infrastructure.Client.Utilities;

namespace ALROREX.Infrastructure.Client
{
    /// <summary>
    /// View comes from the base Presenter and is typed as ACL_RoleManagement_2, so its controls,
    /// lockers and Show_ methods are reached directly.
    /// </summary>
    public class ACL_RoleManagement_2Presenter : Presenter<ACL_RoleManagement_2>
    {
        #region Override
        public override void OnViewShowup()
        {
            base.OnViewShowup();
        }
        /// <summary>
        /// The order here matters: LoadDataFirst runs before the base handler, and SetupBehaviour
        /// runs before SetupACLCheckBoxIsEnable. Until SetupBehaviour has run, the five logic-unit
        /// fields are still null, and CloseView_LastVerification passes those fields on.
        /// </summary>
        public override void OnViewLoaded()
        {
            View.LoadDataFirst();

            base.OnViewLoaded();

            SetupBehaviour();

            View.SetupACLCheckBoxIsEnable();
        }
        public override bool HasUnsavedData()
        {
            return base.HasUnsavedData();
        }
        public override bool SaveData(ActionItemCell Caller)
        {
            return base.SaveData(Caller);
        }        
        public override bool OnCloseView(ActionItemCell Caller)
        {
            return base.OnCloseView(Caller);
        }
        /// <summary>
        /// Always returns true; the check over the five edit units is made in
        /// CloseView_LastVerification.
        /// </summary>
        public override bool CanCloseView(ActionItemCell Caller)
        {
            return true;
        }
        /// <summary>
        /// Hands the close decision to ACLStateUnit.CloseView, with the base verification as one
        /// callback and a callback returning false as the other. The role unit is paired with the
        /// label "Role". The four save/cancel units are followed by four labels in the same order,
        /// so ACL on nodes pairs with "AllowDeny on Node" and DACL with "AllowDeny on Table/Field".
        /// Reordering one list without the other would mismatch units and labels.
        /// </summary>
        public override bool CloseView_LastVerification(ActionItemCell Caller)
        {
            return Utilities.ACLStateUnit.CloseView(
                () => base.CloseView_LastVerification(Caller)
                , () => false
                , new LogicUnit_NewEditDeleteSave[] { NewEditDelete_Roles }
                , new[] { "Role" }
                , new LogicUnit_SaveCancel[] { SaveCancel_ACLPermission, SaveCancel_ChildRolesOfRole, SaveCancel_ChildUsersOfRole, SaveCancel_DACLPermission }
                , "AllowDeny on Node", "Child Role", "Child User", "AllowDeny on Table/Field"
                );
        }
        #endregion Override

        #region LogicUnit
        /// <summary>
        /// Built in SetupBehaviour: runs new, edit, apply, delete and cancel for the role detail
        /// pane, with ListView_Roles as its master list.
        /// </summary>
        public LogicUnit_NewEditDeleteSave NewEditDelete_Roles;
        /// <summary>
        /// This and the next three fields are the save/cancel units for child users, child roles,
        /// node allow/deny and table/field allow/deny. Each is built in SetupBehaviour with its own
        /// Apply and Cancel buttons and the same role list as master.
        /// </summary>
        public LogicUnit_SaveCancel SaveCancel_ChildUsersOfRole;
        public LogicUnit_SaveCancel SaveCancel_ChildRolesOfRole;
        public LogicUnit_SaveCancel SaveCancel_ACLPermission;
        public LogicUnit_SaveCancel SaveCancel_DACLPermission;
        #endregion LogicUnit

        #region Action

        #region GetDomains
        /// <summary>
        /// Every action follows this pattern. The factory only wraps the _Exec method in a
        /// DSubAction inside an ActionItem bound to View, so no request is sent until the item is
        /// run, as the Run calls in SetupBehaviour do.
        /// </summary>
        public IActionItem GetDomains()
        {
            return new ActionItem(
                View, new DSubAction(_params => GetDomains_Exec())
                , "UILocker_Master", "UILocker_Detail", "UILocker_PagingFilter"
                , "UILocker_ChildUsers", "UILocker_ChildRoles", "UILocker_ACLPermission", "UILocker_DACLPermission"
                );
        }
        void GetDomains_Exec()
        {
            // FindDomains gets null as its only argument, and the Result array reaches
            // Show_Domains through UIThreadCall rather than by a direct call.
            AdminResult<DomainEntity[]> domainEntities = AclClient.Instance.ALROREX_ACL_AdminsRequest<AdminResult<DomainEntity[]>>(ar => ar.FindDomains(null));
            ActionItem.UIThreadCall(new DSubActionNoParam(() => View.Show_Domains(domainEntities.Result)));
        }
        #endregion GetDomains

        #region GetRoles
        internal ActionItem GetRoles()
        {
            return new ActionItem(
                View, new DSubAction(_params => Get_Roles_Exec())
                , "UILocker_Master", "UILocker_Detail", "UILocker_PagingFilter"
                , "UILocker_ChildUsers", "UILocker_ChildRoles", "UILocker_ACLPermission", "UILocker_DACLPermission"
                );
        }
        void Get_Roles_Exec()
        {
            // Both FindRoles arguments are null here; GetRolesOfDomain_Exec makes the same call
            // with a domain id and a role filter.
            AdminResult<RoleEntity[]> roleEntities = AclClient.Instance.ALROREX_ACL_AdminsRequest<AdminResult<RoleEntity[]>>(ar => ar.FindRoles(null, null));
            ActionItem.UIThreadCall(new DSubActionNoParam(() => View.Show_Roles(roleEntities.Result)));
        }
        #endregion GetRoles

        #region GetRolesOfDomain
        internal ActionItem GetRolesOfDomain(int? nDomainId, RoleEntity roleFilter)
        {
            return new ActionItem(
                View, new DSubAction(_params => GetRolesOfDomain_Exec(nDomainId, roleFilter))
                , "UILocker_Master", "UILocker_Detail", "UILocker_PagingFilter"
                , "UILocker_ChildUsers", "UILocker_ChildRoles", "UILocker_ACLPermission", "UILocker_DACLPermission"
                );
        }
        void GetRolesOfDomain_Exec(int? nDomainId, RoleEntity roleFilter)
        {
            AdminResult<RoleEntity[]> roleEntities = AclClient.Instance.ALROREX_ACL_AdminsRequest<AdminResult<RoleEntity[]>>(ar => ar.FindRoles(nDomainId, roleFilter));
            // A null domain id still reaches FindRoles as null, but Show_RolesOfDomain receives 0
            // for it. For example, nDomainId = null gives Show_RolesOfDomain(0, roles).
            ActionItem.UIThreadCall(new DSubActionNoParam(() => View.Show_RolesOfDomain(nDomainId ?? 0, roleEntities.Result)));
        }
        #endregion GetRolesOfDomain

        #region GetRole
        public IActionItem GetRole(int nRoleId)
        {
            return new ActionItem(
                View, new DSubAction(_params => GetRole_Exec(nRoleId))
                , "UILocker_Master", "UILocker_Detail", "UILocker_PagingFilter"
                , "UILocker_ChildUsers", "UILocker_ChildRoles", "UILocker_ACLPermission", "UILocker_DACLPermission"
                );
        }
        void GetRole_Exec(int nRoleId)
        {
            AdminResult<RoleEntity> roleEntity = AclClient.Instance.ALROREX_ACL_AdminsRequest<AdminResult<RoleEntity>>(ar => ar.GetRole(nRoleId));
            // This _Exec method checks the AdminResult itself for null and then gives the view
            // null in place of a role. The cancel callbacks in SetupBehaviour run GetRole, so
            // after a cancel the panes are given the role as the service returns it.
            ActionItem.UIThreadCall(new DSubActionNoParam(() => View.Show_Role(roleEntity == null ? null : roleEntity.Result)));
        }
        #endregion GetRole

        #region DeleteRole
        public IActionItem DeleteRole(int nRoleId)
        {
            return new ActionItem(
                View, new DSubAction(_params => DeleteRole_Exec(nRoleId))
                , "UILocker_Master", "UILocker_Detail", "UILocker_PagingFilter"
                , "UILocker_ChildUsers", "UILocker_ChildRoles", "UILocker_ACLPermission", "UILocker_DACLPermission"
                );
        }
        void DeleteRole_Exec(int nRoleId)
        {
            // RemoveRole returns a bool Result and an Error string. Both go to Show_DeleteRole
            // with the id, so the view gets the outcome and the error text for the same role.
            AdminResult<bool> bResult = AclClient.Instance.ALROREX_ACL_AdminsRequest<AdminResult<bool>>(ar => ar.RemoveRole(nRoleId));
            ActionItem.UIThreadCall(new DSubActionNoParam(() => View.Show_DeleteRole(nRoleId, bResult.Result, bResult.Error)));
        }        
        #endregion DeleteRole

        #region InsertRole
        public IActionItem InsertRole(RoleEntity role)
        {
            return new ActionItem(
                View, new DSubAction(_params => InsertRole_Exec(role))
                , "UILocker_Master", "UILocker_Detail", "UILocker_PagingFilter"
                , "UILocker_ChildUsers", "UILocker_ChildRoles", "UILocker_ACLPermission", "UILocker_DACLPermission"
                );
        }
        void InsertRole_Exec(RoleEntity role)
        {
            // AddRole yields an int? Result, which is passed to Show_InsertRole with the error
            // text; the role object itself is not passed back.
            AdminResult<int?> nResult = AclClient.Instance.ALROREX_ACL_AdminsRequest<AdminResult<int?>>(ar => ar.AddRole(role));
            ActionItem.UIThreadCall(new DSubActionNoParam(() => View.Show_InsertRole(nResult.Result, nResult.Error)));
        }        
        #endregion InsertRole

        #region UpdateRole
        public IActionItem UpdateRole(RoleEntity role)
        {
            return new ActionItem(
                View, new DSubAction(_params => Update_Exec(role))
                , "UILocker_Master", "UILocker_Detail", "UILocker_PagingFilter"
                , "UILocker_ChildUsers", "UILocker_ChildRoles", "UILocker_ACLPermission", "UILocker_DACLPermission"
                );
        }
        void Update_Exec(RoleEntity role)
        {
            AdminResult<bool> bResult = AclClient.Instance.ALROREX_ACL_AdminsRequest<AdminResult<bool>>(ar => ar.UpdateRole(role));
            // Show_Updaterole takes the id from the role object that was sent, since UpdateRole
            // returns only a bool.
            ActionItem.UIThreadCall(new DSubActionNoParam(() => View.Show_Updaterole(role.RoleId, bResult.Result, bResult.Error)));
        }
        #endregion UpdateRole

        #region GetUsers
        public IActionItem GetUsers()
        {
            return new ActionItem(
                View, new DSubAction(_params => GetUsers_Exec())
                , "UILocker_Master", "UILocker_Detail", "UILocker_PagingFilter"
                , "UILocker_ChildUsers", "UILocker_ChildRoles", "UILocker_ACLPermission", "UILocker_DACLPermission"
                );
        }
        void GetUsers_Exec()
        {
            // All three FindUsers arguments are null.
            AdminResult<UserEntity[]> userEntities = AclClient.Instance.ALROREX_ACL_AdminsRequest<AdminResult<UserEntity[]>>(ar => ar.FindUsers(null, null, null));
            ActionItem.UIThreadCall(new DSubActionNoParam(() => View.Show_Users(userEntities.Result)));
        }
        #endregion GetUsers

        #region UpdateChildRolesOfRole
        /// <summary>
        /// rolesOfRole is the full wanted list of child role ids, not a list of changes; the _Exec
        /// method works out the changes.
        /// </summary>
        public IActionItem UpdateChildRolesOfRole(RoleEntity role, Int32[] rolesOfRole)
        {
            return new ActionItem(
                View, new DSubAction(_params => UpdateChildRolesOfRole_Exec(role, rolesOfRole))
                , "UILocker_Master", "UILocker_Detail", "UILocker_PagingFilter"
                , "UILocker_ChildRoles", "UILocker_ChildRoles", "UILocker_ACLPermission", "UILocker_DACLPermission"
                );
        }
        void UpdateChildRolesOfRole_Exec(RoleEntity role, Int32[] rolesOfRole)
        {
            // Compares the wanted list with the role's current ChildRoleIds to get ids to add and
            // ids to remove. For example, rolesOfRole {1, 2, 3} against ChildRoleIds {2, 4} gives
            // newRoleIds {1, 3} and removedRoleIds {4}, and 2 is left alone. If rolesOfRole is
            // null, removedRoleIds is the whole current ChildRoleIds list.
            int[] newRoleIds = rolesOfRole == null ? null : role.ChildRoleIds == null ? null : rolesOfRole.Except(role.ChildRoleIds).ToArray();
            int[] removedRoleIds = rolesOfRole == null ? role.ChildRoleIds : role.ChildRoleIds == null ? null : role.ChildRoleIds.Except(rolesOfRole).ToArray();
            // arrResult and arrError grow together, one entry per request, so index i in both
            // lists refers to the same request. All additions come before all removals.
            List<bool> arrResult = new List<bool>(); List<string> arrError = new List<string>();

            #region Add
            if (newRoleIds != null)
            {
                foreach (int RoleId in newRoleIds)
                {
                    // ModifyRolesToRole takes the listed role id first and the edited role's id
                    // second, with true here and false in the removal loop. A request whose Result
                    // is false is recorded, and the loop goes on with the next id.
                    AdminResult<bool> bResult = AclClient.Instance.ALROREX_ACL_AdminsRequest<AdminResult<bool>>(ar => ar.ModifyRolesToRole(RoleId, role.RoleId, true));
                    arrResult.Add(bResult.Result); arrError.Add(bResult.Error);
                }
            }
            #endregion Add

            #region Remove
            if (removedRoleIds != null)
            {
                foreach (int RoleId in removedRoleIds)
                {
                    AdminResult<bool> bResult = AclClient.Instance.ALROREX_ACL_AdminsRequest<AdminResult<bool>>(ar => ar.ModifyRolesToRole(RoleId, role.RoleId, false));
                    arrResult.Add(bResult.Result); arrError.Add(bResult.Error);
                }
            }
            #endregion Remove

            // One Show_ call reports every request. In the example above, arrResult holds three
            // entries: two for ids 1 and 3, then one for id 4.
            ActionItem.UIThreadCall(new DSubActionNoParam(() => View.Show_UpdateChildRolesOfRole(role.RoleId, arrResult, arrError)));
        }
        #endregion UpdateChildRolesOfRole

        #region UpdateChildUsersOfRole
        public IActionItem UpdateChildUsersOfRole(RoleEntity role, Int32[] rolesOfUser)
        {
            return new ActionItem(
                View, new DSubAction(_params => UpdateChildUsersOfRole_Exec(role, rolesOfUser))
                , "UILocker_Master", "UILocker_Detail", "UILocker_PagingFilter"
                , "UILocker_ChildUsers", "UILocker_ChildRoles", "UILocker_ACLPermission", "UILocker_DACLPermission"
                );
        }
        void UpdateChildUsersOfRole_Exec(RoleEntity role, Int32[] rolesOfUser)
        {
            // Uses the same diff as child roles, applied to ChildUserIds. Wanted users {5, 6}
            // against current {6, 7} give newUserIds {5} and removedUserIds {7}. A null wanted
            // list puts every current user id in removedUserIds.
            int[] newUserIds = rolesOfUser == null ? null : role.ChildUserIds == null ? null : rolesOfUser.Except(role.ChildUserIds).ToArray();
            int[] removedUserIds = rolesOfUser == null ? role.ChildUserIds : role.ChildUserIds == null ? null : role.ChildUserIds.Except(rolesOfUser).ToArray();
            List<bool> arrResult = new List<bool>(); List<string> arrError = new List<string>();

            #region Add
            if (newUserIds != null)
            {
                foreach (int userId in newUserIds)
                {
                    // ModifyUsersToRole gets the user id, the edited role's id and true to add;
                    // the loop below sends false for removals. A request whose Result is false is
                    // recorded, and the loop still goes on.
                    AdminResult<bool> bResult = AclClient.Instance.ALROREX_ACL_AdminsRequest<AdminResult<bool>>(ar => ar.ModifyUsersToRole(userId, role.RoleId, true));
                    arrResult.Add(bResult.Result); arrError.Add(bResult.Error);
                }
            }
            #endregion Add

            #region Remove
            if (removedUserIds != null)
            {
                foreach (int userId in removedUserIds)
                {
                    AdminResult<bool> bResult = AclClient.Instance.ALROREX_ACL_AdminsRequest<AdminResult<bool>>(ar => ar.ModifyUsersToRole(userId, role.RoleId, false));
                    arrResult.Add(bResult.Result); arrError.Add(bResult.Error);
                }
            }
            #endregion Remove

            // Results and errors line up by index, additions first: with newUserIds {5} and
            // removedUserIds {7}, entry 0 is user 5 and entry 1 is user 7.
            ActionItem.UIThreadCall(new DSubActionNoParam(() => View.Show_UpdateChildUsersOfRole(role.RoleId, arrResult, arrError)));
        }
        #endregion UpdateChildUsersOfRole

        #region GetVerbs
        public IActionItem GetVerbs()
        {
            return new ActionItem(
                View, new DSubAction(_params => GetVerbs_Exec())
                , "UILocker_Master", "UILocker_Detail", "UILocker_PagingFilter"
                , "UILocker_ChildUsers", "UILocker_ChildRoles", "UILocker_ACLPermission", "UILocker_DACLPermission"
                );
        }
        void GetVerbs_Exec()
        {
            // FindVerbs is called with null, and the verb list goes to Show_Verbs.
            AdminResult<VerbEntity[]> verb = AclClient.Instance.ALROREX_ACL_AdminsRequest<AdminResult<VerbEntity[]>>(ar => ar.FindVerbs(null));
            ActionItem.UIThreadCall(new DSubActionNoParam(() => View.Show_Verbs(verb.Result)));
        }
        #endregion GetVerbs

        #region GetNodeAndItsChilds
        public IActionItem GetNodeAndItsChilds(int nDomainId, int nNodeId)
        {
            return new ActionItem(
                View, new DSubAction(_params => GetNodeAndItsChilds_Exec(nDomainId, nNodeId))
                , "UILocker_Master", "UILocker_Detail", "UILocker_PagingFilter"
                , "UILocker_ChildUsers", "UILocker_ChildRoles", "UILocker_ACLPermission", "UILocker_DACLPermission"
                );
        }
        void GetNodeAndItsChilds_Exec(int nDomainId, int nNodeId)
        {
            // GetNode receives the node id and true. The domain id is not sent to the service; it
            // only passes through to Show_NodeAndItsChilds.
            AdminResult<NodeEntity> node = AclClient.Instance.ALROREX_ACL_AdminsRequest<AdminResult<NodeEntity>>(ar => ar.GetNode(nNodeId, true));
            ActionItem.UIThreadCall(new DSubActionNoParam(() => View.Show_NodeAndItsChilds(nDomainId, node.Result)));
        }
        /// <summary>
        /// Flattens a node tree depth-first, each parent before its children. A root R with
        /// children A (which has child A1) and B gives [R, A, A1, B]. It reads ChildNodes on every
        /// node it visits.
        /// </summary>
        NodeEntity[] GetRecursiveNodes(NodeEntity NodeRoot)
        {
            List<NodeEntity> arrResult = new List<NodeEntity>();
            arrResult.Add(NodeRoot);
            foreach (NodeEntity child in NodeRoot.ChildNodes) arrResult.AddRange(GetRecursiveNodes(child));
            return arrResult.ToArray();
        }
        #endregion GetNodeAndItsChilds

        #region Update_ACLPermission
        public IActionItem Update_ACLPermission(int nRoleId, AllowDenyEntity[] newUpdated, AllowDenyEntity[] removed)
        {
            return new ActionItem(
                View, new DSubAction(_params => UpdateACLPermission_Exec(nRoleId, newUpdated, removed))
                , "UILocker_Master", "UILocker_Detail", "UILocker_PagingFilter"
                , "UILocker_ChildUsers", "UILocker_ChildRoles", "UILocker_ACLPermission", "UILocker_DACLPermission"
                );
        }
        /// <summary>
        /// Grants or removes node allow/deny entries for one role. In builds where Debug.Assert is
        /// compiled in, the two asserts require every entry in both arrays to carry nRoleId.
        /// </summary>
        void UpdateACLPermission_Exec(int nRoleId, AllowDenyEntity[] newUpdated, AllowDenyEntity[] removed)
        {
            Debug.Assert(!newUpdated.Any(a => a.RoleId != nRoleId));
            Debug.Assert(!removed.Any(a => a.RoleId != nRoleId));
            
            // Updates and removals keep separate result and error lists, so the view gets four
            // arrays. Index i of Result_Update and Error_Update describes the i-th entry of
            // newUpdated, and the same holds for removals.
            List<bool> Result_Update = new List<bool>(), Result_Remove = new List<bool>();
            List<string> Error_Update = new List<string>(), Error_Remove = new List<string>();

            #region Update
            if (newUpdated != null)
            {
                foreach (AllowDenyEntity allow in newUpdated)
                {
                    // GrantAllowDeny takes an allow flag, so the entry's Denied value is inverted:
                    // Denied = true is sent as false, and Denied = false as true.
                    AdminResult<bool> bResult = AclClient.Instance.ALROREX_ACL_AdminsRequest<AdminResult<bool>>(ar => ar.GrantAllowDeny(allow.NodeId, allow.VerbId, allow.RoleId, !allow.Denied));
                    Result_Update.Add(bResult.Result); Error_Update.Add(bResult.Error);
                }
            }
            #endregion Update

            #region Remove
            if (removed != null)
            {
                foreach (AllowDenyEntity allow in removed)
                {
                    // Removal is keyed by node, verb and role only; the Denied flag is not sent.
                    AdminResult<bool> bResult = AclClient.Instance.ALROREX_ACL_AdminsRequest<AdminResult<bool>>(ar => ar.RemoveAllowDeny(allow.NodeId, allow.VerbId, allow.RoleId));
                    Result_Remove.Add(bResult.Result); Error_Remove.Add(bResult.Error);
                }
            }
            #endregion Remove

            ActionItem.UIThreadCall(new DSubActionNoParam(() => View.Show_ACL_GrantingPermission(nRoleId, Result_Update.ToArray(), Error_Update.ToArray(), Result_Remove.ToArray(), Error_Remove.ToArray())));
        }
        #endregion Update_ACLPermission

        #region GetTableOfDomains
        public IActionItem GetTableOfDomains(int nDomainId)
        {
            return new ActionItem(
                View, new DSubAction(_params => GetTableOfDomains_Exec(nDomainId))
                , "UILocker_Master", "UILocker_Detail", "UILocker_PagingFilter"
                , "UILocker_ChildUsers", "UILocker_ChildRoles", "UILocker_ACLPermission", "UILocker_DACLPermission"
                );
        }
        void GetTableOfDomains_Exec(int nDomainId)
        {
            // The domain id is cast to int? for FindTables, with a null second argument. The Error
            // text goes to Show_TablesOfDomain along with the result.
            AdminResult<TableEntity[]> tableEntities = AclClient.Instance.ALROREX_ACL_AdminsRequest<AdminResult<TableEntity[]>>(ar => ar.FindTables((int?)nDomainId, null));
            ActionItem.UIThreadCall(new DSubActionNoParam(() => View.Show_TablesOfDomain(nDomainId, tableEntities.Result, tableEntities.Error)));
        }
        #endregion GetTableOfDomains

        #region Update_DACLPermission_Table
        public IActionItem Update_DACLPermission_Table(int nRoleId, AllowDenyTableEntity[] newUpdated_Table, AllowDenyTableEntity[] removed_Table, AllowDenyFieldEntity[] newUpdated_Field, AllowDenyFieldEntity[] removed_Field)
        {
            return new ActionItem(
                View, new DSubAction(_params => UpdateDACLPermission_Table_Exec(nRoleId, newUpdated_Table, removed_Table, newUpdated_Field, removed_Field))
                , "UILocker_Master", "UILocker_Detail", "UILocker_PagingFilter"
                , "UILocker_ChildUsers", "UILocker_ChildRoles", "UILocker_ACLPermission", "UILocker_DACLPermission"
                );
        }
        /// <summary>
        /// Handles table and field permissions for one role in a single action. The two asserts
        /// cover the table arrays.
        /// </summary>
        void UpdateDACLPermission_Table_Exec(int nRoleId, AllowDenyTableEntity[] newUpdated_Table, AllowDenyTableEntity[] removed_Table, AllowDenyFieldEntity[] newUpdated_Field, AllowDenyFieldEntity[] removed_Field)
        {
            Debug.Assert(!newUpdated_Table.Any(a => a.RoleId != nRoleId));
            Debug.Assert(!removed_Table.Any(a => a.RoleId != nRoleId));
            
            // Tables and fields share the same four lists, with table requests first. For example,
            // two table updates followed by one field update give a Result_Update of length 3
            // whose last entry is the field, so position is the only link back to the entry.
            List<bool> Result_Update = new List<bool>(), Result_Remove = new List<bool>();
            List<string> Error_Update = new List<string>(), Error_Remove = new List<string>();

            #region Table
            #region Update
            if (newUpdated_Table != null)
            {
                foreach (AllowDenyTableEntity allow in newUpdated_Table)
                {
                    // A table grant sends the whole entity, while a table removal sends only
                    // TableId and RoleId.
                    AdminResult<bool> bResult = AclClient.Instance.ALROREX_ACL_AdminsRequest<AdminResult<bool>>(ar => ar.GrantAllowDenyTable(allow));
                    Result_Update.Add(bResult.Result); Error_Update.Add(bResult.Error);
                }
            }
            #endregion Update

            #region Remove
            if (removed_Table != null)
            {
                foreach (AllowDenyTableEntity allow in removed_Table)
                {
                    AdminResult<bool> bResult = AclClient.Instance.ALROREX_ACL_AdminsRequest<AdminResult<bool>>(ar => ar.RemoveAllowDenyTable(allow.TableId, allow.RoleId));
                    Result_Remove.Add(bResult.Result); Error_Remove.Add(bResult.Error);
                }
            }
            #endregion Remove
            #endregion Table

            #region Field
            #region Update
            if (newUpdated_Field != null)
            {
                foreach (AllowDenyFieldEntity allow in newUpdated_Field)
                {
                    // Fields follow the table pattern: the whole entity for a grant, and FieldId
                    // and RoleId for a removal.
                    AdminResult<bool> bResult = AclClient.Instance.ALROREX_ACL_AdminsRequest<AdminResult<bool>>(ar => ar.GrantAllowDenyField(allow));
                    Result_Update.Add(bResult.Result); Error_Update.Add(bResult.Error);
                }
            }
            #endregion Update

            #region Remove
            if (removed_Field != null)
            {
                foreach (AllowDenyFieldEntity allow in removed_Field)
                {
                    AdminResult<bool> bResult = AclClient.Instance.ALROREX_ACL_AdminsRequest<AdminResult<bool>>(ar => ar.RemoveAllowDenyField(allow.FieldId, allow.RoleId));
                    Result_Remove.Add(bResult.Result); Error_Remove.Add(bResult.Error);
                }
            }
            #endregion Remove
            #endregion Field

            ActionItem.UIThreadCall(new DSubActionNoParam(() => View.Show_DACL_GrantingPermission_Table(nRoleId, Result_Update.ToArray(), Error_Update.ToArray(), Result_Remove.ToArray(), Error_Remove.ToArray())));
        }
        #endregion Update_DACLPermission_Table
        #endregion Action

        #region Behavior
        /// <summary>
        /// Builds the five logic units over the view's controls and links them; OnViewLoaded calls
        /// it. Calling it again would build new units and new StateUnitToImage objects over the
        /// same controls.
        /// </summary>
        public void SetupBehaviour()
        {
            #region NewEditDelete_Roles
            // After the list view and master locker, the callbacks are passed by position in this
            // order: New, Edit, SaveOnNewEdit, Delete, AfterCancel, then the detail lockers.
            // Moving one would hand it to a different slot.
            NewEditDelete_Roles = new LogicUnit_NewEditDeleteSave(
                View, Visibility.Collapsed
                , View.Button_Detail_New, View.Button_Detail_Edit, View.Button_Detail_Apply, View.Button_Detail_Delete, View.Button_Detail_Cancel
                , View.ListView_Roles, View.UILocker_Master

                #region New
                , () =>
                {
                    // A new role starts with a placeholder name bound to Grid_Detail. The name box
                    // is made editable, focused and fully selected so that typing replaces the
                    // placeholder.
                    roleEditing = new RoleEntity { RoleName = "Please enter role name here" };
                    View.Grid_Detail.DataContext = roleEditing;
                    View.TextBox_RoleName.IsReadOnly = false;
                    View.TextBox_RoleName.Focus();
                    View.TextBox_RoleName.SelectAll();
                }
                #endregion New

                #region Edit
                , ListViewSelectedItem =>
                {
                    // Edit records the selected list item as roleEditing and focuses the name box.
                    roleEditing = (RoleEntity)ListViewSelectedItem;
                    View.TextBox_RoleName.Focus();
                }
                #endregion Edit

                #region SaveOnNewEdit
                , IsNewObject =>
                    {
                        // Save reads the role from Grid_Detail's DataContext rather than from
                        // roleEditing, and stamps it with the domain selected in ComboBox_Domain
                        // before sending. IsNewObject picks InsertRole for a role from New and
                        // UpdateRole for one from Edit.
                        RoleEntity role = (RoleEntity)View.Grid_Detail.DataContext;
                        DomainEntity domain = (DomainEntity)View.ComboBox_Domain.SelectedItem;
                        role.DomainId = domain.DomainId;

                        if (IsNewObject)
                        {
                            InsertRole(role).Run();
                        }
                        else
                        {
                            UpdateRole(role).Run();
                        }
                    }
                #endregion SaveOnNewEdit

                #region Delete
                , ListViewSelectedItem =>
                    {
                        // Delete takes the role from Grid_Detail and does nothing when none is
                        // bound. Only a Yes answer deletes, and the list's current SelectedIndex
                        // is stored in nIndexOfRoleWillFocus before the delete request is run.
                        RoleEntity role = (RoleEntity)View.Grid_Detail.DataContext;
                        if (role == null) return;

                        MessageBoxResult result = MessageBox.Show(string.Format("Are you sure to delete {0}?", "Role: " + role.RoleName), "Role", MessageBoxButton.YesNo, MessageBoxImage.Question);
                        if (result == MessageBoxResult.Yes)
                        {
                            View.nIndexOfRoleWillFocus = (this.View).ListView_Roles.SelectedIndex;
                            DeleteRole(role.RoleId).Run();
                        }
                    }
                #endregion Delete

                #region AfterCancel
                , ListViewSelectedItem =>
                {
                    // After a cancel the name box goes back to read-only, and the role selected in
                    // the list is reloaded through GetRole. With nothing selected, Show_Role
                    // receives null instead.
                    View.TextBox_RoleName.IsReadOnly = true;
                    roleEditing = (RoleEntity)ListViewSelectedItem;
                    if (roleEditing == null) View.Show_Role(null);
                    else
                    {
                        GetRole(roleEditing.RoleId).Run();
                    }
                }
                #endregion AfterCancel

                , UILockerDetails
            );

            // Each checker returns true for any state it does not guard. New is allowed only while
            // a domain with a positive id is selected, and Edit only for a non-built-in role in
            // roleEditing. For example, with DomainId 0 in the combo box, entering New is refused.
            NewEditDelete_Roles.StateController.CanEnterStateCheckers.Add((stateUnit, sEnterState) => sEnterState != StateEnum_NewEditDeleteSave.New || CanNew_Detail());
            NewEditDelete_Roles.StateController.CanEnterStateCheckers.Add((stateUnit, sEnterState) => sEnterState != StateEnum_NewEditDeleteSave.Edit || this.CanEdit());

            View.validator.SetConstraintToIsValidState(NewEditDelete_Roles.StateController, StateEnum_NewEditDeleteSave.Save);
            #endregion NewEditDelete_Roles

            #region SaveCancel_ChildUsersOfRole
            // Apply sends the full list from View.ChildUsersOfRole to UpdateChildUsersOfRole,
            // which diffs it against the role's current user ids. Cancel reloads the role through
            // GetRole. Both use roleEditing.
            SaveCancel_ChildUsersOfRole = new LogicUnit_SaveCancel(
                View, Visibility.Collapsed
                , View.Button_ChildUsers_Apply, View.Button_ChildUsers_Cancel
                , View.ListView_Roles, View.UILocker_Master

                #region BeforeChangeSelectedIndexInMaster
                , ListViewSelectedItem =>
                {
                    // Before the master list changes selection, roleEditing is set to the selected
                    // item; the Apply and Cancel callbacks read roleEditing, not the list.
                    roleEditing = (RoleEntity)ListViewSelectedItem;
                }
                #endregion BeforeChangeSelectedIndexInMaster

                #region SaveFunc
                , () => UpdateChildUsersOfRole(roleEditing, View.ChildUsersOfRole.ChildUsersOfRole.ToArray()).Run()
                #endregion SaveFunc

                #region AfterChangeSelectedIndexInMaster
                , ListViewSelectedItem =>
                {
                }
                #endregion AfterChangeSelectedIndexInMaster

                #region AfterCancelFunc
                , () => GetRole(roleEditing.RoleId).Run()
                #endregion AfterCancelFunc

                #region UILockerDetails
                , UILockerDetails
                #endregion UILockerDetails

            );
            #endregion SaveCancel_ChildUsersOfRole
            
            #region SaveCancel_ChildRolesOfRole
            // Same shape as the child-user unit, with View.ChildRolesOfRole as the wanted list and
            // UpdateChildRolesOfRole doing the diff.
            SaveCancel_ChildRolesOfRole = new LogicUnit_SaveCancel(
                View, Visibility.Collapsed
                , View.Button_ChildRoles_Apply, View.Button_ChildRoles_Cancel
                , View.ListView_Roles, View.UILocker_Master

                #region BeforeChangeSelectedIndexInMaster
                , ListViewSelectedItem =>
                {
                    roleEditing = (RoleEntity)ListViewSelectedItem;
                }
                #endregion BeforeChangeSelectedIndexInMaster

                #region SaveFunc
                , () => UpdateChildRolesOfRole(roleEditing, View.ChildRolesOfRole.ChildRolesOfRole.ToArray()).Run()
                #endregion SaveFunc

                #region AfterChangeSelectedIndexInMaster
                , ListViewSelectedItem =>
                {
                }
                #endregion AfterChangeSelectedIndexInMaster

                #region AfterCancelFunc
                , () => GetRole(roleEditing.RoleId).Run()
                #endregion AfterCancelFunc

                #region UILockerDetails
                , UILockerDetails
                #endregion UILockerDetails

            );
            #endregion SaveCancel_ChildRolesOfRole
                        
            #region SaveCancel_ACLPermission
            // Apply sends the view's new-or-updated and deleted node allow/deny entries for
            // roleEditing to Update_ACLPermission.
            SaveCancel_ACLPermission = new LogicUnit_SaveCancel(
                View, Visibility.Collapsed
                , View.Button_ACLPermission_Apply, View.Button_ACLPermission_Cancel
                , View.ListView_Roles, View.UILocker_Master

                #region BeforeChangeSelectedIndexInMaster
                , ListViewSelectedItem =>
                {
                    roleEditing = (RoleEntity)ListViewSelectedItem;
                }
                #endregion BeforeChangeSelectedIndexInMaster

                #region SaveFunc
                , () => Update_ACLPermission(roleEditing.RoleId, View.isAllowDenyOfRoleOnNode.NewUpdate, View.isAllowDenyOfRoleOnNode.Delete).Run()
                #endregion SaveFunc

                #region AfterChangeSelectedIndexInMaster
                , ListViewSelectedItem =>
                {
                }
                #endregion AfterChangeSelectedIndexInMaster

                #region AfterCancelFunc
                , () => GetRole(roleEditing.RoleId).Run()
                #endregion AfterCancelFunc

                #region UILockerDetails
                , UILockerDetails
                #endregion UILockerDetails

            );
            // Editing this pane is refused when no role is set or when the role has
            // IsAutoGrantPermission; this checker leaves every other state alone.
            SaveCancel_ACLPermission.StateController.CanEnterStateCheckers.Add((stateUnit, sEnterState) => sEnterState != StateEnum_SaveCancel.Edit || (roleEditing != null && !roleEditing.IsAutoGrantPermission));
            #endregion SaveCancel_ACLPermission
           
            #region SaveCancel_DACLPermission
            // Apply sends four arrays from the view: table entries then field entries, each as
            // new-or-updated then deleted, matching the parameter order of
            // Update_DACLPermission_Table.
            SaveCancel_DACLPermission = new LogicUnit_SaveCancel(
                View, Visibility.Collapsed
                , View.Button_DACLPermission_Apply, View.Button_DACLPermission_Cancel
                , View.ListView_Roles, View.UILocker_Master

                #region BeforeChangeSelectedIndexInMaster
                , ListViewSelectedItem =>
                {
                    roleEditing = (RoleEntity)ListViewSelectedItem;
                }
                #endregion BeforeChangeSelectedIndexInMaster

                #region SaveFunc
                , () => Update_DACLPermission_Table(roleEditing.RoleId, View.daclTableIsGrantingVerbForRole.NewUpdate, View.daclTableIsGrantingVerbForRole.Delete, View.daclFieldIsGrantingVerbForRole.NewUpdate, View.daclFieldIsGrantingVerbForRole.Delete).Run()
                #endregion SaveFunc

                #region AfterChangeSelectedIndexInMaster
                , ListViewSelectedItem =>
                {
                }
                #endregion AfterChangeSelectedIndexInMaster

                #region AfterCancelFunc
                , () => GetRole(roleEditing.RoleId).Run()
                #endregion AfterCancelFunc

                #region UILockerDetails
                , UILockerDetails
                #endregion UILockerDetails

            );
            // Uses the same rule as node permissions: table and field permissions cannot be edited
            // for a missing role or one with IsAutoGrantPermission.
            SaveCancel_DACLPermission.StateController.CanEnterStateCheckers.Add((stateUnit, sEnterState) => sEnterState != StateEnum_SaveCancel.Edit || (roleEditing != null && !roleEditing.IsAutoGrantPermission));
            #endregion SaveCancel_DACLPermission

            #region Link Change State to Behaviour
            // Links the role unit with the four save/cancel units through ACLStateUnit, with the
            // role unit passed first.
            Utilities.ACLStateUnit.JustEditOneStateUnit_New_SaveCancel(NewEditDelete_Roles
                , SaveCancel_ACLPermission
                , SaveCancel_ChildRolesOfRole
                , SaveCancel_ChildUsersOfRole
                , SaveCancel_DACLPermission
            );

            // Each expander is tied to one unit's state controller; the StateUnitToImage objects
            // are not stored in fields.
            new StateUnitToImage(this.View.Expander_RoleDetail, NewEditDelete_Roles.StateController);
            new StateUnitToImage(this.View.Expander_ChildUsersAssignment, SaveCancel_ChildUsersOfRole.StateController);
            new StateUnitToImage(this.View.Expander_ChildRolesAssignment, SaveCancel_ChildRolesOfRole.StateController);
            new StateUnitToImage(this.View.Expander_ACLPermissionGranting, SaveCancel_ACLPermission.StateController);
            new StateUnitToImage(this.View.Expander_DACLPermissionGranting, SaveCancel_DACLPermission.StateController);
            #endregion Link Change State to Behaviour
        }
        /// <summary>
        /// Edit needs a role in roleEditing that is not built in.
        /// </summary>
        bool CanEdit()
        {
            if (roleEditing == null) return false;
            if (roleEditing.IsBuiltIn) return false;
            return true;
        }
        /// <summary>
        /// New needs a selected domain whose id is greater than 0; a null selection or an id of 0
        /// returns false.
        /// </summary>
        bool CanNew_Detail()
        {
            DomainEntity domain = (DomainEntity)View.ComboBox_Domain.SelectedItem;
            return (domain != null && domain.DomainId > 0);
        }
        bool CanDelete()
        {
            return true;
        }

        #region UILockerDetails
        /// <summary>
        /// Builds a new array on each read with the five detail lockers, leaving out
        /// UILocker_Master and UILocker_PagingFilter. Every logic unit receives this set as its
        /// detail lockers.
        /// </summary>
        ControlLocker[] UILockerDetails
        {
            get
            {
                return new ControlLocker[]{View.UILocker_Detail, View.UILocker_ChildUsers, View.UILocker_ChildRoles
                    ,View.UILocker_ACLPermission, View.UILocker_DACLPermission };
            }
        }
        #endregion UILockerDetails

        #endregion Behavior

        #region Variable
        /// <summary>
        /// The role the units act on. It is set by New, Edit, AfterCancel and each save/cancel unit
        /// before a master selection change. It is read by CanEdit, the permission checkers and the
        /// Apply and Cancel callbacks.
        /// </summary>
        public RoleEntity roleEditing;
        #endregion Variable
    }
}
