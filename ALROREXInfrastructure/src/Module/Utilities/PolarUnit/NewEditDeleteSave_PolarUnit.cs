/*
 * Drives a list-plus-detail editor for one LLBLGen entity type through a set of state cells:
 * Standby, New, Edit, Save, Delete, Cancel, Refresh and LoadItem. A Setup method, or the
 * three-argument constructor, builds the UI controls holder, an entity handler and an actions
 * holder. SetLogic then wires the invokers, the exclusivity and constraints between cells, the
 * visibility links and the list selection handling, and Init enters Standby. A user action
 * activates a cell, GenericCanEnterState decides whether it may be entered, and the matching
 * action item calls into Actions_Holder. Synchronizers bring Save, Delete, Cancel and Refresh back
 * to Standby, and entering Standby re-enables the list and disables the detail. Destroy tears down
 * cells, action items and invokers, then unhooks the list's selection handlers.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Controls;
using ALROREX.Infrastructure.ClientServerLib;
using System.Windows;
using SD.LLBLGen.Pro.ORMSupportClasses;
using ALROREX.Infrastructure.ClientServerLib.InterLinq.Crud;
using ALROREX.Infrastructure.ClientServerLib.InterLinq.LLBL;
using System.Reflection;
using ALROREX.Infrastructure.Interface;
using ALROREX.Infrastructure.Interface.LogicalState;
using ALROREX.Infrastructure.Library.Controls;
using ALROREX.Infrastructure.Module.Utilities.Controls;
using ALROREX.Infrastructure.Module.Utilities.Filter;
using ALROREX.Infrastructure.Module.Utilities.Paging;
using ALROREX.Infrastructure.ClientServerLib.LLBL;
using ALROREX.Infrastructure.Module.Utilities.Validation;

namespace ALROREX.Infrastructure.Module.Utilities.PolarUnit
{
    /// <summary>
    /// TEntity must derive from EntityBase2 and have a parameterless constructor. The base
    /// Multipolar is typed on NewEditDeleteSave_Cells_Holder, which the constructors create and the
    /// Cells_Holder override below returns.
    /// </summary>
    public class NewEditDeleteSave_PolarUnit<TEntity> : Multipolar<NewEditDeleteSave_Cells_Holder<TEntity>, INewEditDeleteSave_CellList>
        where TEntity : EntityBase2, new()
    {
        public CrudEntityResult<TEntity> ResultOfLastSaveAction;

        public bool ResultOfLastDeleteAction;

        public CellInvoker CI_New { get; private set; }

        public CellInvoker CI_Edit { get; private set; }

        public CellInvoker CI_Save { get; private set; }

        public CellInvoker CI_Delete { get; private set; }

        public CellInvoker CI_Cancel { get; private set; }

        public CellInvoker CI_Refresh { get; private set; }

        public virtual INewEditDeleteSave_UIControls_Holder UIControls_Holder { get; protected set; }

        public virtual INewEditDeleteSave_Actions_Holder Actions_Holder { get; protected set; }

        public virtual NewEditDeleteSave_ActionItemCells_Holder<TEntity> ActionItemCells_Holder { get; protected set; }

        /// <summary>
        /// Resolved by reflection on every get. It looks up a public instance property named
        /// "EntityHandler" on the runtime type of Actions_Holder, so any holder type that exposes
        /// such a property works. If the runtime type has no such property, GetProperty returns
        /// null and the GetValue call throws. The value is cast to
        /// ILLBLGen_EntityHandler&lt;TEntity&gt;, so a property of another type fails with
        /// InvalidCastException.
        /// </summary>
        public virtual ILLBLGen_EntityHandler<TEntity> EntityHandler
        {
            get
            {
                // http://stackoverflow.com/questions/5254983/getting-value-of-public-property-in-c-sharp-using-reflection
                PropertyInfo ProperyInfo_EntityHandler = Actions_Holder.GetType().GetProperty("EntityHandler", BindingFlags.Instance | BindingFlags.Public);
                ILLBLGen_EntityHandler<TEntity> entityHandler = (ILLBLGen_EntityHandler<TEntity>)ProperyInfo_EntityHandler.GetValue(
                    this.Actions_Holder, null
                    );

                return entityHandler;
            }
        }

        /// <summary>
        /// Returns the backing field that each constructor fills before anything else runs, so the
        /// property is never read while it is still unset.
        /// </summary>
        public override NewEditDeleteSave_Cells_Holder<TEntity> Cells_Holder
        {
            [DebuggerStepThrough]
            get { return _Cells_Holder; }
        }

        /// <summary>
        /// The entity shown in the detail area is whatever object UIControls_Holder uses as the
        /// master-detail DataContext. The cast means that object must be null or a TEntity.
        /// </summary>
        public TEntity CurrentLoadedEntity
        {
            get
            {
                return (TEntity)this.UIControls_Holder.EntityMasterDetailsDataContext;
            }
        }

        /// <summary>
        /// Gives the cells holder a fixed name; the null check covers a call made before a
        /// constructor has set the holder.
        /// </summary>
        public override void SetChildrenNames()
        {
            if (this.Cells_Holder != null) this.Cells_Holder.Name = "CellsHolder";
        }

        #region Constructor
        /// <summary>
        /// Set to true only by the in-memory setups. The list selection handler built in SetLogic
        /// reads this field at event time, so it sees the value even though the setups assign it
        /// after SetLogic has run.
        /// </summary>
        private bool IsInMemory = false;

        /// <summary>
        /// When false, page results go only to the Action_OnPageChanged callback, and the list's
        /// ItemsSource is left as it is.
        /// </summary>
        public bool DisplayDataOnListAfterPaging = true;

        /// <summary>
        /// Backing field for GetSelectedEntity. It is public, so it can be assigned directly,
        /// bypassing the lazy default that the property getter installs.
        /// </summary>
        public Func<TEntity> _GetSelectedEntity = null;


        /// <summary>
        /// Creates only the cells holder. UIControls_Holder, Actions_Holder and
        /// ActionItemCells_Holder stay unset until one of the Setup methods runs.
        /// </summary>
        public NewEditDeleteSave_PolarUnit(object Owner)
            : base(Owner)
        {
            this._Cells_Holder = new NewEditDeleteSave_Cells_Holder<TEntity>(this);
        }

        /// <summary>
        /// Builds a ready unit from existing holders. UIControls_Holder must not be null, because
        /// its Parent is read at once. This constructor does not call Init, so Standby is not
        /// entered until the caller does that.
        /// </summary>
        public NewEditDeleteSave_PolarUnit(object Owner, NewEditDeleteSave_UIControls_Holder UIControls_Holder, INewEditDeleteSave_Actions_Holder ActionsHolder)
            : base(Owner)
        {
            this.Actions_Holder = ActionsHolder;

            this.UIControls_Holder = UIControls_Holder;
            // The cells holder has to exist before ActionItemCells_Holder, which receives it, and
            // before SetLogic, which reads Cells.
            this._Cells_Holder = new NewEditDeleteSave_Cells_Holder<TEntity>(this);
            this.ActionItemCells_Holder = new NewEditDeleteSave_ActionItemCells_Holder<TEntity>(
                this,
                UIControls_Holder.Parent,
                this.Cells_Holder,
                UIControls_Holder,
                null
                );

            // SetLogic reads UIControls_Holder, Actions_Holder and ActionItemCells_Holder, so it
            // has to come after all three are assigned.
            SetLogic();
        }

        /// <summary>
        /// Wires all cell behaviour: invokers for the UI elements, exclusivity, constraints,
        /// synchronizers back to Standby, show/hide links for the button groups, the list
        /// SelectionChanged handler and the action bodies run per cell. Every part that depends on
        /// an optional UI element is skipped when that element is null. The selection handler is
        /// guarded against double subscription, so SetLogic can run more than once; that happens
        /// when the three-argument constructor is followed by a Setup call.
        /// </summary>
        public virtual void SetLogic()
        {
            #region User Cell with a Invoker
            // The paging navigator and the filter panel, when present, are both tied to the
            // Standby cell, so their behaviour follows that cell's state.
            if (this.UIControls_Holder.EntityPagingNavigator != null)
                this.UIControls_Holder.EntityPagingNavigator.SetPagingConstraint(Cells.Standby, true, false);

            if (this.UIControls_Holder.EntityFilter != null)
                this.UIControls_Holder.EntityFilter.SetFilterConstraint(Cells.Standby, true, false);
            #endregion

            #region Main Cells that requires UI elements, Sync Bool Cell

            // Couple allows me to synchronize internally, then show the result where I draw the UI
            CellSynchronizer csRefresh = new CellSynchronizer(
                this,
                UIControls_Holder.Parent.PolarUnit.Cells.Refresh, // Couple
                true,
                Cells.Refresh,                                    // View
                true
                );

            #region Master Cell with Invoker

            // An invoker links a UI element to its cell, with UIControls_Holder.Parent as owner.
            // An invoker is created only when the element was supplied, so the CI_ properties may
            // be null. Every later use checks for that.
            if (this.UIControls_Holder.NewInvoker != null)
                this.CI_New = new CellInvoker(
                    this.UIControls_Holder.Parent,
                    this.Cells.New,
                    true, this.UIControls_Holder.NewInvoker
                    );

            if (this.UIControls_Holder.EditInvoker != null)
                this.CI_Edit = new CellInvoker(
                    this.UIControls_Holder.Parent,
                    this.Cells.Edit,
                    true,
                    this.UIControls_Holder.EditInvoker
                    );

            if (this.UIControls_Holder.SaveInvoker != null)
                this.CI_Save = new CellInvoker(
                   this.UIControls_Holder.Parent,
                   this.Cells.Save,
                   true,
                   this.UIControls_Holder.SaveInvoker
                   );

            if (this.UIControls_Holder.DeleteInvoker != null)
                this.CI_Delete = new CellInvoker(
                    this.UIControls_Holder.Parent,
                    this.Cells.Delete,
                    true,
                    this.UIControls_Holder.DeleteInvoker
                    );

            if (this.UIControls_Holder.CancelInvoker != null)
                this.CI_Cancel = new CellInvoker(
                    this.UIControls_Holder.Parent,
                    this.Cells.Cancel,
                    true,
                    this.UIControls_Holder.CancelInvoker
                    );

            if (this.UIControls_Holder.RefreshInvoker != null)
                this.CI_Refresh = new CellInvoker(
                    this.UIControls_Holder.Parent,
                    this.Cells.Refresh,
                    true,
                    this.UIControls_Holder.RefreshInvoker
                    );
            #endregion

            // Each invoker that exists has ReverseStateWhenDone turned off. Invokers whose UI
            // element was not supplied are skipped.
            if (CI_New != null)
                CI_New.ReverseStateWhenDone = false;
            if (CI_Edit != null)
                CI_Edit.ReverseStateWhenDone = false;
            if (CI_Save != null)
                CI_Save.ReverseStateWhenDone = false;
            if (CI_Delete != null)
                CI_Delete.ReverseStateWhenDone = false;
            if (CI_Cancel != null)
                CI_Cancel.ReverseStateWhenDone = false;
            if (CI_Refresh != null)
                CI_Refresh.ReverseStateWhenDone = false;

            // DisabledDisplay is a nullable Visibility. When it is given, the same value is copied
            // to every existing invoker; when it is null, each invoker keeps its own setting.
            if (UIControls_Holder.DisabledDisplay != null)
            {
                if (CI_New != null)
                    CI_New.DisabledDisplay = UIControls_Holder.DisabledDisplay.Value;

                if (CI_Edit != null)
                    CI_Edit.DisabledDisplay = UIControls_Holder.DisabledDisplay.Value;

                if (CI_Save != null)
                    CI_Save.DisabledDisplay = UIControls_Holder.DisabledDisplay.Value;

                if (CI_Delete != null)
                    CI_Delete.DisabledDisplay = UIControls_Holder.DisabledDisplay.Value;

                if (CI_Cancel != null)
                    CI_Cancel.DisabledDisplay = UIControls_Holder.DisabledDisplay.Value;
                
                if (CI_Refresh != null)
                    CI_Refresh.DisabledDisplay = UIControls_Holder.DisabledDisplay.Value;
            }

            #region Exclusive between all Cells
            // Standby and the six action cells are made mutually exclusive, and TiedTogether is
            // switched on. LoadItem is left out of this group, but it is included in chbMain
            // below.
            CellsExclusiveConstraint cecMain = (
                new CellsExclusiveConstraint(this, true, false)).AddCells(
                   Cells.Standby,
                   Cells.New, Cells.Edit, Cells.Save, Cells.Delete, Cells.Cancel, Cells.Refresh
                   );
            cecMain.TiedTogether = true;

            // One handler block routes the enter check and the state-changed callback of all eight
            // cells through GenericCanEnterState and GenericStateChanged.
            CellHandlerBlockSlim chbMain = new CellHandlerBlockSlim(
                this,
                GenericCanEnterState, GenericStateChanged).AddOwnerCells(
                   Cells.Standby, Cells.New, Cells.Edit, Cells.Save, Cells.Delete, Cells.Cancel, Cells.LoadItem, Cells.Refresh
                   );
            #endregion

            // Each of these four synchronizers pairs a finishing action cell with Standby, so
            // Save, Delete, Cancel and Refresh end back in Standby.
            CellSynchronizer csSave = new CellSynchronizer(
                this,
                Cells.Save,
                false,
                Cells.Standby, // Back to standby after saving executed.
                true
                )
            {
                Name = "[FT.O]-Save/Standby"
            };

            CellSynchronizer csDelete = new CellSynchronizer(
                this,
                Cells.Delete,
                false,
                Cells.Standby, // Back to standby after deleting executed.
                true
                )
            {
                Name = "[FT.O]-Delete/Standby"
            };

            CellSynchronizer csCancel = new CellSynchronizer(
                this,
                Cells.Cancel,
                false,
                Cells.Standby, // Back to standby after cancel executed.
                true
                )
            {
                Name = "[FT.O]-Cancel/Standby"
            };

            CellSynchronizer csRefreshItem = new CellSynchronizer(
                this,
                Cells.Refresh,
                false,
                Cells.Standby, // Back to standby after refresh executed.
                true
                )
            {
                Name = "[FT.O]-Refresh/Standby"
            };

            #region I need to directly disable it alltogether when LoadItem is active?
            // Each of these four constraints pairs an action cell (Delete, Edit, New, Refresh) in
            // its true state with LoadItem in its false state. Save and Cancel are not included.
            CellConstraint cDelete_TF_LoadItem = new CellConstraint(
                this,
                this.Cells.Delete,
                true,
                this.Cells.LoadItem, false, false
                )
            {
                Name = "[TF]-Delete/LoadItem"
            };
            CellConstraint cEdit_TF_LoadItem = new CellConstraint(
                this,
                this.Cells.Edit,
                true,
                this.Cells.LoadItem, false, false
                )
            {
                Name = "[TF]-Edit/LoadItem"
            };
            CellConstraint cNew_TF_LoadItem = new CellConstraint(
                this,
                this.Cells.New,
                true,
                this.Cells.LoadItem, false, false
                )
            {
                Name = "[TF]-New/LoadItem"
            };
            CellConstraint cRefresh_TF_LoadItem = new CellConstraint(
                this,
                this.Cells.Refresh,
                true,
                this.Cells.LoadItem, false, false
                )
            {
                Name = "[TF]-Refresh/LoadItem"
            };
            #endregion

            #region Simply to force to go back standby

            // either you allow it and directly enter standby, or you deny it
            CellConstraint ccDelete_TT_Standby = new CellConstraint(
                this,
                this.Cells.Delete,
                true,
                this.Cells.Standby, true, false
                )
            {
                Name = "[TT-SM]-Delete/Standby"
            };
            // Same pairing as for Delete: Edit, New and Refresh are each linked to Standby with
            // the same arguments.
            CellConstraint ccEdit_TT_Standby = new CellConstraint(
                this,
                this.Cells.Edit,
                true,
                this.Cells.Standby, true, false
                )
            {
                Name = "[TT-SM]-Edit/Standby"
            };
            CellConstraint ccNew_TT_Standby = new CellConstraint(
                this,
                this.Cells.New,
                true,
                this.Cells.Standby, true, false
                )
            {
                Name = "[TT-SM]-New/Standby"
            };
            CellConstraint ccRefresh_TT_Standby = new CellConstraint(
                this,
                this.Cells.Refresh,
                true,
                this.Cells.Standby, true, false
                )
            {
                Name = "[TT-SM]-Refresh/Standby"
            };
            #endregion

            // The Or combination gives an output that is true while either New or Edit is active.
            // The two visibility links below depend on that output.
            CellsCombinator ccModal = new CellsCombinator(this, CellsCombinationMode.Or
                ).AddCell(Cells.New, true)
                .AddCell(Cells.Edit, true)
                ;

            // The two groups are built only from the invokers that were supplied, so a missing
            // button is simply absent from its group.
            List<FrameworkElement> SaveCancel_Children = new List<FrameworkElement>();
            if (this.UIControls_Holder.SaveInvoker != null)
                SaveCancel_Children.Add(this.UIControls_Holder.SaveInvoker);
            if (this.UIControls_Holder.CancelInvoker != null)
                SaveCancel_Children.Add(this.UIControls_Holder.CancelInvoker);
            List<FrameworkElement> NewEditDeleteRefreshClose_Children = new List<FrameworkElement>();
            if (this.UIControls_Holder.NewInvoker != null)
                NewEditDeleteRefreshClose_Children.Add(this.UIControls_Holder.NewInvoker);
            if (this.UIControls_Holder.EditInvoker != null)
                NewEditDeleteRefreshClose_Children.Add(this.UIControls_Holder.EditInvoker);
            if (this.UIControls_Holder.DeleteInvoker != null)
                NewEditDeleteRefreshClose_Children.Add(this.UIControls_Holder.DeleteInvoker);
            if (this.UIControls_Holder.RefreshInvoker != null)
                NewEditDeleteRefreshClose_Children.Add(this.UIControls_Holder.RefreshInvoker);


            // This link and the next one test ccModal.Output against opposite values, so the
            // Save/Cancel group and the New/Edit/Delete/Refresh group swap visibility whenever New
            // or Edit becomes active or inactive.
            new CellVisibilityLink(this)
                .AddCondition(false, ccModal.Output, true)
                .AddUIElements(SaveCancel_Children.ToArray());

            new CellVisibilityLink(this)
                .AddCondition(false, ccModal.Output, false)
                .AddUIElements(NewEditDeleteRefreshClose_Children.ToArray());

            #region Cells Selection Synch with Multiple Selection Enabled/Disabled
            // The list-driven detail loading is wired only when a ListView was supplied.
            if (UIControls_Holder.ListView_Items != null)
            {
                // The delegate is built once and kept in a field. That lets the same instance be
                // removed here on a repeat call and later in RemoveSelectionChangedOnList_InDB.
                if (Action_SelectionChanged_InDB == null)
                    Action_SelectionChanged_InDB = (s, e) =>
                    {
                        try
                        {
                            // In-memory mode only: when the newly selected item is already the
                            // detail's DataContext, nothing needs loading. Note that the nested
                            // ifs govern only the return; the New check on the next line runs in
                            // every case.
                            if (IsInMemory)
                                if (UIControls_Holder.ListView_Items.SelectedItem != null)
                                    if (UIControls_Holder.ListView_Items.SelectedItem == UIControls_Holder.EntityMasterDetailsDataContext) return;
                                // selecteditem == current item on detail, then no need to reload anything

                            if (Cells.New.IsActive) return;
                            // Changing the selection while New, Save or Refresh is active must not
                            // start a LoadItem over the pending work, so the handler returns
                            // early.
                            if (Cells.Save.IsActive) return;
                            if (Cells.Refresh.IsActive) return;

                            // Loading the selected entity goes through the LoadItem cell. Its
                            // entry and the constraints on it decide whether the load actually
                            // runs.
                            Cells.LoadItem.TryActive(new CellPath(UIControls_Holder.ListView_Items, "Load on SelectionChanged"));
                        }
                        catch (Exception sx)
                        {
                            // Any exception is shown in a message box and swallowed, so it does
                            // not propagate out of the SelectionChanged event.
                            System.Windows.MessageBox.Show("Error in NewEditDeleteSave_PolarUnit: " + sx.Message);
                        }
                    };

                // Removing before adding keeps exactly one subscription of this delegate, even if
                // SetLogic runs more than once.
                UIControls_Holder.ListView_Items.SelectionChanged -= Action_SelectionChanged_InDB;
                UIControls_Holder.ListView_Items.SelectionChanged += Action_SelectionChanged_InDB;
            }
            #endregion

            #region Cells Naming
            if (this.CI_New != null)
                this.CI_New.Name = "New";

            if (this.CI_Edit != null)
                this.CI_Edit.Name = "Edit";

            if (this.CI_Save != null)
                this.CI_Save.Name = "Save";

            if (this.CI_Delete != null)
                this.CI_Delete.Name = "Delete";

            if (this.CI_Cancel != null)
                this.CI_Cancel.Name = "Cancel";

            // The names are labels on the constraint objects. The [FT.O], [TF] and [TT-SM] names
            // above follow the same practice.
            cecMain.Name = "MainEC";

            chbMain.Name = "Generic";

            #endregion

            #endregion


            #region ActionItem Cells invokation

            // Before New prepares a blank entity, the current list index is saved. The Save
            // handler registered below restores that index afterwards.
            ActionItemCells_Holder.New.AddAction(
                (Caller, SenderLog) =>
                {
                    this.UIControls_Holder.SaveListViewLastSelectedIndex();

                    // Edit mode: the list is disabled and the detail lockers are enabled until
                    // Standby reverses this in GenericStateChanged.
                    this.LockList_UnLockDetail(true);

                    this.Actions_Holder.Action_NewPrepare(Caller);
                    return null;
                });

            // Edit does not save the list index the way New does; it only locks the list and
            // delegates to Action_Edit.
            ActionItemCells_Holder.Edit.AddAction(
                (Caller, SenderLog) =>
                {
                    this.LockList_UnLockDetail(true);

                    this.Actions_Holder.Action_Edit(Caller);
                    return null;
                });



            // Save takes three stages: a condition, a confirmation and the action. A null
            // Action_CanSave counts as allowed, and a null Action_ConfirmSave counts as confirmed.
            // With both null, Save goes straight to Action_Save.
            ActionItemCells_Holder.Save.AddConditionActionPair(
                aic =>
                {
                    return this.Actions_Holder.Action_CanSave == null
                        || this.Actions_Holder.Action_CanSave(aic);
                }
                ,
                Caller =>
                {
                    #region AKA bool GetBoolConfirmation();
                    return this.Actions_Holder.Action_ConfirmSave == null || this.Actions_Holder.Action_ConfirmSave(Caller);
                    #endregion
                },
                (Caller, SenderLog) =>
                {
                    // The actual persistence is delegated to the actions holder. The action
                    // returns null, as every action body here does.
                    this.Actions_Holder.Action_Save(Caller);
                    
                    ActionItemExtension.DemoSleep();
                    return null;
                });

            // Save cell now will add an handler to reposition the selected index in the list
            this.Cells.Save.AddHandler
                (new CellHandlerBlockSlim(this, null,
                (c, cp) =>
                {
                    // The index saved when New started is restored after a Save. The restore goes
                    // through ActionItem.UIThreadCall because it changes the ListView.
                    ActionItem.UIThreadCall(new DSubActionNoParam(() =>
                        {
                            this.UIControls_Holder.RestoreListViewLastSelectedIndex();
                        })
                    );

                    return null;
                },
                null,null,false, false)    
                );


            // Delete follows the same pattern as Save: a null Action_CanDelete allows the delete,
            // and a null Action_ConfirmDelete skips the confirmation.
            ActionItemCells_Holder.Delete.AddConditionActionPair(
                aic =>
                {
                    return this.Actions_Holder.Action_CanDelete == null
                        || this.Actions_Holder.Action_CanDelete(aic);
                },
                aic =>
                {
                    return this.Actions_Holder.Action_ConfirmDelete == null
                        || this.Actions_Holder.Action_ConfirmDelete(aic);
                },
                (Caller, SenderLog) =>
                {
                    this.Actions_Holder.Action_Delete(Caller);
                    ActionItemExtension.DemoSleep();
                    return null;
                });

            // Cancel asks for no confirmation. The csCancel synchronizer above then returns the
            // unit to Standby, and GenericStateChanged unlocks the list.
            ActionItemCells_Holder.Cancel.AddAction(
                (Caller, SenderLog) =>
                {
                    this.Actions_Holder.Action_Cancel(Caller);
                    ActionItemExtension.DemoSleep();
                    return null;
                });

            // LoadItem is started by the list selection handler and fills the detail through
            // Action_LoadDetail.
            ActionItemCells_Holder.LoadItem.AddAction(
                (Caller, SenderLog) =>
                {
                    this.Actions_Holder.Action_LoadDetail(Caller);
                    ActionItemExtension.DemoSleep();
                    return null;
                });

            // Standby gets an action that does nothing, so entering it still has a registered
            // body.
            ActionItemCells_Holder.Standby.AddAction(
                (Caller, SenderLog) =>
                {
                    // default nothing
                    return null;
                });

            // Refresh is delegated to Action_Refresh. The csRefresh synchronizer at the top of
            // SetLogic couples this cell with the parent unit's Refresh cell.
            ActionItemCells_Holder.Refresh.AddAction(
                (Caller, SenderLog) =>
                {
                    this.Actions_Holder.Action_Refresh(Caller);
                    ActionItemExtension.DemoSleep();
                    return null;
                });
            #endregion


        }

        /// <summary>
        /// Entering Standby makes chbMain call GenericStateChanged. That performs the first paging
        /// refresh and sets the initial lock state of the list and the detail.
        /// </summary>
        public virtual void Init()
        {
            Cells.Standby.Active();
        }

        #region CanEnterState State
        /// <summary>
        /// Gate for every cell in chbMain; returning false refuses the activation. The checks on
        /// Edit and Delete read ListView_Items.SelectedIndex, so a list has to be set.
        /// </summary>
        protected virtual bool GenericCanEnterState(ICell CellToActive, bool State, CellPath SenderLog)
        {
            // Standby can always be entered, so every other state can fall back to it.
            if (CellToActive == Cells.Standby) return true;

            // New is refused while Edit is active. When Edit is inactive, New falls through to the
            // final true.
            if (CellToActive == Cells.New)
                if (Cells.Edit.IsActive) return false; //NEW and EDIT
            
            // Edit needs a selected row; SelectedIndex -1 means none. With a selection, Edit falls
            // through to true.
            if (CellToActive == Cells.Edit)
                if (this.UIControls_Holder.ListView_Items.SelectedIndex < 0) return false;

            // Save and Cancel return their result directly: each is allowed only while New or Edit
            // is active. For example, Save pressed from Standby is refused.
            if (CellToActive == Cells.Save)
                if (this.Cells.Edit.IsActive || this.Cells.New.IsActive) return true; else return false;
            
            // Delete is refused during New or Edit and when nothing is selected. For example,
            // SelectedIndex 3 with both inactive passes and reaches the final true.
            if (CellToActive == Cells.Delete)
                if (this.Cells.Edit.IsActive || this.Cells.New.IsActive || this.UIControls_Holder.ListView_Items.SelectedIndex < 0) return false;

            if (CellToActive == Cells.Cancel)
                if (this.Cells.Edit.IsActive || this.Cells.New.IsActive) return true; else return false;

            // LoadItem, Refresh, and New or Edit that passed their checks all arrive here and are
            // allowed.
            return true;
        }
        #endregion

        #region State Changed
        /// <summary>
        /// Runs after any owner cell changes state. Standby is the only cell with follow-up work
        /// here. The method always returns null.
        /// </summary>
        protected virtual PostStateChanged GenericStateChanged(ICell ActivedCell, CellPath SenderLog)
        {
            // This virtual hook is empty here; it runs on every state change, before the Standby
            // handling.
            SetButtonVisibility();

            if (ActivedCell == Cells.Standby)
            {
                // The first entry into Standby triggers one full refresh of the paging navigator.
                // The flag stops later returns to Standby, for example after a Save, from paging
                // again here.
                if (!this.UIControls_Holder.PagingInitialRefreshed
                    && this.UIControls_Holder.EntityPagingNavigator != null
                    )
                {
                    this.UIControls_Holder.EntityPagingNavigator.Refresh(true);
                    this.UIControls_Holder.PagingInitialRefreshed = true;
                }

                // Back in Standby, the list is re-enabled and the detail lockers are disabled.
                LockList_UnLockDetail(false);
                // The Standby cell's state data is cleared each time it is entered.
                ActivedCell.RemoveAllStatesData();
            }
            
            return null;
        }

        /// <summary>
        /// EditMode true disables the list locker's children and enables those of every detail
        /// locker; false does the opposite. Null lockers are skipped. The change goes through
        /// ActionItem.UIThreadCall.
        /// </summary>
        protected void LockList_UnLockDetail(bool EditMode)
        {
            ActionItem.UIThreadCall(
                        new DSubActionNoParam(delegate
                        {
                            // when not editmode, enable the list
                            if (UIControls_Holder.UILocker_EntityListView != null)
                                UIControls_Holder.UILocker_EntityListView.ChildrenIsEnabled = !EditMode;
                            // when editmode, enable else disable for master detail
                            if (UIControls_Holder.UILockers_EntityMasterDetail != null)
                                foreach (ControlLocker CL in UIControls_Holder.UILockers_EntityMasterDetail) if (CL != null) CL.ChildrenIsEnabled = EditMode;
                        }));

        }
        #endregion

        /// <summary>
        /// An override can adjust buttons on each state change; GenericStateChanged calls it first.
        /// </summary>
        protected virtual void SetButtonVisibility()
        {
        }

        /// <summary>
        /// For each non-null cell, handlers and both kinds of state data are removed before the
        /// cell is disposed.
        /// </summary>
        private void Destroy(params ICell[] cells)
        {
            foreach (ICell c in cells)
                if (c != null)
                {
                    c.CleanHandler();
                    c.RemoveAllSharedStatesData();
                    c.RemoveAllStatesData();

                    c.Dispose();
                }
        }
        /// <summary>
        /// Non-null invokers are disposed; null ones come from elements that were not supplied.
        /// </summary>
        private void Destroy(params CellInvoker[] cells)
        {
            foreach (CellInvoker c in cells)
                if (c != null)
                    c.Dispose();
        }
        /// <summary>
        /// An action item cell owns two sets of sub-cells, reached through Cells and Cells_Holder.
        /// Both sets are passed to the ICell overload before the item itself is disposed.
        /// </summary>
        private void Destroy(params ActionItemCell[] cells)
        {
            foreach (ActionItemCell c in cells)
                if (c != null)
                {
                    Destroy(
                        c.Cells.ExceptionThrown, c.Cells.Finished, c.Cells.Preparing, c.Cells.Running, c.Cells.Standby,
                        c.Cells_Holder.ActiveCell, c.Cells_Holder.Finished, c.Cells_Holder.Preparing, c.Cells_Holder.Running, c.Cells_Holder.Standby
                        );

                    c.Dispose();
                }
        }

        /// <summary>
        /// Teardown order: state cells, then action item cells, then invokers, then the list
        /// selection handlers, and finally this unit. The handler removal needs UIControls_Holder
        /// to still be set.
        /// </summary>
        public void Destroy()
        {
            Destroy(
                Cells.Standby, Cells.Cancel, Cells.Delete, Cells.Edit, Cells.LoadItem, Cells.New, Cells.Refresh, Cells.Save, Cells.Standby,
                this.Cells_Holder.Standby, this.Cells_Holder.Cancel, this.Cells_Holder.Delete, this.Cells_Holder.Edit, this.Cells_Holder.LoadItem, 
                this.Cells_Holder.New, this.Cells_Holder.Refresh, this.Cells_Holder.Save, this.Cells_Holder.Standby
                );

            Destroy(
                this.ActionItemCells_Holder.Cancel, this.ActionItemCells_Holder.Delete, this.ActionItemCells_Holder.Edit,
                this.ActionItemCells_Holder.LoadItem, this.ActionItemCells_Holder.New, this.ActionItemCells_Holder.Refresh,
                this.ActionItemCells_Holder.Save, this.ActionItemCells_Holder.Standby
                );

            Destroy(
                this.CI_Cancel, this.CI_Delete, this.CI_Edit, this.CI_New, this.CI_Refresh, this.CI_Save
                );

            // Both handlers are removed, whichever mode was set up. Each removal is skipped when
            // its delegate was never built.
            this.RemoveSelectionChangedOnList_InDB();
            this.RemoveSelectionChangedOnList_InMemory();
            this.AutoGarbageCollected = true;
            this.Dispose();
        }
        #endregion

        /// <summary>
        /// Connects the paging navigator to the list and the server proxy. The callback receives
        /// each page of entities.
        /// </summary>
        private void SetupPaging(
            Func<ILLBLGenLinqService> Proxy,
            ALROREX_UserControl Parent,
            ListView ListView_Items, ControlLocker UILocker_List, PagingNavigator2 EntityPagingNavigator,
            LLBLGetTableRequest<TEntity> PagingRequestFilter,
            Action<TEntity[]> Action_OnPageChanged
            )
        {
            EntityPagingNavigator.Setup(
                Parent,
                ListView_Items,
                Proxy,
                PagingRequestFilter,
                (Entities) =>
                {
                    // A new page replaces ItemsSource only when DisplayDataOnListAfterPaging is
                    // true. The column widths are recalculated in every case.
                    if (this.DisplayDataOnListAfterPaging)
                        ListView_Items.ItemsSource = Entities;

                    ListViewHelper.RefreshAutoWidth(ListView_Items);

                    if (Action_OnPageChanged != null)
                        Action_OnPageChanged(Entities);
                },
                UILocker_List
                );
        }

        #region Setup NEDS: Automated_xxxMethodCall - Manual_xxxMethodCall - InMemoryCollectionNEDS
        /// <summary>
        /// Convenience overload with a single detail element and no validator. It passes null for
        /// the save and delete delegates and false for allowing Save while invalid.
        /// </summary>
        public virtual void Setup_AutomatedNEDS(
                Func<ILLBLGenLinqService> Proxy, string PrimaryKey, LLBLGetTableRequest<TEntity> RequestFilter,
                Action<ActionItemCell, TEntity> Action_NewPrepare,
                Action<ActionItemCell, TEntity> Action_Edit,
                Action<TEntity> Action_OnEntityLoaded,
                Func<TEntity, string> EntityUniqueStringIdentity,
                ALROREX_UserControl Parent,
                Visibility? DisabledDisplay,
                FrameworkElement NewInvoker, FrameworkElement EditInvoker, FrameworkElement SaveInvoker, FrameworkElement DeleteInvoker, FrameworkElement CancelInvoker, FrameworkElement RefreshInvoker,
                PagingNavigator2 EntityPagingNavigator, FilterPanel EntityFilter,
                LLBLGetTableRequest<TEntity> PagingRequestFilter,
                Action<TEntity[]> Action_OnPageChanged,
                ListView ListView_Items, ControlLocker UILocker_List,
                FrameworkElement EntityMasterDetail, params ControlLocker[] UILockers_EntityMasterDetail)
        {
            // The two nulls are Action_SaveEntity and Action_DeleteEntity, so the entity handler
            // gets its own defaults replaced by null through the setters.
            Setup_AutomatedNEDS(
                Proxy, PrimaryKey, RequestFilter,
                Action_NewPrepare, Action_Edit, Action_OnEntityLoaded, EntityUniqueStringIdentity,
                null, null,
                Parent,
                DisabledDisplay,
                NewInvoker, EditInvoker, SaveInvoker, DeleteInvoker, CancelInvoker, RefreshInvoker,
                EntityPagingNavigator, EntityFilter,
                PagingRequestFilter, Action_OnPageChanged,
                null, false,
                ListView_Items, UILocker_List,
                new FrameworkElement[1] {EntityMasterDetail}, UILockers_EntityMasterDetail
                );
        }

        /// <summary>
        /// Same as the overload above but with a validator and the flag for clicking Save while
        /// invalid. Save and delete delegates are still null.
        /// </summary>
        public virtual void Setup_AutomatedNEDS(
                Func<ILLBLGenLinqService> Proxy, string PrimaryKey, LLBLGetTableRequest<TEntity> RequestFilter,
                Action<ActionItemCell, TEntity> Action_NewPrepare,
                Action<ActionItemCell, TEntity> Action_Edit,
                Action<TEntity> Action_OnEntityLoaded,
                Func<TEntity, string> EntityUniqueStringIdentity,
                ALROREX_UserControl Parent,
                Visibility? DisabledDisplay,
                FrameworkElement NewInvoker, FrameworkElement EditInvoker, FrameworkElement SaveInvoker, FrameworkElement DeleteInvoker, FrameworkElement CancelInvoker, FrameworkElement RefreshInvoker,
                PagingNavigator2 EntityPagingNavigator, FilterPanel EntityFilter,
                LLBLGetTableRequest<TEntity> PagingRequestFilter,
                Action<TEntity[]> Action_OnPageChanged,
                Validator validator, bool bCanClickSaveButtonWhenInValid,
                ListView ListView_Items, ControlLocker UILocker_List,
                FrameworkElement EntityMasterDetail, params ControlLocker[] UILockers_EntityMasterDetail)
        {
            Setup_AutomatedNEDS(
                Proxy, PrimaryKey, RequestFilter,
                Action_NewPrepare, Action_Edit, Action_OnEntityLoaded, EntityUniqueStringIdentity,
                null, null,
                Parent,
                DisabledDisplay,
                NewInvoker, EditInvoker, SaveInvoker, DeleteInvoker, CancelInvoker, RefreshInvoker,
                EntityPagingNavigator, EntityFilter,
                PagingRequestFilter, Action_OnPageChanged,
                validator, bCanClickSaveButtonWhenInValid,
                ListView_Items, UILocker_List,
                new FrameworkElement[1] { EntityMasterDetail }, UILockers_EntityMasterDetail
                );
        }

        /// <summary>
        /// Takes custom save and delete delegates and one detail element, which is wrapped into a
        /// one-element array for the final overload.
        /// </summary>
        public virtual void Setup_AutomatedNEDS(
                Func<ILLBLGenLinqService> Proxy, string PrimaryKey, LLBLGetTableRequest<TEntity> RequestFilter,
                Action<ActionItemCell, TEntity> Action_NewPrepare,
                Action<ActionItemCell, TEntity> Action_Edit,
                Action<TEntity> Action_OnEntityLoaded,
                Func<TEntity, string> EntityUniqueStringIdentity,
                Func<TEntity, CrudEntityResult<TEntity>> Action_SaveEntity, Func<TEntity, bool> Action_DeleteEntity,
                ALROREX_UserControl Parent,
                Visibility? DisabledDisplay,
                FrameworkElement NewInvoker, FrameworkElement EditInvoker, FrameworkElement SaveInvoker, FrameworkElement DeleteInvoker, FrameworkElement CancelInvoker, FrameworkElement RefreshInvoker,
                PagingNavigator2 EntityPagingNavigator, FilterPanel EntityFilter,
                LLBLGetTableRequest<TEntity> PagingRequestFilter,
                Action<TEntity[]> Action_OnPageChanged,
                Validator validator, bool bCanClickSaveButtonWhenInValid,
                ListView ListView_Items, ControlLocker UILocker_List,
                FrameworkElement EntityMasterDetail, params ControlLocker[] UILockers_EntityMasterDetail)
        {
            Setup_AutomatedNEDS(
                Proxy, PrimaryKey, RequestFilter,
                Action_NewPrepare, Action_Edit, Action_OnEntityLoaded, EntityUniqueStringIdentity,
                Action_SaveEntity, Action_DeleteEntity,
                Parent,
                DisabledDisplay,
                NewInvoker, EditInvoker, SaveInvoker, DeleteInvoker, CancelInvoker, RefreshInvoker,
                EntityPagingNavigator, EntityFilter,
                PagingRequestFilter, Action_OnPageChanged,
                validator, bCanClickSaveButtonWhenInValid,
                ListView_Items, UILocker_List,
                new FrameworkElement[1] { EntityMasterDetail }, UILockers_EntityMasterDetail
                );
        }

        /// <summary>
        /// Full setup for a server-backed list. Order matters: paging first, then the UI holder,
        /// the entity handler and the actions holder. The data delegates are pushed next, then the
        /// action item cells, SetLogic, Init and finally the validator.
        /// </summary>
        public virtual void Setup_AutomatedNEDS(
                Func<ILLBLGenLinqService> Proxy, string PrimaryKey, LLBLGetTableRequest<TEntity> RequestFilter,
                Action<ActionItemCell, TEntity> Action_NewPrepare,
                Action<ActionItemCell, TEntity> Action_Edit,
                Action<TEntity> Action_OnEntityLoaded,
                Func<TEntity, string> EntityUniqueStringIdentity,
                Func<TEntity, CrudEntityResult<TEntity>> Action_SaveEntity, Func<TEntity, bool> Action_DeleteEntity,
                ALROREX_UserControl Parent,
                Visibility? DisabledDisplay,
                FrameworkElement NewInvoker, FrameworkElement EditInvoker, FrameworkElement SaveInvoker, FrameworkElement DeleteInvoker, FrameworkElement CancelInvoker, FrameworkElement RefreshInvoker,
                PagingNavigator2 EntityPagingNavigator, FilterPanel EntityFilter,
                LLBLGetTableRequest<TEntity> PagingRequestFilter,
                Action<TEntity[]> Action_OnPageChanged,
                Validator validator, bool bCanClickSaveButtonWhenInValid,
                ListView ListView_Items, ControlLocker UILocker_List,
                FrameworkElement[] EntityMasterDetails, params ControlLocker[] UILockers_EntityMasterDetail)
        {
            // Checked in debug builds only; the proxy factory is handed both to paging and to the
            // entity handler.
            Debug.Assert(Proxy != null);

            #region Paging Setup (pagenav's linkedlistview) and with its filter
            // Paging is set up only when the list, the navigator and the paging request are all
            // given. The filter panel is bound to that same paging request only inside this
            // branch.
            if (ListView_Items != null && EntityPagingNavigator != null && PagingRequestFilter != null)
            {
                this.SetupPaging(
                    Proxy, Parent,
                    ListView_Items, UILocker_List, EntityPagingNavigator,
                    PagingRequestFilter,
                    Action_OnPageChanged
                    );

                if (EntityFilter != null)
                    EntityFilter.SetupFilter<TEntity>(PagingRequestFilter, EntityPagingNavigator);


            }
            #endregion

            // The holder built here replaces any holder set by a constructor. That is why SetLogic
            // runs again below against the new controls.
            this.UIControls_Holder = new NewEditDeleteSave_UIControls_Holder(
                            Parent,
                            DisabledDisplay,
                            NewInvoker, EditInvoker, SaveInvoker, DeleteInvoker, CancelInvoker, RefreshInvoker,
                            EntityPagingNavigator, EntityFilter,
                            ListView_Items,
                            UILocker_List,
                            EntityMasterDetails, UILockers_EntityMasterDetail
                            );

            // The entity handler uses RequestFilter, while paging above uses PagingRequestFilter;
            // these are two separate request objects.
            var entityHandler = new AutomatedLLBLGen_EntityHandler<TEntity>(Proxy,
                                PrimaryKey,
                                RequestFilter);

            // Caller callbacks are passed to the automated holder. Save, Load and Delete are
            // assigned afterwards through the properties below.
            var actionsHolder = new NewEditDeleteSave_AutomatedActions_Holder<TEntity>(entityHandler,
                        Action_NewPrepare,
                        Action_Edit, 
                        Action_OnEntityLoaded,
                        EntityUniqueStringIdentity                
                        );

            this.Actions_Holder = actionsHolder;

            // These setters cast Actions_Holder and write into its EntityHandler, so they must run
            // after Actions_Holder is assigned on the previous line.
            this.Action_SaveEntity = Action_SaveEntity;
            this.Action_DeleteEntity = Action_DeleteEntity;

            #region Setup Naming

            // The unit is named after the entity type, for example "OrderEntity" for TEntity
            // OrderEntity.
            this.Name = typeof(TEntity).Name;
            actionsHolder.ParentPolarUnit = this;


            #endregion

            #region ActionItem Cells
            // Needs the new UIControls_Holder and Cells_Holder, and must exist before SetLogic
            // adds actions to its cells.
            this.ActionItemCells_Holder = new NewEditDeleteSave_ActionItemCells_Holder<TEntity>(
                this,
                this.UIControls_Holder.Parent,
                this.Cells_Holder,
                (NewEditDeleteSave_UIControls_Holder)UIControls_Holder,
                null
                );
            #endregion

            // SetLogic first, so Standby has its handlers when Init activates it; the first paging
            // refresh then happens in GenericStateChanged.
            SetLogic();
            Init();

            #region Validator Link

            // The validator is linked only after Save is wired. A null validator leaves Save
            // without a validity constraint.
            SetupValidator(validator, bCanClickSaveButtonWhenInValid);

            #endregion


            #region Specific AddHandler for Cells.Delete and Cells.Save
            // A handler block with no callbacks is attached to Delete and Save.
            new CellHandlerBlockSlim(this,
                null, null,
                null, null, false) // empty seed
                .AddOwnerCells(
                this.Cells.Delete,
                this.Cells.Save
                );

            #endregion
        }

        /// <summary>
        /// In-memory variant: only New and Delete buttons are passed, so Edit, Save, Cancel and
        /// Refresh invokers are never created. The entity handler works on the ListView's own
        /// items.
        /// </summary>
        public virtual void Setup_InMemoryCollectionNEDS(
            ILLBLGenLinqService Proxy, string PrimaryKey,
            Action<ActionItemCell, TEntity> Action_NewPrepare, Action<ActionItemCell, TEntity> Action_Edit, 
            Action<TEntity> Action_OnEntityLoaded,
            Func<TEntity, string> EntityUniqueStringIdentity,
            ALROREX_UserControl Parent,
            Visibility? DisabledDisplay,
            FrameworkElement NewInvoker, FrameworkElement DeleteInvoker,
            PagingNavigator2 EntityPagingNavigator,
            ListView ListView_Items,
            FrameworkElement EntityMasterDetail, params ControlLocker[] UILockers_EntityMasterDetail
            )
        {
            // No list locker is passed, so LockList_UnLockDetail affects only the detail lockers
            // here. Detail enabling is driven by selection through SetupLockUIInMemory instead.
            NewEditDeleteSave_UIControls_Holder uicHolder = new NewEditDeleteSave_UIControls_Holder(
                            Parent,
                            DisabledDisplay,
                            NewInvoker, null, null, DeleteInvoker, null, null,
                            EntityPagingNavigator, null,
                            ListView_Items,
                            null,
                            EntityMasterDetail)
                            ;
            this.UIControls_Holder = uicHolder;

            InMemoryCollectionLLBLGen_EntityHandler<TEntity> entityHandler = new InMemoryCollectionLLBLGen_EntityHandler<TEntity>(PrimaryKey, ListView_Items);
            // The prepare callback is wrapped so that the new entity becomes the list's selection
            // right after the caller prepares it. That selection change fires both selection
            // handlers.
            NewEditDeleteSave_AutomatedActions_Holder<TEntity> ActionsHolder = new NewEditDeleteSave_AutomatedActions_Holder<TEntity>(entityHandler,
                        (ActionItemCell aic, TEntity entity) =>
                        {
                            Action_NewPrepare(aic, entity);
                            // Selecting the new entity enables the detail lockers through the
                            // in-memory handler. If New is active at that point, the handler built
                            // in SetLogic returns without a LoadItem.
                            ListView_Items.SelectedItem = entity;
                        }, Action_Edit, Action_OnEntityLoaded, EntityUniqueStringIdentity);

            this.Actions_Holder = ActionsHolder;

            #region Setup Naming

            this.Name = typeof(TEntity).Name;
            ActionsHolder.ParentPolarUnit = this;
            #endregion

            #region ActionItem Cells
            this.ActionItemCells_Holder = new NewEditDeleteSave_ActionItemCells_Holder<TEntity>(
                this,
                this.UIControls_Holder.Parent,
                this.Cells_Holder,
                (NewEditDeleteSave_UIControls_Holder)UIControls_Holder,
                null
                );
            #endregion

            // As in the automated setup, SetLogic runs before Init so Standby is fully wired when
            // it is entered.
            SetLogic();
            Init();

            #region Specific AddHandler for Cells.Delete and Cells.Save
            CellHandlerBlockSlim chDelete___ = new CellHandlerBlockSlim(this,
                null, null,
                null, null, false) // empty seed
                .AddOwnerCells(
                this.Cells.Delete,
                this.Cells.Save
                );
            #endregion

            // Set after SetLogic; the selection handler reads this field when it fires, so the
            // in-memory check still applies.
            this.IsInMemory = true;

            // Hooks the selection handler that scrolls and locks the detail, and applies the lock
            // state once for the current selection.
            this.SetupLockUIInMemory(ListView_Items, EntityMasterDetail, UILockers_EntityMasterDetail);
        }

        /// <summary>
        /// Same as the overload above, taking a proxy factory instead of a proxy instance.
        /// </summary>
        public virtual void Setup_InMemoryCollectionNEDS(
            Func<ILLBLGenLinqService> Proxy, string PrimaryKey,
            Action<ActionItemCell, TEntity> Action_NewPrepare, Action<ActionItemCell, TEntity> Action_Edit, 
            Action<TEntity> Action_OnEntityLoaded,
            Func<TEntity, string> EntityUniqueStringIdentity,
            ALROREX_UserControl Parent,
            Visibility? DisabledDisplay,
            FrameworkElement NewInvoker, FrameworkElement DeleteInvoker,
            PagingNavigator2 EntityPagingNavigator,
            ListView ListView_Items,
            FrameworkElement EntityMasterDetail, params ControlLocker[] UILockers_EntityMasterDetail
            )
        {
            NewEditDeleteSave_UIControls_Holder uicHolder = new NewEditDeleteSave_UIControls_Holder(
                            Parent,
                            DisabledDisplay,
                            NewInvoker, null, null, DeleteInvoker, null, null,//save/cancel..others
                            EntityPagingNavigator, null,
                            ListView_Items,
                            null,
                            EntityMasterDetail)
                            ;
            this.UIControls_Holder = uicHolder;

            InMemoryCollectionLLBLGen_EntityHandler<TEntity> entityHandler = new InMemoryCollectionLLBLGen_EntityHandler<TEntity>(PrimaryKey, ListView_Items);
            // The same wrapper as in the other in-memory overload: the caller's prepare callback
            // runs first, then the new entity is selected in the list.
            NewEditDeleteSave_AutomatedActions_Holder<TEntity> ActionsHolder = new NewEditDeleteSave_AutomatedActions_Holder<TEntity>(entityHandler,

                        (ActionItemCell aic, TEntity entity) =>
                        {
                            Action_NewPrepare(aic, entity);
                            ListView_Items.SelectedItem = entity;
                        }, Action_Edit, Action_OnEntityLoaded, EntityUniqueStringIdentity);

            this.Actions_Holder = ActionsHolder;

            #region Setup Naming

            this.Name = typeof(TEntity).Name;
            ActionsHolder.ParentPolarUnit = this;
            #endregion

            #region ActionItem Cells
            this.ActionItemCells_Holder = new NewEditDeleteSave_ActionItemCells_Holder<TEntity>(
                this,
                this.UIControls_Holder.Parent,
                this.Cells_Holder,
                (NewEditDeleteSave_UIControls_Holder)UIControls_Holder,
                null
                );
            #endregion

            SetLogic();
            Init();

            #region Specific AddHandler for Cells.Delete and Cells.Save
            CellHandlerBlockSlim chDelete___ = new CellHandlerBlockSlim(this,
                null, null,
                null, null, false) // empty seed
                .AddOwnerCells(
                this.Cells.Delete,
                this.Cells.Save
                );
            #endregion

            // Set after SetLogic, as in the other overload, which is fine because the selection
            // handler reads it when it fires.
            this.IsInMemory = true;

            this.SetupLockUIInMemory(ListView_Items, EntityMasterDetail, UILockers_EntityMasterDetail);
        }
        #endregion

        #region Extra Setup InMemory

        #region Perhaps to extract into calling object wher, multipanne api stuff not implemented here...

        /// <summary>
        /// Returns true when the detail should be disabled. SetupLockUIInMemory installs a default
        /// only when this is still null, so a caller can assign its own rule first.
        /// </summary>
        public Func<bool> LockUIDetailInMemory;

        /// <summary>
        /// Kept in fields so the exact delegate instances can be unsubscribed in Destroy.
        /// </summary>
        SelectionChangedEventHandler Action_SelectionChanged_InMemory;
        #endregion

        SelectionChangedEventHandler Action_SelectionChanged_InDB;

        /// <summary>
        /// Both checks are needed: the delegate exists only when a list was supplied to SetLogic,
        /// and the holder's list may be absent.
        /// </summary>
        internal void RemoveSelectionChangedOnList_InDB()
        {
            if (Action_SelectionChanged_InDB != null)
                if(this.UIControls_Holder.ListView_Items != null)
                    this.UIControls_Holder.ListView_Items.SelectionChanged -= Action_SelectionChanged_InDB;
        }
        internal void RemoveSelectionChangedOnList_InMemory()
        {
            if (Action_SelectionChanged_InMemory != null)
                if (this.UIControls_Holder.ListView_Items != null)
                    this.UIControls_Holder.ListView_Items.SelectionChanged -= Action_SelectionChanged_InMemory;
        }

        /// <summary>
        /// The ListView and lockers passed here are captured by the handler, which does not read
        /// them from UIControls_Holder.
        /// </summary>
        private void SetupLockUIInMemory(ListView ListView_Items, FrameworkElement EntityMasterDetail, params ControlLocker[] UILockers_EntityMasterDetail)
        {
            // Default rule: no selected item means the detail is locked.
            if (LockUIDetailInMemory == null)
                LockUIDetailInMemory = () => (ListView_Items.SelectedItem == null);
            // Built once. The handler scrolls the selected item into view and refreshes the detail
            // lockers, all through ActionItem.UIThreadCall.
            if (Action_SelectionChanged_InMemory == null)
                Action_SelectionChanged_InMemory = (s, e) => {

                        ActionItem.UIThreadCall(
                            new DSubActionNoParam(delegate { // auto-scroll
                                if (ListView_Items.SelectedItem != null)
                                {
                                    ListView_Items.ScrollIntoView(ListView_Items.SelectedItem);
                                }

                                // Each locker is enabled exactly when LockUIDetailInMemory returns
                                // false. With the default rule, selecting a row enables the detail
                                // and clearing the selection disables it.
                                if (UILockers_EntityMasterDetail != null)
                                    foreach (ControlLocker CL in UILockers_EntityMasterDetail)
                                    {
                                        CL.ChildrenIsEnabled = !this.LockUIDetailInMemory(); // when selection = not edit mode, desactivate the master detail for user
                                    }

                            })
                        );
                
                };
            // Removing before adding keeps a single subscription if setup runs again.
            ListView_Items.SelectionChanged -= Action_SelectionChanged_InMemory;
            ListView_Items.SelectionChanged += Action_SelectionChanged_InMemory;

            #region Dup
            // Applied once immediately, so the detail starts in the right state before any
            // selection change happens.
            if (UILockers_EntityMasterDetail != null)
                foreach (ControlLocker CL in UILockers_EntityMasterDetail)
                {
                    CL.ChildrenIsEnabled = !this.LockUIDetailInMemory(); // when selection = not edit mode, desactivate the master detail for user
                }
            #endregion
        }
        #endregion

        #region GetSelectedEntity delegate

        /// <summary>
        /// A caller can replace the selection source; otherwise a default reading the ListView is
        /// created lazily on first get and kept.
        /// </summary>
        public Func<TEntity> GetSelectedEntity
        {
            set { this._GetSelectedEntity = value; }
            get
            {
                // The default is stored in _GetSelectedEntity, so later gets return the same
                // delegate.
                if (this._GetSelectedEntity == null)
                    this._GetSelectedEntity = () =>
                    {
                        // Without a list the default returns null; with one, the selected item is
                        // cast, so list items must be TEntity or null.
                        if (this.UIControls_Holder.ListView_Items != null)
                            return (TEntity)this.UIControls_Holder.ListView_Items.SelectedItem;
                        else
                            return default(TEntity);
                    };

                return this._GetSelectedEntity;
            }
        }
        #endregion

        #region DataManager delegate

        /// <summary>
        /// These fields mirror the delegates last pushed into the automated actions holder's entity
        /// handler.
        /// </summary>
        private Func<TEntity, CrudEntityResult<TEntity>> _Action_SaveEntity;
        private Func<TEntity, TEntity> _Action_LoadEntity;
        private Func<TEntity, bool> _Action_DeleteEntity;

        /// <summary>
        /// Setting this stores the delegate and forwards it at once to the entity handler. That
        /// works only after Actions_Holder has been assigned.
        /// </summary>
        public Func<TEntity, CrudEntityResult<TEntity>> Action_SaveEntity
        {
            get { return _Action_SaveEntity; }
            set
            {
                _Action_SaveEntity = value;

                NewEditDeleteSave_AutomatedActions_Holder<TEntity> ah;
                // A direct cast: a holder of another type throws InvalidCastException, while a
                // null holder gets past the cast and is skipped by the check below.
                ah = (NewEditDeleteSave_AutomatedActions_Holder<TEntity>)this.Actions_Holder;

                Debug.Assert(ah != null);

                // With a null holder nothing is forwarded, but the value stays stored in the
                // backing field.
                if (ah != null)
                {
                    ah.EntityHandler.SaveEntity = this._Action_SaveEntity;
                }
            }
        }
        

        /// <summary>
        /// Same forwarding as Action_SaveEntity, for loading; no setup method in this class assigns
        /// it.
        /// </summary>
        public Func<TEntity, TEntity> Action_LoadEntity
        {
            get { return _Action_LoadEntity; }
            set
            {
                _Action_LoadEntity = value;

                NewEditDeleteSave_AutomatedActions_Holder<TEntity> ah;
                ah = (NewEditDeleteSave_AutomatedActions_Holder<TEntity>)this.Actions_Holder;

                Debug.Assert(ah != null);

                if (ah != null)
                {
                    ah.EntityHandler.LoadEntity = this._Action_LoadEntity;
                }
            }
        }

        /// <summary>
        /// Same forwarding, for deletion; Setup_AutomatedNEDS assigns it, possibly with null.
        /// </summary>
        public Func<TEntity, bool> Action_DeleteEntity
        {
            get { return _Action_DeleteEntity; }
            set
            {
                _Action_DeleteEntity = value;

                NewEditDeleteSave_AutomatedActions_Holder<TEntity> ah;
                ah = (NewEditDeleteSave_AutomatedActions_Holder<TEntity>)this.Actions_Holder;

                Debug.Assert(ah != null);

                if (ah != null)
                {
                    ah.EntityHandler.DeleteEntity = this._Action_DeleteEntity;
                }
            }
        }
		#endregion

        #region Validation

        /// <summary>
        /// These two fields are only read by SetupValidator, which links them to the Save cell.
        /// </summary>
        private Validator _ValidatorForSave;
        private Boolean _CanClickSaveButtonWhenInValid;
        /// <summary>
        /// Assigning a validator re-applies the Save constraint at once using the current flag.
        /// </summary>
        public Validator ValidatorForSave
        {
            get { return _ValidatorForSave; }
            set
            {
                _ValidatorForSave = value;
                SetupValidator();
            }
        }

        /// <summary>
        /// Changing the flag re-applies the constraint as well; with no validator set, nothing
        /// happens.
        /// </summary>
        public Boolean CanClickSaveButtonWhenInValid
        {
            get { return _CanClickSaveButtonWhenInValid; }
            set {
                _CanClickSaveButtonWhenInValid = value;
                SetupValidator();
            }
        }

        /// <summary>
        /// Stores both values and then applies them together, which avoids the double call that
        /// would result from using the two property setters.
        /// </summary>
        public void SetupValidator(
            Validator validator,
            bool bCanClickSaveButtonWhenInValid
            )
        {
            this._ValidatorForSave = validator;
            this._CanClickSaveButtonWhenInValid = bCanClickSaveButtonWhenInValid;

            SetupValidator();
        }

        private void SetupValidator()
        {
            // With no validator, Save gets no validity constraint.
            if (this._ValidatorForSave == null)
                return;

            // The Save cell is tied to the validator's valid state; the last argument carries
            // whether Save stays clickable while the data is invalid.
            this._ValidatorForSave.SetConstraintToIsValidState(
                this.Cells.Save, true, false, this._CanClickSaveButtonWhenInValid);
        }

        #endregion
    }
}
