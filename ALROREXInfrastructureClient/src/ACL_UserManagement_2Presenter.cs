/*
 * Runs the user-administration screen of the access-control client: it turns each admin request
 * (domains, roles, users, counts, insert, update, delete, role assignment) into an ActionItem
 * whose delegate sends the request and then hands the result to the view through
 * ActionItem.UIThreadCall. SetupBehaviour wires two logic units to the view's buttons and user
 * list. One handles new, edit, save and delete of users. The other handles saving or cancelling a
 * user's role assignment. The callbacks of both units start those ActionItems with Run. The field
 * userEditing is shared state: the unit callbacks set it, and the role save and cancel read it.
 */
using System.Collections.Generic;
using System.Linq;
using ALROREX.Infrastructure.Interface;
using ALROREX.Infrastructure.Module.Utilities.LogicUnits;
using System.Windows;
using System;
using Microsoft.Practices.CompositeUI;
using ALROREX.Infrastructure.Client.Utilities;
using ALROREX.Infrastructure.ClientServerLib.ACL2.ServiceEntities;
using ALROREX.Infrastructure.ClientServerLib.ACL2.AdminRequestHandler;
using System.Linq.Expressions;
using ALROREX.Infrastructure.ClientServerLib;
using ALROREX.Infrastructure.ClientServerLib.InterLinq.Crud.Request;
using ALROREX.Infrastructure.Client.ACL2;

namespace ALROREX.Infrastructure.Client
{
    /// <summary>
    /// Presenter for the ACL_UserManagement_2 view; every view call and every ActionItem here goes
    /// through the View property of the base Presenter.
    /// </summary>
    public class ACL_UserManagement_2Presenter : Presenter<ACL_UserManagement_2>
    {
        /// <summary>
        /// Hides the inherited Proxy member with the module controller's proxy, typed as
        /// IFES_ACL_Services.
        /// </summary>
        new IFES_ACL_Services Proxy { get { return IC_ModuleController.Proxy; } }
        /// <summary>
        /// Both logic units are null until SetupBehaviour runs from OnViewLoaded.
        /// </summary>
        public LogicUnit_NewEditDeleteSave NewEditDelete_Users;
        public LogicUnit_SaveCancel SaveCancel_ChildUsersOfRole;

        /// <summary>
        /// Set by the new, edit and selection callbacks of both units; the role save and cancel
        /// read its UserId and ParentRoleIds.
        /// </summary>
        public UserEntity userEditing;

        public override void OnViewShowup()
        {
            base.OnViewShowup();
        }

        public override void OnViewLoaded()
        {
            // SetupBehaviour runs before LoadDataFirst, so NewEditDelete_Users and
            // SaveCancel_ChildUsersOfRole are assigned before any data loads;
            // CloseView_LastVerification reads both.
            SetupBehaviour(); // View Initializize
            View.LoadDataFirst();
            base.OnViewLoaded();
        }

        #region Interface Methods
        /// <summary>
        /// Passes both units, so pending work in either the user detail or the role assignment is
        /// weighed before the view may close.
        /// </summary>
        public override bool CloseView_LastVerification(ActionItemCell Caller)
        {
            // Once pending changes are saved or discarded, the base check decides. The labels line
            // up by position with the unit arrays.
            return ACLStateUnit.CloseView(
                () => base.CloseView_LastVerification(Caller),
                () => false,
                new LogicUnit_NewEditDeleteSave[] { NewEditDelete_Users },
                new string[] { "Role" },
                new LogicUnit_SaveCancel[] { SaveCancel_ChildUsersOfRole },
                new string[] { "Role Of User" }
            );
        }

        public override bool OnCloseView(ActionItemCell Caller)
        {
            return base.OnCloseView(Caller);
        }

        public override bool CanCloseView(ActionItemCell Caller)
        {
            return true;
        }

        public override bool HasUnsavedData()
        {
            return base.HasUnsavedData();
        }

        public override bool SaveData(ActionItemCell Caller)
        {
            return base.SaveData(Caller);
        }
        #endregion

