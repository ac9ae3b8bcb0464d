/*
 * Builds and shows a printable order slip for one OrderStock. LoadData runs when the control loads
 * and starts UpdateDataThread in the background. That method fetches the order's detail rows and
 * turns them into report rows held in listDataDetail, then switches to the main thread to open the
 * Crystal report. The report callback fills the main data, the header and footer subreports and
 * one parameter, reading the order, supplier and loaiNX that the constructor stored. When loaiNX
 * is "N" the slip uses supplier-side wording, and any other value gives customer-side wording.
 */
using WelviNix;
using SuperMartShared.Converters;
using SuperMartShared.SharedData;
using System;
using System.Drawing.Printing;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using ThreadHelper;
using System.Data.Linq.SqlClient;
using CrystalDecisions.CrystalReports.Engine;
using ReportShared.UserControls;
using Viewer;
using System.Linq.Expressions;
using DBMLHelper;
using SuperMartConfig;
using Shared.ControlLocker;

namespace SuperMartManager
{
    /// <summary>
    /// Interaction logic for BillOrderStock.xaml
    /// </summary>
    public partial class BillOrderStock : VMUserControls.VMUserControl, IView
    {
        /// <summary>
        /// Report rows for the current order. They are written on the background thread before the
        /// main-thread callback reads them, and stay null when the order has no detail rows.
        /// </summary>
        private SuperMartManager.PhieuDat.Data_Detail[] listDataDetail = null;
        /// <summary>
        /// Dữ liệu nhập xuất hiện tại
        /// </summary>
        private OrderStock orderStock = null;
        SupplierInfo supplier;
        /// <summary>
        /// Compared only with "N". "N" picks the supplier titles and "Thực nhập", while any other
        /// value, null included, picks the customer titles and "Thực xuất".
        /// </summary>
        private string loaiNX;

        public BillOrderStock(OrderStock Current_OrderStock, SupplierInfo Current_Supplier, string LoaiNX)
        {
            InitializeComponent();
            orderStock = Current_OrderStock;
            supplier = Current_Supplier;
            loaiNX = LoaiNX;
            // Removing the handler before adding it keeps at most one subscription of
            // BillIOStock_Loaded on this instance.
            Loaded -= BillIOStock_Loaded;
            Loaded += BillIOStock_Loaded;
        }
        /// <summary>
        /// Thực hiện khi sự kiện Load UserControl được thực thi
        /// </summary>        
        private void BillIOStock_Loaded(object sender, RoutedEventArgs e)
        {
            LoadData();
        }
        /// <summary>
        /// Chuyển dữ liệu từ "Chi tiết nhập xuất" để có thể đưa lên report
        /// </summary>
        private SuperMartManager.PhieuDat.Data_Detail ConvertToReport(OrderDetailInfo ioDetail)
        {
            // Quantity comes from QuantityPlan, and the stock id is shown by name through
            // StockConverterId.
            return new SuperMartManager.PhieuDat.Data_Detail
            {
                MaterialCode = ioDetail.ItemCode,
                MaterialName = ioDetail.ItemName,
                Price = ioDetail.Price,
                Quantity = ioDetail.QuantityPlan,
                TotalMoney = ioDetail.TotalPrice,
                Unit = ioDetail.Unit,
                StockName = StockConverterId.ConvertIdToName(ioDetail.StockId)
            };
        }

        public void LoadData()
        {           
            // The query and conversion run off the UI thread, and UpdateDataThread moves back to
            // the main thread itself for the report.
            ThreadHelper.Runner.RunInBackground(UpdateDataThread);//thực hiện trên thread khác
        }

