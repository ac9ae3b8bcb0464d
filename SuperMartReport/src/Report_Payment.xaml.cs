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
using Utilities.Converters;
using Viewer;
using WelviNix;

namespace SuperMartReport
{
    /// <summary>
    /// Sales revenue bill by bill (sp_DoanhThuTongHop), with the totals of the bills listed.
    /// </summary>
    public partial class Report_Payment : UserControl, IView
    {
        bool isViewLoaded = false;
        sp_DoanhThuTongHopResult[] listPayment;

        public Report_Payment()
        {
            InitializeComponent();
            // Removing the handler before adding it keeps it attached only once.
            Loaded -= Report_Payment_Loaded;
            Loaded += Report_Payment_Loaded;
        }

        BranchInfo Current_Branch
        {
            get { return Filter_Branch.SelectedItem as BranchInfo; }
        }

        CounterInfo Current_Counter
        {
            get { return Filter_Counter.SelectedItem as CounterInfo; }
        }

        LoginUserListInfo Current_User
        {
            get { return Filter_User.SelectedItem as LoginUserListInfo; }
        }

        void Report_Payment_Loaded(object sender, RoutedEventArgs e)
        {
            // The flag keeps the filter lists and commands from being set up again when Loaded
            // fires a second time.
            if (isViewLoaded) return;
            isViewLoaded = true;

            // All three filter lists come from the shared caches.
            Filter_Branch.ItemsSource = DatatCaches.Shared_BranchInfos;
            Filter_Counter.ItemsSource = DatatCaches.Shared_CounterInfos;
            Filter_User.ItemsSource = DatatCaches.Shared_LoginUserListInfos;
            SetDefaultFilter();

            Report_Command_Main.InitCommand(() =>
            {
                SetDefaultFilter();
                Filter_Branch.ClearFilter();
                Filter_Counter.ClearFilter();
                Filter_User.ClearFilter();
                // Setting the box back to undecided makes the next load send -1 for the bill
                // status.
                CheckBox_StatusBill.IsChecked = null;
            }, () => LoadData(), () => ViewerHelper.CloseReport(this), () => ListView_Payment, () => "Doanh thu bán hàng");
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
            // 0 means no filter on branch, counter or user; an undecided status box sends -1,
            // no filter on the bill status.
            long branchId = Current_Branch == null ? 0 : Current_Branch.BranchId,
                counterId = Current_Counter == null ? 0 : Current_Counter.CounterId,
                userId = Current_User == null ? 0 : Current_User.LoginId;
            // A checked box sends 1 and an unchecked box sends 0.
            int statusBill = CheckBox_StatusBill.IsChecked == null ? -1 : (CheckBox_StatusBill.IsChecked == true ? 1 : 0);
            listPayment = null;

            Runner.RunInBackground(() =>
            {
                using (var db = new ReportDataDataContext(DataConfigurations.SQLServerAddress))
                {
                    listPayment = db.sp_DoanhThuTongHop(fromDate, toDate, branchId, counterId, userId, statusBill).ToArray();
                }
                // An empty result still rebinds the grid, so the old rows disappear and all three
                // totals show zero.
                if (listPayment.Length == 0)
                    MessageBoxHelper.ShowMessageBox("Không tìm thấy dữ liệu");

                Runner.RunInMainThread(() =>
                {
                    ListView_Payment.ItemsSource = listPayment;
                    ListView_Payment.Items.Refresh();
                    // Each total covers only the bills listed, e.g. trade money of 100 and 250
                    // gives 350, and all three totals use the same currency format.
                    TextBox_TotalTradeMoney.Text = listPayment.Sum(s => s.TradeMoney).ToString("C", NumberConverter.nfiMortgageEzy);
                    TextBox_TotalVATMoney.Text = listPayment.Sum(s => s.VATMoney).ToString("C", NumberConverter.nfiMortgageEzy);
                    TextBox_TotalMoney.Text = listPayment.Sum(s => s.TotalMoney).ToString("C", NumberConverter.nfiMortgageEzy);
                });
            }, ControlLocker_Main);
        }
    }
}