        #region Module Method
        /// <summary>
        /// Like the other request methods below, builds an ActionItem that callers start with Run;
        /// the delegate sends the request, and UIThreadCall passes the result to the view; the
        /// three locker names are handed to the ActionItem.
        /// </summary>
        public IActionItem GetDomains()
        {
            return new ActionItem(View,
                delegate(object[] _params)
                {
                    AdminResult<DomainEntity[]> domainEntities =
                        AclClient.Instance.ALROREX_ACL_AdminsRequest<AdminResult<DomainEntity[]>>(
                            ar => ar.FindDomains(null));

                    ActionItem.UIThreadCall(
                        delegate()
                        {
                            // A failed request that returns a null response shows no domains,
                            // because Result is read only after a null check.
                            View.Show_Domains(domainEntities == null ? null : domainEntities.Result);
                        });
                },
                new string[] { 
						  "UILocker_Master", 
						  "UILocker_Detail", 
						  "UILocker_UserRole" });
        }

        public IActionItem GetRoles()
        {
            return new ActionItem(View,
                delegate(object[] _params)
                {
                    AdminResult<RoleEntity[]> roleEntities =
                                AclClient.Instance.ALROREX_ACL_AdminsRequest<AdminResult<RoleEntity[]>>(
                                    ar => ar.FindRoles(null, null));

                    ActionItem.UIThreadCall(
                        delegate()
                        {
                            View.Show_Roles(roleEntities.Result);
                        });
                },
                new string[] { 
						  "UILocker_Master", 
						  "UILocker_Detail", 
						  "UILocker_UserRole" });
        }

        /// <summary>
        /// Differs from GetRoles only in passing nDomainId as the first FindRoles argument, where
        /// GetRoles passes null.
        /// </summary>
        public IActionItem GetRolesOfDomain(int nDomainId)
        {
            return new ActionItem(View,
                delegate(object[] _params)
                {
                    AdminResult<RoleEntity[]> roleEntities =
                                AclClient.Instance.ALROREX_ACL_AdminsRequest<AdminResult<RoleEntity[]>>(
                                    ar => ar.FindRoles(nDomainId, null));

                    ActionItem.UIThreadCall(
                        delegate()
                        {
                            View.Show_RolesOfDomain(roleEntities.Result);
                        });
                },
                new string[] { 
						  "UILocker_Master", 
						  "UILocker_Detail", 
						  "UILocker_UserRole" });
        }

        /// <summary>
        /// The count goes to the caller's actionAfterCount on the UI thread, not to a view method.
        /// userFilter must be non-null, because its Disabled value is read inside the request
        /// lambda and sent as the first CountUsers argument.
        /// </summary>
        public IActionItem GetUsers_Count(UserEntity userFilter, Action<int> actionAfterCount)
        {
            return new ActionItem(View,
                delegate(object[] _params)
                {
                    AdminResult<int> userEntities =
                        AclClient.Instance.ALROREX_ACL_AdminsRequest<AdminResult<int>>(
                            ar => ar.CountUsers(userFilter.Disabled, userFilter));

                    ActionItem.UIThreadCall(
                        delegate()
                        {
                            actionAfterCount(userEntities.Result);
                        });
                },
                new string[] { 
						  "UILocker_Master", 
						  "UILocker_Detail", 
						  "UILocker_UserRole" });
        }

        /// <summary>
        /// Unlike GetUsers_Count, the disabled flag comes in as its own IsDisable parameter. The
        /// request adds paging to the filter.
        /// </summary>
        public IActionItem GetUsers(bool? IsDisable, UserEntity userFilter, PagingRequest request)
        {
            return new ActionItem(View,
                delegate(object[] _params)
                {
                    AdminResult<UserEntity[]> userEntities =
                        AclClient.Instance.ALROREX_ACL_AdminsRequest<AdminResult<UserEntity[]>>(
                            ar => ar.FindUsers(IsDisable, userFilter, request));

                    ActionItem.UIThreadCall(
                        delegate()
                        {
                            View.Show_Users(userEntities.Result);
                        });
                },
                new string[] { 
						    "UILocker_Master", 
						    "UILocker_Detail", 
						    "UILocker_UserRole" });
        }

        /// <summary>
        /// A null response reaches Show_User as null, which the view also receives when the list
        /// selection is cleared.
        /// </summary>
        public IActionItem GetUser(int nUserId)
        {
            return new ActionItem(View,
                delegate(object[] _params)
                {
                    AdminResult<UserEntity> userEntity =
                        AclClient.Instance.ALROREX_ACL_AdminsRequest<AdminResult<UserEntity>>(
                            ar => ar.GetUser(nUserId));

                    ActionItem.UIThreadCall(
                        delegate()
                        {
                            View.Show_User(userEntity == null ? null : userEntity.Result);
                        });
                },
                new string[] { 
						  "UILocker_Master", 
						  "UILocker_Detail", 
						  "UILocker_UserRole" });
        }

