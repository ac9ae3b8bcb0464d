using System;
using System.Collections;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using DBMLHelper;
using PagingFilter.Filter;
using SuperMartReport.DatasFromDB;
using SuperMartShared.Constants;
using SuperMartShared.Utilities;
using ThreadHelper;
using Utilities.Converters;
using Viewer;
using WelviNix;

namespace SuperMartReport
{
    /// <summary>
    /// Closing debt of each customer (sp_GetCongNoKH) or supplier (sp_GetCongNoNCC), by the
    /// partner type given to the constructor.
    /// </summary>
    public partial class ReportCustomerGeneral : UserControl, IView
    {
        /// <summary>
        /// Loaded can fire again on re-attach; the flag keeps the setup to a single run.
        /// </summary>
        bool isViewLoaded = false;
        readonly int SupplierTypeId;

        public ReportCustomerGeneral(int type)
        {
            InitializeComponent();
            SupplierTypeId = type;
            Loaded -= ReportCustomerGeneral_Loaded;
            Loaded += ReportCustomerGeneral_Loaded;
        }

        bool IsCustomer
        {
            get { return SupplierTypeId == Supplier_Type.Customer.TypeId; }
        }

        SupplierInfo Current_Supplier
        {
            get { return SupplierControl_Debt.Current_SupplierInfo; }
        }

        void ReportCustomerGeneral_Loaded(object sender, RoutedEventArgs e)
        {
            if (isViewLoaded) return;
            isViewLoaded = true;

            SupplierControl_Debt.SetSupplierTypes(SupplierTypeId);
            SetDefaultFilter();

            // The reset command restores this month's range and clears the partner.
            Report_Command_Main.InitCommand(() =>
            {
                SetDefaultFilter();
                SupplierControl_Debt.Clear();
            }, () => LoadData(), () => ViewerHelper.CloseReport(this), () => ListView_CustomerGeneral,
                () => IsCustomer ? "Công nợ khách hàng tổng hợp" : "Công nợ nhà cung cấp tổng hợp");
        }

        void SetDefaultFilter()
        {
            Filter_Date.FromValue = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            Filter_Date.ToValue = DateTime.Now;
            Filter_Date.FilterType = DateFilterType.Range;
        }

        void LoadData()
        {
            // Both date ends are expected to be set here, and only their calendar date is sent.
            DateTime fromDate = Filter_Date.FromValue.Value.Date,
                toDate = Filter_Date.ToValue.Value.Date;
            // No partner is sent as 0: every partner of the type.
            long supplierId = Current_Supplier == null ? 0 : Current_Supplier.SupplierId;
            // Read on the UI thread before the background block, which must not touch the
            // controls.
            bool isCustomer = IsCustomer;

            Runner.RunInBackground(() =>
            {
                // Typed as IList so that either procedure's result array can be bound to the same
                // grid.
                IList rows;
                decimal debit, credit;
                using (var db = new ReportDataDataContext(DataConfigurations.SQLServerAddress))
                {
                    if (isCustomer)
                    {
                        var list = db.sp_GetCongNoKH(fromDate, toDate, supplierId).ToArray();
                        rows = list;
                        // A null ending balance counts as 0. An empty list gives totals of 0.
                        debit = list.Sum(s => s.EndDebit ?? 0);
                        credit = list.Sum(s => s.EndCredit ?? 0);
                    }
                    else
                    {
                        var list = db.sp_GetCongNoNCC(fromDate, toDate, supplierId).ToArray();
                        rows = list;
                        debit = list.Sum(s => s.EndDebit ?? 0);
                        credit = list.Sum(s => s.EndCredit ?? 0);
                    }
                }
                // The grid is still bound on an empty result, so old rows are replaced by none.
                if (rows.Count == 0)
                    MessageBoxHelper.ShowMessageBox("Không tìm thấy dữ liệu");

                Runner.RunInMainThread(() =>
                {
                    ListView_CustomerGeneral.ItemsSource = rows;
                    ListView_CustomerGeneral.Items.Refresh();
                    TextBox_TotalDebit.Text = debit.ToString("C", NumberConverter.nfiMortgageEzy);
                    TextBox_TotalCredit.Text = credit.ToString("C", NumberConverter.nfiMortgageEzy);
                });
            }, ControlLocker_Main);
        }
    }
}
