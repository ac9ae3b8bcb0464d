/*
 * Lists stock receipts or issues that carry a discount, filtered by date range, supplier or
 * customer, stock, IO type, users and discount status, and lets the user mark or unmark the
 * discount as applied. ReLoadData reads the filter controls on the UI thread, runs the stored
 * procedure in the background, then binds the grid and fills the totals on the main thread. The
 * result array listDataDetail is shared by the grid, the check-box helpers, the exports and the
 * discount buttons, so each of them works on the rows from the last load. Marking and unmarking
 * write the recomputed tax and total back to the IOStock row and then reload.
 */
namespace SuperMartReport
{
    using Utilities.Converters;
    using WelviNix;
    using SuperMartManager;
    using SuperMartReport.DatasFromDB;
    using SuperMartShared;
    using SuperMartShared.Constants;
    using SuperMartShared.Data4Controls;
    using SuperMartShared.DatatCache;
    using SuperMartShared.DataReports;
    using SuperMartShared.SharedData;
    using SuperMartShared.Utilities;
    using System;
    using System.Diagnostics;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using System.Windows.Markup;
    using Viewer;
    using ElvaDex;
    using VMUserControls;
    using Xceed.Wpf.DataGrid;
    using PagingFilter.Filter;
    using System.Data.Linq;
    using ReportShared.Ultilities;
    using ThreadHelper;
    using DBMLHelper;
    using System.Dynamic;
    using Shared.ControlLocker;
    using System.Windows.Threading;

    public partial class ReportIOStockSendDiscount : VMUserControl, IView, IComponentConnector, IStyleConnector
    {
        /// <summary>
        /// First day of the current month, used as the default start of the date filter both on
        /// load and when the filters are reset.
        /// </summary>
        private DateTime date;
        /// <summary>
        /// Direction code passed in by the caller: "N" selects supplier receipts and supplier
        /// wording, and any other value is treated as the issue side ("X" in the IO type filter,
        /// customers in the supplier picker).
        /// </summary>
        private string IOType;
        /// <summary>
        /// Guards the Loaded handler so commands, filters and events are set up once even if the
        /// control is loaded again.
        /// </summary>
        private bool isload = false;
        public Action<long, string> ActionShowIOStock;
        /// <summary>
        /// Rows from the most recent query; null before the first load and while a reload is
        /// running.
        /// </summary>
        private sp_PhieuNhapXuatChuaThanhToanCKResult[] listDataDetail;
        /// <summary>
        /// The handler is removed before it is added so it cannot be attached twice.
        /// </summary>
        public ReportIOStockSendDiscount(string iotype)
        {
            this.InitializeComponent();
            this.IOType = iotype;
            this.Loaded -= new RoutedEventHandler(this.ReportIOStockSendDiscount_Loaded);
            this.Loaded += new RoutedEventHandler(this.ReportIOStockSendDiscount_Loaded);
        }

        private SupplierInfo Current_Supplier
        {
            get
            {
                return this.SupplierControl_Payment.Current_SupplierInfo;
            }
        }

        private IOTypeInfo CurrentIOType
        {
            get
            {
                return (IOTypeInfo)this.Filter_IOType.SelectedItem;
            }
        }

        private StockInfo Current_Stock
        {
            get
            {
                return (StockInfo)this.Filter_Stock.SelectedItem;
            }
        }

        private LoginUserListInfo Current_UserLogin
        {
            get
            {
                return (LoginUserListInfo)this.Filter_UserLogIn.SelectedItem;
            }
        }

        private LoginUserListInfo Current_UserProcess
        {
            get
            {
                return (LoginUserListInfo)this.Filter_UserProcess.SelectedItem;
            }
        }

        /// <summary>
        /// EndEdit commits any pending grid edit first, so a check box the user just clicked is
        /// already written to its row. Each read filters the array again and returns a new array,
        /// or null before any data is loaded.
        /// </summary>
        private sp_PhieuNhapXuatChuaThanhToanCKResult[] listDetailIsCheck
        {
            get
            {
                this.ListView_IOStock.EndEdit();
                return (this.listDataDetail == null ? null : this.listDataDetail.Where<sp_PhieuNhapXuatChuaThanhToanCKResult>(delegate(sp_PhieuNhapXuatChuaThanhToanCKResult b) {
                    return b.IsChecked;
                }).ToArray<sp_PhieuNhapXuatChuaThanhToanCKResult>());
            }
        }

