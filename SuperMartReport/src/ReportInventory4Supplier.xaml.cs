/*
 * Lets the user pick a supplier and a date range, loads that supplier's inventory movement rows in
 * the background, shows them in a list and exports them to an Excel template. On the first Loaded
 * event the supplier picker and default dates are set and the buttons are wired. View validates
 * the inputs, runs the query off the UI thread and stores the rows in results1 before binding them
 * on the main thread. Print and New depend on that shared state: Print exports whatever View last
 * stored, and New only resets the inputs.
 */
using System;
using System.Data.Linq;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Assergs.Windows;
using PagingFilter.Filter;
using WelviNix;
using WelviNix.Data;
using SuperMartShared;
using SuperMartShared.DataReports;
using SuperMartShared.SharedData;
using SuperMartShared.Utilities;
using ThreadHelper;
using ElvaDex;
using VMUserControls;
using Viewer;
using XceedGrid;

namespace SuperMartReport
{
    /// <summary>
    /// Interaction logic for ReportInventory4Supplier.xaml
    /// </summary>
	public partial class ReportInventory4Supplier : VMUserControl, IView
    {
        /// <summary>
        /// Lets ReportInventory_Loaded run its setup once, even if the control raises Loaded again.
        /// </summary>
        private bool isload = false;

        /// <summary>
        /// First day of the month at construction time, so a control built on 17 March defaults to
        /// 1 March 00:00; both load and New reuse it.
        /// </summary>
        private DateTime date = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);

        public ReportInventory4Supplier()
        {
            InitializeComponent();
            // Removing before adding keeps this handler attached at most once.
            Loaded -= ReportInventory_Loaded;
            Loaded += ReportInventory_Loaded;
        } 

        #region Properies
        private SupplierInfo Current_Supplier
        {
            get
            {
                return SupplierControl_Inventory.Current_SupplierInfo;
            }
        }      
        #endregion

        #region Load Data and Event
        
        private void ReportInventory_Loaded(object sender, RoutedEventArgs e)
        {
            if (isload) return;
            isload = true;

            // Limits the picker to suppliers of the Supplier type id.
            SupplierControl_Inventory.SetSupplierTypes(new long[] { SuperMartShared.Constants.Supplier_Type.Supplier.TypeId });

            Filter_Date.FromValue = date;
            Filter_Date.ToValue = DateTime.Now;
            Filter_Date.FilterType = DateFilterType.Range;

            SetupEvent();
        }

        private void SetupEvent()
        {
            Button_Exit.Click -= ((s, e) => ViewerHelper.CloseReport(this));
            Button_Exit.Click += ((s, e) => ViewerHelper.CloseReport(this));

            Button_View.Click -= ((s, e) => LoadAndShowReport());
            Button_View.Click += ((s, e) => LoadAndShowReport());

            Button_New.Click -= Button_New_Click;
            Button_New.Click += Button_New_Click;

            Button_Print.Click -= ((s, e) => ExportExcel());
            Button_Print.Click += ((s, e) => ExportExcel());
        }

        /// <summary>
        /// Resets only the supplier and the dates; results1 and the list keep the previous rows.
        /// </summary>
        private void Button_New_Click(object sender, RoutedEventArgs e)
        {
            SupplierControl_Inventory.Clear();
            Filter_Date.FromValue = date;
            Filter_Date.ToValue = DateTime.Now;
            Filter_Date.FilterType = DateFilterType.Range;
        }

        /// <summary>
        /// Exports the rows from the last View, using the supplier selected now, which may not be
        /// the one those rows were loaded for.
        /// </summary>
        private void ExportExcel()
        {
            if (results1 == null || (results1.Count()) == 0 || Current_Supplier == null)
            {

                MessageBoxHelper.ShowMessageBox("Không có dữ liệu");
                return;
            }

            // Both paths sit under the application base directory, and the output name is fixed,
            // so every export writes to the same file.
            string templatedir = AppDomain.CurrentDomain.BaseDirectory + "ExcelTemplate/Inventory4SupplierTemplate.xls";
            string exportFile = AppDomain.CurrentDomain.BaseDirectory + "ExcelTemplate/Inventory4SupplierExport.xls";

            if (!File.Exists(templatedir))
            {
                MessageBoxHelper.ShowMessageBox("Không tìm thấy file" + templatedir + ". Xin xem lại");
                return;
            }
            ExcelExporter exporter = new ExcelExporter(exportFile, 1);
            exporter.TemplateFileName = templatedir;
            exporter.Parameters.Add("TenNCC", "Tên nhà cung cấp: " + Current_Supplier.SupplierName);
            exporter.Parameters.Add("DCNCC", "Địa chỉ: " + Current_Supplier.Address);
            exporter.Parameters.Add("DTNCC", "Điện thoại: " + Current_Supplier.Phone);
            // The "to" part is added only when ToValue is set, e.g. "01/03/2024" alone or followed
            // by the end date in dd/MM/yyyy.
            exporter.Parameters.Add("Ngay", "Từ ngày: " + Filter_Date.FromValue.Value.Date.ToString("dd/MM/yyyy") + (Filter_Date.ToValue.HasValue ? " đến ngày: " + Filter_Date.ToValue.Value.Date.ToString("dd/MM/yyyy") : string.Empty));
            exporter.Parameters.Add("TenCty", SharedData.CurrentCompany.CompanyName);
            exporter.Parameters.Add("DiaChi", SharedData.CurrentCompany.Address);
            exporter.Parameters.Add("PhoneFax", "ĐT: " + SharedData.CurrentCompany.Phone + "\tFax: " + SharedData.CurrentCompany.Fax);
            exporter.Parameters.Add("GhiChuNCC", Current_Supplier.Note);
            exporter.Parameters.Add("MST", SharedData.CurrentCompany.TaxCode);
            exporter.Export(results1);
            // Opens the exported file with the shell's default handler for .xls.
            System.Diagnostics.Process.Start(exportFile);
        }

        /// <summary>
        /// Rows of the last finished load; null before any load and while a new one is running.
        /// </summary>
        sp_GetNhapXuatTon_NCCResult[] results1 = null;
        private void LoadAndShowReport()
        {
            // Cleared first so Print refuses stale or half-loaded data while validation or the
            // query is pending.
            results1 = null;
            if (!Filter_Date.FromValue.HasValue)
            {
                MessageBoxHelper.ShowMessageBox("Bạn chưa nhập ngày");
                return;
            }
            if (Current_Supplier == null)
            {
                MessageBoxHelper.ShowMessageBox("Bạn phại chọn NCC để xem");
                return;
            }
            // The dates are copied on the UI thread so the background worker does not read them
            // from the filter control.
            DateTime? fromvalue = Filter_Date.FromValue;
            DateTime? tovalue = Filter_Date.ToValue;
            ThreadHelper.Runner.RunInBackground(() =>
            {
                results1 = InventoryHelper.LoadData_GetNhapXuatTonNCC(fromvalue, tovalue, Current_Supplier.SupplierId, 0, 0, 0, string.Empty, 0);

                // The rows are bound on the main thread because WPF controls can only be touched
                // from the thread that owns them.
                ThreadHelper.Runner.RunInMainThread(() =>
                {
                    ListView_Inventory4Supplier.ItemsSource = results1;
                    ListView_Inventory4Supplier.Items.Refresh();
                });
            }, ControlLocker_Main);
        }
        #endregion
    }
}
