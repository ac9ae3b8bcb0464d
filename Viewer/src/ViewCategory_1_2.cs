using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Threading;
using Assergs.Windows.Controls;

using ThreadHelper;
using Utilities.CommandBinding;
using ReportShared.Ultilities;

using Viewer.UserControls;
using Xceed.Wpf.DataGrid;
using XceedGrid;
namespace Viewer
{
    /// <summary>
    /// Controller for a list-and-detail screen. T is the editable entity bound to Detail, and TInfo
    /// is the row type shown in Summary. The view supplies all data access and result messages, and
    /// this class keeps the grid, detail panel and toolbar buttons in step with the view/new/edit
    /// state.
    /// </summary>
    public class ViewCategory_1_2<T, TInfo>
    {
        System.Windows.UIElement UIMain;
        private IViewCategory_1<T, TInfo> View;
        /// <summary>
        /// Thông tin list xem trước
        /// </summary>
        private XceedDataGrid Summary;
        /// <summary>
        ///  Thông tin chi tiết trình bày theo kiểu vẽ trực tiếp
        /// </summary>
        private FrameworkElement Detail;
        /// <summary>
        /// Toolbar hiển thị
        /// </summary>
        private View_Command_1 Command;
        /// <summary>
        /// nếu gán hàm này thì khi binding màn hình thì dùng nó để lọc.
        /// </summary>
        public Func<TInfo, bool> FilterCondition = null;
        /// <summary>
        /// chỉ ra phần tử đầu tiên của màn hình
        /// </summary>
        public IInputElement UI_FirstControl;
        /// <summary>
        /// Lưu phần tử đang được chọn trong lưới
        /// </summary>
        private TInfo Current_Item;
        /// <summary>
        ///  Lưu hàm để xác định Id của phần tử chọn. Nếu ko gán vào thì tùy TH
        /// </summary>
        Func<TInfo, long> func_GetId = null;
        /// <summary>
        /// ID dòng mới cập nhật (cho insert và update)
        /// </summary>
        long nLastId = 0;
        /// <summary>
        /// Gán True khi đang trong Set giá trị cho DataContext
        /// </summary>
        public bool SetBiningItemSourceAtTheMoment = false;

        /// <summary>
        /// Backing list handed to the background runner so these controls are locked while data
        /// loads. The master and detail lockers are merged in lazily and never added twice.
        /// </summary>
        List<ControlLocker> _ControlLockers = null;
        Assergs.Windows.Controls.ControlLocker ControlLocker_Mater { get; set; }
        Assergs.Windows.Controls.ControlLocker ControlLocker_Detail { get; set; }
        /// <summary>
        /// Lấy dánh sách lock tương ứng các điều khiển trong màn hình
        /// </summary>
        public ControlLocker[] ControlLockers
        {
            get
            {
                if (_ControlLockers == null)
                    _ControlLockers = new List<ControlLocker>();

                // A locker already added through the constructor array is not added again, so
                // passing the master and detail lockers both ways still yields each once.
                if (ControlLocker_Mater != null && !_ControlLockers.Contains(ControlLocker_Mater))
                    _ControlLockers.Add(ControlLocker_Mater);

                if (ControlLocker_Detail != null && !_ControlLockers.Contains(ControlLocker_Detail))
                    _ControlLockers.Add(ControlLocker_Detail);

                return _ControlLockers.ToArray();
            }
        }
        /// <summary>
        /// Ấn nếu nhấn phím Enter khi đang ở Control trong danh sách hình thì lưu lại sẽ
        /// </summary>
        public List<UIElement> UI_Control_SaveWhenEnterAtEdit = new List<UIElement>();
        /// <summary>
        /// Nếu nhấn phím Enter khi đang ở Control trong danh sách hình thì tạo mới dữ liệu
        /// </summary>
        public List<UIElement> UI_Control_SaveWhenEnterAtNew = new List<UIElement>();

        /// <summary>
        /// Thêm key để nhấn vào tại Summary sẽ sửa
        /// </summary>
        public List<Key> Key_EditWhenPressOnlist = new List<Key>();

