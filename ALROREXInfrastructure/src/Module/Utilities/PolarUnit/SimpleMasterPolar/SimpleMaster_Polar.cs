/*
 * Runs a single-master-grid editing form for entities of type TEntity: one controller object
 * builds and owns the UI control wrappers, status cells, action-item cells (AICs), actions and an
 * entity handler, and passes itself to the actions, the AICs and the entity handler. After
 * construction, SetupLogic must be called once. It creates the AICs first, because the status
 * cells read their RunCells, then wires the cell logic and AIC actions, and binds the controls
 * last. The View cell switches between a read-only browse mode and an edit mode that shows
 * Save/Cancel and unlocks the container. Edit, Save and Cancel are each gated on the other
 * operations and LoadMaster not running. Data reaches the grid through SetSourceToDataViewSource,
 * which hands the work to the UI thread when called from a background thread.
 */
using ALROREX.Infrastructure.ClientServerLib;
using ALROREX.Infrastructure.ClientServerLib.InterLinq;
using ALROREX.Infrastructure.ClientServerLib.InterLinq.LLBL;
using ALROREX.Infrastructure.ClientServerLib.LLBL;
using ALROREX.Infrastructure.DAL;
using ALROREX.Infrastructure.DAL.EntityClasses;
using ALROREX.Infrastructure.DAL.HelperClasses;
using ALROREX.Infrastructure.Interface;
using ALROREX.Infrastructure.Interface.LogicalState;
using ALROREX.Infrastructure.Library.Controls;
using ALROREX.Infrastructure.Module.Interfaces;
using ALROREX.Infrastructure.Module.Utilities.PolarUnit.SimpleMasterPolar.Converters;
using ALROREX.Infrastructure.Module.Utilities.Validation;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Xceed.Wpf.DataGrid;

