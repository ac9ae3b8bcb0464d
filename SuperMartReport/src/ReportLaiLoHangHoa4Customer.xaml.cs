using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Controls.ComboBoxHelper;
using DBMLHelper;
using PagingFilter.Filter;
using ReportShared.Ultilities;
using SuperMartConfig;
using SuperMartReport.DatasFromDB;
using SuperMartShared.DatatCache;
using SuperMartShared.Utilities;
using ThreadHelper;
using Utilities.Converters;
using Viewer;
using WelviNix;
using DataReports = SuperMartShared.DataReports;
using SharedData = SuperMartShared.SharedData;

namespace SuperMartReport
{
    /// <summary>
    /// Profit on goods per customer: retail from sp_LaiLoHangHoaCustomer (by counter and branch),
    /// wholesale from sp_LaiLoHangHoaCustomer_BanSi (by stock). One summary line per customer,
    /// and the item lines of the customer picked in the summary.
    /// </summary>
    public partial class ReportLaiLoHangHoa4Customer : UserControl, IView
    {
        bool isViewLoaded = false;
        DateTime date = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
        /// <summary>
        /// Both arrays start empty, so a selection before any load shows no detail lines rather
        /// than failing.
        /// </summary>
        sp_LaiLoHangHoaCustomerResult[] sp_LaiLoHangHoaCustomerResults = new sp_LaiLoHangHoaCustomerResult[0];
        sp_LaiLoHangHoaCustomer_BanSiResult[] sp_LaiLoHangHoaCustomer_BanSiResults = new sp_LaiLoHangHoaCustomer_BanSiResult[0];
        /// <summary>
        /// The exports and prints of the summary read this list, so they use the lines of the last
        /// load.
        /// </summary>
        List<DataReports.CLaiLoHangHoa> LaiLoTungKHs = new List<DataReports.CLaiLoHangHoa>();

        public ReportLaiLoHangHoa4Customer()
        {
            InitializeComponent();
            Loaded -= ReportLaiLoHangHoa4Customer_Loaded;
            Loaded += ReportLaiLoHangHoa4Customer_Loaded;
        }

        void ReportLaiLoHangHoa4Customer_Loaded(object sender, RoutedEventArgs e)
        {
            if (isViewLoaded) return;
            isViewLoaded = true;
            SetDefaultFilter();
            LoadData4Combo();

            ReportCommand_View.InitCommand(
                () =>
                {
                    SetDefaultFilter();
                    ComboxBox_GrpMaterial.SelectedItem = null;
                    ComboxBox_TradeGood.SelectedItem = null;
                    ComboxBox_TypeGood.SelectedItem = null;
                    ComboxBox_Branch.SelectedItem = null;
                    ComboxBox_Counter.SelectedItem = null;
                    ComboxBox_Stock.SelectedItem = null;
                    MaterialControl_LaiLoHangHoa.Clear();
                    SupplierControl_LaiLoHangHoa.Clear();
                },
                () => LoadData(),
                () => ViewerHelper.CloseReport(this),
                () => ListView_LaiLoHHSumary,
                () => DataReports.LaiLoExport.Export(LaiLoTungKHs, "LÃI LỖ THEO KHÁCH HÀNG", "Tên khách hàng", Filter_Date.ToString(), GetFilterDescription()),
                null,
                null,
                () => DataReports.LaiLoExport.PrintWithExcel(LaiLoTungKHs, "LÃI LỖ THEO KHÁCH HÀNG", "Tên khách hàng", Filter_Date.ToString(), GetFilterDescription()),
                () => ExportDetail(false),
                null,
                null,
                () => ExportDetail(true),
                () => string.Empty);

            // Detaching first keeps a single handler on the selection.
            ListView_LaiLoHHSumary.SelectionChanged -= ListView_LaiLoHHSumary_SelectionChanged;
            ListView_LaiLoHHSumary.SelectionChanged += ListView_LaiLoHHSumary_SelectionChanged;
            VMConfig.ReportConfig_SetupSiLe(RadioButton_Sale, RadioButton_WholeSale);
        }

