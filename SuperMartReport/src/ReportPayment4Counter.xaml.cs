using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using PagingFilter.Filter;
using ReportShared.Ultilities;
using SuperMartReport.DatasFromDB;
using SuperMartShared.DataReports;
using SuperMartShared.DatatCache;
using SuperMartShared.SharedData;
using SuperMartShared.Utilities;
using ThreadHelper;
using Utilities.Converters;
using Viewer;
using WelviNix;

namespace SuperMartReport
{
    /// <summary>
    /// Retail revenue per counter (sp_DoanhThuTheoQuay): one summary line per counter, and the
    /// procedure's rows of the counter picked in the summary.
    /// </summary>
    public partial class ReportPayment4Counter : UserControl, IView
    {
        /// <summary>
        /// Summary rows behind the top grid and the summary export and print. Every LoadData
        /// rebuilds this list.
        /// </summary>
        List<PaymentSumary> listPaymentSumary = new List<PaymentSumary>();
        /// <summary>
        /// All procedure rows from the last load. Picking a summary line filters these by CounterId
        /// instead of querying again, so the detail lines reflect the filters used at load time.
        /// </summary>
        sp_DoanhThuTheoQuayResult[] listBuild;
        sp_DoanhThuTheoQuayResult[] listPaymentSumaryDetail;
        bool isViewLoaded = false;

        public ReportPayment4Counter()
        {
            InitializeComponent();
            // Removing before adding leaves exactly one handler attached.
            Loaded -= ReportPayment4Counter_Loaded;
            Loaded += ReportPayment4Counter_Loaded;
        }

        CMaterialType Current_MaterialType
        {
            get { return ComboBox_MaterialType.SelectedItem as CMaterialType; }
        }

        CounterInfo Current_Counter
        {
            get { return Filter_Counter.SelectedItem as CounterInfo; }
        }

        void ReportPayment4Counter_Loaded(object sender, RoutedEventArgs e)
        {
            // Loaded fires again each time the control re-enters the visual tree. The flag limits
            // setup and event wiring to the first time.
            if (isViewLoaded) return;
            isViewLoaded = true;

            Filter_Counter.ItemsSource = DatatCaches.Shared_CounterInfos;
            Filter_Date.FromValue = DateTime.Today;
            Filter_Date.ToValue = DateTime.Today;

            // These codes are passed straight to the procedure as the goods-type filter.
            ComboBox_MaterialType.ItemsSource = new List<CMaterialType>
            {
                new CMaterialType { Code = (int)Enum_MaterialType.HangHoa, Name = "Hàng hóa" },
                new CMaterialType { Code = (int)Enum_MaterialType.HangKyGoi, Name = "Hàng ký gửi" },
                new CMaterialType { Code = (int)Enum_MaterialType.MaMo, Name = "Hàng mã mở" },
                new CMaterialType { Code = (int)Enum_MaterialType.MaGop, Name = "Hàng mã gộp" }
            };

            // Reset filters, load, close, grid, summary export and print, detail export and print.
            ReportCommand_View.InitCommand(() =>
            {
                Filter_Counter.SelectedItem = null;
                ComboBox_MaterialType.SelectedItem = null;
                Filter_Date.FromValue = DateTime.Today;
                Filter_Date.ToValue = DateTime.Today;
            }, () => LoadData(), () => ViewerHelper.CloseReport(this), () => ListView_Payment4Counter,
                () => ExportExcel2Print(), null, null, () => PrintbyExcel(),
                () => ExportDetail(false), null, null, () => ExportDetail(true), () => string.Empty);

            ListView_Payment4Counter.SelectionChanged -= ListView_Payment4Counter_SelectionChanged;
            ListView_Payment4Counter.SelectionChanged += ListView_Payment4Counter_SelectionChanged;
        }

        void ListView_Payment4Counter_SelectionChanged(object sender, Xceed.Wpf.DataGrid.DataGridSelectionChangedEventArgs e)
        {
            // A reload can clear the selection; the previous detail lines then stay.
            var paymentsumary = ListView_Payment4Counter.SelectedItem as PaymentSumary;
            if (paymentsumary == null || listBuild == null) return;

            listPaymentSumaryDetail = listBuild.Where(b => b.CounterId == paymentsumary.Id).ToArray();
            // The quantity total covers only the picked counter's rows.
            TextBox_TotalQuantity.Text = listPaymentSumaryDetail.Sum(s => s.Quantity).ToString();
            ListView_Payment4CounterDetail.ItemsSource = listPaymentSumaryDetail;
            ListView_Payment4CounterDetail.Items.Refresh();
        }

        void ExportExcel2Print()
        {
            if (listPaymentSumary == null || listPaymentSumary.Count == 0) return;
            PaymentSumaryExport.Export(listPaymentSumary, "DOANH THU THEO QUẦY", "Quầy", Filter_Date.ToString());
        }

        void PrintbyExcel()
        {
            if (listPaymentSumary == null || listPaymentSumary.Count == 0) return;
            PaymentSumaryExport.PrintWithExcel(listPaymentSumary, "DOANH THU THEO QUẦY", "Quầy", Filter_Date.ToString());
        }