        /// <summary>
        /// The view gets the id back with the success flag and error text, so it can match the
        /// outcome to the row.
        /// </summary>
        public IActionItem DeleteUser(int nUserId)
        {
            return new ActionItem(View,
                delegate(object[] _params)
                {
                    AdminResult<bool> bResult =
                                AclClient.Instance.ALROREX_ACL_AdminsRequest<AdminResult<bool>>(
                                    ar => ar.RemoveUser(nUserId));

                    ActionItem.UIThreadCall(
                        delegate()
                        {
                            View.Show_DeleteUser(nUserId, bResult.Result, bResult.Error);
                        });
                },
                new string[] { 
						  "UILocker_Master", 
						  "UILocker_Detail", 
						  "UILocker_UserRole" });
        }

        /// <summary>
        /// Sends two requests in turn. AddUser returns the new id, or null on failure. GetUserIndex
        /// then finds that id's position, so the view can move to the page that holds the new user.
        /// </summary>
        public IActionItem InsertUser(UserEntity user)
        {
            return new ActionItem(View,
                delegate(object[] _params)
                {
                    AdminResult<int?> result =
                                AclClient.Instance.ALROREX_ACL_AdminsRequest<AdminResult<int?>>(
                                    ar => ar.AddUser(user));

                    // Stays 0 when AddUser returns no id or the index lookup gives no value.
                    int newPageIndex = 0;
                    if (result.Result != null)
                    {
	                    // Copied into a local so the second request's lambda captures a plain int.
	                    int idTemp = result.Result.Value;
	
	                    AdminResult<int?> index =
	                            AclClient.Instance.ALROREX_ACL_AdminsRequest<AdminResult<int?>>(
	                                a => a.GetUserIndex(null, idTemp));
	
	                    if (index != null && index.Result != null)
	                        newPageIndex = ALROREX.Infrastructure.Module.Utilities.Paging.PagingNavigator2.ComputePageIndex(
	                                       View.request.nPageSize, index.Result.Value);
                    }
                    ActionItem.UIThreadCall(
                        delegate()
                        {
                            // result.Result is the new id, or null, so the view can tell success
                            // from failure.
                            View.Show_InsertUser(result.Result, newPageIndex, result.Error);
                        });
                },
                new string[] { 
						  "UILocker_Master", 
						  "UILocker_Detail", 
						  "UILocker_UserRole" });
        }

        /// <summary>
        /// Disabled is sent as its own argument with the entity. The outcome is reported under the
        /// entity's UserId.
        /// </summary>
        public IActionItem UpdateUser(UserEntity user)
        {
            return new ActionItem(View,
                delegate(object[] _params)
                {
                    AdminResult<bool> result =
                        AclClient.Instance.ALROREX_ACL_AdminsRequest<AdminResult<bool>>(
                            ar => ar.UpdateUser(user, user.Disabled));

                    ActionItem.UIThreadCall(
                        delegate()
                        {
                            View.Show_UpdateUser(user.UserId, result.Result, result.Error);
                        });
                },
                new string[] { 
						  "UILocker_Master", 
						  "UILocker_Detail", 
						  "UILocker_UserRole" });
        }

