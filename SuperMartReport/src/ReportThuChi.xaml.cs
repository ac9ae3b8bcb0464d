/*
 * Shows a journal report of money movements for a chosen date range and user. On load it sets the
 * filter defaults and wires the report command bar. The show command reads the filters on the UI
 * thread, runs a stored procedure on a background thread and maps each row into data_detail in
 * listConvert2Report. It then returns to the main thread to give that array and a company header
 * to the report viewer. SupplierTypeId, set in the constructor, selects both the rows returned and
 * the report title.
 */
using System.Windows;
using System;
using System.Linq;
using SuperMartReport.DatasFromDB;
using System.Data.Linq;
using System.Windows.Forms;
using Viewer;
using WelviNix;
using SuperMartShared.DatatCache;
using SuperMartShared.Utilities;
using PagingFilter.Filter;
using DBMLHelper;
using SuperMartConfig;
using SuperMartShared.Constants;
using ThreadHelper;
using SuperMartReport.ThuChi;

namespace SuperMartReport
{
    /// <summary>
    /// Interaction logic for ReportThuChi.xaml
    /// </summary>
    public partial class ReportThuChi : VMUserControls.VMUserControl, IView
    {

        /// <summary>
        /// type goes to SupplierTypeId; it is passed to the stored procedure and compared with the
        /// customer type id to pick the title.
        /// </summary>
        public ReportThuChi(int type)
        {
            InitializeComponent();
            SupplierTypeId = type;

            // Removing first leaves exactly one subscription.
            Loaded -= new RoutedEventHandler(ReportThuChi_Loaded);
            Loaded += new RoutedEventHandler(ReportThuChi_Loaded);

        }

        private LoginUserListInfo CurrentUser
        {
            get
            {
                // Null when no user is chosen; LoadAndShowReport then sends 0 as the user id.
                return (LoginUserListInfo)Filter_User.SelectedItem;
            }
        }

        bool isload = false;
        private void ReportThuChi_Loaded(object sender, RoutedEventArgs e)
        {
            // Loaded can fire again whenever the control re-enters the visual tree; isload stops
            // the defaults and the command wiring from being applied twice.
            if (isload) return;

            isload = true;

            // The default range runs from the first of the current month to now.
            Filter_Date.FromValue = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            Filter_Date.ToValue = DateTime.Now;
            Filter_Date.FilterType = DateFilterType.Range;


            LoadData();

            // The callbacks are, in order: clear the filters, build and show the report, close it,
            // and return the current report object.
            Report_Command_Main.InitCommand(() =>
                        {
                            Filter_User.ClearFilter();
                            Filter_Company.ClearFilter();
                        }, () =>
                      {
                          LoadAndShowReport();
                      }, () =>
                       {
                           ViewerHelper.CloseReport(this);
                       }, () => ReportPrinter_Main.Report);
        }

        private void LoadData()
        {
            Filter_Company.ItemsSource = DatatCaches.Shared_CompanyInfos;
            Filter_User.ItemsSource = DatatCaches.Shared_LoginUserListInfos;
        }



        private void LoadAndShowReport()
        {
            // Filters are read here, before the background lambda, because WPF controls belong to
            // the UI thread. Both bounds are cut to midnight, so the to-date is passed as the
            // start of its day.
            Nullable<DateTime> FromValue = Filter_Date.FromValue == null ? null : (Nullable<DateTime>)(Filter_Date.FromValue.Value.Date);
            Nullable<DateTime> ToValue = Filter_Date.ToValue == null ? null : (Nullable<DateTime>)(Filter_Date.ToValue.Value.Date);
            long userId = CurrentUser == null ? 0 : CurrentUser.LoginId;
            // Cleared so an empty query never shows rows from the previous run.
            listConvert2Report = null;

            Runner.RunInBackground(() =>
            {
                DatasFromDB.sp_NhatKyThuChiResult[] listSupCus;

                using (ReportDataDataContext db = new ReportDataDataContext(DataConfigurations.SQLServerAddress))
                {
                    // ToArray runs the query while the data context is still open.
                    listSupCus = db.sp_NhatKyThuChi(FromValue, ToValue, userId, SupplierTypeId).ToArray();

                }

                if (listSupCus != null && listSupCus.Length > 0)
                {
                    listConvert2Report = listSupCus.Select(s => ConvertReport(s)).ToArray();
                }
                else
                {
                    // Empty results still go on to show the report; the notice is optional.
                    if (Config.Instance.Report_IsNoticeWhenDataEmpty)
                    {
                        MessageBoxHelper.ShowMessageBox(Config.Instance.Report_MessageNoticeWhenDataEmpty, "MimeRix");
                    }
                }
                //Tiến trình này thì thôi chờ cho tiến trình kia xong rồi mới show lên
                string ReportFilePath = AppDomain.CurrentDomain.BaseDirectory + "/ThuChi/CrystalReportViewer.rpt";
                // ShowReport builds UI, so it must run on the main thread.
                Runner.RunInMainThread(() =>
                {
                    // The callback fills the report; an empty data_detail array lets the layout
                    // render with no rows. It returns false when the header subreport is missing,
                    // so ShowReport sees the failure.
                    ReportPrinter_Main.ShowReport(
                        ReportFilePath,
                        report =>
                        {
                            //Header
                            if (listConvert2Report != null && listConvert2Report.Count() > 0)
                                report.SetDataSource(listConvert2Report);
                            else
                                report.SetDataSource(new ThuChi.data_detail[0]);

                            WelviNix.CompanyInfo compinfo = SuperMartShared.SharedData.SharedData.CurrentCompany;

                            Header.Data_Header header = new Header.Data_Header()
                            {
                                CompanyName = compinfo.CompanyName,
                                Address = compinfo.Address,
                                TaxCode = compinfo.TaxCode,
                                Phone = compinfo.Phone,
                                Fax = compinfo.Fax,
                                Title = SupplierTypeId == Supplier_Type.Customer.TypeId ? "NHẬT KÝ THU TIỀN" : "NHẬT KÝ CHI TIỀN",
                                DateHeader = Filter_Date.ToString(),
                                CompanyLogo = compinfo.Logo == null ? null : compinfo.Logo.ToArray()
                            };

                            var head = ReportShared.UserControls.ReportViewer.FindSubReport(report, "CrystalReport_Header_Portrait.rpt");

                            if (head != null)
                            {
                                ReportShared.UserControls.ReportViewer.SetDataSourceHelper(head, header);
                            }
                            else
                            {
                                MessageBoxHelper.ShowSorryWhenErrorReport_SubReport(ReportFilePath, "CrystalReport_Header_Portrait.rpt");
                                return false;
                            }

                            return true;
                        }, true);
                });
            }, ControlLocker_Main);
        }

        /// <summary>
        /// Stays -1 until the constructor assigns it.
        /// </summary>
        int SupplierTypeId = -1;

        /// <summary>
        /// Copies the six fields one to one without changing any value.
        /// </summary>
        private data_detail ConvertReport(sp_NhatKyThuChiResult s)
        {
            return new data_detail()
            {
                date = s.date,
                Money = s.Money,
                Number = s.Number,
                SupCusName = s.SupCusName,
                Note = s.Note,
                AccountDebt = s.AccountDebt
            };
        }

        /// <summary>
        /// Written on the background thread and read in the main-thread callback, which is queued
        /// after the assignment.
        /// </summary>
        data_detail[] listConvert2Report = null;
    }
}