        /// <summary>
        /// Exports or prints the detail lines of the selected counter through the payment detail
        /// template.
        /// </summary>
        void ExportDetail(bool isPrint)
        {
            if (listPaymentSumaryDetail == null || listPaymentSumaryDetail.Length == 0) return;
            var company = SharedData.CurrentCompany;
            var selected = ListView_Payment4Counter.SelectedItem as PaymentSumary;
            Action<ElvaDex.ExcelExporter> addParameter = vmex =>
            {
                vmex.Parameters.Add("LoaiHinh", "Quầy");
                vmex.Parameters.Add("TieuDe", "Doanh thu chi tiết theo quầy");
                vmex.Parameters.Add("Ngay", Filter_Date.ToString());
                // This is the name of the counter picked in the summary grid, or empty when none
                // is picked.
                vmex.Parameters.Add("DoiTuong", selected == null ? string.Empty : selected.Style);
                // When no current company is set, placeholder name and address texts are printed.
                vmex.Parameters.Add("TenCty", company == null ? "Tên công ty" : company.CompanyName);
                vmex.Parameters.Add("DiaChi", company == null ? "Địa chỉ" : company.Address);
                vmex.Parameters.Add("PhoneFax", company == null ? "" : string.Format("ĐT: {0}  -  Fax: {1}", company.Phone, company.Fax));
                vmex.Parameters.Add("MST", company == null ? "" : "MST: " + company.TaxCode);
            };
            if (isPrint)
                ExportHelper.PrintByExcel(listPaymentSumaryDetail, "ExcelTemplate/PaymentSumaryDetailTemplate.xls", addParameter);
            else
                ExportHelper.ExportToExcel(listPaymentSumaryDetail, "ExcelTemplate/PaymentSumaryDetailTemplate.xls", addParameter);
        }

        void LoadData()
        {
            listPaymentSumary = new List<PaymentSumary>();
            // Value throws if either date box is empty. Only the date part is sent, so a
            // single-day report has equal from and to dates.
            var dateFrom = Filter_Date.FromValue.Value.Date;
            var dateTo = Filter_Date.ToValue.Value.Date;
            // No counter or goods type is sent as 0: no filter on that field.
            var counterId = Current_Counter == null ? 0 : Current_Counter.CounterId;
            var materialtype = Current_MaterialType == null ? 0 : Current_MaterialType.Code;

            // The filter values above are read on the UI thread because the background lambda must
            // not touch controls.
            Runner.RunInBackground(() =>
            {
                using (var db = new ReportDataDataContext(DBMLHelper.DataConfigurations.SQLServerAddress))
                {
                    // listBuild is replaced before the empty check. After a load that finds no
                    // rows, picking a line still shown in the grid therefore finds no detail
                    // lines.
                    listBuild = db.sp_DoanhThuTheoQuay(dateFrom, dateTo, counterId, materialtype).ToArray();
                }
                // With no rows, the method returns before numbering and before the main-thread
                // update. The grid and the total keep the previous load's values, but
                // listPaymentSumary is already the new empty list, so the summary export and print
                // do nothing.
                if (listBuild.Length == 0)
                {
                    MessageBoxHelper.ShowMessageBox("Không tìm thấy dữ liệu");
                    return;
                }

                // As for the areas, each row carries its counter's totals, so the totals are
                // taken from the group key rather than summed.
                listPaymentSumary = listBuild.GroupBy(b => new
                {
                    b.CounterName,
                    b.CounterId,
                    b.DiscountByUserMoney,
                    b.DiscountOnBuild,
                    b.DiscountOnBuildByTotalMoney,
                    b.DiscountOnItem,
                    b.TradeMoney,
                    b.TotalMoney,
                    b.VATMoney,
                    b.TotalDiscount,
                    b.VoucherMoney
                }).Select(g => new PaymentSumary
                {
                    Style = g.Key.CounterName,
                    Id = g.Key.CounterId,
                    Money = g.Key.TotalMoney ?? 0,
                    WholePrice = g.Key.TradeMoney ?? 0,
                    TaxMoney = g.Key.VATMoney ?? 0,
                    Discount = g.Key.TotalDiscount ?? 0,
                    DiscountByUserMoney = g.Key.DiscountByUserMoney ?? 0,
                    DiscountOnBuild = g.Key.DiscountOnBuild ?? 0,
                    DiscountOnBuildByTotalMoney = g.Key.DiscountOnBuildByTotalMoney ?? 0,
                    DiscountOnItem = g.Key.DiscountOnItem ?? 0,
                    VoucherMoney = g.Key.VoucherMoney ?? 0
                }).ToList();

                // STT is 1-based in group order. GroupBy keeps the order in which each counter
                // first appears, so counters first seen in rows 1, 4 and 9 get 1, 2 and 3.
                int stt = 1;
                foreach (var p in listPaymentSumary)
                    p.STT = stt++;

                Runner.RunInMainThread(() =>
                {
                    // Null money fields were taken as 0 above, so a counter with a null TotalMoney
                    // adds nothing to this total.
                    TextBox_TotalPayment.Text = listPaymentSumary.Sum(s => s.Money).ToString("C", NumberConverter.nfiMortgageEzy);
                    ListView_Payment4Counter.ItemsSource = listPaymentSumary;
                    ListView_Payment4Counter.Items.Refresh();
                });
            }, ControlLocker_Main);
        }
    }
}