        /// <summary>
        /// Hooks the report command bar: the reset action puts the dates back to the first of the
        /// month through now and clears every filter; the other delegates reload, close, supply the
        /// grid and run the two exports.
        /// </summary>
        private void ReportIOStockSendDiscount_Loaded(object sender, RoutedEventArgs e)
        {
            if (this.isload)
                return;
            this.isload = true;
            this.Report_Command_Main.InitCommand(delegate {
                this.date = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
                this.Filter_Date.FromValue = new DateTime?(this.date);
                this.Filter_Date.ToValue = new DateTime?(DateTime.Now);
                this.Filter_IOType.ClearFilter();
                this.SupplierControl_Payment.Clear();
                this.Filter_Stock.ClearFilter();
                this.Filter_UserLogIn.ClearFilter();
                this.Filter_UserProcess.ClearFilter();
            }, () => this.ReLoadData(), () => ViewerHelper.CloseReport(this), () => this.ListView_IOStock, new Action(this.ExportExcel), null, null, new Action(this.ExportExcel2Print), () => "Nhật ký nhập xuất");
            this.SetupFilter();
            this.SetupEvent();
            // Default range, e.g. on the 17th of a month the filter runs from the 1st of that
            // month to now.
            this.date = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            this.Filter_Date.FromValue = new DateTime?(this.date);
            this.Filter_Date.ToValue = new DateTime?(DateTime.Now);
            this.Filter_Date.FilterType = DateFilterType.Range;
        }

        /// <summary>
        /// Returns without a message when the grid has no items, and shows a message only when the
        /// grid has items but the loaded array is empty. The Excel template is filled from
        /// listDataDetail, and each company parameter falls back to a placeholder or an empty
        /// string when no current company is set.
        /// </summary>
        private void ExportExcel()
        {
            if ((this.ListView_IOStock.Items == null) || (this.ListView_IOStock.Items.Count == 0))
            {
                return;
            }
            if (((this.listDataDetail == null) || (this.listDataDetail.Length == 0)) || (this.listDataDetail.Length == 0))
            {
                MessageBox.Show("Không có dữ liệu để xuất");
            }
            else
            {
                ExportHelper.ExportToExcel(this.listDataDetail, @"ExcelTemplate\NhatKyNhapXuatTongHop.xls", delegate (ExcelExporter vmex) {
					vmex.Parameters.Add("TenCty", (SharedData.CurrentCompany == null) ? "Tên công ty" : SharedData.CurrentCompany.CompanyName);
					vmex.Parameters.Add("DiaChi", (SharedData.CurrentCompany == null) ? "Địa chỉ" : SharedData.CurrentCompany.Address);
					vmex.Parameters.Add("PhoneFax", (SharedData.CurrentCompany == null) ? "" : string.Format("ĐT: {0}  -  Fax: {1}", SharedData.CurrentCompany.Phone, SharedData.CurrentCompany.Fax));
					vmex.Parameters.Add("MST", (SharedData.CurrentCompany == null) ? "" : ("MST: " + SharedData.CurrentCompany.TaxCode));
					vmex.Parameters.Add("Ngay", this.Filter_Date.ToString());
					vmex.Parameters.Add("DieuKienLoc", this.GetFilterDescription());
					// "N" selects the supplier wording and title; every other IOType gets the
					// customer wording.
					vmex.Parameters.Add("DoiTuong", (this.IOType == "N") ? "Nhà cung cấp" : "Khách hàng");
					vmex.Parameters.Add("Title", (this.IOType == "N") ? "NHẬT KÝ NHẬP KHO" : "NHẬT KÝ XUẤT KHO");
                });
            }
        }

        /// <summary>
        /// Same checks and parameters as ExportExcel, but the template is sent to print, and no
        /// Title parameter is set.
        /// </summary>
        private void ExportExcel2Print()
        {
            if ((this.ListView_IOStock.Items == null) || (this.ListView_IOStock.Items.Count == 0))
            {
                return;
            }
            if (((this.listDataDetail == null) || (this.listDataDetail.Length == 0)) || (this.listDataDetail.Length == 0))
            {
                MessageBox.Show("Không có dữ liệu để xuất");
            }
            else
            {
                ExportHelper.PrintByExcel(this.listDataDetail, @"ExcelTemplate\NhatKyNhapXuatTongHop.xls", delegate (ExcelExporter vmex) {
					vmex.Parameters.Add("TenCty", (SharedData.CurrentCompany == null) ? "Tên công ty" : SharedData.CurrentCompany.CompanyName);
					vmex.Parameters.Add("DiaChi", (SharedData.CurrentCompany == null) ? "Địa chỉ" : SharedData.CurrentCompany.Address);
					vmex.Parameters.Add("PhoneFax", (SharedData.CurrentCompany == null) ? "" : string.Format("ĐT: {0}  -  Fax: {1}", SharedData.CurrentCompany.Phone, SharedData.CurrentCompany.Fax));
					vmex.Parameters.Add("MST", (SharedData.CurrentCompany == null) ? "" : ("MST: " + SharedData.CurrentCompany.TaxCode));
					vmex.Parameters.Add("Ngay", this.Filter_Date.ToString());
					vmex.Parameters.Add("DieuKienLoc", this.GetFilterDescription());
					vmex.Parameters.Add("DoiTuong", (this.IOType == "N") ? "Nhà cung cấp" : "Khách hàng");
                });
            }
        }

