/*
 * Drives a master-detail editing screen: a Selector lists rows of type TInfo, and the selected row
 * is loaded through the IViewCategory_1 view as a full entity T into the Detail element's
 * DataContext. Command-bar buttons are bound to routed-command handlers whose CanExecute checks
 * read the shared bNewMode and bEditMode flags, the current row and the view's Condition_ methods.
 * New or Edit switch on edit mode, which locks the list and unlocks the detail. Apply inserts or
 * updates through the view, reloads the list and leaves edit mode only on success. Keys pressed in
 * the list or the detail act as shortcuts for edit, delete and save.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

namespace Viewer
{
    /// <summary>
    /// T is the editable entity shown in Detail; TInfo is the row type held in the list's
    /// ItemsSource.
    /// </summary>
    public class ViewCategory_1<T, TInfo>
    {
        private UIElement UIMain;
        private IViewCategory_1<T, TInfo> View;
        private Selector Summary;
        private FrameworkElement Detail;
        private UserControls.View_Command_1 Command;

        /// <summary>
        /// Maps a row to its id; used only to find and scroll to the row matching nLastId after a
        /// reload. It stays null with the obsolete constructor, so that constructor never scrolls.
        /// </summary>
        private Func<TInfo, long> func_GetId;
        /// <summary>
        /// Receives keyboard focus each time edit mode is switched on; null leaves focus where it
        /// is.
        /// </summary>
        public IInputElement UI_FirstControl;

        /// <summary>
        /// Controls in Detail on which Return triggers Apply; when the list is empty, Return on any
        /// element in Detail does.
        /// </summary>
        public List<UIElement> UI_Control_SaveWhenEnterAtEdit = new List<UIElement>();
        public List<Key> Key_EditWhenPressOnlist = new List<Key>();
        public List<Key> Key_DeleteWhenPressOnlist = new List<Key>();

        private TInfo Current_Item;

        /// <summary>
        /// Id returned by the last successful insert. It starts at 0 and updates do not change it,
        /// so after an update the reload scrolls back to the last inserted row.
        /// </summary>
        private long nLastId = 0;

        /// <summary>
        /// Optional callback for property changes of an entity loaded from a list selection;
        /// entities created by New are not hooked up to it.
        /// </summary>
        public Action<T, PropertyChangedEventArgs> Entity_PropertyChanged;


        [Obsolete("Nên sử dụng hàm có hàm trả về ID để cho Entity sau khi Insert, Update co thể scroll tới ngay")]
        public ViewCategory_1(UIElement ui, IViewCategory_1<T, TInfo> view, Selector summary, FrameworkElement detail, UserControls.View_Command_1 command)
        {
            UIMain = ui;
            View = view;
            Summary = summary;
            Detail = detail;
            Command = command;

            // Assigning through the property runs its setter, which locks Detail and enables the
            // list, so Summary and Detail must already be assigned.
            bNewMode = false;
            bEditMode = false;

            SetupCommanddBinding();
            SetupUIData();

            if (summary is ListView) Controls.ListViewHelper.ListViewHelper.AddColumnNumberOrder((ListView)summary);
        }

        /// <summary>
        /// getId lets ReLoadData scroll to a newly inserted row after Apply.
        /// </summary>
        public ViewCategory_1(UIElement ui, IViewCategory_1<T, TInfo> view, Selector summary, FrameworkElement detail, UserControls.View_Command_1 command, Func<TInfo, long> getId)
        {
            UIMain = ui;
            View = view;
            Summary = summary;
            Detail = detail;
            Command = command;

            bNewMode = false;
            bEditMode = false;

            SetupCommanddBinding();
            SetupUIData();

            if (summary is ListView) Controls.ListViewHelper.ListViewHelper.AddColumnNumberOrder((ListView)summary);

            func_GetId = getId;
        }

        private void SetupUIData()
        {
            // Giá trị mặc định trong code sẽ là Return
            Key_EditWhenPressOnlist.Add(Key.Return);
            // Defaults are Return to edit and Delete to delete from the list; callers can clear or
            // extend these public lists after construction.
            Key_DeleteWhenPressOnlist.Add(Key.Delete);

            ReLoadData();


            Summary.SelectionChanged += new SelectionChangedEventHandler(Summary_SelectionChanged);
            Summary.PreviewKeyUp += Summary_PreviewKeyUp;
            Detail.KeyUp += Detail_KeyUp;

        }


        private void Detail_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                UIElement uie = e.OriginalSource as UIElement;
                // OriginalSource is the innermost element that raised the key event, so the list
                // must hold the actual input controls, not their containers.
                if (uie != null && (UI_Control_SaveWhenEnterAtEdit.Count == 0 || UI_Control_SaveWhenEnterAtEdit.Contains(uie)))
                {
                    // Lệnh thực thi: tiết kiệm
                    if (Command.Button_Apply.IsEnabled)
                    {
                        // Moving focus to the Apply button first takes focus from the input, which
                        // commits bindings that update on LostFocus before the save reads the
                        // entity.
                        Command.Button_Apply.Focus();
                        ThreadHelper.Runner.RunInMainThread(() =>
                        {
                            Action_Apply();
                        });
                    }
                }
            }
        }

        private void Summary_PreviewKeyUp(object sender, KeyEventArgs e)
        {
            if (Key_EditWhenPressOnlist != null && Key_EditWhenPressOnlist.Count > 0)
            {
                if (Key_EditWhenPressOnlist.Any(k => k == e.Key))
                {
                    // An edit key switches to edit mode under the same condition as the Edit command.
                    if (!bEditMode && Current_Item != null && View.Condition_Edit(Current_Item)) bEditMode = true;
                }
            }

            if (Key_DeleteWhenPressOnlist != null && Key_DeleteWhenPressOnlist.Count > 0)
            {
                if (Key_DeleteWhenPressOnlist.Any(k => k == e.Key))
                {
                    // Lệnh bị thực thi

                    if (Command.Button_Delete.IsEnabled)
                    {
                        // Checking the button's IsEnabled makes the key obey the same state as the
                        // Delete button, including edit mode and Condition_Delete.
                        Command.Button_Delete.Focus();
                        ThreadHelper.Runner.RunInMainThread(() =>
                        {
                            Action_Delete();
                        });
                    }
                }
            }
        }

        public void ReLoadData()
        {
            // Đây là dạng không hỗ trợ scroll tools

            var infos = View.Funtion_GetDataInfos();

            ThreadHelper.Runner.RunInMainThread(() =>
            {
                Summary.ItemsSource = infos;
                // Refresh rebuilds the displayed items even when the view returns the same
                // collection instance, which setting ItemsSource alone would not do.
                Summary.Items.Refresh();

                // Nhảy đến dòng dữ liệu vừa thêm
                if (infos != null && func_GetId != null)
                {
                    // Scrolling waits for Loaded priority so rows for the new ItemsSource exist.
                    // Example: an insert returning 42 sets nLastId to 42, and this finds the row
                    // whose id is 42; only a ListView is scrolled.
                    ThreadHelper.Runner.RunAfterUIAction(Summary, () =>
                    {
                        TInfo info = infos.FirstOrDefault(i => func_GetId(i) == nLastId);
                        // Bắt tạm
                        if (info != null)
                        {
                            if (Summary is ListView)
                            {
                                ((ListView)Summary).ScrollIntoView(info);
                            }
                        }
                    }, System.Windows.Threading.DispatcherPriority.Loaded);
                }

            });


        }

        private void ReLoadData(T data)
        {
            TInfo info = View.Funtion_GetDataInfo(data);
        }


        private void Summary_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // SelectedItem is null when nothing is selected, which clears Detail below.
            Current_Item = (TInfo)Summary.SelectedItem;

            // Xoay vòng DataGrid
            if (Current_Item != null)
            {
                // The row only summarizes the entity; the full entity for editing is fetched from
                // the view.
                T am = View.Funtion_GetData(Current_Item);
                Detail.DataContext = am;
                INotifyPropertyChanged iNotifyPropertyChanged = Detail.DataContext as INotifyPropertyChanged;
                if (iNotifyPropertyChanged != null)
                {
                    // Removing before adding keeps a single subscription if the view returns the
                    // same entity instance again.
                    iNotifyPropertyChanged.PropertyChanged -= iNotifyPropertyChanged_PropertyChanged;
                    iNotifyPropertyChanged.PropertyChanged += iNotifyPropertyChanged_PropertyChanged;
                }
            }
            else  Detail.DataContext = null;
        }

        void iNotifyPropertyChanged_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // sender is the entity set as DataContext in Summary_SelectionChanged, hence the cast
            // to T.
            if (Entity_PropertyChanged != null) Entity_PropertyChanged((T)sender, e);
        }

        private bool _bEditMode = false;
        /// <summary>
        /// Every assignment, even of an unchanged value, reapplies the enable state; the list and
        /// Detail are always left in opposite states.
        /// </summary>
        private bool bEditMode
        {
            get
            {
                return _bEditMode;
            }
            set
            {
                _bEditMode = value;

                if (_bEditMode)
                {
                    Summary.IsEnabled = false;

                    // Yêu cầu phải có hàm SetEnable ở Panel
                    Panel panel_Detail = Detail as Panel;
                    // Panels are enabled child by child through PanelHelper; any other element is
                    // toggled as a whole.
                    if (panel_Detail != null) Controls.PanelHelper.PanelHelper.SetEnableForChildControl(panel_Detail);
                    else Detail.IsEnabled = true;

                    if (UI_FirstControl != null)
                    {
                        Keyboard.Focus(UI_FirstControl);
                    }
                }
                else
                {
                    Summary.IsEnabled = true;

                    // Yêu cầu phải có hàm SetEnable ở Panel
                    Panel panel_Detail = Detail as Panel;
                    // The Panel path also makes the children read-only, not just disabled.
                    if (panel_Detail != null) Controls.PanelHelper.PanelHelper.SetDisableAndReadOnlyForChildControl(panel_Detail);
                    else Detail.IsEnabled = false;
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

        /// <summary>
        /// True for any selection, whether or not the row passes the view's conditions; passed
        /// alongside the Edit and Delete conditions.
        /// </summary>
        private bool bIsSelected
        {
            get
            {
                return Summary.SelectedItem != null;
            }
        }

        /// <summary>
        /// Binds each command-bar button on UIMain to its Executed and CanExecute pair below, so
        /// button states follow the current flags and row.
        /// </summary>
        private void SetupCommanddBinding()
        {
            Utilities.CommandBinding.CommandBindingHelper
                .AssignCondition(UIMain, Command.Button_Edit, ExecutedCommand_Edit, CanExecuteCommand_Edit);

            Utilities.CommandBinding.CommandBindingHelper
                .AssignCondition(UIMain, Command.Button_Delete, ExecutedCommand_Delete, CanExecuteCommand_Delete);

            Utilities.CommandBinding.CommandBindingHelper
                .AssignCondition(UIMain, Command.Button_New, ExecutedCommand_New, CanExecuteCommand_New);

            Utilities.CommandBinding.CommandBindingHelper
                .AssignCondition(UIMain, Command.Button_Apply, ExecutedCommand_Apply, CanExecuteCommand_Apply);

            Utilities.CommandBinding.CommandBindingHelper
                .AssignCondition(UIMain, Command.Button_Cancel, ExecutedCommand_Cancel, CanExecuteCommand_Cancel);

            Utilities.CommandBinding.CommandBindingHelper
                .AssignCondition(UIMain, Command.Button_Exit, ExecutedCommand_Exit, CanExecuteCommand_Exit);

            Utilities.CommandBinding.CommandBindingHelper
                .AssignCondition(UIMain, Command.Button_Refresh, ExecutedCommand_Refresh, CanExecuteCommand_Refresh);
        }

        public void ExecutedCommand_Edit(object sender, ExecutedRoutedEventArgs e)
        {
            bEditMode = true;
        }
        public void CanExecuteCommand_Edit(object sender, CanExecuteRoutedEventArgs e)
        {
            Utilities.CommandBinding.CommandBindingHelper
                .OnCanExecute_SyncButtonVisibility(e, !bEditMode && Current_Item != null && View.Condition_Edit(Current_Item), bIsSelected );
        }

        public void ExecutedCommand_New(object sender, ExecutedRoutedEventArgs e)
        {
            // The new entity replaces the selected row's entity in Detail without changing
            // Summary.SelectedItem, which is why Cancel reloads the detail from the selection.
            Detail.DataContext = View.Funtion_GetNewData();
            bNewMode = true;
            bEditMode = true;
        }
        public void CanExecuteCommand_New(object sender, CanExecuteRoutedEventArgs e)
        {
            Utilities.CommandBinding.CommandBindingHelper
                .OnCanExecute_SyncButtonVisibility(e, !bEditMode, true);
        }

        public void ExecutedCommand_Delete(object sender, ExecutedRoutedEventArgs e)
        {
            Action_Delete();
        }

        private void Action_Delete()
        {
            // Deletes whatever entity Detail shows, which is the selected row's entity because
            // Delete is only enabled outside edit mode.
            T dataEntity = (T)Detail.DataContext;
            if (dataEntity == null) return;

            Nullable<bool> success = View.FuntionData_DeleteData(dataEntity);
            // A null result means the view did not carry out the delete, so nothing is shown or
            // reloaded; false reports failure and keeps the list, true reports and reloads.
            if (!success.HasValue) return;

            View.ShowResult_DeleteData(dataEntity, success.Value);
            if (success == true) ReLoadData();
        }

        public void CanExecuteCommand_Delete(object sender, CanExecuteRoutedEventArgs e)
        {
            Utilities.CommandBinding.CommandBindingHelper
                .OnCanExecute_SyncButtonVisibility(e,  !bEditMode && Current_Item != null && View.Condition_Delete(Current_Item), bIsSelected);
        }

        private void Action_Apply()
        {
            // Debug.Assert is checked only in debug builds.
            Debug.Assert(Detail.DataContext != null);

            T dataEntity = (T)Detail.DataContext;

            Nullable<long> data_id_affected;

            if (bNewMode)
            {
                data_id_affected = View.FuntionData_InsertData(dataEntity);
                // Remembered so the following ReLoadData scrolls to the inserted row.
                if (data_id_affected.HasValue) nLastId = data_id_affected.Value;
                View.ShowResult_InsertData(dataEntity, data_id_affected.HasValue);
            }
            else
            {
                data_id_affected = View.FuntionData_UpdateData(dataEntity);
                View.ShowResult_UpdateData(dataEntity, data_id_affected.HasValue);
            }

            // On failure both flags stay set, so the user remains in edit mode with the entered
            // values to correct and retry.
            if (data_id_affected.HasValue)
            {
                ReLoadData();

                bNewMode = false;
                bEditMode = false;
            }
        }

        public void ExecutedCommand_Apply(object sender, ExecutedRoutedEventArgs e)
        {
            Action_Apply();
        }
        public void CanExecuteCommand_Apply(object sender, CanExecuteRoutedEventArgs e)
        {
            // In new mode there is no row yet, so Condition_Apply receives default(TInfo).
            Utilities.CommandBinding.CommandBindingHelper
                .OnCanExecute_SyncButtonVisibility(e, bEditMode, (bNewMode || Current_Item != null) && View.Condition_Apply(bNewMode ? default(TInfo) : Current_Item));
        }

        public void ExecutedCommand_Cancel(object sender, ExecutedRoutedEventArgs e)
        {
            // Cancel does not restore edited values of an existing entity. The detail keeps the
            // modified entity until the selection changes or the list reloads.
            if (bNewMode) Summary_SelectionChanged(Summary, null);
            // The selection handler above ignores its event arguments, so passing null is fine;
            // leaving both modes then re-enables the list and locks Detail through the bEditMode
            // setter.
            bNewMode = false;
            bEditMode = false;

        }
        public void CanExecuteCommand_Cancel(object sender, CanExecuteRoutedEventArgs e)
        {
            Utilities.CommandBinding.CommandBindingHelper
                .OnCanExecute_SyncButtonVisibility(e, bEditMode, true);
        }

        public void ExecutedCommand_Exit(object sender, ExecutedRoutedEventArgs e)
        {
            // Exit is always enabled, even with unsaved edits in Detail.
            ViewManager.CloseView(View);

        }
        public void CanExecuteCommand_Exit(object sender, CanExecuteRoutedEventArgs e)
        {
            Utilities.CommandBinding.CommandBindingHelper
                .OnCanExecute_SyncButtonVisibility(e, true, true);
        }

        public void ExecutedCommand_Refresh(object sender, ExecutedRoutedEventArgs e)
        {
            ReLoadData();
        }
        public void CanExecuteCommand_Refresh(object sender, CanExecuteRoutedEventArgs e)
        {
            // Refresh is blocked in edit or new mode, since a reload replaces ItemsSource and may
            // change the selection that feeds Detail.
            Utilities.CommandBinding.CommandBindingHelper
                .OnCanExecute_SyncButtonVisibility(e, !bEditMode && !bNewMode, true);
        }

        /// <summary>
        /// True from New until a successful Apply or a Cancel; Action_Apply uses it to choose
        /// between insert and update.
        /// </summary>
        private bool bNewMode = false;
        /// <summary>
        /// Closes the view in the same way as the Exit command.
        /// </summary>
        private void Button_Exit_Click(object sender, RoutedEventArgs e)
        {
            Debug.Assert(View != null);

            ViewManager.CloseView(View);
        }
    }
}
