/*
 * Drives a WPF report of revenue per supplier over a date range. LoadData reads the date, supplier
 * and material-type filters on the UI thread, runs a stored-procedure query in the background,
 * keeps the raw rows in listBuild and groups them into one summary row per supplier for the upper
 * grid. Selecting a summary row filters listBuild down to that supplier for the detail grid and
 * the quantity total. The export and print actions read these cached lists, so they do nothing
 * until a query (or, for the detail actions, a selection) has filled them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using WelviNix;
using SuperMartReport.DatasFromDB;
using SuperMartShared;
using SuperMartShared.DataReports;
using SuperMartShared.SharedData;
using Viewer;
using ElvaDex;
using PagingFilter.Filter;
using ThreadHelper;
using Assergs.Windows.Controls;
using ReportShared;
using SuperMartShared.Utilities;
using System.Windows.Markup;
using ReportShared.Ultilities;
using XceedGrid;

namespace SuperMartReport
{
    /// <summary>
    /// Interaction logic for ReportPayment4Supplier.xaml
    /// </summary>
    public partial class ReportPayment4Supplier : UserControl, IView
    {
        /// <summary>
        /// Summary rows, one per supplier, bound to the upper grid and used by the summary export
        /// and print; rebuilt on each LoadData.
        /// </summary>
        List<PaymentSumary> listPaymentSumary;
        /// <summary>
        /// The rows of listBuild whose SupplierId matches the selected summary row; fed to the
        /// detail grid, the detail export and PrintDetail.
        /// </summary>
        sp_DoanhThuTheoNCCResult[] listPaymentSumaryDetail;
        /// <summary>
        /// Raw stored-procedure rows from the latest query that returned data; the selection
        /// handler filters this array without querying the database again.
        /// </summary>
        sp_DoanhThuTheoNCCResult[] listBuild;
        #region constructor
        /// <summary>
        /// Guards the one-time setup in the Loaded handler, since WPF raises Loaded again whenever
        /// the control is re-added to the visual tree.
        /// </summary>
        private bool isViewLoaded = false;

        public ReportPayment4Supplier()
        {
            InitializeComponent();
            // Removing the handler before adding it keeps a single subscription.
            this.Loaded -= ReportPayment4Supplier_Loaded;
            this.Loaded += ReportPayment4Supplier_Loaded;
        }
        private SupplierInfo Current_Supplier
        {
            get { return SupplierControl_Payment.Current_SupplierInfo; }
        }
        private CMaterialType Current_MaterialType
        {
            // Null when nothing is selected, and LoadData then sends 0 as the material-type code.
            get { return (CMaterialType)ComboBox_MaterialType.SelectedItem; }
        }
        #endregion

        private void ReportPayment4Supplier_Loaded(object sender, RoutedEventArgs e)
        {
            if (isViewLoaded) return;
            isViewLoaded = true;
            // Restricts the supplier picker to the supplier type id.
            SupplierControl_Payment.SetSupplierTypes(new long[] { SuperMartShared.Constants.Supplier_Type.Supplier.TypeId });
            Filter_Date.FromValue = DateTime.Today;
            Filter_Date.ToValue = DateTime.Today;

            // Each option's Code is the enum value that LoadData passes to the stored procedure as
            // the material-type filter.
            List<CMaterialType> items = new List<CMaterialType>();
            items.Add(new CMaterialType { Code = (int)Enum_MaterialType.HangHoa, Name = "Hàng hóa" });
            items.Add(new CMaterialType { Code = (int)Enum_MaterialType.HangKyGoi, Name = "Hàng ký gửi" });
            items.Add(new CMaterialType { Code = (int)Enum_MaterialType.MaMo, Name = "Hàng mã mở" });
            items.Add(new CMaterialType { Code = (int)Enum_MaterialType.MaGop, Name = "Hàng mã gộp" });
            ComboBox_MaterialType.ItemsSource = items;
            // The first lambda resets the supplier, the material type and both dates to today. The
            // other lambdas hook LoadData, closing, the summary grid, and the summary and detail
            // export and print methods into the report command bar.
            ReportCommand_View.InitCommand(() =>
            {
                SupplierControl_Payment.Clear();
                ComboBox_MaterialType.SelectedItem = null;
                Filter_Date.FromValue = DateTime.Today;
                Filter_Date.ToValue = DateTime.Today;
            }, () => LoadData(), () => ViewerHelper.CloseReport(this), () => this.ListView_Payment4Supplier, () => ExportExcel2Print(), null, null, () => PrintbyExcel(), () => ExportExcel2PrintDetail(), null, null, () => PrintDetail(), () => string.Empty);
            SetupEvent();
            SupplierControl_Payment.Clear();
            SetupSiLe();

        }

        private void SetupSiLe()
        {
           
        }
        private void ExportExcel2PrintDetail()
        {

            // There is nothing to export until a summary row has been selected and its detail rows
            // computed.
            if (listPaymentSumaryDetail == null || listPaymentSumaryDetail.Length == 0) return;

            // Both the detail export and PrintDetail read the selected summary row's Style for the
            // title, or an empty title when no summary row is selected.
            ExportHelper.ExportToExcel(listPaymentSumaryDetail, "ExcelTemplate/PaymentSumaryDetailTemplate.xls", (vmex) =>
            {
                vmex.Parameters.Add("LoaiHinh", "Tên nhà cung cấp: ");
                vmex.Parameters.Add("TieuDe", "Doanh thu theo từng nhà cung cấp");
                vmex.Parameters.Add("Ngay", Filter_Date.ToString());
                vmex.Parameters.Add("DoiTuong", ListView_Payment4Supplier.SelectedItem == null ? "" : ((PaymentSumary)ListView_Payment4Supplier.SelectedItem).Style);
                vmex.Parameters.Add("TenCty", SharedData.CurrentCompany == null ? "" : SharedData.CurrentCompany.CompanyName);
                vmex.Parameters.Add("DiaChi", SharedData.CurrentCompany == null ? "" : SharedData.CurrentCompany.Address);
                vmex.Parameters.Add("PhoneFax", SharedData.CurrentCompany == null ? "" : string.Format("ĐT: {0}  -  Fax: {1}", SharedData.CurrentCompany.Phone, SharedData.CurrentCompany.Fax));
                vmex.Parameters.Add("MST", SharedData.CurrentCompany == null ? "" : "MST: " + SharedData.CurrentCompany.TaxCode);

            });
         }

        private void SetupEvent()
        {
            this.ListView_Payment4Supplier.SelectionChanged -= this.ListView_Payment4Supplier_SelectionChanged;
            this.ListView_Payment4Supplier.SelectionChanged += this.ListView_Payment4Supplier_SelectionChanged;
        }

        private void PrintDetail()
        {
            if (listPaymentSumaryDetail == null || listPaymentSumaryDetail.Length == 0) return;

            ExportHelper.PrintByExcel(listPaymentSumaryDetail, "ExcelTemplate/PaymentSumaryDetailTemplate.xls", (vmex) =>
            {
                vmex.Parameters.Add("LoaiHinh", "Tên nhà cung cấp: ");
                vmex.Parameters.Add("TieuDe", "Doanh thu theo từng nhà cung cấp");
                vmex.Parameters.Add("Ngay", Filter_Date.ToString());
                vmex.Parameters.Add("DoiTuong", ListView_Payment4Supplier.SelectedItem == null ? "" : ((PaymentSumary)ListView_Payment4Supplier.SelectedItem).Style);
                vmex.Parameters.Add("TenCty", SharedData.CurrentCompany == null ? "" : SharedData.CurrentCompany.CompanyName);
                vmex.Parameters.Add("DiaChi", SharedData.CurrentCompany == null ? "" : SharedData.CurrentCompany.Address);
                vmex.Parameters.Add("PhoneFax", SharedData.CurrentCompany == null ? "" : string.Format("ĐT: {0}  -  Fax: {1}", SharedData.CurrentCompany.Phone, SharedData.CurrentCompany.Fax));
                vmex.Parameters.Add("MST", SharedData.CurrentCompany == null ? "" : "MST: " + SharedData.CurrentCompany.TaxCode);

            });
        }

        private void PrintbyExcel()
        {
            // Summary printing needs a LoadData run that returned rows.
            if (listPaymentSumary == null || listPaymentSumary.Count == 0) return;
            PaymentSumaryExport.PrintWithExcel(listPaymentSumary, "DOANH THU THEO NCC", "Nhà cung cấp", Filter_Date.ToString());
        }

        private void ListView_Payment4Supplier_SelectionChanged(object sender,Xceed.Wpf.DataGrid.DataGridSelectionChangedEventArgs e)
        {
            // A cleared selection leaves the previous detail rows and quantity total in place.
            if (this.ListView_Payment4Supplier.SelectedItem == null) return;

            DateTime fromDate = Filter_Date.FromValue.Value,
                           toDate = Filter_Date.ToValue.Value;

            // The row is captured on the UI thread so that the background filter does not touch
            // the grid.
            PaymentSumary paymentsumary = (PaymentSumary)this.ListView_Payment4Supplier.SelectedItem;

            ThreadHelper.Runner.RunInBackground(() =>
            {
                listPaymentSumaryDetail = new sp_DoanhThuTheoNCCResult[0];
                // Filters in memory. For example, selecting the summary row with Id 7 keeps every
                // listBuild row with SupplierId 7.
                listPaymentSumaryDetail = listBuild.Where(b => b.SupplierId == paymentsumary.Id).ToArray();


                // The grid and text box updates must run on the UI thread that owns them.
                Runner.RunInMainThread(() =>
                {
                    TextBox_TotalQuantity.Text = listPaymentSumaryDetail.Sum(s => s.Quantity).ToString();

                    ListView_Payment4SupplierDetail.ItemsSource = this.listPaymentSumaryDetail;
                    ListView_Payment4SupplierDetail.Items.Refresh();
                });




            }, ControlLocker_Main);
        }

        private void ExportExcel2Print()
        {
            if (listPaymentSumary == null || listPaymentSumary.Count == 0) return;
            // Exports the same summary list that PrintbyExcel prints, using the same title, column
            // heading and date-range text.
            PaymentSumaryExport.Export(listPaymentSumary,"DOANH THU THEO NCC", "Nhà cung cấp", Filter_Date.ToString());
        }
        private void LoadData()
        {
            listPaymentSumary = new List<PaymentSumary>();

            // Filter values are read here, before the background run, because WPF controls can
            // only be accessed on their own thread. The .Value calls require both dates to be set.
            DateTime FromDate = Filter_Date.FromValue.Value;
            DateTime ToDate = Filter_Date.ToValue.Value;
            CMaterialType materialtype = Current_MaterialType;
            SupplierInfo supplier = Current_Supplier;
      

            ThreadHelper.Runner.RunInBackground(() =>
            {
                listPaymentSumary = new List<PaymentSumary>();

                using (ReportDataDataContext proxy = new ReportDataDataContext(DBMLHelper.DataConfigurations.SQLServerAddress))
                {
                    // Dates are truncated to midnight. An unset supplier or material type is
                    // passed as 0.
                    listBuild = proxy.sp_DoanhThuTheoNCC(FromDate.Date, ToDate.Date, supplier == null ? 0 : supplier.SupplierId, materialtype == null ? 0 : materialtype.Code).ToArray();
                }
                // On an empty result the message is shown, and the grids and totals keep their
                // previous contents.
                if (listBuild == null || listBuild.Length == 0)
                {
                    MessageBoxHelper.ShowMessageBox("Không tìm thấy dữ liệu)");
                    return;
                }

                // Groups by supplier id and name. For example, two rows for one supplier with
                // TotalPrice 100 and 250 become one summary row with Money 350; whole price, tax
                // and discount are summed the same way.
                listPaymentSumary = listBuild.GroupBy(b => new { b.SupplierId, b.SupplierName }).Select(g => new PaymentSumary
                {
                    Style = g.Key.SupplierName,
                    Money = g.Sum(build => build.TotalPrice.Value),
                    Id = g.Key.SupplierId,
                    WholePrice = g.Sum(build => build.TotalWholePrice.Value),
                    TaxMoney = g.Sum(build => build.TaxMoney.Value),
                    Discount = g.Sum(build => build.TotalDiscount.Value)
                }).ToList();

                // Numbers the rows 1, 2, 3 and so on, in grouping order, for the STT column.
                int i = 1;
                foreach (PaymentSumary p in listPaymentSumary)
                {
                    p.STT = i;
                    i++;
                }
                Runner.RunInMainThread(() =>
                {
                    // The grand total of Money across all suppliers, formatted as currency with
                    // the shared NumberFormatInfo.
                    TextBox_TotalPayment.Text = listPaymentSumary.Sum(s => s.Money).ToString("C", Utilities.Converters.NumberConverter.nfiMortgageEzy);

                    ListView_Payment4Supplier.ItemsSource = this.listPaymentSumary;
                    ListView_Payment4Supplier.Items.Refresh();
                });
	    
						   
            }, ControlLocker_Main);
        }
   
    }
}