        /// <summary>
        /// Only the selected stock and the login user filter are described; the other filters are
        /// passed as null.
        /// </summary>
        private object GetFilterDescription()
        {
            return ReportSharedInfo.GetFilterDescription(null, null, this.Current_Stock, null, null, null, null, this.Current_UserLogin);
        }

        private void SetupEvent()
        {
            this.ListView_IOStock.MouseDoubleClick -= new MouseButtonEventHandler(this.ListView_IOStock_MouseDoubleClick);
            this.ListView_IOStock.MouseDoubleClick += new MouseButtonEventHandler(this.ListView_IOStock_MouseDoubleClick);
            this.Button_SendDiscount.Click += new RoutedEventHandler(this.Button_SendDiscount_Click);
            this.Button_NotSendDiscount.Click += new RoutedEventHandler(this.Button_NotSendDiscount_Click);
            this.Button_PhieuChi.Click += new RoutedEventHandler(this.Button_PhieuChi_Click);
        }

        /// <summary>
        /// Uses the single selected row rather than the checked rows, and refuses when nothing is
        /// selected or when its discount is already marked applied (status 1).
        /// </summary>
        private void Button_PhieuChi_Click(object sender, RoutedEventArgs e)
        {
            sp_PhieuNhapXuatChuaThanhToanCKResult selectedItem = (sp_PhieuNhapXuatChuaThanhToanCKResult)this.ListView_IOStock.SelectedItem;
            if ((selectedItem == null) || (selectedItem.SendDiscountStatus == 1))
            {
                MessageBoxHelper.ShowMessageBox("Phiếu này đã được xử lý rồi, Không thể làm phiếu thu chi!");
            }
            else
            {
                // Debt kind 1 is used for IOType "N" and 2 otherwise, both for the voucher and for
                // its new number. The amount is the row's DiscountMoney, which must have a value.
                SupCusDebt newItem = new SupCusDebt((this.IOType == "N") ? ((short)1) : ((short)2))
                {
                    _SupCusDebt = new SupplierDebt {
                        EntDate = DateTime.Now,
                        Note = string.Empty,
                        EntNumber = SuperMartShared.CreateNewNumber.CreateNewNumberHelper.Intance.SupCusDebtNum((this.IOType == "N") ? ((short)1) : ((short)2), DateTime.Now),
                        MoneyDebt = selectedItem.DiscountMoney.Value,
                        Content = (this.IOType == "N") ? "Trả tiền hàng" : "Thu tiền hàng",
                        SupplierId = selectedItem.SupplierId,
                        CompanyId = SharedData.CurrentCompany.CompanyId,
                        CompanyCode = SharedData.CurrentCompany.CompanyCode,
                        UserId = SharedData.CurrentUser.LoginId
                    }
                };
                // The discount is marked as applied only once the payment voucher has been saved,
                // which gives it its id; this is checked when the payment screen closes. A payment
                // screen closed without saving leaves the voucher as it was.
                RoutedEventHandler applyWhenSaved = null;
                applyWhenSaved = delegate {
                    // If the screen unloads unsaved, the handler stays attached, so a later unload
                    // after a save can still apply the discount.
                    if (newItem._SupCusDebt.SupplierDebtId == 0)
                        return;
                    // Detached before updating so the discount is applied once per voucher.
                    newItem.Unloaded -= applyWhenSaved;
                    this.UpdateDiscountIsProccess(selectedItem);
                    this.ReLoadData();
                };
                newItem.Unloaded += applyWhenSaved;
                ViewerHelper.ShowFunction(newItem, (this.IOType == "X") ? "Công nợ khách hàng" : "Công nợ NCC", "BeginCustomerDebt", "BeginCustomerDebt_Click");
            }
        }

