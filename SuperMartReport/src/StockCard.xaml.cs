/*
 * Builds a stock card report for one selected material. The user picks a material, an optional
 * stock and a date range, and ReLoadData then reads an opening balance from InventoryInfo rows and
 * the movements from the sp_StockCard procedure on a background thread. ConvertToReport turns each
 * movement into a report row and carries a running balance in the shared Quantity2Calculator
 * field, so rows must be converted one by one in the procedure's order. The rows, a company header
 * sub-report and the ItemName and Inventory parameters are then handed to ReportPrinter_Main on
 * the main thread.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Controls;
using DBMLHelper;
using Assergs.Windows.Controls;
using Shared.ControlLocker;
using WelviNix;
using SuperMartShared;
using SuperMartShared.Converters;
using SuperMartShared.DatatCache;
using SuperMartShared.SharedData;
using SuperMartShared.Utilities;
using SuperMartReport.StockCardReport;
using SuperMartReport.Header;
using SuperMartReport.DatasFromDB;
using ReportShared.UserControls;
using Utilities;
using ThreadHelper;
using Viewer;
using VMUserControls;

namespace SuperMartReport
{
    /// <summary>
    /// Interaction logic for StockCard.xaml
    /// </summary>
    public partial class StockCard : VMUserControl, IView
    {        
        /// <summary>
        /// Holds the first day of the current month, used as the default start of the date filter
        /// both on load and when the filters are reset.
        /// </summary>
        private DateTime date;

        public StockCard()
        {
            InitializeComponent();
            // Removing the handler before adding it keeps a single subscription even if this runs
            // again.
            this.Loaded -= StockCard_Loaded;
            this.Loaded += StockCard_Loaded;
        }
        /// <summary>
        /// Current Material
        /// </summary>
        private MaterialInfo Current_Material
        {
            get
            {
                return MaterialControl_Sell.Current_MaterialInfo;
            }
        }
        /// <summary>
        /// Current Stock
        /// </summary>
        private StockInfo Current_Stock
        {
            get { return (StockInfo)Filter_Stock.SelectedItem; }
        }
        /// <summary>
        /// Sự kiện Loaded khởi tạo ban đầu cho View
        /// </summary>
        private bool isload = false;
        void StockCard_Loaded(object sender, RoutedEventArgs e)
        {
            // Loaded can fire each time the control re-enters the visual tree, so the flag limits
            // setup to the first time.
            if (isload) return;
            isload = true;
            // The first delegate resets the filters to the first of this month through now and
            // clears the material and stock choice; the second reloads the report, the third
            // closes the view and the fourth supplies the report currently shown.
            Report_Command_Main.InitCommand(() => {
                date = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
                Filter_Date.FromValue = date;
                Filter_Date.ToValue = DateTime.Now;                                
                MaterialControl_Sell.Clear();
                Filter_Stock.ClearFilter();
            }, () => {
                ReLoadData();
            }, () => {
                ViewerHelper.CloseReport(this);
            }, () => { return ReportPrinter_Main.Report; });
            //
            SetupFilter();
            //
            date = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            Filter_Date.FromValue = date;
            Filter_Date.ToValue = DateTime.Now;
            Filter_Date.FilterType = PagingFilter.Filter.DateFilterType.Range;
        }
        private bool FilterCondition(IODetailInfo info)
        {
            return info.ItemCode == Current_Material.MaterialCode && Filter_Stock.IsTheSame(info.StockId) && Filter_Date.IsTheSame(info.EntDate);
        }
        /// <summary>
        /// Kiểm tra điều kiện tồn kho
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        private bool ConditionInventory(InventoryInfo info)
        {
            return info.ItemCode == Current_Material.MaterialCode && info.EntDate.Month == Filter_Date.ToValue.Value.Month && Filter_Stock.IsTheSame(info.StockId);
        }
        /// <summary>
        /// Load lại dữ liệu
        /// </summary>
        double Quantity2Calculator = 0;
        /// <summary>
        /// Opening balance passed to the report as the Inventory parameter; it stays 0 when the
        /// summed balance is zero or negative, while Quantity2Calculator keeps the raw sum and then
        /// becomes the running balance as rows are converted.
        /// </summary>
        double Inventory = 0;
        private void ReLoadData()
        {
            // A material is required because both queries filter on its code; without one the user
            // is told and focus returns to the material picker.
            if (Current_Material == null)
            {
                MessageBoxHelper.ShowMessageBox("Bạn phải chọn hàng hóa", "ObteDex thông báo");                
                MaterialControl_Sell.Focus();
            }
            else
            {
                // Both fields outlive a run, so they are reset before each reload; otherwise a
                // second reload would start from the previous closing balance.
                Quantity2Calculator = Inventory = 0;
                // Captured into locals before the background work starts, which then uses these
                // values instead of the controls.
                string itemCode = Current_Material.MaterialCode;
                string itemName = Current_Material.MaterialName;               
                //                
                DateTime? datefrom = Filter_Date.FromValue;
                DateTime? dateto = Filter_Date.ToValue;
                // 0 stands for no stock chosen: the inventory query then sums over every stock,
                // and the same 0 is passed to sp_StockCard.
                long stockId = Current_Stock == null ? 0 : Current_Stock.StockId;                
                //
                // Lấy dữ liệu tồn kho - Bắt đầu tồn kho.              
                List<StockCardReport_Data_Detail> listDataDetail = new List<StockCardReport_Data_Detail>();
                List<sp_StockCardResult> listStockCard = new List<sp_StockCardResult>();
                //
                Runner.RunInBackground(() =>
                {
                    // Calculate Inventory
                    // Thu tuc lay ton kho
                    Quantity2Calculator = DataContextHelper.GetGenericEntitiesWithExp<InventoryInfo>(i => i.ItemCode == itemCode
                                                                                    && datefrom.Value.Month == i.EntDate.Month && datefrom.Value.Year == i.EntDate.Year && (stockId == 0 || stockId == i.StockId))
                                                                                    .Sum(i => i.Quantity);
                    // The opening balance is the sum of InventoryInfo quantities for this item in
                    // the month and year of FromValue, so rows of 4 and 6 give 10; FromValue must
                    // be set because .Value is read.
                    if (Quantity2Calculator > 0) Inventory = Quantity2Calculator;
                    //
                    // Stock Card Report                    
                    using (ReportDataDataContext db = new ReportDataDataContext(DataConfigurations.SQLServerAddress))
                    {
                        // Rows come back in the procedure's order, and that order decides the
                        // running balances computed below.
                        listStockCard = db.sp_StockCard(datefrom, dateto, itemCode, stockId).ToList();
                    }                                        
                    // Convert to report
                    if (listStockCard != null && listStockCard.Count > 0)
                        listDataDetail.AddRange(listStockCard.Select(s => ConvertToReport(s)));
                    //
                    string ReportFilePath = AppDomain.CurrentDomain.BaseDirectory + "/StockCardReport/CrystalReport_Viewer.rpt";
                    // Showing the report reads Filter_Date and works with controls, so it is
                    // marshalled back to the main thread.
                    Runner.RunInMainThread(() =>
                    {
                        // Set data for report
                        ReportPrinter_Main.ShowReport(ReportFilePath, report =>
                        {
                            // Báo cáo
                            if (listDataDetail != null && listDataDetail.Count > 0)
                                report.SetDataSource(listDataDetail);
                            else
                                report.SetDataSource(new StockCardReport_Data_Detail[] { });
                            // Header report                            
                            CompanyInfo companyInfo = SharedData.CurrentCompany;
                            Data_Header dataHeader = new Data_Header()
                            {
                                CompanyName = companyInfo == null ? null : companyInfo.CompanyName,
                                Address = companyInfo == null ? null : companyInfo.Address,
                                TaxCode = companyInfo == null ? null : companyInfo.TaxCode,
                                Phone = companyInfo == null ? null : companyInfo.Phone,
                                Fax = companyInfo == null ? null : companyInfo.Fax,
                                Title = "BÁO CÁO THẺ KHO",
                                DateHeader = Filter_Date.ToString(),
                                CompanyLogo = companyInfo == null || companyInfo.Logo == null ? null : companyInfo.Logo.ToArray()
                            };

                            CrystalDecisions.CrystalReports.Engine.ReportDocument subReport = ReportViewer.FindSubReport(report, "CrystalReport_Header_Portrait.rpt");
                            // Without the header sub-report the user is told which file lacks it,
                            // and the callback returns false instead of true.
                            if (subReport != null)
                                ReportViewer.SetDataSourceHelper<Data_Header>(subReport, dataHeader);
                            else
                            {MessageBoxHelper.ShowSorryWhenErrorReport_SubReport(ReportFilePath, "CrystalReport_Header_Portrait.rpt"); return false; }

                            // Others infomation
                            report.SetParameterValue("ItemName", itemName);
                            // Inventory is the clamped opening balance, not the closing one.
                            report.SetParameterValue("Inventory", Inventory);
                            return true;
                        }, true);
                    });
                }, new IControlLocker[] { ControlLocker_Main });
            }
        }
        private SuperMartReport.StockCardReport.StockCardReport_Data_Detail ConvertToReport(sp_StockCardResult s)
        {
            // IOType "N" fills QuanIn and "X" fills QuanOut; any other type leaves both at 0 and
            // gets the same note as "X".
            var result = new SuperMartReport.StockCardReport.StockCardReport_Data_Detail()
            {
                EntDate = s.Entdate,
                EntNumber = s.IONumber,
                QuanIn = s.IOType == "N" ? s.Quantity : 0,
                QuanOut = s.IOType == "X" ? s.Quantity : 0,
                UserName = s.UserName,
                StockName = s.StockName,
                Note = s.IOType == "N" ? "Nhập kho" : "Xuất kho"
            };
            // Running balance: with an opening balance of 10, an "N" row of 5 gives 15 and a
            // following "X" row of 3 gives 12.
            result.QuanInventory = Quantity2Calculator + result.QuanIn - result.QuanOut;
            result.SQuanIn = result.QuanIn == 0 ? string.Empty : DoubleToString.ConvertDoubleToString(result.QuanIn);
            result.SQuanOut = result.QuanOut == 0 ? string.Empty : DoubleToString.ConvertDoubleToString(result.QuanOut);
            // Zero quantities in or out print as blank, but a zero balance prints as "0".
            result.SQuanInventory = result.QuanInventory == 0 ? "0" : DoubleToString.ConvertDoubleToString(result.QuanInventory);

            // Stores the new balance for the next row, which is why rows must be converted in
            // sequence and only once per reload.
            Quantity2Calculator = result.QuanInventory;
            return result;
        }
        private void SetupFilter()
        {            
            // Stocks come from the shared cache, not from a fresh query.
            Filter_Stock.ItemsSource = DatatCaches.Shared_StockInfos;
        }
    }
}
