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
    /// Cash book (sổ quỹ tiền mặt): the receipts and payments of sp_MoneyFund over a date range,
    /// with their totals.
    /// </summary>
    public partial class ReportMoneyFund : UserControl, IView
    {
        bool isViewLoaded = false;
        sp_MoneyFundResult[] listMoneyFund;

        public ReportMoneyFund()
        {
            InitializeComponent();
            Loaded -= ReportMoneyFund_Loaded;
            Loaded += ReportMoneyFund_Loaded;
        }

        CompanyInfo Current_Company
        {
            get { return Filter_Company.SelectedItem as CompanyInfo; }
        }

        void ReportMoneyFund_Loaded(object sender, RoutedEventArgs e)
        {
            if (isViewLoaded) return;
            isViewLoaded = true;

            Filter_Company.ItemsSource = DatatCaches.Shared_CompanyInfos;
            SetDefaultFilter();

            Report_Command_Main.InitCommand(() =>
            {
                SetDefaultFilter();
                Filter_Company.ClearFilter();
            }, () => LoadData(), () => ViewerHelper.CloseReport(this), () => ListView_MoneyFund, () => "Sổ quỹ tiền mặt");
        }

        void SetDefaultFilter()
        {
            Filter_Date.FromValue = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            Filter_Date.ToValue = DateTime.Now;
            Filter_Date.FilterType = DateFilterType.Range;
        }

        void LoadData()
        {
            // Only the date parts are sent, so the range runs by calendar day and the time of day
            // set by the reset is dropped.
            DateTime fromDate = Filter_Date.FromValue.Value.Date,
                toDate = Filter_Date.ToValue.Value.Date;
            // No company is sent as 0: no filter on the company.
            long companyId = Current_Company == null ? 0 : Current_Company.CompanyId;
            listMoneyFund = null;

            Runner.RunInBackground(() =>
            {
                using (var db = new ReportDataDataContext(DataConfigurations.SQLServerAddress))
                {
                    // ToArray runs the query inside the using block, while the context is still
                    // open.
                    listMoneyFund = db.sp_MoneyFund(fromDate, toDate, companyId).ToArray();
                }
                // An empty result does not end the load early, so the grid is emptied and all
                // three totals show zero.
                if (listMoneyFund.Length == 0)
                    MessageBoxHelper.ShowMessageBox("Không tìm thấy dữ liệu");

                // The totals are summed on the background thread over every row. The balance is
                // receipts minus payments, so 500 received and 200 paid shows 300.
                decimal thu = listMoneyFund.Sum(s => s.ThuMoney),
                    chi = listMoneyFund.Sum(s => s.ChiMoney);
                Runner.RunInMainThread(() =>
                {
                    ListView_MoneyFund.ItemsSource = listMoneyFund;
                    ListView_MoneyFund.Items.Refresh();
                    TextBox_TotalThu.Text = thu.ToString("C", NumberConverter.nfiMortgageEzy);
                    TextBox_TotalChi.Text = chi.ToString("C", NumberConverter.nfiMortgageEzy);
                    TextBox_Balance.Text = (thu - chi).ToString("C", NumberConverter.nfiMortgageEzy);
                });
            }, ControlLocker_Main);
        }
    }
}