        /// <summary>
        /// Undoes the discount on every checked row: tax is recomputed on the full trade amount and
        /// both status fields go back to 0. E.g. TradeMoney 1,000,000 with TaxType 10 gives
        /// TaxMoney 100,000 and TotalMoney 1,100,000. TaxType must have a value.
        /// </summary>
        private void Button_NotSendDiscount_Click(object sender, RoutedEventArgs e)
        {
            if ((this.listDetailIsCheck == null) || (this.listDetailIsCheck.Length == 0))
            {
                MessageBoxHelper.ShowMessageBox("Bạn phải check chọn trên lưới");
            }
            else
            {
                foreach (sp_PhieuNhapXuatChuaThanhToanCKResult p in this.listDetailIsCheck)
                {
                    IOStock io = DataContextHelper.GetGenericEntity<IOStock>(i => i.IONumber == p.IONumber);
                    Debug.Assert(io != null);
                    io.TaxMoney = (decimal?)((io.TradeMoney * ((decimal)io.TaxType.Value)) / 100M);
                    io.TotalMoney = io.TradeMoney + io.TaxMoney.Value;
                    io.SendDiscountStatus = 0;
                    io.SendDiscountType = 0;
                    DataContextHelper.UpdateGenericEntity<IOStock>(io, true, i => (i.IOStockId == io.IOStockId));
                }
                // Reload so the grid and totals reflect the rewritten rows and the status filter.
                this.ReLoadData();
            }
        }

        /// <summary>
        /// Applies the discount to each checked row in turn, then reloads once at the end.
        /// </summary>
        private void Button_SendDiscount_Click(object sender, RoutedEventArgs e)
        {
            if ((this.listDetailIsCheck == null) || (this.listDetailIsCheck.Length == 0))
            {
                MessageBoxHelper.ShowMessageBox("Bạn phải check chọn trên lưới");
            }
            else
            {
                foreach (sp_PhieuNhapXuatChuaThanhToanCKResult p in this.listDetailIsCheck)
                {
                    this.UpdateDiscountIsProccess(p);
                }
                this.ReLoadData();
            }
        }

        /// <summary>
        /// Looks up the IOStock row by its number, recomputes tax on the trade amount less the
        /// discount, and sets both status fields to 1. E.g. TradeMoney 1,000,000, DiscountMoney
        /// 50,000, TaxType 10 gives TaxMoney 95,000 and TotalMoney 1,045,000. DiscountMoney and
        /// TaxType must have values.
        /// </summary>
        private void UpdateDiscountIsProccess(sp_PhieuNhapXuatChuaThanhToanCKResult p)
        {
            IOStock io = DataContextHelper.GetGenericEntity<IOStock>(i => i.IONumber == p.IONumber);
            Debug.Assert(io != null);
            io.TaxMoney = (decimal?)(((io.TradeMoney - io.DiscountMoney.Value) * ((decimal)io.TaxType.Value)) / 100M);
            io.TotalMoney = (io.TradeMoney - io.DiscountMoney.Value) + io.TaxMoney.Value;
            io.SendDiscountStatus = 1;
            io.SendDiscountType = 1;
            DataContextHelper.UpdateGenericEntity<IOStock>(io, true, i => (i.IOStockId == io.IOStockId));
        }

        /// <summary>
        /// Opens the stock voucher screen on the double-clicked row, then closes this popup.
        /// </summary>
        private void ListView_IOStock_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            if (this.ListView_IOStock.SelectedItem == null)
            {
                return;
            }
            StockInput stockinput = new StockInput(this.IOType) {
                bUse4ShowDataFirst = true
            };
            ViewManager.ShowView(stockinput, "Phiếu nhập xuất", "OutPut Bill", "ChangeBuildToStock");
            // Set after the view is shown; the lookup by IONumber runs once the voucher screen has
            // finished loading.
            stockinput.Action_AfterLoaded = () => stockinput.FindIOStock(((sp_PhieuNhapXuatChuaThanhToanCKResult)this.ListView_IOStock.SelectedItem).IONumber);
            ViewManager.ClosePopup(this);
        }

        private void SetupFilter()
        {
            this.Filter_Stock.ItemsSource = DatatCaches.Shared_StockInfos;
            // The IO type list is limited to the current direction: "N" types for receipts and "X"
            // types for everything else.
            this.Filter_IOType.ItemsSource = DataContextHelper.GetGenericEntitiesWithExp<IOTypeInfo>(i => (i.Type == ((this.IOType == "N") ? "N" : "X")));
            // The supplier picker offers only suppliers for "N" and only customers otherwise.
            this.SupplierControl_Payment.SetSupplierTypes(new long[] { (this.IOType == "N") ? Supplier_Type.Supplier.TypeId : Supplier_Type.Customer.TypeId });
            this.Filter_UserLogIn.ItemsSource = DatatCaches.Shared_LoginUserListInfos;
            this.Filter_UserProcess.ItemsSource = DatatCaches.Shared_LoginUserListInfos;
        }

