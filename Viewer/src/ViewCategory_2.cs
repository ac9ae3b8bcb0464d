/*
 * Runs a master-detail editing screen in which a grid lists summary items (TInfo) and a detail
 * element edits the full entity (T) fetched for the selected row. The data itself comes from an
 * IViewCategory_2 view: it loads the list, fetches, inserts, updates and deletes entities, and
 * decides whether a command is allowed. The list is loaded on a background runner and bound on the
 * main thread through a filtered collection view source. A single edit flag moves the screen
 * between browsing and editing by disabling one side and enabling the other. A separate new flag
 * makes Apply insert rather than update. The toolbar buttons are bound as commands whose
 * can-execute checks read both flags.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Data;
using Xceed.Wpf.DataGrid;
using Utilities.CommandBinding;
using ThreadHelper;
using System.Diagnostics;
using System.Windows.Threading;
using System.ComponentModel;
using System.Windows.Controls.Primitives;
using Viewer.UserControls;
using Shared.ControlLocker;
using Assergs.Windows.Controls;
using Controls.PanelHelper;

namespace Viewer
{
    public class ViewCategory_2<T, TInfo>
    {
        private UIElement
            UIMain;

        private IViewCategory_2<T, TInfo>
            View;

        private DataGridControl
            Summary;

        private FrameworkElement
            Detail;

        private View_Command_1
            Command;

        public Func<TInfo, bool>
            FilterCondition;
        public IInputElement
            UI_FirstControl;

        /// <summary>
        /// The summary row selected in the grid, refreshed on every selection change; it is null
        /// when nothing is selected and is passed to the view's Condition_* checks.
        /// </summary>
        private TInfo
            Current_Item;
        
        /// <summary>
        /// Maps a summary item to its id so that ReLoadData can find the row saved last and scroll
        /// it into view.
        /// </summary>
        private Func<TInfo, long>
            func_GetId;

        private ControlLocker
            ControlLocker_Mater
            , ControlLocker_Detail
            ;
        private List<ControlLocker>
           _ControlLockers;

        public Assergs.Windows.Controls.ControlLocker[] ControlLockers
        {
            // Creates the list lazily, adds the master and detail lockers only when they are not
            // already present, and returns a copy as an array. With the first constructor both
            // lockers also arrive through InitView, and the Contains checks stop them being listed
            // twice.
            get
            {
                if (_ControlLockers == null)
                    _ControlLockers = new List<ControlLocker>();
                
                if (ControlLocker_Mater != null && !_ControlLockers.Contains(ControlLocker_Mater))
                    _ControlLockers.Add(ControlLocker_Mater);
                if (ControlLocker_Detail != null && !_ControlLockers.Contains(ControlLocker_Detail))
                    _ControlLockers.Add(ControlLocker_Detail);
                return _ControlLockers.ToArray();
            }
        }
        
        /// <summary>
        /// When this list is empty, Enter on any control in the detail triggers Apply. Otherwise
        /// only Enter on a control in the list does.
        /// </summary>
        public List<UIElement>
            UI_Control_SaveWhenEnterAtEdit = new List<UIElement>();

        /// <summary>
        /// SetupUIData seeds this list with Return, so pressing Enter on a selected grid row starts
        /// editing.
        /// </summary>
        public List<Key>
            Key_EditWhenPressOnlist = new List<Key>();

        /// <summary>
        /// The id returned by the last successful insert or update, which the next reload scrolls
        /// to. It starts at 0, so the first load looks for a row whose id is 0.
        /// </summary>
        private long
            nLastId = 0;

        /// <summary>
        /// Raised for each property change on the entity currently bound to the detail, with the
        /// sender cast to T.
        /// </summary>
        public Action<T, PropertyChangedEventArgs>
            Entity_PropertyChanged;

        #region Constructor

        public ViewCategory_2(
                UIElement uiOwner,
                IViewCategory_2<T, TInfo> view,
                DataGridControl summary,
                FrameworkElement detail,
                View_Command_1 command,
                Func<TInfo, long> getId,
                ControlLocker controlLocker_Master,
                ControlLocker controlLocker_Detail)
        {
            // The lockers are stored before InitView runs, because InitView sets bEditMode and the
            // setter reads these fields. With the params constructor they stay null, and the
            // setter falls back to toggling Summary and Detail directly.
            ControlLocker_Mater = controlLocker_Master;
            ControlLocker_Detail = controlLocker_Detail;
            InitView(uiOwner, view, summary, detail, command, getId, controlLocker_Master, controlLocker_Detail);
        }

        public ViewCategory_2(
                UIElement uiOwner,
                IViewCategory_2<T, TInfo> view,
                DataGridControl summary,
                FrameworkElement detail,
                View_Command_1 command,
                Func<TInfo, long> getId,
                params ControlLocker[] controlLockers)
        {
            InitView(uiOwner, view, summary, detail, command, getId, controlLockers);
        }
        #endregion

        private void InitView(
               UIElement uiOwner,
               IViewCategory_2<T, TInfo> view,
               DataGridControl summary,
               FrameworkElement detail,
               View_Command_1 command,
               Func<TInfo, long> getId,
               params ControlLocker[] controlLockers)
        {
            // These fields must be set before bEditMode is assigned below, because its setter
            // enables Summary and disables Detail.
            UIMain = uiOwner;
            View = view;
            Summary = summary;
            Detail = detail;
            Command = command;

            bNewMode = false;
            // Setting false runs the setter, which opens the screen in browse mode: the grid is
            // enabled and the detail is locked.
            bEditMode = false;
            SetupCommanddBinding();
            SetupUIData();
            func_GetId = getId;
            if (_ControlLockers == null)
                _ControlLockers = new List<ControlLocker>();
            if (controlLockers != null)
                foreach (ControlLocker controlLocker in controlLockers)
                    _ControlLockers.Add(controlLocker);
        }

        private void SetupUIData()
        {
            Key_EditWhenPressOnlist.Add(Key.Return);

            ReLoadData();
            Summary.SelectionChanged += Summary_SelectionChanged;
            Summary.PreviewKeyUp += Summary_PreviewKeyUp;
            Detail.KeyUp += Detail_KeyUp;
        }

        void Summary_SelectionChanged(object sender, DataGridSelectionChangedEventArgs e)
        {
            // When a row is selected, the full entity is fetched and bound to the detail and its
            // property changes are hooked. The detail locker is then disabled so that the new row
            // opens read-only. A null selection clears the detail.
            Current_Item = (TInfo)Summary.SelectedItem;
            if (Current_Item != null)
            {
                Detail.DataContext = View.Funtion_GetData(Current_Item);
                Setup_DetailEntity_PropertyChanged();
                if (ControlLocker_Detail != null && ControlLocker_Detail.ChildrenIsEnabled)
                    ControlLocker_Detail.ChildrenIsEnabled = false;
            }
            else
                Detail.DataContext = null;

        }

        void Detail_KeyUp(object sender, KeyEventArgs e)
        {
            UIElement ui;

            // Focus moves to the Apply button before saving. In WPF a default LostFocus binding,
            // such as TextBox.Text, pushes its value to the entity only when the edited control
            // loses focus, so the value typed last reaches the entity before Action_Apply reads
            // it.
            if (e.Key == Key.Return)
            {
                ui = (UIElement)e.OriginalSource;
                if (ui != null && (UI_Control_SaveWhenEnterAtEdit.Count == 0 || UI_Control_SaveWhenEnterAtEdit.Contains(ui)))
                {
                    // Apply is attempted only while its button is enabled, which
                    // CanExecuteCommand_Apply ties to edit mode and the view's Condition_Apply.
                    if (Command.Button_Apply.IsEnabled)
                    {
                        Command.Button_Apply.Focus();
                        ThreadHelper.Runner.RunInMainThread(() =>
                        {
                            Action_Apply();
                        });
                    }
                }
            }
        }

        private void Setup_DetailEntity_PropertyChanged()
        {
            INotifyPropertyChanged
                iNotifyPropertyChanged = Detail.DataContext as INotifyPropertyChanged;

            if (iNotifyPropertyChanged != null)
            {
                // Removing the handler before adding it keeps the same entity from being
                // subscribed twice when its row is selected again.
                iNotifyPropertyChanged.PropertyChanged -= iNotifyPropertyChanged_PropertyChanged;
                iNotifyPropertyChanged.PropertyChanged += iNotifyPropertyChanged_PropertyChanged;
            }
        }

        void iNotifyPropertyChanged_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (Entity_PropertyChanged != null)
                Entity_PropertyChanged((T)sender, e);
        }

        void Summary_PreviewKeyUp(object sender, KeyEventArgs e)
        {
            // A listed key starts editing only when the screen is not already editing, a row is
            // selected, and the view's Condition_Edit accepts that row.
            if (Key_EditWhenPressOnlist != null && Key_EditWhenPressOnlist.Count > 0)
            {
                if (Key_EditWhenPressOnlist.Any(k => k == e.Key)
                    && !bEditMode && bIsSelected && View.Condition_Edit(Current_Item))
                {
                    bEditMode = true;
                }
            }
        }

        public void ReLoadData()
        {
            // The view's list fetch runs through the background runner, and the binding work is
            // marshalled back to the main thread. The current ControlLockers array is passed to
            // the runner together with the work.
            ThreadHelper.Runner.RunInBackground(
                () =>
                {
                    List<TInfo>
                        infos = View.Funtion_GetDataInfos();
                    ThreadHelper.Runner.RunInMainThread(
                            () =>
                            {
                                // A new source is built on every reload with data_Filter attached,
                                // so FilterCondition applies to the fresh list. The grid's
                                // ItemsSource is then rebound to it.
                                CollectionViewSource
                                    collectionViewSource =
                                        new DataGridCollectionViewSource()
                                        {
                                            Source = infos,
                                        };

                                collectionViewSource.Filter += data_Filter;
                                // The flag stays true while the grid is rebound and the selection
                                // cleared, so that handlers can tell a reload from a user action.
                                // It is reset by a later main-thread callback.
                                SetBiningItemSourceAtTheMoment = true;
                                Summary.SetBinding(DataGridControl.ItemsSourceProperty,
                                    new Binding() { Source = collectionViewSource });
                                Summary.Items.Refresh();
                                Summary.SelectedItem = null;

                                if (infos != null && func_GetId != null)
                                {
                                    // The scroll is deferred to Loaded priority so that it runs
                                    // after the grid has built its rows. For example, after an
                                    // insert that returned 42, the reload brings the row whose id
                                    // is 42 into view.
                                    ThreadHelper.Runner.RunAfterUIAction(Summary,
                                        () =>
                                        {
                                            TInfo info = infos.FirstOrDefault(i => func_GetId(i) == nLastId);
                                            if (info != null)
                                            {
                                                Summary.BringItemIntoView(info);
                                            }

                                        }
                                        , DispatcherPriority.Loaded);
                                }

                                ThreadHelper.Runner.RunInMainThread(
                                    () =>
                                    {
                                        SetBiningItemSourceAtTheMoment = false;
                                    });
                            });
                }, ControlLockers);
        }

        /// <summary>
        /// Reapplies the filter to the rows already loaded without fetching them again, for example
        /// after FilterCondition changes. Nothing happens if the ItemsSource is not a
        /// DataGridCollectionView.
        /// </summary>
        public void Refresh()
        {
            DataGridCollectionView
                collectionView = Summary.ItemsSource as DataGridCollectionView;
            if (collectionView != null)
                collectionView.Refresh();
        }

        private void data_Filter(object sender, FilterEventArgs e)
        {
            // With no FilterCondition, Accepted keeps its default of true, so every row is shown.
            if (FilterCondition != null)
                e.Accepted = FilterCondition((TInfo)e.Item);
        }
        
        private void ReLoadData(T data)
        {
            TInfo
                info = View.Funtion_GetDataInfo(data);
        }

        private bool _bEditMode = false;
        /// <summary>
        /// Public flag set while ReLoadData rebinds the grid, as described in ReLoadData.
        /// </summary>
        public bool SetBiningItemSourceAtTheMoment = false;

        /// <summary>
        /// Marks that the detail holds an entity from Funtion_GetNewData, so Apply inserts it
        /// instead of updating. It is cleared by a successful Apply, by Cancel and by
        /// Reset2ViewNDisplayItem.
        /// </summary>
        private bool bNewMode = false;

        private bool bEditMode
        {
            get
            {
                return _bEditMode;
            }
            set
            {
                // True locks the grid side and unlocks the detail side, then focuses
                // UI_FirstControl when it is set; false does the reverse. Each side uses its
                // ControlLocker when one exists and otherwise falls back to IsEnabled or the
                // PanelHelper calls. Setting false does not clear bNewMode, so callers reset both.
                _bEditMode = value;

                if (_bEditMode)
                {
                    if (ControlLocker_Mater != null)
                        ControlLocker_Mater.ChildrenIsEnabled = false;
                    else
                        Summary.IsEnabled = false;
                    if (ControlLocker_Detail != null)
                        ControlLocker_Detail.ChildrenIsEnabled = true;
                    else
                    {
                        Panel
                            panel;
                        panel = Detail as Panel;
                        if (panel != null)
                            PanelHelper.SetEnableForChildControl(panel);
                        else
                            Detail.IsEnabled = true;

                    }
                    if (UI_FirstControl != null)
                    {
                        Keyboard.Focus(UI_FirstControl);
                    }
                }
                else
                {
                    if (ControlLocker_Mater != null)
                        ControlLocker_Mater.ChildrenIsEnabled = true;
                    else
                        Summary.IsEnabled = true;

                    if (ControlLocker_Detail != null)
                        ControlLocker_Detail.ChildrenIsEnabled = false;
                    else
                    {
                        Panel
                            panel;
                        panel = Detail as Panel;
                        if (panel != null)
                            PanelHelper.SetDisableAndReadOnlyForChildControl(panel);
                        else
                            Detail.IsEnabled = false;


                    }

                }
            }
        }
        public bool EditMode
        {
            get
            {
                return bEditMode;
            }
        }

        private bool bIsSelected
        {
            get
            {
                // Read from the grid itself rather than from Current_Item, so it reflects the live
                // selection.
                return Summary.SelectedItem != null;
            }
        }

        private void SetupCommanddBinding()
        {
            // Each toolbar button is bound on UIMain to a pair of handlers: one runs the action
            // and one computes whether it may run.
            CommandBindingHelper.AssignCondition(UIMain, Command.Button_Edit, ExecutedCommand_Edit, CanExecuteCommand_Edit);
            CommandBindingHelper.AssignCondition(UIMain, Command.Button_Delete, ExecutedCommand_Delete, CanExecuteCommand_Delete);
            CommandBindingHelper.AssignCondition(UIMain, Command.Button_New, ExecutedCommand_New, CanExecuteCommand_New);
            CommandBindingHelper.AssignCondition(UIMain, Command.Button_Apply, ExecutedCommand_Apply, CanExecuteCommand_Apply);
            CommandBindingHelper.AssignCondition(UIMain, Command.Button_Cancel, ExecutedCommand_Cancel, CanExecuteCommand_Cancel);
            CommandBindingHelper.AssignCondition(UIMain, Command.Button_Exit, ExecutedCommand_Exit, CanExecuteCommand_Exit);
            CommandBindingHelper.AssignCondition(UIMain, Command.Button_Refresh, ExecutedCommand_Refresh, CanExecuteCommand_Refresh);
            CommandBindingHelper.AssignCondition(UIMain, Command.Button_ExportExcel, ExecutedCommand_ExportExcel, CanExecuteCommand_ExportExcel);
        }

        #region Button Commands

        #region Command_Edit

        public void ExecutedCommand_Edit(object sender, ExecutedRoutedEventArgs e)
        {
            bEditMode = true;
        }

        public void CanExecuteCommand_Edit(object sender, CanExecuteRoutedEventArgs e)
        {
            // Edit is offered only outside edit mode when the view's Condition_Edit accepts the
            // current row, and the selection state is passed as the second flag.
            CommandBindingHelper.OnCanExecute_SyncButtonVisibility(
                e,
                !bEditMode && View.Condition_Edit(Current_Item),
                bIsSelected
            );
        }

        #endregion

        #region Command_New

        public void ExecutedCommand_New(object sender, ExecutedRoutedEventArgs e)
        {
            // The selection must be cleared before the new entity is bound. Clearing it raises
            // SelectionChanged, which sets the detail's DataContext to null and would otherwise
            // wipe the new entity.
            Summary.SelectedItem = null;
            Detail.DataContext = View.Funtion_GetNewData();
            Setup_DetailEntity_PropertyChanged();
            bNewMode = true;
            bEditMode = true;
        }

        public void CanExecuteCommand_New(object sender, CanExecuteRoutedEventArgs e)
        {
            CommandBindingHelper.OnCanExecute_SyncButtonVisibility(
                e,
                !bEditMode,
                true
            );
        }

        #endregion

        #region Command_Delete

        public void ExecutedCommand_Delete(object sender, ExecutedRoutedEventArgs e)
        {
            T
                data;
            bool?
                ok;

            // The detail's DataContext is cast straight to T, so this expects an entity bound by
            // selection or by New.
            data = (T)Detail.DataContext;
            ok = View.FuntionData_DeleteData(data);
            // A null result ends here without showing any result. A true or false result is passed
            // on to ShowResult_DeleteData.
            if (!ok.HasValue)
                return;
            View.ShowResult_DeleteData(data, ok.Value);
        }

        public void CanExecuteCommand_Delete(object sender, CanExecuteRoutedEventArgs e)
        {
            CommandBindingHelper.OnCanExecute_SyncButtonVisibility(
                e,
                !bEditMode && View.Condition_Delete(Current_Item),
                bIsSelected
            );
        }

        #endregion

        #region Command_Apply

        public void ExecutedCommand_Apply(object sender, ExecutedRoutedEventArgs e)
        {
             Action_Apply();
        }

        private void Action_Apply()
        {
            Debug.Assert(Detail.DataContext != null);
            T
                data;
            long?
                nId;
            data = (T)Detail.DataContext;
            nId = null;
            // bNewMode chooses between insert and update. A non-null id means success: it is
            // stored for the next reload and both modes are left. A null id keeps the screen in
            // edit mode with the data unchanged, so the user can correct it and apply again.
            if (bNewMode)
            {
                nId = View.FuntionData_InsertData(data);
                if (nId.HasValue)
                    nLastId = nId.Value;
                View.ShowResult_InsertData(data, nId.HasValue);

            }
            else
            {
                nId = View.FuntionData_UpdateData(data);
                if (nId.HasValue)
                    nLastId = nId.Value;
                View.ShowResult_UpdateData(data, nId.HasValue);
            }
            if (nId.HasValue)
            {
                bNewMode = false;
                bEditMode = false;
            }
        }

        public void CanExecuteCommand_Apply(object sender, CanExecuteRoutedEventArgs e)
        {
            // Apply requires edit mode, and the view's Condition_Apply on the current row is
            // passed as the second flag; for a new entity Current_Item is null.
            CommandBindingHelper.OnCanExecute_SyncButtonVisibility(
                e,
                bEditMode,
                View.Condition_Apply(Current_Item)
            );
        }

        #endregion

        #region Command_Cancel

        public void ExecutedCommand_Cancel(object sender, ExecutedRoutedEventArgs e)
        {
            // Leaves the new and edit modes, which locks the detail again and re-enables the grid.
            bNewMode = false;
            bEditMode = false;
        }

        public void CanExecuteCommand_Cancel(object sender, CanExecuteRoutedEventArgs e)
        {
            CommandBindingHelper.OnCanExecute_SyncButtonVisibility(
                e,
                bEditMode,
                true
            );
        }

        #endregion

        #region Command_Exit

        public void ExecutedCommand_Exit(object sender, ExecutedRoutedEventArgs e)
        {
            ViewManager.CloseView(View);
        }

        public void CanExecuteCommand_Exit(object sender, CanExecuteRoutedEventArgs e)
        {
            CommandBindingHelper.OnCanExecute_SyncButtonVisibility(
                e,
                true,
                true
            );
        }

        #endregion

        #region Command_Refresh

        public void ExecutedCommand_Refresh(object sender, ExecutedRoutedEventArgs e)
        {
            ReLoadData();
        }

        public void CanExecuteCommand_Refresh(object sender, CanExecuteRoutedEventArgs e)
        {
            // Refresh is blocked during editing and new entry, because a reload rebinds the grid
            // and clears its selection.
            CommandBindingHelper.OnCanExecute_SyncButtonVisibility(
               e,
               !bEditMode && !bNewMode,
               true
               );
        }

        #endregion

        #region Command_ExportExcel

        public void ExecutedCommand_ExportExcel(object sender, ExecutedRoutedEventArgs e)
        {
            // Exports the Summary grid through the export helper, with true passed as its second
            // argument.
            ReportShared.Ultilities.ExportHelper.ExportToExcel(Summary, true);
        }

        public void CanExecuteCommand_ExportExcel(object sender, CanExecuteRoutedEventArgs e)
        {
            // Export is offered under the same conditions as Refresh.
            CommandBindingHelper.OnCanExecute_SyncButtonVisibility(
               e,
               !bEditMode && !bNewMode,
               true
               );
        }

        #endregion

        #endregion

        private void Button_Exit_Click(object sender, RoutedEventArgs e)
        {
            // Closes the view in the same way as the Exit command.
            Debug.Assert(View != null);
            ViewManager.CloseView(View);
        }

        public TInfo[] Entities
        {
            get
            {
                // Takes the grid's Items collection as it currently stands and casts each entry to
                // TInfo; the cast throws if an entry is of another type.
                return Summary.Items.Cast<TInfo>().ToArray();
            }
        }

        public void Reset2ViewNDisplayItem(TInfo item)
        {
            // Returns the screen to browse mode; the item argument is not used.
            bNewMode = false;
            bEditMode = false;
 
        }
    }
}