        /// <summary>
        /// This overload never sets func_GetId, so ReLoadData cannot find the last inserted or
        /// updated row and will not scroll to or reselect it.
        /// </summary>
        [Obsolete("Không sử dụng hàm này vì nó ko scroll được tới Item mới chỉnh sửa")]
        public ViewCategory_1_2(
            UIElement uiOwner,
            IViewCategory_1<T, TInfo> view,
            XceedDataGrid summary,
            FrameworkElement detail,
            View_Command_1 command)
        {
            this.UIMain = uiOwner;
            this.View = view;
            this.Summary = summary;
            this.Detail = detail;
            this.Command = command;

            bNewMode = false;
            bCanInputDataMode = false;

            SetupCommanddBinding();
            SetupUIData();
        }

        public ViewCategory_1_2(
            UIElement uiOwner,
            IViewCategory_1<T, TInfo> view,
            XceedDataGrid summary,
            FrameworkElement detail,
            View_Command_1 command,
            Func<TInfo, long> getId,
            Assergs.Windows.Controls.ControlLocker controlLocker_Master,
            Assergs.Windows.Controls.ControlLocker controlLocker_Detail            
            )
        {
            // These must be assigned before InitView, because SetupUIData starts ReLoadData, which
            // reads ControlLockers, and the edit-mode setter prefers these lockers over disabling
            // Summary or Detail directly.
            ControlLocker_Mater = controlLocker_Master;
            ControlLocker_Detail = controlLocker_Detail;
            InitView(uiOwner, view, summary, detail, command, getId
                , new ControlLocker[] { controlLocker_Master, controlLocker_Detail});            
        }

        public ViewCategory_1_2(
            UIElement uiOwner,
            IViewCategory_1<T, TInfo> view,
            XceedDataGrid summary,
            FrameworkElement detail,
            View_Command_1 command,
            Func<TInfo, long> getId,
            params ControlLocker[] controlLockers)
        {
            InitView(uiOwner, view, summary, detail, command, getId, controlLockers);
        }

        void InitView(
            UIElement uiOwner,
            IViewCategory_1<T, TInfo> view,
            XceedDataGrid summary,
            FrameworkElement detail,
            View_Command_1 command,
            Func<TInfo, long> getId,
            params ControlLocker[] controlLockers)
        {

            this.UIMain = uiOwner;
            this.View = view;
            this.Summary = summary;
            this.Detail = detail;
            this.Command = command;

            // These go through the bCanInputDataMode setter, so the screen starts in view mode:
            // Summary is enabled and Detail is disabled or read-only.
            bNewMode = false;
            bCanInputDataMode = false;

            SetupCommanddBinding();
            SetupUIData();

            // func_GetId is assigned after SetupUIData has already queued ReLoadData. The delegate
            // is read later inside the main-thread callback, not at queue time.
            func_GetId = getId;

            // The array may contain null entries (for example, a missing detail locker from the
            // typed constructor), and they are added as they are.
            if (_ControlLockers == null)
                _ControlLockers = new List<ControlLocker>();
            if (controlLockers != null)
                foreach (var locker in controlLockers)
                    _ControlLockers.Add(locker);
        }

        private void SetupUIData()
        {
            // Return is always added, on top of any keys the caller registers, so Enter on the
            // list switches to edit mode. The list is public, so callers can add more keys.
            Key_EditWhenPressOnlist.Add(Key.Return);
            
            ReLoadData();

            Summary.SelectionChanged += new DataGridSelectionChangedEventHandler(Summary_SelectionChanged);

            Summary.PreviewKeyUp += new KeyEventHandler(Summary_PreviewKeyUp);
            Detail.KeyDown += new KeyEventHandler(Detail_KeyDown);
        }

        void Summary_SelectionChanged(object sender, Xceed.Wpf.DataGrid.DataGridSelectionChangedEventArgs e)
        {
            // A row of another type throws InvalidCastException.
            Current_Item = (TInfo)Summary.SelectedItem;

            if (Current_Item != null)
            {
                // Detail is bound to the full entity T, loaded through the view from the summary
                // row. It is not bound to the TInfo row itself.
                Detail.DataContext = View.Funtion_GetData(Current_Item);

                Setup_DetailEntity_PropertyChanged();
                // When a new row is selected, the detail is forced back to read-only, even if a
                // locker had left it enabled.
                if (ControlLocker_Detail != null
                    && ControlLocker_Detail.ChildrenIsEnabled)
                    ControlLocker_Detail.ChildrenIsEnabled = false;
            }
            else
                Detail.DataContext = null;
        }