        /// <summary>
        /// Clears the current rows first, so the exports and check helpers see no data while the
        /// query runs. Both date filter values must be set.
        /// </summary>
        private void ReLoadData()
        {
            this.listDataDetail = null;
            DateTime datefrom = this.Filter_Date.FromValue.Value.Date;
            DateTime dateto = this.Filter_Date.ToValue.Value.Date;
            // Each filter is read here on the UI thread and captured; an empty selection is passed
            // as 0.
            long supplierId = (this.Current_Supplier == null) ? 0L : this.Current_Supplier.SupplierId;
            long stockId = (this.Current_Stock == null) ? 0L : this.Current_Stock.StockId;
            long UserLoginId = (this.Current_UserLogin == null) ? ((long) 0) : this.Current_UserLogin.LoginId;
            long UserProcessId = (this.Current_UserProcess == null) ? ((long) 0) : this.Current_UserProcess.LoginId;
            int iotypeId = (this.CurrentIOType == null) ? 0 : this.CurrentIOType.IOTypeId;
            // Status filter: the All radio gives -1, the not-applied radio gives 0, and any other
            // state gives 1.
            int Type2LoadData = (this.RadioButton_All.IsChecked == true) ? -1 : ((this.RadioButton_NotSendDiscount.IsChecked != true) ? 1 : 0);
            Runner.RunInBackground(delegate {
                using (ReportDataDataContext context = new ReportDataDataContext(DataConfigurations.SQLServerAddress))
                {
                    this.listDataDetail = context.sp_PhieuNhapXuatChuaThanhToanCK(new DateTime?(datefrom), new DateTime?(dateto), new long?(supplierId), new long?(stockId), new long?(iotypeId), this.IOType, new long?(UserLoginId), new long?(UserProcessId), new int?(Type2LoadData)).ToArray<sp_PhieuNhapXuatChuaThanhToanCKResult>();
                }
                // Grid binding and totals run back on the main thread because they touch controls.
                Runner.RunInMainThread(delegate {
                    Viewer.ViewPagingFilterHelper.SetupXceedFilter<sp_PhieuNhapXuatChuaThanhToanCKResult>(this.ListView_IOStock, () => listDataDetail, this.FilterPanel_Main);
                    this.ListView_IOStock.Items.Refresh();
                    this.TextBox_TotalMoney.Text = this.listDataDetail.Sum<sp_PhieuNhapXuatChuaThanhToanCKResult>(s => s.TotalMoney).ToString("C", NumberConverter.nfiGarsaRex);
                    // Summing nullable amounts skips nulls and yields 0 on an empty array, so
                    // .Value does not fail when no rows come back.
                    this.TextBox_TotalTaxMoney.Text = this.listDataDetail.Sum<sp_PhieuNhapXuatChuaThanhToanCKResult>(s => s.TaxMoney).Value.ToString("C", NumberConverter.nfiGarsaRex);
                    this.TextBox_TotalTradeMoney.Text = this.listDataDetail.Sum<sp_PhieuNhapXuatChuaThanhToanCKResult>(s => s.TradeMoney).ToString("C", NumberConverter.nfiGarsaRex);
                    this.TextBox_TotalDiscount.Text = this.listDataDetail.Sum<sp_PhieuNhapXuatChuaThanhToanCKResult>(s => s.DiscountMoney).Value.ToString("C", NumberConverter.nfiGarsaRex);
                });
            }, new IControlLocker[] { this.ControlLocker_Main });
        }

        private void CheckBox_CheckAll_Click(object sender, RoutedEventArgs e)
        {
            CheckBox cb = sender as CheckBox;
            if (cb != null)
            {
                this.CheckAll_Detail(cb.IsChecked);
            }
        }

        /// <summary>
        /// An indeterminate (null) check box state counts as unchecked.
        /// </summary>
        private void CheckAll_Detail(bool? nullable)
        {
            bool check = (nullable == true);
            if (this.listDataDetail != null)
            {
                sp_PhieuNhapXuatChuaThanhToanCKResult[] listTmp = this.listDataDetail.ToArray<sp_PhieuNhapXuatChuaThanhToanCKResult>();
                foreach (sp_PhieuNhapXuatChuaThanhToanCKResult s in listTmp)
                {
                    s.IsChecked = check;
                }
                // Refresh redraws the grid so the new check states show.
                this.ListView_IOStock.Items.Refresh();
                this.ListView_IOStock.UpdateLayout();
            }
        }
    }
}
