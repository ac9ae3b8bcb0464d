/*
 * Builds a per-customer commission revenue report as a WPF view. LoadData reads the date, customer
 * and material-type filters on the UI thread, then runs one stored procedure in the background. It
 * caches the raw rows in listBuild_BanSi and groups them into the numbered summary rows shown in
 * the upper grid, with their money total. Selecting a summary row filters that cache by customer
 * id into listPaymentSumaryDetail_BanSi, which fills the detail grid and quantity total. The
 * detail export and print read that array, so LoadData must run before a selection and a selection
 * before either of them.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using DBMLHelper;
using Shared.ControlLocker;
using WelviNix;
using SuperMartShared.Constants;
using SuperMartShared.DataReports;
using SuperMartShared.SharedData;
using SuperMartShared.Utilities;
using ThreadHelper;
using Utilities.Converters;
using ElvaDex;
using Viewer;
using XceedGrid;
using Xceed.Wpf.DataGrid;
using SuperMartReport.DatasFromDB;
using ReportShared.Ultilities;

namespace SuperMartReport
{
    /// <summary>
    /// Interaction logic for ReportPayment4CustomerCommision.xaml
    /// </summary>
    public partial class ReportPayment4CustomerCommision : UserControl, IView
    {
        /// <summary>
        /// Summary rows rebuilt by each LoadData, one per customer and commission percentage; bound
        /// to ListView_Payment4Supplier and summed into TextBox_TotalPayment.
        /// </summary>
        List<PaymentSumaryCommision> listPaymentSumary;
        /// <summary>
        /// Detail rows of the selected summary row; the only source for ExportExcel2PrintDetail and
        /// PrintDetail.
        /// </summary>
        sp_DoanhThuTheoKH_BanSi_HoaHongResult[] listPaymentSumaryDetail_BanSi;
        /// <summary>
        /// Raw rows from the last stored-procedure call, kept so that a selection change filters
        /// them in memory instead of querying again.
        /// </summary>
        sp_DoanhThuTheoKH_BanSi_HoaHongResult[] listBuild_BanSi;
        /// <summary>
        /// Set on the first Loaded event so the setup below runs once, because WPF raises Loaded
        /// again whenever the control re-enters the visual tree.
        /// </summary>
        bool isViewLoaded = false;

        public ReportPayment4CustomerCommision()
        {
            this.InitializeComponent();
            // Removing before adding leaves exactly one subscription, however many times the
            // constructor's wiring runs.
            this.Loaded -= new RoutedEventHandler(this.ReportPayment4CustomerCommision_Loaded);
            this.Loaded += new RoutedEventHandler(this.ReportPayment4CustomerCommision_Loaded);
        }

        /// <summary>
        /// The customer picked in the supplier control; LoadData sends 0 when this is null.
        /// </summary>
        private SupplierInfo Current_Supplier
        {
            get
            {
                return this.SupplierControl_Payment.Current_SupplierInfo; 
            }
        }
        /// <summary>
        /// The combo's selection cast to CMaterialType; it is null when nothing is selected,
        /// including after the Clear command.
        /// </summary>
        private CMaterialType Current_MaterialType
        {
            get { return (CMaterialType)this.ComboBox_MaterialType.SelectedItem; }
        }


        void ReportPayment4CustomerCommision_Loaded(object sender, RoutedEventArgs e)
        {
            if (isViewLoaded) return;
            isViewLoaded = true;
            
            // Restricts the picker to customer-type entries, so the supplier id passed to the
            // query is a customer's.
            this.SupplierControl_Payment.SetSupplierTypes(new long[] { Supplier_Type.Customer.TypeId });
            this.Filter_Date.FromValue = System.DateTime.Today;
            this.Filter_Date.ToValue = System.DateTime.Today;

            // Each Code comes from Enum_MaterialType and becomes the material-type argument of the
            // stored procedure.
            var listMaterialType = new List<CMaterialType>(); 
            listMaterialType.Add(new CMaterialType { Code = (int)Enum_MaterialType.HangHoa, Name = "Hàng hóa" }); 
            listMaterialType.Add(new CMaterialType { Code = (int)Enum_MaterialType.HangKyGoi, Name = "Hàng ký gửi" }); 
            listMaterialType.Add(new CMaterialType { Code = (int)Enum_MaterialType.MaMo, Name = "Hàng mã mở" }); 
            listMaterialType.Add(new CMaterialType { Code = (int)Enum_MaterialType.MaGop, Name = "Hàng mã gộp" });

            this.ComboBox_MaterialType.ItemsSource = listMaterialType;

            // The callbacks are passed by position, so their order must match InitCommand's
            // parameter list; moving one lambda would bind it to a different command.
            ReportCommand_View.InitCommand(
            //Clear
            () =>
            {
                this.SupplierControl_Payment.Clear();
                this.ComboBox_MaterialType.SelectedItem = null;
                this.Filter_Date.FromValue = System.DateTime.Today;
                this.Filter_Date.ToValue = System.DateTime.Today;
            },
            //View
            () => this.LoadData(),
            //Close
            () => ViewerHelper.CloseReport(this),
            //View2
            () => this.ListView_Payment4Supplier,
            //ExportExcel2
            () => ExportExcel2Print(),
            //ExportItemDescription
            null,
            //Export Excel All
            null,
            //Print Other
            () => PrintbyExcel(),
            //Print
            () => this.ExportExcel2PrintDetail(),
            //Print Other
            null,
            //Export PrInvitation
            null,
            //Print
            () => this.PrintDetail(),
            //FactoryPrint_HSD
            () => string.Empty);

            // Wires row selection in the summary grid to loading that customer's detail rows.
            SetupEvent();

            // Starts with no customer, so a first View queries with customer id 0.
            SupplierControl_Payment.Clear();
        }

        /// <summary>
        /// DoiTuong is the selected customer's name, or empty when no customer is selected. The
        /// company lines are empty when there is no current company.
        /// </summary>
        void ExportExcel2PrintDetail()
        {
            // Nothing is exported until a summary row has been selected and it produced at least
            // one detail row.
            if (listPaymentSumaryDetail_BanSi == null || listPaymentSumaryDetail_BanSi.Length == 0) return;

            ExportHelper.ExportToExcel(listPaymentSumaryDetail_BanSi, "ExcelTemplate/PaymentSumaryDetailTemplate.xls",
                 new System.Action<ExcelExporter>((vmex) =>
                 {
                     vmex.Parameters.Add("LoaiHinh", "Tên khách hàng: ");
                     vmex.Parameters.Add("TieuDe", "Doanh thu theo từng khách hàng");
                     vmex.Parameters.Add("Ngay", Filter_Date.ToString());
                     // The selected row is read through an `as` cast to PaymentSumary and its
                     // Style, the customer name grouped in LoadData, is printed.
                     vmex.Parameters.Add("DoiTuong", ListView_Payment4Supplier.SelectedItem == null ? "" : (ListView_Payment4Supplier.SelectedItem as PaymentSumary).Style);
                     //Tieu ngu
                     vmex.Parameters.Add("TenCty", SuperMartShared.SharedData.SharedData.CurrentCompany == null ? "" : SuperMartShared.SharedData.SharedData.CurrentCompany.CompanyName);
                     vmex.Parameters.Add("DiaChi", SuperMartShared.SharedData.SharedData.CurrentCompany == null ? "" : SuperMartShared.SharedData.SharedData.CurrentCompany.Address);
                     vmex.Parameters.Add("PhoneFax", SuperMartShared.SharedData.SharedData.CurrentCompany == null ? "" : string.Format("ĐT: {0}  -  Fax: {1}", SuperMartShared.SharedData.SharedData.CurrentCompany.Phone, SuperMartShared.SharedData.SharedData.CurrentCompany.Fax));
                     vmex.Parameters.Add("MST", SuperMartShared.SharedData.SharedData.CurrentCompany == null ? "" : "MST: " + SuperMartShared.SharedData.SharedData.CurrentCompany.TaxCode);
                 }
                 ));
        }

        /// <summary>
        /// Detaching before attaching keeps a single SelectionChanged handler, so one selection
        /// never filters the detail twice.
        /// </summary>
        void SetupEvent()
        {
            this.ListView_Payment4Supplier.SelectionChanged -= ListView_Payment4Supplier_SelectionChanged;
            this.ListView_Payment4Supplier.SelectionChanged += ListView_Payment4Supplier_SelectionChanged;
        }

        /// <summary>
        /// Fills the same template and parameters as ExportExcel2PrintDetail, but sends the result
        /// to printing instead of to a file.
        /// </summary>
        void PrintDetail()
        {
            if (listPaymentSumaryDetail_BanSi == null || listPaymentSumaryDetail_BanSi.Length == 0) return;

            ExportHelper.PrintByExcel(listPaymentSumaryDetail_BanSi, "ExcelTemplate/PaymentSumaryDetailTemplate.xls",
                 new System.Action<ExcelExporter>((vmex) =>
                 {
                     vmex.Parameters.Add("LoaiHinh", "Tên khách hàng: ");
                     vmex.Parameters.Add("TieuDe", "Doanh thu theo từng khách hàng");
                     vmex.Parameters.Add("Ngay", Filter_Date.ToString());
                     vmex.Parameters.Add("DoiTuong", ListView_Payment4Supplier.SelectedItem == null ? "" : (ListView_Payment4Supplier.SelectedItem as PaymentSumary).Style);
                     //Tieu ngu
                     vmex.Parameters.Add("TenCty", SuperMartShared.SharedData.SharedData.CurrentCompany == null ? "" : SuperMartShared.SharedData.SharedData.CurrentCompany.CompanyName);
                     vmex.Parameters.Add("DiaChi", SuperMartShared.SharedData.SharedData.CurrentCompany == null ? "" : SuperMartShared.SharedData.SharedData.CurrentCompany.Address);
                     vmex.Parameters.Add("PhoneFax", SuperMartShared.SharedData.SharedData.CurrentCompany == null ? "" : string.Format("ĐT: {0}  -  Fax: {1}", SuperMartShared.SharedData.SharedData.CurrentCompany.Phone, SuperMartShared.SharedData.SharedData.CurrentCompany.Fax));
                     vmex.Parameters.Add("MST", SuperMartShared.SharedData.SharedData.CurrentCompany == null ? "" : "MST: " + SuperMartShared.SharedData.SharedData.CurrentCompany.TaxCode);
                 }
                 ));
        }

        void PrintbyExcel()
        {
            if (listPaymentSumary == null || listPaymentSumary.Count == 0)
            {

                return;
            }
        }

        void ListView_Payment4Supplier_SelectionChanged(object sender, DataGridSelectionChangedEventArgs e)
        {
            // Rebinding ItemsSource can clear the selection and raise this event with no selected
            // item; that case is ignored.
            if (this.ListView_Payment4Supplier.SelectedItem == null) return;
            var fromDate = this.Filter_Date.FromValue.Value;
            var toDate = this.Filter_Date.ToValue.Value;
            // Grid selection is read here on the UI thread, because WPF controls must not be
            // touched from the background worker.
            var paymentsumary = (this.ListView_Payment4Supplier.SelectedItem as PaymentSumary);
            ThreadHelper.Runner.RunInBackground(() =>
            {
                listPaymentSumaryDetail_BanSi = new sp_DoanhThuTheoKH_BanSi_HoaHongResult[0];
                // Filters the cache from the last LoadData by customer id; for example, cached
                // rows with SupplierId 5, 5 and 7 and a selected Id of 5 give two detail rows.
                listPaymentSumaryDetail_BanSi = listBuild_BanSi.Where(b => b.SupplierId == paymentsumary.Id).ToArray();
                Runner.RunInMainThread(() =>
                {
                    // The quantity total is the sum over the filtered detail rows only, so it
                    // changes with each selected customer.
                    this.TextBox_TotalQuantity.Text = listPaymentSumaryDetail_BanSi.Sum(s => s.Quantity).ToString();

                    ListView_Payment4SupplierDetail.ItemsSource = listPaymentSumaryDetail_BanSi;
                    // Refresh redraws rows even when the grid is bound again to an array of the
                    // same shape.
                    ListView_Payment4SupplierDetail.Items.Refresh();
                });
            },
            ControlLocker_Main);
        }

        void ExportExcel2Print()
        {
            if (listPaymentSumary == null || listPaymentSumary.Count == 0)
            {

                return;
            }
        }

        /// <summary>
        /// Runs the report query for the current filters and replaces both the summary list and the
        /// raw-row cache.
        /// </summary>
        void LoadData()
        {
            this.listPaymentSumary = new List<PaymentSumaryCommision>();

            // Both date filters must hold values; Nullable.Value throws InvalidOperationException
            // when either is empty.
            var FromDate = this.Filter_Date.FromValue.Value;
            var ToDate = this.Filter_Date.ToValue.Value;
            // Filter values are copied into locals here so that the background lambda never reads
            // controls.
            var materialtype = Current_MaterialType == null ? 0 : Current_MaterialType.Code;
            var supplierId = Current_Supplier == null ? 0 : Current_Supplier.SupplierId;

            ThreadHelper.Runner.RunInBackground(() =>
            {
                listPaymentSumary = new List<PaymentSumaryCommision>();
                // ToArray runs the stored procedure and materializes every row before the using
                // block disposes the data context.
                using (var dataContext = new ReportDataDataContext(DataConfigurations.SQLServerAddress))
                {
                    listBuild_BanSi = dataContext.sp_DoanhThuTheoKH_BanSi_HoaHong(
                        FromDate,
                        ToDate,
                        supplierId,
                        materialtype).ToArray();

                    // With no rows, the message is shown and the background work ends before the
                    // UI update, so both grids keep what they showed before.
                    if (listBuild_BanSi == null || listBuild_BanSi.Length == 0)
                    {
                        MessageBoxHelper.ShowMessageBox("Không tìm thấy dữ liệu)");
                        return;
                    }

                    // PercentCommision is part of the key, so a customer sold at two percentages
                    // gets two rows. For example, rows (Id 5, 10%, TotalPrice 100) and (Id 5, 10%,
                    // 250) merge into one row with Money 350. Each summed field uses .Value, so a
                    // null in any of them throws.
                    listPaymentSumary = listBuild_BanSi
                       .GroupBy(b => new { b.SupplierId, b.SupplierName, b.PercentCommision })
                       .Select(g => new PaymentSumaryCommision
                       {
                           Style = g.Key.SupplierName,
                           Money = g.Sum(build => build.TotalPrice.Value),
                           Id = g.Key.SupplierId,
                           PercentCommision = g.Key.PercentCommision,
                           WholePrice = g.Sum(build => build.TotalWholePrice.Value),
                           TaxMoney = g.Sum(build => build.TaxMoney.Value),
                           Discount = g.Sum(build => build.TotalDiscount.Value),
                           Commision = g.Sum(build => build.HoaHong.Value)
                       })
                       .ToList();
                }

                // Numbers the rows 1 to n in the order GroupBy produced them, which is the order
                // each key first appears in the procedure's rows.
                int stt = 1;
                foreach (var item in listPaymentSumary)
                {
                    item.STT = stt;
                    stt++;
                }
                 
                // Binding and totals are applied back on the UI thread once the list is complete.
                Runner.RunInMainThread(() =>
                {
                    // The total is formatted as currency with NumberConverter.nfiGarsaRex. For
                    // example, rows of 100 and 250 give the currency form of 350.
                    TextBox_TotalPayment.Text = listPaymentSumary.Sum(s => s.Money).ToString("C", NumberConverter.nfiGarsaRex);
                    // The grid is bound to the new list object, so the old summary rows are
                    // dropped along with their selection.
                    ListView_Payment4Supplier.ItemsSource = listPaymentSumary;
                    ListView_Payment4Supplier.Items.Refresh();
                });
            },
            ControlLocker_Main);
        } 

    }
}