        void SetDefaultFilter()
        {
            Filter_Date.FromValue = date;
            Filter_Date.ToValue = DateTime.Now;
            Filter_Date.FilterType = DateFilterType.Range;
            // The cost-price date range has its own control and defaults, separate from the sales
            // date range above.
            Helper.DateTime_TinhGiaVon_Helper.SetDefault4Control_Date_GiaVon(Filter_Date2CalPrice);
        }

        /// <summary>
        /// Exports or prints the item lines in the detail grid, naming the customer picked in the
        /// summary.
        /// </summary>
        void ExportDetail(bool isPrint)
        {
            // The detail grid holds an array, which is an IList. Only the lines of the customer
            // picked in the summary are exported.
            var rows = ListView_LaiLoHHDetail.ItemsSource as IList;
            var lailo = ListView_LaiLoHHSumary.SelectedItem as DataReports.CLaiLoHangHoa;
            if (rows == null || rows.Count == 0 || lailo == null)
            {
                MessageBox.Show("Không có dữ liệu để xuất");
                return;
            }
            var company = SharedData.SharedData.CurrentCompany;
            Action<ElvaDex.ExcelExporter> addParameter = vmex =>
            {
                // Without a current company, placeholder text or empty strings fill the header.
                vmex.Parameters.Add("TenCty", company == null ? "Tên công ty" : company.CompanyName);
                vmex.Parameters.Add("DiaChi", company == null ? "Địa chỉ" : company.Address);
                vmex.Parameters.Add("PhoneFax", company == null ? "" : string.Format("ĐT: {0}  -  Fax: {1}", company.Phone, company.Fax));
                vmex.Parameters.Add("MST", company == null ? "" : "MST: " + company.TaxCode);
                vmex.Parameters.Add("Ngay", Filter_Date.ToString());
                vmex.Parameters.Add("DieuKienLoc", "Khách hàng: " + lailo.Name);
            };
            if (isPrint)
                ExportHelper.PrintByExcel(rows, @"ExcelTemplate\LaiLoHangHoa.xls", addParameter);
            else
                ExportHelper.ExportToExcel(rows, @"ExcelTemplate\LaiLoHangHoa.xls", addParameter);
        }

        /// <summary>
        /// Shows the item lines of the selected customer from the last load; the retail or
        /// wholesale lines are chosen by the radio button at selection time.
        /// </summary>
        void ListView_LaiLoHHSumary_SelectionChanged(object sender, Xceed.Wpf.DataGrid.DataGridSelectionChangedEventArgs e)
        {
            var lailo = ListView_LaiLoHHSumary.SelectedItem as DataReports.CLaiLoHangHoa;
            if (lailo == null)
                ListView_LaiLoHHDetail.ItemsSource = null;
            else if (RadioButton_Sale.IsChecked == true)
                ListView_LaiLoHHDetail.ItemsSource = sp_LaiLoHangHoaCustomerResults.Where(s => s.SupplierCode == lailo.Code).ToArray();
            else
                ListView_LaiLoHHDetail.ItemsSource = sp_LaiLoHangHoaCustomer_BanSiResults.Where(s => s.SupplierCode == lailo.Code).ToArray();
        }

        SupplierInfo Current_SupplierInfo
        {
            get { return SupplierControl_LaiLoHangHoa.SelectedItem; }
        }
        StockInfo Current_StockInfo
        {
            get { return (StockInfo)ComboxBox_Stock.SelectedItem; }
        }
        BranchInfo Current_BranchInfo
        {
            get { return (BranchInfo)ComboxBox_Branch.SelectedItem; }
        }
        CounterInfo Current_CounterInfo
        {
            get { return (CounterInfo)ComboxBox_Counter.SelectedItem; }
        }
        TradeGoodInfo Current_TradeGoodInfo
        {
            get { return (TradeGoodInfo)ComboxBox_TradeGood.SelectedItem; }
        }
        TypeGoodInfo Current_TypeGoodInfo
        {
            get { return (TypeGoodInfo)ComboxBox_TypeGood.SelectedItem; }
        }
        GrpMaterialInfo Current_GrpMaterialInfo
        {
            get { return (GrpMaterialInfo)ComboxBox_GrpMaterial.SelectedItem; }
        }
        MaterialInfo Current_MaterialInfo
        {
            get { return MaterialControl_LaiLoHangHoa.Current_MaterialInfo; }
        }

