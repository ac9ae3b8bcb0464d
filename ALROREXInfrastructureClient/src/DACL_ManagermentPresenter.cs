/*
 * Drives an admin screen that grants roles allow or deny access on tables and on the fields of a
 * table, reading domains, roles and tables from the ACL admin service and writing grant changes
 * back. Each Get or Update method wraps its work in an ActionItem that calls AclClient.Instance
 * and then passes the result and error text to the view inside UIThreadCall. The strings given to
 * each ActionItem name the UI lockers tied to it. OnViewLoaded has the view load its first data
 * and then calls SetupBehaviour, which builds two save/cancel units over the same table list. The
 * tableEditing field they share is what the apply callbacks and the cancel-driven reload read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Windows;
using ALROREX.Infrastructure.ClientServerLib.ACL2.ServiceEntities;
using ALROREX.Infrastructure.ClientServerLib.ACL2.AdminRequestHandler;
using ALROREX.Infrastructure.Client.ACL2;
using ALROREX.Infrastructure.Interface;
using ALROREX.Infrastructure.ClientServerLib;
using ALROREX.Infrastructure.Module.Utilities.LogicUnits;
using System.Diagnostics;
using ALROREX.Infrastructure.Client.Utilities;
using ALROREX.Infrastructure.Library.Controls;

namespace ALROREX.Infrastructure.Client {
    public class DACL_ManagermentPresenter : Presenter<DACL_Managerment> {
        bool bFlag = false;

        /// <summary>
        /// Both units are assigned only in SetupBehaviour, so they are null until OnViewLoaded has
        /// run.
        /// </summary>
        public LogicUnit_SaveCancel SaveCancel_TableGranting;
        public LogicUnit_SaveCancel SaveCancel_FieldGranting;
        /// <summary>
        /// Set from the selected list item by the callbacks of both save/cancel units. The apply
        /// callbacks read its TableId without a null check, so a table must be selected before
        /// applying.
        /// </summary>
        public TableEntity tableEditing=null;
        IFES_ACL_Services Proxy {
            get { return IC_ModuleController.Proxy; }
        }


        public override void OnViewLoaded() {
            base.OnViewLoaded();
            // The view loads its data before the save/cancel units are built over its list
            // controls and buttons.
            View.LoadDataFirst();
            SetupBehaviour();
        }

        public override void OnViewShowup() {
            base.OnViewShowup();
            if (bFlag == false) {
                bFlag = true;
            }
        }

        public override bool OnCloseView(ActionItemCell Caller) {
            return base.OnCloseView(Caller);
        }
        public override bool CanCloseView(ActionItemCell Caller) {
            // Always allows the close at this step; unsaved edits are checked in
            // CloseView_LastVerification.
            return true;
        }
        /// <summary>
        /// The close check is passed to ACLStateUnit.CloseView together with both save/cancel units
        /// and their display names. The first delegate lets the base check decide once no unit holds
        /// unsaved edits, and the second one answers false to block the close.
        /// </summary>
        public override bool CloseView_LastVerification(ActionItemCell Caller) {
            return ACLStateUnit.CloseView(() => {
                return base.CloseView_LastVerification(Caller);
            }, () => {
                return false;
            }, null, null, new[] {
                        SaveCancel_TableGranting,
                        SaveCancel_FieldGranting
                    },
                    "AllowDeny on Table",
                    "AllowDeny on Field"
                );
        }
        
        #region DAction_...
        #region Get

        /// <summary>
        /// Makes one FindDomains(null) request and gives the same result array and error to three
        /// view panels, so the domain lists for the table list, table granting and field granting
        /// all show the same data.
        /// </summary>
        public IActionItem GetDomains() {
            var Act = new ActionItem(View,
                (_params) => {
                    //From_Server
                    var domainEntities = AclClient.Instance.ALROREX_ACL_AdminsRequest<AdminResult<DomainEntity[]>>(ar => ar.FindDomains(null));
                    // The view is updated only inside UIThreadCall, not directly from the action
                    // body.
                    ActionItem.UIThreadCall(() => {
                        View.Show_Domains(domainEntities.Result, domainEntities.Error);
                        View.Show_Domains_ForTableGranting(domainEntities.Result, domainEntities.Error);
                        View.Show_Domains_ForFieldGranting(domainEntities.Result, domainEntities.Error);
                    });

                }, "UILocker_TableList", "UILocker_TableGranting", "UILocker_FieldGranting"
            );
            return Act;
        }
        public IActionItem GetRoles() {
            var Act = new ActionItem(View,
                (_params) => {
                    //From_Server
                    var role = AclClient.Instance.ALROREX_ACL_AdminsRequest<AdminResult<RoleEntity[]>>(ar => ar.FindRoles(null, null));
                    ActionItem.UIThreadCall(() => {
                        View.Show_Roles(role.Result, role.Error);
                    });

                }, "UILocker_TableList", "UILocker_TableGranting", "UILocker_FieldGranting"
            );
            return Act;
        }
        public IActionItem GetTables() {
            var Act = new ActionItem(View,
                (_params) => {
                    //From_Server
                    var tableEntities = AclClient.Instance.ALROREX_ACL_AdminsRequest<AdminResult<TableEntity[]>>(ar => ar.FindTables(null, null));
                    ActionItem.UIThreadCall(() => {
                        View.Show_Tables(tableEntities.Result, tableEntities.Error);
                    });

                }, "UILocker_TableList", "UILocker_TableGranting", "UILocker_FieldGranting"
            );
            return Act;
        }
        /// <summary>
        /// Fetches one table by id. StateController_StateChanged calls it after a field edit is
        /// cancelled, so the view shows the server's stored table again.
        /// </summary>
        public IActionItem GetTable(int nTableId) {
            var Act = new ActionItem(View,
                (_params) => {
                    var param = new TableEntity {
                        TableId = nTableId                        
                    };
                    var tableEntities = AclClient.Instance.ALROREX_ACL_AdminsRequest<AdminResult<TableEntity>>(ar=>ar.GetTable(nTableId));
                    ActionItem.UIThreadCall(() => {
                        View.Show_Table(tableEntities.Result, tableEntities.Error);
                    });
                }, "UILocker_TableList", "UILocker_TableGranting", "UILocker_FieldGranting"
            );
            return Act;
        }

        public IActionItem GetField(int nFieldId, System.Action action) {
            var Act = new ActionItem(View,
                (_params) => {
                    var param = new FieldEntity {
                        FieldId = nFieldId
                    };
                    ActionItem.UIThreadCall(() => {
                    });
                }, "UILocker_TableList", "UILocker_FieldGranting", "UILocker_FieldGranting"
            );
            return Act;
        }
        /// <summary>
        /// Each grant and each removal is sent as its own request, one after another. Results and
        /// errors are added in step, so entry i of Result_Update and Error_Update belongs to the
        /// i-th item of newUpdated. For example, two updates and one removal give arrays of length
        /// 2, 2, 1 and 1. A null collection is skipped and yields empty arrays.
        /// </summary>
        public IActionItem UpdateAllowDenyOfFieldGranting(int nTableId, 
            IEnumerable<AllowDenyFieldEntity> newUpdated,
            IEnumerable<AllowDenyFieldEntity> removed) {
            var Act = new ActionItem(View,
                (_params) => {
                    //Save to Server
                    AdminResult<bool> Result;
                    var Result_Update = new List<bool>();
                    var Result_Remove = new List<bool>();
                    var Error_Update = new List<string>();
                    var Error_Remove = new List<string>();
                    if (newUpdated != null) {
                        foreach (var allow in newUpdated) {
                            Result = AclClient.Instance.ALROREX_ACL_AdminsRequest<AdminResult<bool>>(ar => ar.GrantAllowDenyField(allow));
                            Result_Update.Add(Result.Result);
                            Error_Update.Add(Result.Error);
                        }
                    }
                    if (removed != null) {
                        foreach (var allow in removed) {
                            // A removal is identified only by the field id and role id of the
                            // entry; its other values are not sent.
                            Result = AclClient.Instance.ALROREX_ACL_AdminsRequest<AdminResult<bool>>(ar => ar.RemoveAllowDenyField(allow.FieldId, allow.RoleId));
                            Result_Remove.Add(Result.Result);
                            Error_Remove.Add(Result.Error);
                        }
                    }

                    ActionItem.UIThreadCall(() => {
                        View.Show_UpdateAllowDenyOfTableGranting(nTableId, Result_Update.ToArray(), Error_Update.ToArray(), Result_Remove.ToArray(), Error_Remove.ToArray());
                    });
                }, "UILocker_TableList", "UILocker_TableGranting", "UILocker_FieldGranting"
            );
            return Act;
        }

        /// <summary>
        /// Follows the same pattern as the field version. Grants go through GrantAllowDenyTable,
        /// and removals are keyed by table id and role id.
        /// </summary>
        public IActionItem UpdateAllowDenyOfTableGranting(int nTableId,
            IEnumerable<AllowDenyTableEntity> newUpdated,
            IEnumerable<AllowDenyTableEntity> removed) {
            var Act = new ActionItem(View,
                (_params) => {

                    // Debug.Assert is compiled only in debug builds, so the check that every entry
                    // belongs to nTableId does not run in release builds.
                    Debug.Assert(newUpdated == null ||     !newUpdated.Any(a => a.TableId != nTableId));
                    Debug.Assert(removed == null ||        !removed.Any(a => a.TableId != nTableId));

                    //Save to Server
                    AdminResult<bool> Result;
                    var Result_Update = new List<bool>();
                    var Result_Remove = new List<bool>();
                    var Error_Update = new List<string>();
                    var Error_Remove = new List<string>();
                    if (newUpdated != null) {
                        foreach (var allow in newUpdated) {
                            Result = AclClient.Instance.ALROREX_ACL_AdminsRequest<AdminResult<bool>>(ar => ar.GrantAllowDenyTable(allow));
                            Result_Update.Add(Result.Result);
                            Error_Update.Add(Result.Error);
                        }
                    }
                    if (removed != null) {
                        foreach (var allow in removed) {
                            Result = AclClient.Instance.ALROREX_ACL_AdminsRequest<AdminResult<bool>>(ar => ar.RemoveAllowDenyTable(allow.TableId, allow.RoleId));
                            Result_Remove.Add(Result.Result);
                            Error_Remove.Add(Result.Error);
                        }
                    }

                    ActionItem.UIThreadCall(()=> {
                        View.Show_UpdateAllowDenyOfTableGranting(nTableId, Result_Update.ToArray(), Error_Update.ToArray(), Result_Remove.ToArray(), Error_Remove.ToArray());
                    });
                }, "UILocker_TableList", "UILocker_TableGranting", "UILocker_FieldGranting"
            );
            return Act;
        }
        #endregion
        #endregion

        #region Events
        /// <summary>
        /// Both units take the same table list view and table-list locker, and both receive the
        /// UILockerDetails lockers. The first and third lambdas receive the list's selected item.
        /// The second lambda sends the pending changes.
        /// </summary>
        public void SetupBehaviour() {
            //TableGranting
            SaveCancel_TableGranting = new LogicUnit_SaveCancel(View,
                Visibility.Collapsed,
                View.Button_Table_Granting_Apply,
                View.Button_Table_Granting_Cancel,
                View.ListView_TableOfDomain,
                View.UILocker_TableList,
                ListViewSelectedItem => {
                    this.tableEditing = (TableEntity)ListViewSelectedItem;
                }, () => {
                    View.SaveFocusId();
                    // Sends the view's pending new or updated grants and its deletions for the
                    // table being edited. The resulting ActionItem is run at once.
                    this.UpdateAllowDenyOfTableGranting(this.tableEditing.TableId,
                        View.TableGranting_RoleToTableActions.NewUpdate,
                        View.TableGranting_RoleToTableActions.Delete
                        ).Run();
                }, ListViewSelectedItem => {
                    this.tableEditing = (TableEntity)ListViewSelectedItem;
                    // If the selection is cleared, tableEditing is null. The null-conditional
                    // reads then set the table id and the original grants to null, and
                    // Show_FieldOfTable receives null.
                    View.TableGranting_RoleToTableActions.nTableId = this.tableEditing?.TableId;
                    View.TableGranting_RoleToTableActions.AllowDenies_Original = this.tableEditing?.AllowDenyTables;
                    // Refreshing the role list makes its rows re-read against the newly assigned
                    // original grants.
                    View.ListView_RoleOfDomain_TableGranting.Items.Refresh();

                    View.Show_FieldOfTable(this.tableEditing);
                }, UILockerDetails
            );

            //FieldGranting
            SaveCancel_FieldGranting = new LogicUnit_SaveCancel(View,
                Visibility.Collapsed,
                View.Button_Field_Granting_Apply,
                View.Button_Field_Granting_Cancel,
                View.ListView_TableOfDomain,
                View.UILocker_TableList,
                ListViewSelectedItem => {
                    this.tableEditing = (TableEntity)ListViewSelectedItem;
                }, () => {
                    View.SaveFocusId();
                    // Field changes are saved under the id of the table being edited, using the
                    // view's pending field grant lists.
                    this.UpdateAllowDenyOfFieldGranting(this.tableEditing.TableId,
                        View.FieldGranting_NewUpdate,
                        View.FieldGranting_Delete
                        ).Run();
                }, ListViewSelectedItem => {
                }, UILockerDetails
            );

            // Removing the handler before adding it keeps at most one subscription of this handler
            // on the controller.
            SaveCancel_FieldGranting.StateController.StateChanged -= StateController_StateChanged;
            SaveCancel_FieldGranting.StateController.StateChanged += StateController_StateChanged;

            //TableGranting <-> FieldGranting
            ACLStateUnit.JustEditOneStateUnit_SaveCancel(new[] {
                SaveCancel_FieldGranting,
                SaveCancel_TableGranting
            });

            // The StateUnitToImage instances are not stored. Each is built from an expander and
            // its unit's state controller.
            new StateUnitToImage(View.Expander_TablePermisionGranting, this.SaveCancel_TableGranting.StateController);
            new StateUnitToImage(View.Expander_FieldPermisionGranting, this.SaveCancel_FieldGranting.StateController);
        }

        /// <summary>
        /// Reacts only to a move from Edit to Cancel on the field unit; all other transitions are
        /// ignored. The assert flags a missing table in debug builds, and the null check skips the
        /// reload in release builds.
        /// </summary>
        void StateController_StateChanged(Interface.StateUnit<string> obj) {
            if (obj.LastState == StateEnum_SaveCancel.Edit && obj.State == StateEnum_SaveCancel.Cancel) {
                View.SaveFocusId();
                Debug.Assert(this.tableEditing != null);
                if (this.tableEditing != null) {
                    // Reloading the table from the server brings back the stored field grants in
                    // place of the cancelled edits.
                    this.GetTable(this.tableEditing.TableId).Run();
                }
            }
        }
        /// <summary>
        /// Builds a new two-element array on every read: the table-granting and field-granting
        /// lockers.
        /// </summary>
        ControlLocker[] UILockerDetails {
            get {
                return new[] { 
                            View.UILocker_TableGranting,
                            View.UILocker_FieldGranting
                };
            }
        }
        #endregion
    }
}