        void Detail_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter saves only when the screen is in input mode and the Apply button is currently
            // enabled. It does nothing in view mode.
            if (e.Key == Key.Return)
            {
                UIElement uiCurrent = e.OriginalSource as UIElement;
                if (uiCurrent != null)
                {
                    // có thể lưu hay tìm kiếm
                    if (bCanInputDataMode)
                    {
                        if (bNewMode)
                        {
                            if (UI_Control_SaveWhenEnterAtNew.Contains(uiCurrent))
                            {
                                if (Command.Button_Apply.IsEnabled)
                                {
                                    // Focus moves to Apply first, so the focused editor pushes its
                                    // binding value to the source on focus loss. Apply then runs
                                    // on the main-thread queue, after that update.
                                    Command.Button_Apply.Focus();
                                    ThreadHelper.Runner
                                        .RunInMainThread(() =>
                                        {
                                            Action_Apply();
                                        });
                                }
                            }
                        }
                        else
                        {
                            // In edit mode, an empty or null list means Enter in any detail
                            // control saves. In new mode, only the listed controls save.
                            if (UI_Control_SaveWhenEnterAtEdit == null
                                || UI_Control_SaveWhenEnterAtEdit.Count == 0
                                || UI_Control_SaveWhenEnterAtEdit.Contains(uiCurrent))
                            {
                                if (Command.Button_Apply.IsEnabled)
                                {
                                    Command.Button_Apply.Focus();
                                    ThreadHelper.Runner
                                        .RunInMainThread(() =>
                                        {
                                            Action_Apply();
                                        });
                                }
                            }
                        }
                    }
                }
            }
        }

        void Setup_DetailEntity_PropertyChanged()
        {
            var iNotifyPropertyChanged = Detail.DataContext as INotifyPropertyChanged;
            if (iNotifyPropertyChanged != null)
            {
                // Unsubscribing first keeps the handler attached once, even when the same entity
                // is bound again.
                iNotifyPropertyChanged.PropertyChanged -= iNotifyPropertyChanged_PropertyChanged;
                iNotifyPropertyChanged.PropertyChanged += iNotifyPropertyChanged_PropertyChanged;
            }
        }