        /// <summary>
        /// Saves a user's roles as a set difference against user.ParentRoleIds. With current roles
        /// {1,2,3} and saved roles {2,4}, toAdds is {4} and toDeletes is {1,3}, so three
        /// ModifyUsersToRole requests are sent.
        /// </summary>
        public IActionItem UpdateUser_Roles(UserEntity user, int[] rolesOfUser)
        {
            return new ActionItem(View,
                delegate(object[] _params)
                {
                    // A role is added only when the list being saved has it and the user's current
                    // ParentRoleIds lacks it. No adds are sent when the saved list is null, and a
                    // user with no current roles gets every saved role added here.
                    var toAdds = rolesOfUser == null ? null : user.ParentRoleIds == null ? rolesOfUser : rolesOfUser.Except(user.ParentRoleIds).ToArray();
                    // When the saved list is null, every current role is removed. A user with no
                    // current roles has nothing removed.
                    var toDeletes = rolesOfUser == null ? user.ParentRoleIds : user.ParentRoleIds == null ? null : user.ParentRoleIds.Except(rolesOfUser).ToArray();

                    // Results and errors are appended in step, adds first and then deletes, so
                    // each index in both lists refers to the same request.
                    List<bool> arrResult = new List<bool>();
                    List<string> arrError = new List<string>();

                    if (toAdds != null)
                    {
                        foreach (int roleId in toAdds)
                        {
                            // Each role gets its own request, and a failed one does not stop the
                            // loop; its flag and error are recorded like the rest.
                            var result = AclClient.Instance.ALROREX_ACL_AdminsRequest<AdminResult<bool>>(
                                            ar => ar.ModifyUsersToRole(user.UserId, roleId, true));
                            arrResult.Add(result.Result);
                            arrError.Add(result.Error);
                        }
                    }

                    if (toDeletes != null)
                    {
                        foreach (int roleId in toDeletes)
                        {
                            var result = AclClient.Instance.ALROREX_ACL_AdminsRequest<AdminResult<bool>>(
                                            ar => ar.ModifyUsersToRole(user.UserId, roleId, false));
                            arrResult.Add(result.Result);
                            arrError.Add(result.Error);
                        }
                    }

                    // The view receives all outcomes in one call, after every add and delete
                    // request has returned.
                    ActionItem.UIThreadCall(
                        delegate()
                        {
                            View.Show_UpdateUserRole(user.UserId, arrResult, arrError);
                        });
                },
                new string[] { 
						  "UILocker_Master", 
						  "UILocker_Detail", 
						  "UILocker_UserRole" });
        }
        #endregion

        #region SetupBehaviour & Helpers

