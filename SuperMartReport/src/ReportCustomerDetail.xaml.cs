using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using DBMLHelper;
using PagingFilter.Filter;
using SuperMartConfig;
using SuperMartReport.CustomerDetail;
using SuperMartReport.DatasFromDB;
using SuperMartShared.Constants;
using SuperMartShared.Utilities;
using ThreadHelper;
using Viewer;
using WelviNix;

namespace SuperMartReport
{
    /// <summary>
    /// Debt ledger of customers (sp_GetCongNoKHChiTiet) or suppliers (sp_GetCongNoNCCChiTiet),
    /// by the partner type given to the constructor: each entry with the balance before and
    /// after it.
    /// </summary>
    public partial class ReportCustomerDetail : UserControl, IView
    {
        /// <summary>
        /// Loaded fires again each time the control is re-attached to the visual tree; this flag
        /// keeps the one-time setup from running twice.
        /// </summary>
        bool isload = false;
        readonly int SupplierTypeId;
        Data_Detail[] listConvert2Report = null;

        public ReportCustomerDetail(int type)
        {
            InitializeComponent();
            SupplierTypeId = type;
            // Removing before adding keeps a single handler attached.
            Loaded -= ReportCustomerDetail_Loaded;
            Loaded += ReportCustomerDetail_Loaded;
        }

        bool IsCustomer
        {
            get { return SupplierTypeId == Supplier_Type.Customer.TypeId; }
        }

        SupplierInfo Current_Supplier
        {
            get { return SupplierControl_Debt.Current_SupplierInfo; }
        }

        void ReportCustomerDetail_Loaded(object sender, RoutedEventArgs e)
        {
            if (isload) return;
            isload = true;

            SupplierControl_Debt.SetSupplierTypes(SupplierTypeId);
            SetDefaultFilter();

            // The first action is the reset command: it restores this month's range and clears the
            // chosen partner.
            Report_Command_Main.InitCommand(() =>
            {
                SetDefaultFilter();
                SupplierControl_Debt.Clear();
            }, () => LoadAndShowReport(), () => ViewerHelper.CloseReport(this), () => ReportPrinter_Main.Report);
        }

        void SetDefaultFilter()
        {
            Filter_Date.FromValue = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            Filter_Date.ToValue = DateTime.Now;
            Filter_Date.FilterType = DateFilterType.Range;
        }

        void LoadAndShowReport()
        {
            // An empty end stays null instead of failing; a set end keeps only its calendar date.
            DateTime? fromValue = Filter_Date.FromValue == null ? null : (DateTime?)Filter_Date.FromValue.Value.Date;
            DateTime? toValue = Filter_Date.ToValue == null ? null : (DateTime?)Filter_Date.ToValue.Value.Date;
            // No partner is sent as 0: every partner of the type.
            long supplierId = Current_Supplier == null ? 0 : Current_Supplier.SupplierId;
            // These values are read here on the UI thread, because the background block below must
            // not touch the controls.
            bool isCustomer = IsCustomer;
            string title = isCustomer ? "CÔNG NỢ KHÁCH HÀNG CHI TIẾT" : "CÔNG NỢ NHÀ CUNG CẤP CHI TIẾT";
            string dateHeader = Filter_Date.ToString();
            // Cleared before the query, so an empty result never shows rows from the previous run.
            listConvert2Report = null;

            Runner.RunInBackground(() =>
            {
                List<Data_Detail> rows;
                using (var db = new ReportDataDataContext(DataConfigurations.SQLServerAddress))
                {
                    if (isCustomer)
                        rows = db.sp_GetCongNoKHChiTiet(fromValue, toValue, supplierId).Select(s => ConvertReport(s.SupplierId, s.SupplierCode, s.SupplierName,
                            s.BeginDebit, s.BeginCredit, s.EntDate, s.IONumber, s.Debit, s.Credit, s.Note)).ToList();
                    else
                        rows = db.sp_GetCongNoNCCChiTiet(fromValue, toValue, supplierId).Select(s => ConvertReport(s.SupplierId, s.SupplierCode, s.SupplierName,
                            s.BeginDebit, s.BeginCredit, s.EntDate, s.IONumber, s.Debit, s.Credit, s.Note)).ToList();
                }

                // Balances are carried only when rows exist. On an empty result the notice appears
                // only if the config asks for it, and the report still opens with no rows.
                if (rows.Count > 0)
                    listConvert2Report = LedgerHelper.CarryBalances(rows).ToArray();
                else if (Config.Instance.Report_IsNoticeWhenDataEmpty)
                    MessageBoxHelper.ShowMessageBox(Config.Instance.Report_MessageNoticeWhenDataEmpty, "MimeRix");

                string ReportFilePath = AppDomain.CurrentDomain.BaseDirectory + "/CustomerDetail/CrystalReportViewer.rpt";
                Runner.RunInMainThread(() =>
                {
                    ReportPrinter_Main.ShowReport(ReportFilePath, report =>
                    {
                        // The ?? operator hands the report an empty array rather than null when
                        // nothing was loaded.
                        report.SetDataSource(listConvert2Report ?? new Data_Detail[0]);

                        CompanyInfo compinfo = SuperMartShared.SharedData.SharedData.CurrentCompany;
                        Header.Data_Header header = new Header.Data_Header()
                        {
                            CompanyName = compinfo.CompanyName,
                            Address = compinfo.Address,
                            TaxCode = compinfo.TaxCode,
                            Phone = compinfo.Phone,
                            Fax = compinfo.Fax,
                            Title = title,
                            DateHeader = dateHeader,
                            CompanyLogo = compinfo.Logo == null ? null : compinfo.Logo.ToArray()
                        };

                        // The header subreport is found by its file name. If it is missing, the
                        // error is shown and false is returned before the header data is set.
                        var head = ReportShared.UserControls.ReportViewer.FindSubReport(report, "CrystalReport_Header_Portrait.rpt");
                        if (head == null)
                        {
                            MessageBoxHelper.ShowSorryWhenErrorReport_SubReport(ReportFilePath, "CrystalReport_Header_Portrait.rpt");
                            return false;
                        }
                        ReportShared.UserControls.ReportViewer.SetDataSourceHelper(head, header);
                        return true;
                    }, true);
                });
            }, ControlLocker_Main);
        }

        /// <summary>
        /// Both stored procedures map through this one parameter list, so customer and supplier
        /// rows share the Data_Detail shape. Supplier fields become the Person fields.
        /// </summary>
        static Data_Detail ConvertReport(long supplierId, string code, string name, decimal beginDebit, decimal beginCredit,
            DateTime entDate, string number, decimal debit, decimal credit, string note)
        {
            return new Data_Detail()
            {
                PersonId = supplierId,
                PersonCode = code,
                PersonName = name,
                StartDebit = beginDebit,
                StartCredit = beginCredit,
                EntDate = entDate,
                EntNum = number,
                DebitMoney = debit,
                CreditMoney = credit,
                Note = note
            };
        }
    }
}