namespace ALROREX.Infrastructure.Module.Utilities.PolarUnit.SimpleMasterPolar {
    /// <summary>
    /// Unit form Polar, with single Master grid.
    /// </summary>
    /// <typeparam name="TEntity">Entity type</typeparam>
    public class SimpleMaster_Polar<TEntity>
        where TEntity : ALROREXCommonEntityBase, new() {

        #region Properties

        /// <summary>
        /// UIControls
        /// </summary>
        public SimpleMaster_UIControls UIControls { get; protected set; }

        /// <summary>
        /// Cells
        /// </summary>
        public SimpleMaster_StatusCells Cells { get; protected set; }

        /// <summary>
        /// AIC's
        /// </summary>
        public SimpleMaster_AICs AICs { get; protected set; }

        /// <summary>
        /// Actions
        /// </summary>
        public SimpleMaster_Actions<TEntity> Actions { get; protected set; }

        /// <summary>
        /// Entity handler logic
        /// Manage entity for the Master collection.
        /// </summary>
        public SimpleMaster_EntityHandler<TEntity> EntityHandler;

        #endregion //Properties

        #region Private fields

        /// <summary>
        /// Parent UserControl that own SimpleMaster_Polar object
        /// </summary>
        public ALROREX_UserControl Parent { get; protected set; }

        /// <summary>
        /// Supplier for LLBL proxy as linq service
        /// </summary>
        public Func<ILLBLGenLinqService> GetProxy { get; private set; }

        /// <summary>
        /// User messages service
        /// </summary>
        public IShowInfo ShowMessageService {
            // Resolved lazily on first access because Parent's presenter is read here rather than
            // in the constructor.
            get {
                if(showMessageService == null) {
                    System.Diagnostics.Debug.Assert(Parent != null);
                    // The "as" cast yields null when the presenter does not implement IShowInfo.
                    // The field then stays null, and the lookup is repeated on each later access.
                    showMessageService = Parent.Untyped_Presenter as IShowInfo;
                }
                return showMessageService;
            }
        }
        private IShowInfo showMessageService;

        /// <summary>
        /// Validator
        /// </summary>
        public Validator Validator { get; protected set; }

        /// <summary>
        /// Data source for the Master collection.
        /// </summary>
        public DataGridCollectionViewSource DataViewSource {
            get {
                // Debug.Assert is compiled only into DEBUG builds. In a release build, a missing
                // grid surfaces as a NullReferenceException on the next line instead.
                System.Diagnostics.Debug.Assert(UIControls != null && UIControls.MasterGrid != null);
                return UIControls.MasterGrid.DataViewSource;
            }
        }

        /// <summary>
        /// Provid source to assign on DataViewSource object.
        /// </summary>
        /// <param name="source">New source</param>
        /// <remarks>
        /// DataViewSource has to reset (call Refresh()) when the Context drop connection to the database.
        /// </remarks>
        public void SetSourceToDataViewSource(EntityCollection<TEntity> source) {
            // Both the source and the grid's view source must exist before the assignment is
            // attempted.
            System.Diagnostics.Debug.Assert(source != null && DataViewSource != null);
            DSubActionNoParam act = () => {
                // Gives the collection a new, empty tracker, so entities later removed from it
                // through the grid are gathered there rather than lost.
                source.RemovedEntitiesTracker = new EntityCollection<TEntity>();
                // Replacing Source makes the grid's view rebuild over the new collection.
                DataViewSource.Source = source;
                System.Diagnostics.Debug.Assert(DataViewSource.View != null);
                // The explicit Refresh resets the view, which the remark above requires after the
                // context loses its database connection.
                DataViewSource.View.Refresh();
            };
            //REMARK Need when the DataContext was setup in other thread
            if(System.Threading.Thread.CurrentThread.IsBackground) {
                // Threads flagged as background, such as thread-pool threads, marshal the
                // assignment through ActionItem.UIThreadCall. Any other thread runs it inline.
                ActionItem.UIThreadCall(act);
            } else {
                act();
            }
        }

        /// <summary>
        /// Request object
        /// </summary>
        private LLBLGetTableRequest<TEntity> Request { get; set; }
        #endregion //Private fields

        #region Construction

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="parent">Parent UserControl</param>
        /// <param name="getProxy">Supplier for LLBL proxy as linq service</param>
        public SimpleMaster_Polar(ALROREX_UserControl parent, Func<ILLBLGenLinqService> getProxy) {
            // Both arguments are required, since every part built below depends on Parent and
            // GetProxy.
            System.Diagnostics.Debug.Assert(parent != null && getProxy != null, "Require args");
            Parent = parent;
            GetProxy = getProxy;
            //
            Validator = new Validator(Parent);
            // A single request object is created here and shared with EntityHandler, so both use
            // the same table request.
            Request = new LLBLGetTableRequest<TEntity>();
            UIControls = new SimpleMaster_UIControls(Parent);
            Cells = new SimpleMaster_StatusCells();
            AICs = new SimpleMaster_AICs();
            // Actions receives this controller, giving it access to UIControls, Cells,
            // Request-backed handling and the proxy supplier.
            Actions = new SimpleMaster_Actions<TEntity>(this);
            EntityHandler = new SimpleMaster_EntityHandler<TEntity>(this, Request);
        }
        #endregion //Construction

        #region Setup logic

        /// <summary>
        /// Setup logic 
        /// </summary>
        public void SetupLogic() {
            // Every part built in the constructor must exist before wiring starts.
            System.Diagnostics.Debug.Assert(UIControls != null
                && Cells != null && AICs != null && Actions != null
                && EntityHandler != null);

            // Must run before SetupCells, because the gate predicates there dereference
            // AICs.AIC_*.RunCell.
            InitializeLogic();

            SetupCells();
            SetupAICs();
            // Bindings come last, so the buttons and grid attach to cells that already have their
            // handlers. View is then tried active, which starts the form in browse mode.
            SetupUIControls();

            //Set properties
            Cells.View.TryActive();
        }
        #region Private methods

        /// <summary>
        /// Initialize logic
        /// </summary>
        private void InitializeLogic() {
            // Each AIC pairs one status cell with UILocker_Master and gets the name Parent.Name
            // plus its member name, for example "Orders_AIC_Save".
            System.Diagnostics.Debug.Assert(Cells != null && UIControls != null);

            //Init state cells and AICs
            AICs.AIC_Edit = new ActionItemCell(this, Parent, Cells.Edit,
                UIControls.UILocker_Master) { Name = $"{Parent.Name}_{nameof(AICs.AIC_Edit)}" };
            AICs.AIC_Save = new ActionItemCell(this, Parent, Cells.Save,
                UIControls.UILocker_Master) { Name = $"{Parent.Name}_{nameof(AICs.AIC_Save)}" };
            AICs.AIC_Cancel = new ActionItemCell(this, Parent, Cells.Cancel,
                UIControls.UILocker_Master) { Name = $"{Parent.Name}_{nameof(AICs.AIC_Cancel)}" };
            AICs.AIC_LoadMaster = new ActionItemCell(this, Parent, Cells.LoadMaster,
                UIControls.UILocker_Master) { Name = $"{Parent.Name}_{nameof(AICs.AIC_LoadMaster)}" };
            AICs.AIC_Refresh = new ActionItemCell(this, Parent, Cells.Refresh,
                UIControls.UILocker_Master) { Name = $"{Parent.Name}_{nameof(AICs.AIC_Refresh)}" };            
        }

        /// <summary>
        /// Setup status cells.
        /// </summary>
        private void SetupCells() {
            #region Setup AIC cells

            //setup BCanView
            Cells.BCanView.AddCanActive(
                            (cell, senderLog) => {

                                // View is never blocked by this gate.
                                return true;
                            });

            //setup BCanEdit
            Cells.BCanEdit.AddCanActive(
                            (cell, senderLog) => {
                                // Edit may start only while LoadMaster, Save and Cancel are all
                                // idle.
                                return !AICs.AIC_LoadMaster.RunCell.State &&
                                    !AICs.AIC_Save.RunCell.State &&
                                    !AICs.AIC_Cancel.RunCell.State;
                            });
            // The listed cells are dependencies, so BCanEdit is re-evaluated whenever one of their
            // states changes.
            Cells.BCanEdit.AddCells(AICs.AIC_LoadMaster.RunCell, AICs.AIC_Save.RunCell, AICs.AIC_Cancel.RunCell);

            //setup BCanSave
            Cells.BCanSave.AddCanActive(
                            (cell, senderLog) => {
                                // Save also needs BValidatorIsValid. In edit mode, invalid input
                                // keeps Save blocked even when no other operation is running.
                                return !AICs.AIC_LoadMaster.RunCell.State &&
                                    !AICs.AIC_Cancel.RunCell.State &&
                                    !AICs.AIC_Edit.RunCell.State &&
                                    Cells.BValidatorIsValid.State;
                            });
            Cells.BCanSave.AddCells(AICs.AIC_LoadMaster.RunCell, AICs.AIC_Cancel.RunCell, AICs.AIC_Edit.RunCell, Cells.BValidatorIsValid);

            //setup BCanCancel
            Cells.BCanCancel.AddCanActive(
                            (cell, senderLog) => {
                                // Cancel is not gated on validation, so invalid edits can always
                                // be abandoned once the other operations are idle.
                                return !AICs.AIC_LoadMaster.RunCell.State &&
                                    !AICs.AIC_Save.RunCell.State &&
                                    !AICs.AIC_Edit.RunCell.State;
                            });
            Cells.BCanCancel.AddCells(AICs.AIC_LoadMaster.RunCell, AICs.AIC_Save.RunCell, AICs.AIC_Edit.RunCell);
            #endregion //Setup AIC cells

            #region Setup handled Cells

            //Handler BCanView -> Cells.View
            Cells.View.AddHandler(new CellHandlerBlockSlim(Parent,
               (cell, state, senderLog) => {
                   // View activation is allowed whenever BCanView holds.
                   return Cells.BCanView.State;
               },
               (cell, senderLog) => {


                   // Returning null means no post-state callback runs after View changes.
                   return null;
               }));

            //Setup Edit
            Cells.Edit.AddHandler(new CellHandlerBlockSlim(Parent,
               (cell, state, senderLog) => {
                   // The Edit cell may switch only while BCanEdit is true.
                   return Cells.BCanEdit.State;
               },
               (cell, senderLog) => {
                   System.Diagnostics.Debug.Assert(Actions != null);
                   PostStateChanged post = null;
                   // Activating Edit runs Actions.Edit at once. Deactivating it defers
                   // Actions.PostEdit to a callback that runs after the state change has been
                   // applied.
                   if(cell.State) {
                       System.Diagnostics.Debug.Assert(Actions.Edit != null && cell.State);
                       Actions.Edit();
                   } else {
                       post = (cellPost, state, revision) => {
                           System.Diagnostics.Debug.Assert(Actions.PostEdit != null && !state);
                           Actions.PostEdit();
                       };
                   }
                   // Null on activation, and the PostEdit callback on deactivation.
                   return post;
               }));

            //Setup Save
            Cells.Save.AddHandler(new CellHandlerBlockSlim(Parent,
               (cell, state, senderLog) => {
                   // Save and Cancel have only a gate here. Their work runs through AIC_Save and
                   // AIC_Cancel in SetupAICs.
                   return Cells.BCanSave.State;
               }));

            //Setup Cancel
            Cells.Cancel.AddHandler(new CellHandlerBlockSlim(Parent,
               (cell, state, senderLog) => {
                   return Cells.BCanCancel.State;
               }));

            //Setup handlers for visibility of eache button
            Cells.BShowEdit.AddCanActive(
                   (cell, senderLog) => {
                       // The Edit button is shown only in browse mode.
                       return Cells.View.State;
                   });
            Cells.BShowEdit.AddCells(Cells.View);
            Cells.BShowSave.AddCanActive(
                   (cell, senderLog) => {
                       // Save is shown only in edit mode, when View is inactive.
                       return !Cells.View.State;
                   });
            // BValidatorIsValid is listed as a dependency too, so this cell also re-evaluates on
            // validity changes. Its result still depends only on View.
            Cells.BShowSave.AddCells(Cells.View, Cells.BValidatorIsValid);
            Cells.BShowCancel.AddCanActive(
                   (cell, senderLog) => {
                       return !Cells.View.State;
                   });
            Cells.BShowCancel.AddCells(Cells.View);

            //Setup UILocker_Master enable child.
            Cells.BUILockerMaster_EnabledChildren.AddCanActive(
                   (cell, senderLog) => {
                       // The locked container enables its children only in edit mode.
                       return !Cells.View.State;
                   });
            Cells.BUILockerMaster_EnabledChildren.AddCells(Cells.View);

            //Setup MasterGrid ReadOnly.
            Cells.BMasterGrid_ReadOnly.AddCanActive(
                   (cell, senderLog) => {
                       // The grid is read-only in browse mode and editable once View turns off.
                       return Cells.View.State;
                   });
            Cells.BMasterGrid_ReadOnly.AddCells(Cells.View);

            //Setup BValidatorIsValid.
            Cells.BValidatorIsValid.AddCanActive(
                   (cell, senderLog) => {
                       // In browse mode validity is forced true. For example, View true and
                       // Cell_Valid false gives true, while View false and Cell_Valid false gives
                       // false, which blocks BCanSave.
                       return Cells.View.State || Validator.Cell_Valid.State;
                   });
            Cells.BValidatorIsValid.AddCells(Cells.View, Validator.Cell_Valid);
            #endregion  //Setup handled Cells

            #region Setup Cell invoker logic

            //Setup Edit.
            var sh_CI = new CellInvoker(UIControls.Parent, Cells.Edit, true, UIControls.Invoker_Edit) { ReverseStateWhenDone = false };
                        
            //Setup Save.
            sh_CI = new CellInvoker(UIControls.Parent, Cells.Save, true, UIControls.Invoker_Apply) { ReverseStateWhenDone = false };

            //Setup Cancel.
            sh_CI = new CellInvoker(UIControls.Parent, Cells.Cancel, true, UIControls.Invoker_Cancel) { ReverseStateWhenDone = false };
            #endregion //Setup Cell invoker logic
        }


        /// <summary>
        /// Setup AIC's actions.
        /// </summary>
        private void SetupAICs() {

            #region Save
            //Actions for Save.
            AICs.AIC_Save.AddAction(
                (aic, senderLog) => {
                    // The action delegates the actual save to Actions.Save.
                    System.Diagnostics.Debug.Assert(Actions != null && Actions.Save != null);
                    Actions.Save();
                    // Returning null leaves the AIC with no follow-up work.
                    return null;
                }, false);

            //Handler for action Save
            AICs.AIC_Save.RunCell.AddHandler(new CellHandlerBlockSlim(this, null,
                                            (cell, senderLog) => {
                                                PostStateChanged result = null;
                                                // When the save run ends, RunCell turns false. Only
                                                // that transition schedules PostSave, which runs
                                                // after the new state is applied.
                                                if(!cell.State) {
                                                    //cell.State == false
                                                    result = (cellPost, state, revision) => {
                                                        System.Diagnostics.Debug.Assert(Actions != null && Actions.PostSave != null);
                                                        Actions.PostSave();
                                                    };
                                                }
                                                // Null while the save is starting, and the PostSave
                                                // callback once it finishes.
                                                return result;
                                            }));
            #endregion //Save

            #region Cancel
            //Actions for Cancel.
            AICs.AIC_Cancel.AddAction(
                (aic, senderLog) => {
                    // The action delegates the actual cancel to Actions.Cancel.
                    System.Diagnostics.Debug.Assert(Actions != null && Actions.Cancel != null);
                    Actions.Cancel();
                    return null;
                }, false);

            //Handler for action Cancel
            AICs.AIC_Cancel.RunCell.AddHandler(new CellHandlerBlockSlim(this, null,
                                            (cell, senderLog) => {
                                                PostStateChanged result = null;
                                                // As with Save, PostCancel is scheduled only when
                                                // RunCell turns false, after the cancel run
                                                // completes.
                                                if(!cell.State) {
                                                    //cell.State == false
                                                    result = (cellPost, state, revision) => {
                                                        System.Diagnostics.Debug.Assert(Actions != null && Actions.PostCancel != null);
                                                        Actions.PostCancel();
                                                    };
                                                }
                                                // Null while the cancel is starting, and the
                                                // PostCancel callback once it finishes.
                                                return result;
                                            }));
            #endregion //Cancel

            #region LoadMaster
            //Actions for LoadMaster.
            AICs.AIC_LoadMaster.AddAction(
                (aic, senderLog) => {
                    // LoadMaster has no post-state handler, unlike Save and Cancel.
                    System.Diagnostics.Debug.Assert(Actions != null && Actions.LoadMaster != null);
                    Actions.LoadMaster();
                    return null;
                }, false);
            #endregion //LoadMaster

            #region Refresh
            //Actions for Refresh.
            AICs.AIC_Refresh.AddAction(
                (aic, senderLog) => {
                    System.Diagnostics.Debug.Assert(Actions != null && Actions.Refresh != null);
                    // The refresh runs only while the AIC's RunCell is active. An invocation with
                    // the cell inactive does nothing.
                    if(aic.RunCell.State) {
                        Actions.Refresh();
                    }
                    // Null is returned on both paths, so Refresh has no follow-up work.
                    return null;
                }, false);
            #endregion //Refresh
        }

        /// <summary>
        /// Setup UIControls.
        /// </summary>
        private void SetupUIControls() {
            //Bindings
            UIControls.Invoker_Edit.SetBinding(Button.VisibilityProperty, new Binding(nameof(Cells.BShowEdit.State)) {
                Source = Cells.BShowEdit,
                Converter = SimpleMaster_PolarConverters.Instance.BoolToVisibility,
                Mode = BindingMode.OneWay
            });
            // The Apply button's visibility follows BShowSave through the shared
            // bool-to-visibility converter, one way only.
            UIControls.Invoker_Apply.SetBinding(Button.VisibilityProperty, new Binding(nameof(Cells.BShowSave.State)) {
                Source = Cells.BShowSave,
                Converter = SimpleMaster_PolarConverters.Instance.BoolToVisibility,
                Mode = BindingMode.OneWay
            });
            // Cancel uses the same one-way visibility binding, driven by BShowCancel.
            UIControls.Invoker_Cancel.SetBinding(Button.VisibilityProperty, new Binding(nameof(Cells.BShowCancel.State)) {
                Source = Cells.BShowCancel,
                Converter = SimpleMaster_PolarConverters.Instance.BoolToVisibility,
                Mode = BindingMode.OneWay
            });
            // The locker's children follow BUILockerMaster_EnabledChildren, so they are enabled
            // only in edit mode.
            UIControls.UILocker_Master.SetBinding(ControlLocker.ChildrenIsEnabledProperty, new Binding(nameof(Cells.BUILockerMaster_EnabledChildren.State)) {
                Source = Cells.BUILockerMaster_EnabledChildren,
                Mode = BindingMode.OneWay
            });
            // The grid is excluded from the locker. Its editability is governed instead by the
            // ReadOnly binding below.
            UIControls.UILocker_Master.Excluding(UIControls.MasterGrid);

            // nameof yields just "State", so the path resolves on the Source object,
            // BMasterGrid_ReadOnly, and not on BValidatorIsValid.
            UIControls.MasterGrid.SetBinding(DataGridControl.ReadOnlyProperty, new Binding(nameof(Cells.BValidatorIsValid.State)) {
                Source = Cells.BMasterGrid_ReadOnly
            });

            // A binding with no path uses the source itself, so ItemsSource becomes the grid's
            // DataViewSource, the same object SetSourceToDataViewSource fills.
            UIControls.MasterGrid.SetBinding(DataGridControl.ItemsSourceProperty, new Binding() {
                Source = DataViewSource
            });
        }

        #endregion //Private methods
        #endregion //Setup logic
    }
}