        /// <summary>
        /// The callbacks are passed by position to the unit constructors. For the user unit they
        /// run in this order: new, edit, save, delete, and selection change. Both units receive
        /// UILockerDetails.
        /// </summary>
        public void SetupBehaviour()
        {
            NewEditDelete_Users = new LogicUnit_NewEditDeleteSave(View, Visibility.Collapsed,
                      View.Button_New, View.Button_Edit, View.Button_Apply, View.Button_Delete, View.Button_Cancel,
                      View.ListView_User, View.UILocker_Master,

                    delegate()
                    {
                        View.RemoveValidation();
                        View.SetupValidation_New();
                        // A fresh entity with a placeholder name becomes the detail grid's
                        // DataContext, so the bound fields start from it. The password boxes are
                        // cleared by code because PasswordBox.Password is not bound.
                        userEditing = new UserEntity { UserName = "Please enter user name here" };
                        View.Grid_Detail.DataContext = userEditing;
                        View.TextBox_Password.Password = View.TextBox_Password_Re.Password = string.Empty;
                        // Focusing and selecting the name text lets the first keystrokes replace
                        // the placeholder.
                        View.TextBox_Name.Focus();
                        View.TextBox_Name.SelectAll();
                    },

                    delegate(object ListViewSelectedItem)
                    {
                        View.RemoveValidation();
                        View.SetupValidation_Edit();

                        // Edit works on the selected list item itself, not on a copy.
                        userEditing = (UserEntity)ListViewSelectedItem;

                        View.TextBox_Name.Focus();
                    },

                    delegate(bool IsNewObject)
                    {
                        // Save takes the entity from the grid's DataContext, which the new
                        // callback set to userEditing.
                        var editing_User = (UserEntity)View.Grid_Detail.DataContext;
                        if (IsNewObject)
                        {
                            // The password box value is copied only for a new user; the update
                            // path sends the entity without reading the password boxes.
                            editing_User.Password = View.TextBox_Password.Password;
                            this.InsertUser(editing_User).Run();
                        }
                        else
                            this.UpdateUser(editing_User).Run();
                    },

                    delegate(object ListViewSelectedItem)
                    {
                        var editing_User = (UserEntity)View.Grid_Detail.DataContext;
                        MessageBoxResult res = MessageBox.Show(string.Format("Are you sure to delete {0}?",
                                                    "User: " + editing_User.UserName), "User",
                                           MessageBoxButton.YesNo, MessageBoxImage.Question);

                        if (res == MessageBoxResult.Yes)
                        {
                            // The selected row index is stored in the view before the delete
                            // request goes out.
                            View.nIndexWillFocus = View.ListView_User.SelectedIndex;
                            this.DeleteUser(editing_User.UserId).Run();
                        }
                    },

                    delegate(object ListViewSelectedItem)
                    {
                        // A cleared selection empties the detail without a request. Otherwise the
                        // user is fetched again by id rather than shown from the list item.
                        View.RefreshUI();

                        userEditing = (UserEntity)ListViewSelectedItem;
                        if (userEditing == null)
                            View.Show_User(null);
                        else
                            this.GetUser(userEditing.UserId).Run();
                    },

                    UILockerDetails
            );


            // This unit manages the role assignment of the user selected in ListView_User, with
            // its own apply and cancel buttons.
            SaveCancel_ChildUsersOfRole = new LogicUnit_SaveCancel(View, Visibility.Collapsed,
                      View.Button_UserRole_Apply, View.Button_UserRole_Cancel,
                      View.ListView_User, View.UILocker_Master,

                    delegate(object ListViewSelectedItem)
                    {
                        userEditing = (UserEntity)ListViewSelectedItem;
                    },

                    delegate()
                    {
                        // Sends the roles currently checked in the view; UpdateUser_Roles compares
                        // them with userEditing.ParentRoleIds to decide what to add and remove.
                        this.UpdateUser_Roles(userEditing, View.isRoleOfUser.RoleOfUser.ToArray()).Run();
                    },

                    delegate(object ListViewSelectedItem)
                    {
                    },

                    delegate()
                    {
                        // Cancel re-fetches the user, so Show_User repaints the roles as stored on
                        // the server.
                        this.GetUser(userEditing.UserId).Run();
                    },

                    UILockerDetails
            );

            View.PagingNavigator_User.SetAllowPagingStateSynchronizer(NewEditDelete_Users.StateController,
                StateEnum_NewEditDeleteSave.Standby, new string[]{
                    StateEnum_NewEditDeleteSave.Edit,
                    StateEnum_NewEditDeleteSave.New});


            // Both the new-mode and edit-mode validators are tied to the user unit's Save state.
            View.validator_NewMode.SetConstraintToIsValidState(NewEditDelete_Users.StateController, StateEnum_NewEditDeleteSave.Save);
            View.validator_EditMode.SetConstraintToIsValidState(NewEditDelete_Users.StateController, StateEnum_NewEditDeleteSave.Save);


            //  State Machine way to disable UILogicUnit_UserRole evert time in state Edit & New.
            ACLStateUnit.JustEditOneStateUnit_New_SaveCancel(NewEditDelete_Users, SaveCancel_ChildUsersOfRole);

            // Each StateUnitToImage links an expander to a unit's state controller; no reference
            // to either is kept.
            new StateUnitToImage(View.Expander_UserDetail, NewEditDelete_Users.StateController);
            new StateUnitToImage(View.Expander_UserRoleAssignment, SaveCancel_ChildUsersOfRole.StateController);

            // Entering Save is refused while the two password boxes differ; every other state
            // passes this check. Typing "a" and "b" blocks Save, while two empty boxes allow it.
            NewEditDelete_Users.StateController.CanEnterStateCheckers.Add
                 (
                   (ALROREX.Infrastructure.Interface.StateUnit<string> stateUnit, string sEnterState) =>
                       (sEnterState != StateEnum_NewEditDeleteSave.Save || CanApply())
            );
        }

        /// <summary>
        /// Each read builds a new array holding the detail and user-role lockers.
        /// </summary>
        ALROREX.Infrastructure.Library.Controls.ControlLocker[] UILockerDetails
        {
            get
            {
                return new ALROREX.Infrastructure.Library.Controls.ControlLocker[]{ 
					View.UILocker_Detail, 
					View.UILocker_UserRole };
            }
        }

        bool CanApply()
        {
            // Compares the box contents as ordinal strings; two empty boxes count as a match.
            return View.TextBox_Password.Password == View.TextBox_Password_Re.Password;
        }

        bool CanEdit()
        {
            return true;
        }

        bool CanNew()
        {
            return true;
        }

        bool CanDelete()
        {
            return true;
        }

        #endregion

    }


}