        void LoadData4Combo()
        {
            new ComboBoxFilterSupport<BranchInfo>(ComboxBox_Branch, DatatCaches.Shared_BranchInfos, i => i.BranchName, "BranchName");
            new ComboBoxFilterSupport<StockInfo>(ComboxBox_Stock, DatatCaches.Shared_StockInfos, i => i.StockName, "StockName");
            // Counters are limited to the branch picked. Type follows trade good, and group
            // follows type, in the same way.
            new ComboBoxFilterSupport<CounterInfo>(ComboxBox_Counter, DatatCaches.Shared_CounterInfos, i => i.CounterName,
                c => Current_BranchInfo == null || Current_BranchInfo.BranchId == c.BranchId, "CounterName");
            new ComboBoxFilterSupport<TradeGoodInfo>(ComboxBox_TradeGood, DatatCaches.Shared_TradeGoodInfos, i => i.TradeGoodsName,
                c => true, "TradeGoodsName");
            new ComboBoxFilterSupport<TypeGoodInfo>(ComboxBox_TypeGood, DatatCaches.Shared_TypeGoodInfos, i => i.TypeGoodsName,
                c => Current_TradeGoodInfo == null || Current_TradeGoodInfo.TradeGoodsId == c.TradeGoodsId, "TypeGoodsName");
            new ComboBoxFilterSupport<GrpMaterialInfo>(ComboxBox_GrpMaterial, DatatCaches.Shared_GrpMaterialInfos, i => i.GrpMaterialName,
                c => Current_TypeGoodInfo == null || Current_TypeGoodInfo.TypeGoodsId == c.TypeGoodsId, "GrpMaterialName");

            // Only customers are offered in the partner picker.
            SupplierControl_LaiLoHangHoa.FilterCondition4ItemSource = sup => sup.TypeId == SuperMartShared.Constants.Supplier_Type.Customer.TypeId;
        }

        string GetFilterDescription()
        {
            return DataReports.ReportSharedInfo.GetFilterDescription(Current_BranchInfo, Current_CounterInfo, null,
                Current_TradeGoodInfo, Current_TypeGoodInfo, Current_GrpMaterialInfo, Current_MaterialInfo, null);
        }

        /// <summary>
        /// One summary line per cached customer that has rows; rows of customers not in the cache
        /// are left out of the summary, as in the supplier report.
        /// </summary>
        static List<DataReports.CLaiLoHangHoa> SumByCustomer<T>(T[] rows, Func<T, string> code, Func<T, decimal?> lai,
            Func<T, decimal?> thu, Func<T, double?> von, Func<T, decimal?> vat)
        {
            var result = new List<DataReports.CLaiLoHangHoa>();
            // The summary lines follow the order of the supplier cache, and a customer is matched
            // on SupplierCode.
            foreach (var cus in DatatCaches.Shared_SupplierInfos)
            {
                var lst = rows.Where(l => code(l) == cus.SupplierCode).ToArray();
                if (lst.Length == 0) continue;
                result.Add(new DataReports.CLaiLoHangHoa
                {
                    Code = cus.SupplierCode,
                    Name = cus.SupplierName,
                    TongTienLai = lst.Sum(lai) ?? 0,
                    TongTienThu = lst.Sum(thu) ?? 0,
                    TongTienVon = lst.Sum(von) ?? 0,
                    TongVAT = lst.Sum(vat) ?? 0
                });
            }
            return result;
        }