        void iNotifyPropertyChanged_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // sender is cast to T, so the detail DataContext must be a T. That holds for both
            // Funtion_GetData and Funtion_GetNewData.
            if (Entity_PropertyChanged != null)
                Entity_PropertyChanged((T)sender, e);
        }
        public Action< T, PropertyChangedEventArgs> Entity_PropertyChanged = null;

        void Summary_PreviewKeyUp(object sender, KeyEventArgs e)
        {
            if (Key_EditWhenPressOnlist != null
                && Key_EditWhenPressOnlist.Count > 0
                && Key_EditWhenPressOnlist.Any(k => k == e.Key)
                && !bCanInputDataMode
                && bIsSelected
                && View.Condition_Edit(Current_Item))
            {
                // Only keys in the list switch to edit mode, and the check runs on key-up, so the
                // key-down has already been handled by the grid (for example, Return moving rows).
                bCanInputDataMode = true;
            }
        }

        /// <summary>
        /// Load dữ liệu. Đây là hàm trong Loaded.
        /// </summary>
        public void ReLoadData()
        {
            ThreadHelper.Runner
                .RunInBackground(() =>
                {
                    // Runs on a background thread, so the view's data fetch must not touch UI
                    // objects. Everything after this point is marshalled back to the main thread.
                    TInfo[] infos = View.Funtion_GetDataInfos();

                    ThreadHelper.Runner
                        .RunInMainThread(() =>
                        {
                            //Muốn lọc trước khi binding thì phải sử dụng hàm này. 
                            //Binding xong rồi dùng hàm Refresh() thì nó bị lọc tiếp. Nhưng sẽ ko hiệu quả
                            //Nếu bạn chắc rằng mình không cần lọc thì không cần gán.
                            CollectionViewSource data = new DataGridCollectionViewSource()
                            {
                                Source = infos
                            };
                            // Filtering is set on the source before it is bound, so
                            // FilterCondition applies to the first display. Refresh() re-applies
                            // it later.
                            data.Filter += new FilterEventHandler(data_Filter);

                            // The flag is raised while ItemsSource is replaced, and cleared by a
                            // later queued main-thread action. It is not cleared synchronously, so
                            // handlers fired by the rebinding still see it set.
                            SetBiningItemSourceAtTheMoment = true;
                            Summary.SetBinding(DataGridControl.ItemsSourceProperty,
                                 new Binding() { Source = data });

                            Summary.Items.Refresh();
                            // Clearing the selection resets Current_Item and empties Detail
                            // through Summary_SelectionChanged.
                            Summary.SelectedItem = null;

                            if (infos != null
                                && func_GetId != null)
                            {
                                XceedDataGrid gridCopy = Summary;

                                // Reselection waits until the grid reaches Loaded priority, so the
                                // new rows are generated before BringItemIntoView. nLastId is read
                                // at that time. It starts at 0, so until a save succeeds it
                                // matches only a row whose id is 0.
                                ThreadHelper.Runner.RunAfterUIAction(gridCopy, () =>
                                {
                                    // Lookup searches the unfiltered array, so a row hidden by
                                    // FilterCondition can still be found and set as SelectedItem.
                                    TInfo curItem = infos.FirstOrDefault(i => func_GetId(i) == nLastId);
                                    if (curItem != null)
                                    {
                                        Summary.BringItemIntoView(curItem);
                                        Summary.SelectedItem = curItem;
                                    }
                                }, DispatcherPriority.Loaded);
                            }

                            ThreadHelper.Runner
                                .RunInMainThread(() => { SetBiningItemSourceAtTheMoment = false; });
                        });
                }
                , ControlLockers);
        }

        public void Refresh()
        {
            var collectionView = Summary.ItemsSource as DataGridCollectionView;
            // This re-runs data_Filter over the current rows without fetching from the view again.
            if (collectionView != null)
                ((CollectionView)collectionView).Refresh();
        }

        void data_Filter(object sender, FilterEventArgs e)
        {
            // With no condition, Accepted keeps its default, so every row is shown.
            if (FilterCondition != null)
                e.Accepted = FilterCondition((TInfo)e.Item);
        }

        /// <summary>
        /// Load lại dữ liệu 1 mẫu tin được chọn
        /// </summary>
        /// <param name="data">Dữ liệu - định dạng thực thể</param>
        private void ReLoadData(T data)
        {
            TInfo temp = View.Funtion_GetDataInfo(data);
        }

        /// <summary>
        /// Lấy, gán chế độ sửa dữ liệu.
        /// </summary>
        private bool bCanInputDataMode
        {
            get
            {
                return _bEditMode;
            }
            set
            {
                _bEditMode = value;

                // Entering input mode locks the list and unlocks the detail. Without a locker, the
                // whole control or the panel's children are toggled instead. Focus then moves to
                // UI_FirstControl.
                if (_bEditMode)
                {
                    if(ControlLocker_Mater != null)
                        ControlLocker_Mater.ChildrenIsEnabled = false;
                    else
                        Summary.IsEnabled = false;

                    if (ControlLocker_Detail != null)
                        ControlLocker_Detail.ChildrenIsEnabled = true;
                    else
                    {
                        var panel = Detail as Panel;
                        if (panel != null)
                            Controls.PanelHelper.PanelHelper
                                .SetEnableForChildControl(panel);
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
                    // Leaving input mode reverses the toggle: the list is usable and the detail is
                    // disabled or read-only.
                    if (ControlLocker_Mater != null)
                        ControlLocker_Mater.ChildrenIsEnabled = true;
                    else
                        Summary.IsEnabled = true;

                    if (ControlLocker_Detail != null)
                        ControlLocker_Detail.ChildrenIsEnabled = false;
                    else
                    {
                        var panel = Detail as Panel;
                        if (panel != null)
                            Controls.PanelHelper.PanelHelper
                                .SetDisableAndReadOnlyForChildControl(panel);
                        else
                            Detail.IsEnabled = false;
                    }
                }
            }
        }
        bool _bEditMode = false;

        public bool EditMode
        {
            get
            {
                return bCanInputDataMode;
            }
        }

        bool bNewMode = false;

        bool bIsSelected
        {
            get
            {
                return
                    this.Summary.SelectedItem != null;
            }
        }

        #region Xử lý Binding Lệnh
        /// <summary>
        /// Hàm cấu hình lệnh vào các Button 
        /// </summary>
        void SetupCommanddBinding()
        {
            CommandBindingHelper
                .AssignCondition(UIMain, Command.Button_Edit
                    , ExecutedCommand_Edit, CanExecuteCommand_Edit);

            CommandBindingHelper
                .AssignCondition(UIMain, Command.Button_Delete
                    , ExecutedCommand_Delete, CanExecuteCommand_Delete);

            CommandBindingHelper
                .AssignCondition(UIMain, Command.Button_New
                    , ExecutedCommand_New, CanExecuteCommand_New);

            CommandBindingHelper
                .AssignCondition(UIMain, Command.Button_Apply
                    , ExecutedCommand_Apply, CanExecuteCommand_Apply);

            CommandBindingHelper
                .AssignCondition(UIMain, Command.Button_Cancel
                    , ExecutedCommand_Cancel, CanExecuteCommand_Cancel);

            CommandBindingHelper
                .AssignCondition(UIMain, Command.Button_Exit
                    , ExecutedCommand_Exit, CanExecuteCommand_Exit);

            CommandBindingHelper
                .AssignCondition(UIMain, Command.Button_Refresh
                    , ExecutedCommand_Refresh, CanExecuteCommand_Refresh);

            CommandBindingHelper
                .AssignCondition(UIMain, Command.Button_ExportExcel
                    , ExecutedCommand_ExportExcel, CanExecuteCommand_ExportExcel);

        }
        /// <summary>
        /// Hàm bắt sự kiện khi người dùng nhấn nút sửa hiện tại
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void ExecutedCommand_Edit(object sender, ExecutedRoutedEventArgs e)
        {
            bCanInputDataMode = true;
        }
        /// <summary>
        /// Hàm Lợi khi có/cần gọi Edit
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void CanExecuteCommand_Edit(object sender, CanExecuteRoutedEventArgs e)
        {
            // The second argument to the helper is the visibility condition: Edit is shown only
            // while a row is selected.
            CommandBindingHelper.OnCanExecute_SyncButtonVisibility(e,
                !bCanInputDataMode && View.Condition_Edit(Current_Item),
                bIsSelected);
        }
        /// <summary>
        /// Hàm bắt sự kiện khi người dùng nhấn vào nút Tạo mới
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void ExecutedCommand_New(object sender, ExecutedRoutedEventArgs e)
        {
            // Clearing the selection first runs the selection handler, which sets DataContext to
            // null. The new entity is assigned afterwards so that handler does not overwrite it.
            Summary.SelectedItem = null;
            Detail.DataContext = View.Funtion_GetNewData();
            Setup_DetailEntity_PropertyChanged();

            bNewMode = true;
            bCanInputDataMode = true;
        }
        /// <summary>
        /// Hàm Lợi khi có/cần gọi New
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void CanExecuteCommand_New(object sender, CanExecuteRoutedEventArgs e)
        {
            CommandBindingHelper.OnCanExecute_SyncButtonVisibility(e,
                !bCanInputDataMode, true);
        }
        /// <summary>
        /// Hàm bắt sự kiện khi người dùng nhấn vào nút Xóa dữ liệu hiện tại
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void ExecutedCommand_Delete(object sender, ExecutedRoutedEventArgs e)
        {
            // Deletes the bound entity, not Current_Item. A null result means the view cancelled,
            // so no message is shown and nothing reloads.
            T temp = (T)Detail.DataContext;
            bool? bOk = View.FuntionData_DeleteData(temp);
            if (!bOk.HasValue)
                return;

            View.ShowResult_DeleteData(temp, bOk.Value);

            if (bOk.HasValue && bOk.GetValueOrDefault())
                ReLoadData();
        }
        /// <summary>
        /// Hàm Lợi khi có/cần gọi Delete
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void CanExecuteCommand_Delete(object sender, CanExecuteRoutedEventArgs e)
        {
            CommandBindingHelper.OnCanExecute_SyncButtonVisibility(e,
                !bCanInputDataMode && View.Condition_Delete(Current_Item),
                bIsSelected);
        }
        /// <summary>
        /// Hàm bắt sự kiện khi người dùng nhấn vào nút Cập nhật dữ liệu
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void ExecutedCommand_Apply(object sender, ExecutedRoutedEventArgs e)
        {
            Action_Apply();
        }

        /// <summary>
        /// Hàm bắt sự kiện khi người dùng nhấn vào nút Cập nhật dữ liệu
        /// </summary>
        private void Action_Apply()
        {
            Debug.Assert(Detail.DataContext != null);

            // Save path is chosen by bNewMode first, then update. The returned id is remembered so
            // ReLoadData can reselect that row. A null id means failure: the screen stays in input
            // mode with the user's edits kept.
            T temp = (T)Detail.DataContext;
            long? lLastId = null;
            if (bNewMode)
            {
                lLastId = View.FuntionData_InsertData(temp);
                if (lLastId.HasValue)
                    nLastId = lLastId.Value;

                View.ShowResult_InsertData(temp, lLastId.HasValue);
            }
            else if (bCanInputDataMode)
            {
                lLastId = View.FuntionData_UpdateData(temp);
                if (lLastId.HasValue)
                    nLastId = lLastId.Value;

                View.ShowResult_UpdateData(temp, lLastId.HasValue);
            }
            if (lLastId.HasValue)
            {
                // The reload is queued in the background before the mode is reset. Its completion
                // reads nLastId, which has already been set above.
                ReLoadData();

                bNewMode = false;
                bCanInputDataMode = false;
            }
        }

        /// <summary>
        /// Hàm Lợi khi có/cần gọi Apply
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void CanExecuteCommand_Apply(object sender, CanExecuteRoutedEventArgs e)
        {
            CommandBindingHelper.OnCanExecute_SyncButtonVisibility(e,
                bCanInputDataMode,
                View.Condition_Apply(Current_Item));
        }

        /// <summary>
        /// Hàm bắt sự kiện khi người dùng nhấn vào nút Hủy việc tạo mới hoặc chỉnh sửa.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void ExecutedCommand_Cancel(object sender, ExecutedRoutedEventArgs e)
        {
            // Cancel only leaves input mode. Edits already pushed into the bound entity stay in
            // memory until the next selection or reload. A cancelled new entity stays in Detail
            // with no row selected.
            bNewMode = false;
            bCanInputDataMode = false;
        }
        /// <summary>
        /// Hàm Lợi khi có/cần gọi Cancel
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void CanExecuteCommand_Cancel(object sender, CanExecuteRoutedEventArgs e)
        {
            CommandBindingHelper.OnCanExecute_SyncButtonVisibility(e,
                bCanInputDataMode,
                true);
        }

        /// <summary>
        /// Hàm bắt sự kiện khi người dùng nhấn vào nút thoát.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void ExecutedCommand_Exit(object sender, ExecutedRoutedEventArgs e)
        {
            ViewManager.CloseView(View);
        }

        /// <summary>
        /// Hàm Lợi khi có/cần gọi Exit
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void CanExecuteCommand_Exit(object sender, CanExecuteRoutedEventArgs e)
        {
            CommandBindingHelper.OnCanExecute_SyncButtonVisibility(e,
                true,
                true);
        }
        /// <summary>
        /// Hàm bắt sự kiện khi người dùng nhấn vào nút nạp lại dữ liệu
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void ExecutedCommand_Refresh(object sender, ExecutedRoutedEventArgs e)
        {
            ReLoadData();
        }
        /// <summary>
        /// Hàm Lợi khi có/cần gọi Refresh
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void CanExecuteCommand_Refresh(object sender, CanExecuteRoutedEventArgs e)
        {
            CommandBindingHelper.OnCanExecute_SyncButtonVisibility(e,
                !bCanInputDataMode && !bNewMode,
                true);
        }
        public void ExecutedCommand_ExportExcel(object sender, ExecutedRoutedEventArgs e)
        {
            ExportHelper.ExportToExcel(this.Summary, true);
        }
        public void CanExecuteCommand_ExportExcel(object sender, CanExecuteRoutedEventArgs e)
        {
            CommandBindingHelper.OnCanExecute_SyncButtonVisibility(e,
                !bCanInputDataMode && !bNewMode,
                true);
        }
        #endregion Xử lý Binding Lệnh

        /// <summary>
        /// Hàm bắt sự kiện khi người dùng nhấn nút thoát
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Exit_Click(object sender, RoutedEventArgs e)
        {
            Debug.Assert(View != null);

            // nếu có quyền Nhập hay sửa dữ liệu
            if (bCanInputDataMode)
            {
            }
            ViewManager.CloseView(View);
        }

        public TInfo[] Entities
        {
            get
            {
                // Returns the grid's current items, so rows hidden by the filter are excluded.
                return Summary.Items.Cast<TInfo>().ToArray();
            }
        }

        /// <summary>
        /// Reset
        /// </summary>
        /// <param name="item"></param>
        public void Reset2ViewNDisplayItem(TInfo item)
        {
            // The item argument is not used. Only the mode is reset.
            bNewMode = false;
            bCanInputDataMode = false;
        }
    }

}
