using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using DBMLHelper;
using PagingFilter.Filter;
using SuperMartReport.DatasFromDB;
using SuperMartShared.DatatCache;
using SuperMartShared.Utilities;
using ThreadHelper;
using Viewer;
using WelviNix;

namespace SuperMartReport
{
    /// <summary>
    /// Log of the changes made to sale bills (sp_Log4Bill): by date range, counter, the user who
    /// sold and the user who deleted.
    /// </summary>
    public partial class Report_BillLog : UserControl, IView
    {
        bool isViewLoaded = false;
        sp_Log4BillResult[] listLog;

        public Report_BillLog()
        {
            InitializeComponent();
            // Removing the handler before adding it keeps it attached only once.
            Loaded -= Report_BillLog_Loaded;
            Loaded += Report_BillLog_Loaded;
        }

        CounterInfo Current_Counter
        {
            get { return Filter_Counter.SelectedItem as CounterInfo; }
        }

        LoginUserListInfo Current_User
        {
            get { return Filter_User.SelectedItem as LoginUserListInfo; }
        }

        LoginUserListInfo Current_UserDelete
        {
            get { return Filter_UserDelete.SelectedItem as LoginUserListInfo; }
        }

        void Report_BillLog_Loaded(object sender, RoutedEventArgs e)
        {
            // The flag keeps the filter lists and commands from being set up again when Loaded
            // fires a second time.
            if (isViewLoaded) return;
            isViewLoaded = true;

            Filter_Counter.ItemsSource = DatatCaches.Shared_CounterInfos;
            Filter_User.ItemsSource = DatatCaches.Shared_LoginUserListInfos;
            // Both user filters share the same cached list of logins.
            Filter_UserDelete.ItemsSource = DatatCaches.Shared_LoginUserListInfos;
            SetDefaultFilter();

            Report_Command_Main.InitCommand(() =>
            {
                SetDefaultFilter();
                Filter_Counter.ClearFilter();
                Filter_User.ClearFilter();
                Filter_UserDelete.ClearFilter();
                // Setting the box back to undecided makes the next load send -1 for the bill
                // status.
                CheckBox_StatusBill.IsChecked = null;
            }, () => LoadData(), () => ViewerHelper.CloseReport(this), () => ListView_BillLog, () => "Nhật ký hóa đơn");
        }

        void SetDefaultFilter()
        {
            Filter_Date.FromValue = DateTime.Today;
            Filter_Date.ToValue = DateTime.Today;
            Filter_Date.FilterType = DateFilterType.Range;
        }

        void LoadData()
        {
            DateTime fromDate = Filter_Date.FromValue.Value.Date,
                toDate = Filter_Date.ToValue.Value.Date;
            // 0 means no filter on counter or users; an undecided status box sends -1, no filter
            // on the bill status.
            long counterId = Current_Counter == null ? 0 : Current_Counter.CounterId,
                userId = Current_User == null ? 0 : Current_User.LoginId,
                userDeleteId = Current_UserDelete == null ? 0 : Current_UserDelete.LoginId;
            // A checked box sends 1 and an unchecked box sends 0.
            int statusBill = CheckBox_StatusBill.IsChecked == null ? -1 : (CheckBox_StatusBill.IsChecked == true ? 1 : 0);
            listLog = null;

            Runner.RunInBackground(() =>
            {
                using (var db = new ReportDataDataContext(DataConfigurations.SQLServerAddress))
                {
                    // ToArray runs the procedure inside the using block, before the data context
                    // is disposed.
                    listLog = db.sp_Log4Bill(fromDate, toDate, counterId, userId, userDeleteId, statusBill).ToArray();
                }
                // An empty result still rebinds the grid, so the rows from the previous run
                // disappear.
                if (listLog.Length == 0)
                    MessageBoxHelper.ShowMessageBox("Không tìm thấy dữ liệu");

                Runner.RunInMainThread(() =>
                {
                    ListView_BillLog.ItemsSource = listLog;
                    ListView_BillLog.Items.Refresh();
                });
            }, ControlLocker_Main);
        }
    }
}