        void LoadData()
        {
            // Unlike the cost-price range, these dates keep their time of day.
            DateTime FromDate = Filter_Date.FromValue.Value,
                ToDate = Filter_Date.ToValue.Value;
            // The cost-price window is sent separately from the sales range, so cost can be taken
            // over a different period.
            DateTime FromDate2CalPrice = Helper.DateTime_TinhGiaVon_Helper.GetFromDate_GiaVon(Filter_Date2CalPrice),
                ToDate2CalPrice = Helper.DateTime_TinhGiaVon_Helper.GetToDate_GiaVon(Filter_Date2CalPrice);
            // Each unselected filter is sent as 0 and no item as an empty code: no filter.
            long nBranchId = Current_BranchInfo == null ? 0 : Current_BranchInfo.BranchId,
                nCounterId = Current_CounterInfo == null ? 0 : Current_CounterInfo.CounterId,
                nTradeGoodId = Current_TradeGoodInfo == null ? 0 : Current_TradeGoodInfo.TradeGoodsId,
                nTypeGoodId = Current_TypeGoodInfo == null ? 0 : Current_TypeGoodInfo.TypeGoodsId,
                nGrpMaterialId = Current_GrpMaterialInfo == null ? 0 : Current_GrpMaterialInfo.GrpMaterialId,
                nCustomerId = Current_SupplierInfo == null ? 0 : Current_SupplierInfo.SupplierId,
                nStockId = Current_StockInfo == null ? 0 : Current_StockInfo.StockId;
            // The radio button is read here, on the UI thread. The background work then uses the
            // mode as it was when View was pressed.
            bool IsSale = RadioButton_Sale.IsChecked == true;
            string sMaterialCode = Current_MaterialInfo == null ? string.Empty : Current_MaterialInfo.MaterialCode;
            // The summary is reset before the query, so an export started during the load finds no
            // lines.
            LaiLoTungKHs = new List<DataReports.CLaiLoHangHoa>();

            Runner.RunInBackground(() =>
            {
                using (var ent = new ReportDataDataContext(DataConfigurations.SQLServerAddress))
                {
                    if (IsSale)
                    {
                        // Retail is filtered by counter and wholesale by stock. Each procedure
                        // receives only the one of the two it accepts.
                        sp_LaiLoHangHoaCustomerResults = ent.sp_LaiLoHangHoaCustomer(FromDate, ToDate, nGrpMaterialId, nTypeGoodId, nTradeGoodId, sMaterialCode, nCounterId, nBranchId, nCustomerId, FromDate2CalPrice, ToDate2CalPrice).ToArray();
                        LaiLoTungKHs = SumByCustomer(sp_LaiLoHangHoaCustomerResults, d => d.SupplierCode, d => d.TongTienLai, d => d.TongTienThu, d => d.TongTienVon, d => d.TongVAT);
                    }
                    else
                    {
                        // Only the array for the chosen mode is refreshed. The other one keeps the
                        // rows of its own last load.
                        sp_LaiLoHangHoaCustomer_BanSiResults = ent.sp_LaiLoHangHoaCustomer_BanSi(FromDate, ToDate, nGrpMaterialId, nTypeGoodId, nTradeGoodId, sMaterialCode, nStockId, nBranchId, nCustomerId, FromDate2CalPrice, ToDate2CalPrice).ToArray();
                        LaiLoTungKHs = SumByCustomer(sp_LaiLoHangHoaCustomer_BanSiResults, d => d.SupplierCode, d => d.TongTienLai, d => d.TongTienThu, d => d.TongTienVon, d => d.TongVAT);
                    }
                }

                Runner.RunInMainThread(() =>
                {
                    // The totals are taken from the summary lines, so rows of customers not in the
                    // cache are left out of the totals too.
                    TextBox_TongThu.Text = LaiLoTungKHs.Sum(s => s.TongTienThu).ToString("C", NumberConverter.nfiMortgageEzy);
                    TextBox_TongVon.Text = LaiLoTungKHs.Sum(s => s.TongTienVon).ToString("C", NumberConverter.nfiMortgageEzy);
                    TextBox_Lai.Text = LaiLoTungKHs.Sum(s => s.TongTienLai).ToString("C", NumberConverter.nfiMortgageEzy);
                    TextBox_TongThue.Text = LaiLoTungKHs.Sum(s => s.TongVAT).ToString("C", NumberConverter.nfiMortgageEzy);
                    ListView_LaiLoHHSumary.ItemsSource = LaiLoTungKHs;
                    ListView_LaiLoHHSumary.Items.Refresh();
                    // The detail grid is cleared because its rows came from the previous load and
                    // no customer is selected yet.
                    ListView_LaiLoHHDetail.ItemsSource = null;
                });
            }, ControlLocker_Main);
        }
    }
}
