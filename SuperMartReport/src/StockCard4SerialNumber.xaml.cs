using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using DBMLHelper;
using ReportShared.UserControls;
using SuperMartReport.DatasFromDB;
using SuperMartReport.Header;
using SuperMartReport.StockCard4SerialNumberReport;
using SuperMartShared.Converters;
using SuperMartShared.DatatCache;
using SuperMartShared.SharedData;
using SuperMartShared.Utilities;
using ThreadHelper;
using Viewer;
using VMUserControls;
using WelviNix;

namespace SuperMartReport
{
    /// <summary>
    /// Stock card of one serial number: every receipt and issue of that serial
    /// (sp_StockCard4SerialNumber), in one stock or all.
    /// </summary>
    public partial class StockCard4SerialNumber : VMUserControl, IView
    {
        /// <summary>
        /// Guards the one-time setup in the Loaded handler, because WPF raises Loaded each time the
        /// view is attached again.
        /// </summary>
        bool isload = false;

        public StockCard4SerialNumber()
        {
            InitializeComponent();
            // Removing before adding keeps exactly one Loaded handler attached.
            Loaded -= StockCard4SerialNumber_Loaded;
            Loaded += StockCard4SerialNumber_Loaded;
        }

        StockInfo Current_Stock
        {
            get { return (StockInfo)Filter_Stock.SelectedItem; }
        }

        void StockCard4SerialNumber_Loaded(object sender, RoutedEventArgs e)
        {
            if (isload) return;
            isload = true;

            // The stock list is bound before the reset action is registered, since that action
            // clears the filter.
            Filter_Stock.ItemsSource = DatatCaches.Shared_StockInfos;
            Report_Command_Main.InitCommand(() =>
            {
                TextBox_SerialNumber.Text = string.Empty;
                Filter_Stock.ClearFilter();
            }, () => ReLoadData(), () => ViewerHelper.CloseReport(this), () => ReportPrinter_Main.Report);
        }

        /// <summary>
        /// Requires a serial number; no stock (0) means every stock.
        /// </summary>
        void ReLoadData()
        {
            // The serial is trimmed, so a box holding only whitespace counts as empty and is
            // rejected.
            string serialNumber = TextBox_SerialNumber.Text.Trim();
            if (serialNumber.Length == 0)
            {
                MessageBoxHelper.ShowMessageBox("Bạn phải nhập số serial", "ObteDex thông báo");
                TextBox_SerialNumber.Focus();
                return;
            }
            // Stock id 0 means no stock was chosen and covers every stock.
            long stockId = Current_Stock == null ? 0 : Current_Stock.StockId;

            Runner.RunInBackground(() =>
            {
                List<StockCard4SerialNumberData> listDataDetail;
                using (var db = new ReportDataDataContext(DataConfigurations.SQLServerAddress))
                {
                    // ToList inside the using block runs the procedure before the context is
                    // disposed.
                    listDataDetail = db.sp_StockCard4SerialNumber(serialNumber, stockId).Select(s => ConvertToReport(s)).ToList();
                }

                string ReportFilePath = AppDomain.CurrentDomain.BaseDirectory + "/StockCard4SerialNumberReport/CrystalReport_Viewer.rpt";
                Runner.RunInMainThread(() =>
                {
                    ReportPrinter_Main.ShowReport(ReportFilePath, report =>
                    {
                        // Set even when the list is empty, so the report still renders with no
                        // rows.
                        report.SetDataSource(listDataDetail);

                        CompanyInfo companyInfo = SharedData.CurrentCompany;
                        // DateHeader shows the serial number, because this report has no date
                        // range.
                        Data_Header dataHeader = new Data_Header()
                        {
                            CompanyName = companyInfo.CompanyName,
                            Address = companyInfo.Address,
                            TaxCode = companyInfo.TaxCode,
                            Phone = companyInfo.Phone,
                            Fax = companyInfo.Fax,
                            Title = "BÁO CÁO THẺ KHO THEO SỐ SERIAL",
                            DateHeader = "Số serial: " + serialNumber,
                            CompanyLogo = companyInfo.Logo == null ? null : companyInfo.Logo.ToArray()
                        };

                        var subReport = ReportViewer.FindSubReport(report, "CrystalReport_Header_Portrait.rpt");
                        if (subReport == null)
                        {
                            MessageBoxHelper.ShowSorryWhenErrorReport_SubReport(ReportFilePath, "CrystalReport_Header_Portrait.rpt");
                            return false;
                        }
                        ReportViewer.SetDataSourceHelper<Data_Header>(subReport, dataHeader);
                        return true;
                    }, true);
                });
            }, ControlLocker_Main);
        }

        /// <summary>
        /// Static and stateless, unlike the stock-card conversion: rows carry no running balance,
        /// only receipt and issue quantities.
        /// </summary>
        static StockCard4SerialNumberData ConvertToReport(sp_StockCard4SerialNumberResult s)
        {
            var result = new StockCard4SerialNumberData()
            {
                ItemName = s.ItemName,
                SerialNumber = s.SerialNumber,
                UserName = s.UserName,
                EntDate = s.Entdate,
                EntNumber = s.IONumber,
                QuanIn = s.IOType == "N" ? s.Quantity : 0,
                QuanOut = s.IOType == "X" ? s.Quantity : 0,
                StockName = s.StockName,
                Note = s.IOType == "N" ? "Nhập kho" : "Xuất kho"
            };
            // Zero quantities become empty strings so that the cells print blank.
            result.SQuanIn = result.QuanIn == 0 ? string.Empty : DoubleToString.ConvertDoubleToString(result.QuanIn);
            result.SQuanOut = result.QuanOut == 0 ? string.Empty : DoubleToString.ConvertDoubleToString(result.QuanOut);
            return result;
        }
    }
}