        private void UpdateDataThread()
        {

            OrderDetailInfo[] PN_Details = null;
            // Reset so that a run with no rows cannot show rows left over from an earlier run.
            listDataDetail = null;
            //thông tin chi tiết của phiếu
            long orderStockId = orderStock.OrderStockId;
            // Fetches every detail row of this order. The id is copied into a local first, so the
            // expression captures a plain value instead of the orderStock field.
            PN_Details = DataContextHelper.GetGenericEntitiesWithExp<OrderDetailInfo>(i => i.OrderStockId == orderStockId).ToArray();
            
            if (PN_Details != null && PN_Details.Count() > 0)
                listDataDetail = PN_Details.Select(b => ConvertToReport(b)).ToArray();
            else//ko có data
            {
                // With no rows the report is still opened, but its callback then returns false.
                // The notice appears only when the config asks for it.
                if (Config.Instance.Report_IsNoticeWhenDataEmpty)
                {
                    MessageBoxHelper.ShowMessageBox(Config.Instance.Report_MessageNoticeWhenDataEmpty, "MimeRix");
                }
            }

            // The main report file is looked up under the application's base directory, in the
            // PhieuNX folder.
            string ReportFilePath = AppDomain.CurrentDomain.BaseDirectory + "/PhieuNX/CrystalReport_Viewer.rpt";

            // The report is built on the main thread. The callback returns false to stop when
            // there are no detail rows or a subreport cannot be found.
            ThreadHelper.Runner.RunInMainThread(delegate
            {
                //show report
                ReportPrinter_Main.ShowReport(ReportFilePath,
                    delegate(ReportDocument report)
                    {
                        #region Main showreport
                        //data chi tiết
                        if (listDataDetail != null && listDataDetail.Length > 0)
                            report.SetDataSource(listDataDetail);
                        else
                            return false;

                        //thông tin công ty             
                        CompanyInfo CurrentComapny = SharedData.CurrentCompany;

                        #region Header
                        //data header
                        PhieuDat.Data_Header dataHeader = new PhieuDat.Data_Header
                        {
                            CompanyName = CurrentComapny.CompanyName,
                            Address = CurrentComapny.Address,
                            TaxCode = CurrentComapny.TaxCode,
                            Phone = CurrentComapny.Phone,
                            Fax = CurrentComapny.Fax,
                            BillNo = orderStock.OrderNumber,
                            Note = orderStock.Note,
                            DateBill = orderStock.EntDate,
                            Customer = supplier == null ? "" : supplier.SupplierName,
                            CusAddress = supplier == null ? "" : supplier.Address,
                            Title = loaiNX == "N" ? "ĐẶT HÀNG TỪ NCC" : "ĐẶT HÀNG TỪ KH",
                            TitleCusName = loaiNX == "N" ? "-  Nhà cung cấp:" : "-  Khách hàng:"
                        };

                        // The header subreport is found by file name inside the main report. If it
                        // is missing, a message names both files and the callback returns false
                        // before the footer is built.
                        var subReport = ReportViewer.FindSubReport(report, "CrystalReport_Header.rpt");
                        //kiểm tra đọc file report
                        if (subReport != null)
                        {
                            //set datasource
                            ReportViewer.SetDataSourceHelper(subReport, dataHeader);
                        }
                        else//lỗi đọc file report
                        {
                            MessageBoxHelper.ShowSorryWhenErrorReport_SubReport(ReportFilePath, "CrystalReport_Header.rpt");
                            return false;
                        }
                        #endregion

                        #region Footer
                        //data footer
                        PhieuDat.Data_Footer dataFooter = new PhieuDat.Data_Footer
                        {
                            BillMoney = orderStock.TotalMoney,
                            MoneyByChar = VietnameseHelper.Converter.IntTextToText(orderStock.TotalMoney, 0),
                            TitleCus = loaiNX == "N" ? "Người giao hàng" : "Người nhận hàng"
                        };

                        //tìm file subreport
                        subReport = ReportViewer.FindSubReport(report, "CrystalReport_Footer.rpt");

                        //kiểm tra đọc file report
                        if (subReport != null)
                        {
                            //set datasource
                            ReportViewer.SetDataSourceHelper(subReport, dataFooter);
                        }
                        else//lỗi đọc file report
                        {
                            // Same handling as the header. If the footer subreport is missing, the
                            // footer data (including TotalMoney written out in words) and the
                            // NhapXuat parameter are never applied.
                            MessageBoxHelper.ShowSorryWhenErrorReport_SubReport(ReportFilePath, "CrystalReport_Footer.rpt");
                            return false;
                        }
                        #endregion

                        // Sets the report's NhapXuat parameter from loaiNX, so "N" prints "Thực
                        // nhập" and any other value "Thực xuất".
                        report.SetParameterValue("NhapXuat", loaiNX == "N" ? "Thực nhập" : "Thực xuất");
                        // Reached only after the detail rows, header, footer and parameter are all
                        // set.
                        return true;
                        #endregion
                    }, true);
            });
            
        }
    }
}
