/*
 * Builds a detailed stock in/out journal report in a Crystal Reports viewer. The constructor's
 * iotype string decides which supplier kind and which IO types the filters offer, and it is also
 * passed unchanged to the stored procedure. On first load the control wires its reset, load and
 * close commands and fills the filters. The load command reads the filter values on the UI thread
 * and runs sp_NhatKyNhapXuatChiTiet in the background. It then maps the rows to Data_Detail and
 * sums voucher tax, and returns to the UI thread to bind the main report, the header subreport and
 * the TaxSum parameter.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using DBMLHelper;
using Microsoft.Win32;
using PagingFilter;
using PagingFilter.Filter;
using Shared.ControlLocker;
using SuperMartConfig;
using WelviNix;
using WelviNix.Data;
using SuperMartPos;
using SuperMartReport.DatasFromDB;
using SuperMartReport.IOStockDetail;
using SuperMartShared;
using SuperMartShared.Constants;
using SuperMartShared.Converters;
using SuperMartShared.Data4Controls;
using SuperMartShared.DatatCache;
using SuperMartShared.Utilities;
using ThreadHelper;
using ValueTypeShared;
using VMUserControls;
using Viewer;
using ReportShared.Ultilities;
using SuperMartSharedData = SuperMartShared.SharedData.SharedData;

namespace SuperMartReport
{
    /// <summary>
    /// Interaction logic for ReportIOStockDetail.xaml
    /// </summary>
    public partial class ReportIOStockDetail : VMUserControl, IView
    {
        /// <summary>
        /// Set once in the constructor. "N" selects supplier types and IO types of Type "N"; any
        /// other value selects customer types and IO types of Type "X".
        /// </summary>
        string IOType;

        public ReportIOStockDetail(string iotype)
        {
            InitializeComponent();

            this.IOType = iotype;

            // Removing before adding keeps the handler attached only once.
            Loaded -= ReportIOStockDetail_Loaded;
            Loaded += ReportIOStockDetail_Loaded;
        }

        #region properies

        /// <summary>
        /// These getters read the current selection from the controls and return null when nothing
        /// is chosen; ReLoadDataThenShowReport turns a null selection into id 0.
        /// </summary>
        SupplierInfo Current_Supplier { get { return SupplierControl_Payment.Current_SupplierInfo; } }

        IOTypeInfo Current_IOType { get { return ((IOTypeInfo)Filter_IOType.SelectedItem); } }

        StockInfo Current_Stock { get { return ((StockInfo)Filter_Stock.SelectedItem); } }

        LoginUserListInfo Current_UserLogin { get { return ((LoginUserListInfo)Filter_UserLogIn.SelectedItem); } }

        LoginUserListInfo Current_UserProcess { get { return ((LoginUserListInfo)Filter_UserProcess.SelectedItem); } }

        MaterialInfo CurrentMaterial { get { return MaterialControl_Sell.Current_MaterialInfo; } }

        #endregion


        /// <summary>
        /// Loaded fires again each time WPF re-attaches the control to a visual tree, so this flag
        /// limits the setup below to the first time.
        /// </summary>
        bool wasViewLoaded = false;
        void ReportIOStockDetail_Loaded(object sender, RoutedEventArgs e)
        {
            if (wasViewLoaded)
                return;

            wasViewLoaded = true;

            #region

            // Binds the detail options to the shared report config, including IsGroupItem4Sale,
            // which the load reads later.
            Grid_FindDetail.DataContext = VMConfig.ReportConfigInstane;

            // The first action resets the filters to the current month, the second loads and shows
            // the report, the third clears the content, destroys the report and closes the view,
            // and the last lambda returns the current report document.
            Report_Command_Main.InitCommand
                    (
                        new Action(() =>
                        {
                            // To is reset to DateTime.Now with its time, but the load keeps only
                            // the .Date part of both ends, so the query sees the same day as with
                            // DateTime.Today.
                            Filter_Date.FromValue = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
                            Filter_Date.ToValue = DateTime.Now;
                            Filter_IOType.ClearFilter();
                            SupplierControl_Payment.Clear();
                            Filter_Stock.ClearFilter();
                            Filter_UserLogIn.ClearFilter();
                            Filter_UserProcess.ClearFilter();
                        }),
                        new Action(() =>
                        {
                            ReLoadDataThenShowReport();
                        }),
                        new Action(() =>
                        {
                            this.Content = null;

                            this.ReportPrinter_Main.DestroyReport();

                            ViewerHelper.CloseReport(this);

                        }),
                        () => this.ReportPrinter_Main.Report
                    );
            #endregion

            SetupFilter();

            // The initial range runs from the first day of this month to today; on the 17th, for
            // example, it covers days 1 through 17.
            Filter_Date.FromValue = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            Filter_Date.ToValue = DateTime.Today;

            Filter_Date.FilterType = DateFilterType.Range;
        }

        private void SetupFilter()
        {
            // Stocks and login users come from shared cached lists, while the IO types are queried
            // each time through DataContextHelper with a filter on Type.
            this.Filter_Stock.ItemsSource = DatatCaches.Shared_StockInfos;

            if (IOType == "N") this.SupplierControl_Payment.SetSupplierTypes(Supplier_Type.Supplier.TypeId);
            else this.SupplierControl_Payment.SetSupplierTypes(Supplier_Type.Customer.TypeId);


            // With IOType "N" this keeps IO types whose Type is "N"; with any other IOType, such
            // as "X" or "Y", it keeps those whose Type is "X".
            this.Filter_IOType.ItemsSource = DataContextHelper.GetGenericEntitiesWithExp<IOTypeInfo>(i => i.Type == (IOType == "N" ? IOType : "X"));
            this.Filter_UserLogIn.ItemsSource = DatatCaches.Shared_LoginUserListInfos;
            // Both user filters share one list, so they offer the same users.
            this.Filter_UserProcess.ItemsSource = DatatCaches.Shared_LoginUserListInfos;
        }

        /// <summary>
        /// Maps one stored-procedure row to a report row. A null discount or tax becomes 0, and
        /// QuantityS holds Quantity formatted as text by DoubleToString.
        /// </summary>
        Data_Detail ConvertToReport(sp_NhatKyNhapXuatChiTietResult iodetail)
        {
            return new Data_Detail
            {
                EntDate = iodetail.EntDate,
                EntNum = iodetail.IONumber,

                Stock = iodetail.StockName,
                Discount = iodetail.DiscountMoney.HasValue ? iodetail.DiscountMoney.Value : 0,
                Tax = iodetail.TaxMoney.HasValue ? iodetail.TaxMoney.Value : 0,
                SupplierName = iodetail.SupplierName,
                TotalMoney = iodetail.TotalMoney,
                TradeMoney = iodetail.TradeMoney,

                ItemCode = iodetail.ItemCode,
                ItemName = iodetail.ItemName,
                Quantity = iodetail.Quantity,
                QuantityS = DoubleToString.ConvertDoubleToString(iodetail.Quantity),
                Price = iodetail.Price,
                Unit = iodetail.Unit,
                TotalPrice = iodetail.TotalPrice,

            };
        }



        private void ReLoadDataThenShowReport()
        {
            // All filter values are read here on the UI thread, because the background work below
            // must not touch WPF controls; the dates keep only their day part.
            DateTime? FromValue = (Filter_Date.FromValue == null) ? (DateTime?)null : Filter_Date.FromValue.Value.Date;
            DateTime? ToValue = (Filter_Date.ToValue == null) ? (DateTime?)null : Filter_Date.ToValue.Value.Date;
            // An empty selection becomes 0 for an id and an empty string for ItemCode, and the
            // procedure receives these values as they are.
            long nSupplierId = Current_Supplier == null ? 0 : Current_Supplier.SupplierId;
            long nStockId = Current_Stock == null ? 0 : Current_Stock.StockId;
            long nIOTypeId = Current_IOType == null ? 0 : Current_IOType.IOTypeId;
            long UserLoginId = Current_UserLogin == null ? 0 : Current_UserLogin.LoginId;
            long UserProcessId = Current_UserProcess == null ? 0 : Current_UserProcess.LoginId;
            string SerialNumber = TextBox_SerialNumber.Text;
            string ItemCode = CurrentMaterial == null ? "" : CurrentMaterial.MaterialCode;
            bool IsGroup = VMConfig.ReportConfigInstane.IsGroupItem4Sale;




            ThreadHelper.Runner.RunInBackground(
                        () =>
                        {
                            // Starts as an empty array, so the report still gets a data source
                            // when the query returns nothing.
                            Data_Detail[] ListDataConvert2Report = new Data_Detail[0];
                            decimal TaxSum = 0;

                            using (var dataObj = new ReportDataDataContext(DataConfigurations.SQLServerAddress))
                            {
                                var sp_NhatKyNhapXuatChiTietResultArr = dataObj.sp_NhatKyNhapXuatChiTiet(FromValue
                                                                , ToValue
                                                                , nSupplierId
                                                                , nStockId
                                                                , nIOTypeId
                                                                , IOType
                                                                , UserLoginId
                                                                , UserProcessId
                                                                , ItemCode
                                                                , SerialNumber
                                                                , IsGroup).ToArray();

                                if ((sp_NhatKyNhapXuatChiTietResultArr != null) && (sp_NhatKyNhapXuatChiTietResultArr.Count() > 0))
                                {
                                    ListDataConvert2Report = sp_NhatKyNhapXuatChiTietResultArr.Select(b => ConvertToReport(b)).ToArray();
                                    string voucher = string.Empty;
                                    // Each row repeats its voucher's tax, so tax is added only
                                    // when EntNum differs from the previous row. For example, rows
                                    // A, A, B with tax 10, 10, 5 give TaxSum 15. This assumes that
                                    // rows of the same voucher come next to each other.
                                    foreach (var value in ListDataConvert2Report)
                                    {
                                        if (voucher != value.EntNum)
                                        {
                                            TaxSum += value.Tax;
                                            voucher = value.EntNum;

                                        }
                                    }

                                }
                                else
                                {
                                    // With no rows, the configured notice appears only when
                                    // Report_IsNoticeWhenDataEmpty is on; the report below still
                                    // opens, with empty data.
                                    if (Config.Instance.Report_IsNoticeWhenDataEmpty)
                                    {
                                        MessageBoxHelper.ShowMessageBox(Config.Instance.Report_MessageNoticeWhenDataEmpty, "MimeRix");
                                    }
                                }
                                // The .rpt file is looked up under IOStockDetail in the
                                // application's base directory.
                                string ReportFilePath = AppDomain.CurrentDomain.BaseDirectory + "/IOStockDetail/CrystalReportViewer.rpt";

                                // Showing the report goes back to the main thread because it works
                                // on the viewer control.
                                ThreadHelper.Runner.RunInMainThread(
                                () => {

                                    // The callback fills the report and returns true. It returns
                                    // false when the header subreport is not found, after showing
                                    // an error that names the .rpt file and the subreport.
                                    ReportPrinter_Main.ShowReport(ReportFilePath,
                                        (CrystalDecisions.CrystalReports.Engine.ReportDocument report) =>
                                        {
                                            if ((ListDataConvert2Report != null) && (ListDataConvert2Report.Count() > 0)) report.SetDataSource(ListDataConvert2Report);
                                            else report.SetDataSource(new Data_Detail[0]);

                                            #region Set Data cho SubReport
                                            CompanyInfo ci = SuperMartSharedData.CurrentCompany;

                                            // Company fields stay null when no current company is
                                            // set. The title depends on IOType, and DateHeader
                                            // uses the date filter's own text.
                                            Header.Data_Header data_Header = new Header.Data_Header
                                            {
                                                CompanyName = ci == null ? null : ci.CompanyName,
                                                Address = ci == null ? null : ci.Address,
                                                TaxCode = ci == null ? null : ci.TaxCode,
                                                Phone = ci == null ? null : ci.Phone,
                                                Fax = ci == null ? null : ci.Fax,
                                                Title = (IOType == "N" ? "NHẬT KÝ NHẬP KHO CHI TIẾT" : "NHẬT KÝ XUẤT KHO CHI TIẾT"),
                                                DateHeader = this.Filter_Date.ToString(),
                                                CompanyLogo = (ci == null || ci.Logo == null) ? null : ci.Logo.ToArray()
                                            };

                                            var subReport = ReportShared.UserControls.ReportViewer.FindSubReport(report, "CrystalReport_Header_Portrait.rpt");
                                            if (subReport != null) ReportShared.UserControls.ReportViewer.SetDataSourceHelper<Header.Data_Header>(subReport, data_Header);
                                            else
                                            {
                                                MessageBoxHelper.ShowSorryWhenErrorReport_SubReport(ReportFilePath, "CrystalReport_Header_Portrait.rpt");
                                                return false;
                                            }

                                            #endregion

                                            // TaxSum, summed per voucher in the background step,
                                            // is passed as a report parameter after both data
                                            // sources are set.
                                            report.SetParameterValue("TaxSum", TaxSum);

                                            return true;
                                        }, true);

                                }
                                );
             

                            }


                        }
                        ,
                    ControlLocker_Main
        );
        }
    }
}
