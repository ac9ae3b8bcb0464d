/*
 * A WPF report view that lists the stock input or output journal for a date range and optional
 * filters, with the direction fixed by the code passed to the constructor. On first load it wires
 * the command bar callbacks, fills the filter lists and sets a month-to-date range. ReLoadData
 * reads the filter selections on the UI thread, runs the stored procedure in the background, then
 * binds the rows and shows money totals on the main thread. The resulting array is shared by
 * reload, Excel export and print. Double-clicking a row opens the stock input screen on that
 * document and closes this popup.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Windows;
using ThreadHelper;
using Viewer;
using DBMLHelper;
using System.Windows.Input;
using ReportShared.Ultilities;
using SuperMartReport.DatasFromDB;
using ReportShared.UserControls;
using ReportShared;
using SuperMartShared.Constants;
using SuperMartShared.DataReports;
using SuperMartShared;
using SuperMartShared.Utilities;
using ElvaDex;
using Utilities.Converters;
using WelviNix;
using SuperMartShared.DatatCache;
using PagingFilter.Filter;
using SharedData = SuperMartShared.SharedData;

namespace SuperMartReport
{
    /// <summary>
    /// Interaction logic for ReportIOStock.xaml
    /// </summary>
    public partial class ReportIOStock : IView
    {
        private DateTime date;
        /// <summary>
        /// "N" selects input behaviour everywhere in this class; any other value is treated as
        /// output, for example the IO type filter uses "X" for anything not "N".
        /// </summary>
        private string IOType;//N or X

        public Action<long, string> ActionShowIOStock;

        /// <summary>
        /// Replaced as a whole by each reload and read by both export methods and the totals.
        /// </summary>
        private DatasFromDB.sp_NhatKyNhapXuatTongHopResult[] listDataDetail;

        public ReportIOStock(string iotype)
        {
            InitializeComponent();
            IOType = iotype;
            // Removing the handler before adding it keeps it registered once.
            Loaded -= ReportIOStock_Loaded;
            Loaded += ReportIOStock_Loaded;
        }

        /// <summary>
        /// These selection properties return null when nothing is chosen, and ReLoadData then
        /// passes 0 or an empty string for that filter.
        /// </summary>
        private WelviNix.SupplierInfo Current_Supplier
        {
            get { return SupplierControl_Payment.Current_SupplierInfo; }
        }

        private WelviNix.IOTypeInfo CurrentIOType
        {
            get { return (WelviNix.IOTypeInfo) Filter_IOType.SelectedItem; }
        }

        private WelviNix.StockInfo Current_Stock
        {
            get { return (WelviNix.StockInfo)Filter_Stock.SelectedItem; }
        }

        private WelviNix.LoginUserListInfo Current_UserLogin
        {
            get { return (WelviNix.LoginUserListInfo)Filter_UserLogIn.SelectedItem; }
        }

        private WelviNix.LoginUserListInfo Current_UserProcess
        {
            get { return (WelviNix.LoginUserListInfo)Filter_UserProcess.SelectedItem; }
        }

        private WelviNix.MaterialInfo CurrentMaterialInfo
        {
            get { return MaterialControl_Sell.Current_MaterialInfo; }
        }

        #region Load

        private void ReportIOStock_Loaded(object sender, RoutedEventArgs e)
        {
            // WPF can raise Loaded more than once, so the isload flag keeps command wiring and
            // filter setup to a single run.
            if (isload) return;
            isload = true;
            // The first callback resets every filter and the date range; the rest are handed to
            // the command bar for reload, close, the list to use, export, print and the report
            // title.
            Report_Command_Main.InitCommand(() =>
                                                {
                                                    // For example, on the 15th of a month the range
                                                    // becomes the 1st of that month through now.
                                                    date = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);

                                                    Filter_Date.FromValue = date;
                                                    Filter_Date.ToValue = DateTime.Now;
                                                    Filter_IOType.ClearFilter();
                                                    SupplierControl_Payment.Clear();
                                                    Filter_Stock.ClearFilter();
                                                    Filter_UserLogIn.ClearFilter();
                                                    Filter_UserProcess.ClearFilter();
                                                }, () => ReLoadData(), () => ViewerHelper.CloseReport(this),
                                            () => ListView_IOStock, () => ExportExcel(), null, null,
                                            () => ExportExcel2Print(), () => "Nhật ký nhập xuất");
            SetupFilter();
            SetupEvent();

            date = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);

            Filter_Date.FromValue = date;
            Filter_Date.ToValue = DateTime.Now;
            // Only first load sets the range filter type; the reset callback leaves it as it is.
            Filter_Date.FilterType = DateFilterType.Range; 
        }

        private void ExportExcel()
        {
            // Returns silently when the list shows nothing, but shows a message when the list has
            // items and the data array is null or empty.
            if (ListView_IOStock.Items == null || ListView_IOStock.Items.Count == 0) return;
            if (listDataDetail == null || listDataDetail.Length == 0)
            {
                MessageBox.Show("Không có dữ liệu để xuất");
                return;
            }
            ExportHelper.ExportToExcel(listDataDetail, @"ExcelTemplate\NhatKyNhapXuatTongHop.xls", (vmex) =>
                {
                    // Each parameter fills a placeholder in the Excel template, with fixed
                    // fallback text when no current company is set.
                    vmex.Parameters.Add("TenCty", SharedData.SharedData.CurrentCompany == null ? "Tên công ty" : SharedData.SharedData.CurrentCompany.CompanyName);
                    vmex.Parameters.Add("DiaChi", SharedData.SharedData.CurrentCompany == null ? "Địa chỉ" : SharedData.SharedData.CurrentCompany.Address);
                    vmex.Parameters.Add("PhoneFax", SharedData.SharedData.CurrentCompany == null ? "" : string.Format("ĐT: {0}  -  Fax: {1}", SharedData.SharedData.CurrentCompany.Phone, SharedData.SharedData.CurrentCompany.Fax));
                    vmex.Parameters.Add("MST", SharedData.SharedData.CurrentCompany == null ? "" : "MST: " + SharedData.SharedData.CurrentCompany.TaxCode);
                    vmex.Parameters.Add("Ngay", Filter_Date.ToString());
                    vmex.Parameters.Add("DieuKienLoc", GetFilterDescription());
                    // The counterpart label is supplier for input and customer for output.
                    vmex.Parameters.Add("DoiTuong", IOType == "N" ? "Nhà cung cấp" : "Khách hàng");
                    vmex.Parameters.Add("Title", (IOType == "N" ? "NHẬT KÝ NHẬP KHO" : "NHẬT KÝ XUẤT KHO"));
                });
        }

        private void ExportExcel2Print()
        {
            // Same checks and header values as ExportExcel, but sent to print and without the
            // Title parameter.
            if (ListView_IOStock.Items == null || ListView_IOStock.Items.Count == 0) return;
            if (listDataDetail == null || listDataDetail.Length == 0)
            {
                MessageBox.Show("Không có dữ liệu để xuất");
                return;
            }
            ExportHelper.PrintByExcel(listDataDetail, @"ExcelTemplate\NhatKyNhapXuatTongHop.xls", (vmex) =>
            {
                vmex.Parameters.Add("TenCty", SharedData.SharedData.CurrentCompany == null ? "Tên công ty" : SharedData.SharedData.CurrentCompany.CompanyName);
                vmex.Parameters.Add("DiaChi", SharedData.SharedData.CurrentCompany == null ? "Địa chỉ" : SharedData.SharedData.CurrentCompany.Address);
                vmex.Parameters.Add("PhoneFax", SharedData.SharedData.CurrentCompany == null ? "" : string.Format("ĐT: {0}  -  Fax: {1}", SharedData.SharedData.CurrentCompany.Phone, SharedData.SharedData.CurrentCompany.Fax));
                vmex.Parameters.Add("MST", SharedData.SharedData.CurrentCompany == null ? "" : "MST: " + SharedData.SharedData.CurrentCompany.TaxCode);
                vmex.Parameters.Add("Ngay", Filter_Date.ToString());
                vmex.Parameters.Add("DieuKienLoc", GetFilterDescription());
                vmex.Parameters.Add("DoiTuong", IOType == "N" ? "Nhà cung cấp" : "Khách hàng");
            });
        }

        private object GetFilterDescription()
        {
            // Only the stock and login-user selections go into the description; the other slots
            // are null.
            return ReportSharedInfo.GetFilterDescription(null, null, Current_Stock, null, null, null, null, Current_UserLogin);
        }

       

        #region Events CTHoaDon

        private void SetupEvent()
        {
            ListView_IOStock.MouseDoubleClick -= ListView_IOStock_MouseDoubleClick;
            ListView_IOStock.MouseDoubleClick += ListView_IOStock_MouseDoubleClick;
        }

        
        #endregion

        private void ListView_IOStock_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            if (ListView_IOStock.SelectedItem == null) return;
            // The target screen gets the same direction, so an input row opens the input screen.
            var stockinput = new SuperMartManager.StockInput(IOType) {bUse4ShowDataFirst = true};
            ViewManager.ShowView(stockinput, "Phiếu nhập xuất", "OutPut Bill", "ChangeBuildToStock");
            // The document lookup runs in Action_AfterLoaded once the target screen has loaded,
            // using the IONumber of the row selected in this list.
            stockinput.Action_AfterLoaded = () =>
            {
                stockinput.FindIOStock(((DatasFromDB.sp_NhatKyNhapXuatTongHopResult)ListView_IOStock.SelectedItem).IONumber);
            };
            ViewManager.ClosePopup(this);
        }

        
        private void SetupFilter()
        {
            Filter_Stock.ItemsSource = DatatCaches.Shared_StockInfos;
            // Only IO types whose Type matches this report's direction are offered.
            Filter_IOType.ItemsSource = DataContextHelper.GetGenericEntitiesWithExp<IOTypeInfo>(i => i.Type == (IOType == "N" ? "N" : "X"));
            // The partner picker is limited to suppliers for input and customers for output.
            if (IOType == "N")
                SupplierControl_Payment.SetSupplierTypes(Supplier_Type.Supplier.TypeId);
            else
                SupplierControl_Payment.SetSupplierTypes(Supplier_Type.Customer.TypeId);
            // Both user filters draw from the same cached user list.
            Filter_UserLogIn.ItemsSource = DatatCaches.Shared_LoginUserListInfos;
            Filter_UserProcess.ItemsSource = DatatCaches.Shared_LoginUserListInfos;
        }

        #endregion

        #region ReloadData

        private bool isload = false;

        private void ReLoadData()
        {
            // Cleared first, so an export started while the query runs finds no data and stops.
            listDataDetail = null;
            // Times are dropped, so both ends of the range are midnight values; the stored
            // procedure decides how the end day is treated.
            DateTime datefrom = Filter_Date.FromValue.Value.Date;
            DateTime dateto = Filter_Date.ToValue.Value.Date;
            var supplierId = Current_Supplier == null ? 0 : Current_Supplier.SupplierId;
            var stockId = Current_Stock == null ? 0 : Current_Stock.StockId;
            var UserLoginId = Current_UserLogin == null ? 0 : Current_UserLogin.LoginId;
            var UserProcessId = Current_UserProcess == null ? 0 : Current_UserProcess.LoginId;
            var iotypeId = CurrentIOType == null ? 0 : CurrentIOType.IOTypeId;
            var ItemCode = CurrentMaterialInfo == null ? "" : CurrentMaterialInfo.MaterialCode;
            // Every filter value is captured here, before leaving the UI thread, because the
            // controls may only be read on that thread.
            var SerialNumber = TextBox_SerialNumber.Text;
            // ControlLocker_Main is passed to the runner along with the work.
            ThreadHelper.Runner.RunInBackground(() =>
                {
                    using (var db = new ReportDataDataContext(DataConfigurations.SQLServerAddress))
                    {
                        // ToArray reads all rows before the data context is disposed at the end of
                        // the using block.
                        listDataDetail = db.sp_NhatKyNhapXuatTongHop(datefrom, dateto, supplierId, stockId, iotypeId, IOType, UserLoginId, UserProcessId, ItemCode, SerialNumber).ToArray();
                    }

                    // The list and text boxes may only be updated on the main thread, so the UI
                    // work is sent back there.
                    ThreadHelper.Runner.RunInMainThread(() =>
                        {
                            // The filter helper receives a lambda, so it reads whichever array is
                            // current when it runs.
                            ViewPagingFilterHelper.SetupXceedFilter<DatasFromDB.sp_NhatKyNhapXuatTongHopResult>(ListView_IOStock, () => listDataDetail, FilterPanel_Main);
                            ListView_IOStock.Items.Refresh();

                            // Totals add up every returned row, not only the rows left visible by
                            // the list filter.
                            TextBox_TotalMoney.Text = listDataDetail.Sum(s => s.TotalMoney).ToString("C", NumberConverter.nfiGarsaRex);
                            // A Sum over nullable decimals skips null values and yields 0 rather
                            // than null when there are none, so .Value does not fail; rows with
                            // 10, null and 5 give 15.
                            TextBox_TotalTaxMoney.Text = listDataDetail.Sum(s => s.TaxMoney).Value.ToString("C", NumberConverter.nfiGarsaRex);
                            TextBox_TotalTradeMoney.Text = listDataDetail.Sum(s => s.TradeMoney).ToString("C", NumberConverter.nfiGarsaRex);
                        });


                }, ControlLocker_Main);
        }
        #endregion
    }
}
