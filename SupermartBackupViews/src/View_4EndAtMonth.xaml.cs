/*
 * Deletes records of the chosen entity types dated on or before a chosen cutoff date, after a
 * backup warning. On first load, the cutoff defaults to the last day of the month that lies the
 * configured number of months back, and it follows changes to that setting. A master checkbox
 * copies its state to the six per-type checkboxes. The delete button runs through a command helper
 * whose can-execute check depends on a date being selected. Results are collected per type and
 * shown together in one summary message.
 */
using System;
using System.Windows;
using System.Linq.Expressions;
using System.Windows.Controls;
using System.Windows.Input;
using CommandBinding = Utilities.CommandBinding;

namespace SupermartBackup.Views
{
    /// <summary>
    /// Interaction logic for View_4EndAtMonth.xaml
    /// </summary>
    public partial class View_4EndAtMonth : VMUserControls.VMUserControl, Viewer.IView
    {
        public View_4EndAtMonth()
        {
            InitializeComponent();
            // Binding to the shared config singleton lets the XAML read and write the same
            // settings that the PropertyChanged handler below listens to.
            this.DataContext = SuperMartConfig.Config.Instance;
            this.Loaded += View_4EndAtMonth_Loaded;
        }
        /// <summary>
        /// Loaded can fire more than once in WPF, so this guard stops the handlers below from being
        /// subscribed again and running twice.
        /// </summary>
        bool bLoaded = false;
        void View_4EndAtMonth_Loaded(object sender, RoutedEventArgs e)
        {
            if (bLoaded == true) return;
            bLoaded = true;

            Action Actin_SetDate = () =>
            {
                DateTime dt = DateTime.Now.AddMonths(SuperMartConfig.Config.Instance.DeleteData_NumOfMonthBack * -1);
                // Snaps to the month's last day, so if today is 15 March and the months-back value
                // is 2, AddMonths gives 15 January and this gives 31 January.
                dt = new DateTime(dt.Year, dt.Month, DateTime.DaysInMonth(dt.Year, dt.Month));
                this.DatePicker_DeleteData.SelectedDate = dt;
            };

            SuperMartConfig.Config.Instance.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler((s1, e1) =>
            {
                // The name must match the property name exactly, or the picker will stop following
                // the setting.
                if (e1.PropertyName == "DeleteData_NumOfMonthBack")
                {
                    Actin_SetDate();
                }
            });
            Actin_SetDate();

            this.CheckBox_All.Click += new RoutedEventHandler((s1, e1) =>
            {
                // Click fires only on user clicks, and the nullable state, including
                // indeterminate, is copied as is to all six boxes.
                bool? cbChecked = this.CheckBox_All.IsChecked;
                this.CheckBox_Build.IsChecked = this.CheckBox_BuildDetail.IsChecked = this.CheckBox_IODetail.IsChecked = this.CheckBox_IOStock.IsChecked = this.CheckBox_OrderDetail.IsChecked = this.CheckBox_OrderStock.IsChecked = cbChecked;
            });
            this.SetupBinding();
        }
        void Instance_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {

        }
        void SetupBinding()
        {
            CommandBinding.CommandBindingHelper.AssignCondition(this, Button_BackupAndDeleteData,
                    (s1, e1) =>
                    {   // Execute
                        if (Viewer.MessageBoxHelper.ShowMessageBox("Dữ liệu sẽ bị xóa. Bạn đã thực hiện việc lưu dữ phòng trước!\nNhấp Yes để xóa dữ liệu, No để thoát", "Cảnh báo", MessageBoxButton.YesNo) == MessageBoxResult.No) return;
                        // Only the date part is passed, so the cutoff includes the whole selected
                        // day.
                        this.DeleteData(this.DatePicker_DeleteData.SelectedDate.Value.Date);
                    },
                    (s1, e1) =>
                    {   // CanExecute
                        CommandBinding.CommandBindingHelper.OnCanExecute_SyncButtonVisibility(e1, true, this.DatePicker_DeleteData.SelectedDate.HasValue);
                    });
        }
        bool DeleteData(DateTime dateEnd)
        {
            // A cutoff of today or later covers every record up to now, so a second confirmation
            // is asked, and No returns false without deleting anything.
            if (this.DatePicker_DeleteData.SelectedDate.Value.Date >= DateTime.Now.Date)
            {
                if (Viewer.MessageBoxHelper.ShowMessageBox("Bạn chọn ngày thế này thì Data sẽ bị xóa hết. Bạn có chắc là muốn làm điều này không?", "Chú ý", MessageBoxButton.YesNo) == MessageBoxResult.No) return false;
            }

            // Only an explicit false skips a type, so an indeterminate (null) box still deletes,
            // and a skipped type counts as success by short-circuit.
            bool resultIODetail = (this.CheckBox_IODetail.IsChecked == false) 
                                        || DBMLHelper.DataContextHelper.DeleteGenericEntities<WelviNix.IODetail>(i => i.EntDate <= dateEnd);
            bool resultIOStock = (this.CheckBox_IOStock.IsChecked == false) 
                                        || DBMLHelper.DataContextHelper.DeleteGenericEntities<WelviNix.IOStock>(i => i.EntDate <= dateEnd);

            bool resultOrderDetail = (this.CheckBox_OrderDetail.IsChecked == false)
                                            || DBMLHelper.DataContextHelper.DeleteGenericEntities<WelviNix.OrderDetail>(i => i.EntDate <= dateEnd);
            bool resultOrderStock = (this.CheckBox_OrderStock.IsChecked == false)
                                            || DBMLHelper.DataContextHelper.DeleteGenericEntities<WelviNix.OrderStock>(i => i.EntDate <= dateEnd);

            bool resultBuildDetail = (this.CheckBox_BuildDetail.IsChecked == false)
                                            || DBMLHelper.DataContextHelper.DeleteGenericEntities<WelviNix.BuildDetail>(i => i.EntDate <= dateEnd);

            bool resultBuild = (this.CheckBox_Build.IsChecked == false)
                                            || DBMLHelper.DataContextHelper.DeleteGenericEntities<WelviNix.Build>(i => i.EntDate <= dateEnd);

            // Summary lines use the same test as the deletions, so each type that was attempted
            // gets exactly one line.
            string sIODetail = this.CheckBox_IODetail.IsChecked == false ? string.Empty : string.Format("Xóa chi tiết phiếu nhập xuất kho {0}", BoolToString(resultIODetail));
            string sIOStock = this.CheckBox_IOStock.IsChecked == false ? string.Empty : string.Format("Xóa phiếu nhập xuất kho {0}", BoolToString(resultIOStock));

            string sOrderDetail = this.CheckBox_OrderDetail.IsChecked == false ? string.Empty : string.Format("Xóa chi tiết phiếu đặt hàng {0}", BoolToString(resultOrderDetail));
            string sOrderStock = this.CheckBox_OrderStock.IsChecked == false ? string.Empty : string.Format("Xóa phiếu đặt hàng kho {0}", BoolToString(resultOrderStock));

            string sBuildDetail = this.CheckBox_BuildDetail.IsChecked == false ? string.Empty : string.Format("Xóa chi tiết hóa đơn bán lẻ {0}", BoolToString(resultBuildDetail));
            string sBuild = this.CheckBox_Build.IsChecked == false ? string.Empty : string.Format("Xóa hóa đơn bán lẻ {0}", BoolToString(resultBuild));

            string sMessage = string.Empty;

            sMessage += AdddString(sIODetail, sIOStock, sOrderDetail, sOrderStock, sBuildDetail, sBuild);

            // When every box is unchecked all lines are empty, so no message box appears.
            if (!string.IsNullOrEmpty(sMessage)) MessageBox.Show(sMessage);

            // Returns true even when some deletions report failure, because the failures are shown
            // only in the summary text.
            return true;
        }
        /// <summary>
        /// Joins the non-empty strings, each followed by a newline, so ("a", "", "b") gives
        /// "a\nb\n", and all-empty input gives an empty string.
        /// </summary>
        string AdddString(params string[] ss)
        {
            string result = string.Empty;

            foreach (string s in ss)
            {
                if (!string.IsNullOrEmpty(s)) result += s + "\n";
            }

            return result;
        }
        string BoolToString(bool b)
        {
            // Supplies the result word appended to each summary line.
            if (b) return "thành công";
            else return "thất bại";
        }
    }
}
