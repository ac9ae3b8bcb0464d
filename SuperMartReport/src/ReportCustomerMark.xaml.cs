using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using DBMLHelper;
using PagingFilter.Filter;
using SuperMartReport.DatasFromDB;
using SuperMartShared.DatatCache;
using SuperMartShared.Utilities;
using ThreadHelper;
using Viewer;
using WelviNix;

namespace SuperMartReport
{
    /// <summary>
    /// Points the loyalty customers built up over a date range (sp_CustomerMark), by card type
    /// and customer.
    /// </summary>
    public partial class ReportCustomerMark : UserControl, IView
    {
        /// <summary>
        /// Guards the one-time setup, because Loaded can fire again on re-attach.
        /// </summary>
        bool isViewLoaded = false;
        sp_CustomerMarkResult[] listMark;

        public ReportCustomerMark()
        {
            InitializeComponent();
            Loaded -= ReportCustomerMark_Loaded;
            Loaded += ReportCustomerMark_Loaded;
        }

        CardTypeInfo Current_CardType
        {
            get { return Filter_CardType.SelectedItem as CardTypeInfo; }
        }

        CusFriendlyInfo Current_CusFriendly
        {
            get { return CusFriendlyControl_Mark.Current_CusFriendlyInfo; }
        }

        void ReportCustomerMark_Loaded(object sender, RoutedEventArgs e)
        {
            if (isViewLoaded) return;
            isViewLoaded = true;

            Filter_CardType.ItemsSource = DatatCaches.Shared_CardTypeInfos;
            SetDefaultFilter();

            // The reset also clears the card type and the customer, not just the dates.
            Report_Command_Main.InitCommand(() =>
            {
                SetDefaultFilter();
                Filter_CardType.ClearFilter();
                CusFriendlyControl_Mark.Clear();
            }, () => LoadData(), () => ViewerHelper.CloseFunction(this), () => ListView_CustomerMark, () => "Tích lũy điểm khách hàng");
        }

        void SetDefaultFilter()
        {
            Filter_Date.FromValue = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            Filter_Date.ToValue = DateTime.Now;
            Filter_Date.FilterType = DateFilterType.Range;
        }

        void LoadData()
        {
            DateTime fromDate = Filter_Date.FromValue.Value.Date,
                toDate = Filter_Date.ToValue.Value.Date;
            // 0 means no filter on the card type or the customer.
            long cardTypeId = Current_CardType == null ? 0 : Current_CardType.CardTypeId,
                customerId = Current_CusFriendly == null ? 0 : Current_CusFriendly.CusFriendlyId;
            // Cleared before the query, so a failed or pending load leaves no rows from the
            // previous filter.
            listMark = null;

            Runner.RunInBackground(() =>
            {
                using (var db = new ReportDataDataContext(DataConfigurations.SQLServerAddress))
                {
                    // Arguments go in the order date range, card type, customer; 0 for either id
                    // leaves that filter off.
                    listMark = db.sp_CustomerMark(fromDate, toDate, cardTypeId, customerId).ToArray();
                }
                // The grid is still bound on an empty result, replacing any earlier rows.
                if (listMark.Length == 0)
                    MessageBoxHelper.ShowMessageBox("Không tìm thấy dữ liệu");

                Runner.RunInMainThread(() =>
                {
                    ListView_CustomerMark.ItemsSource = listMark;
                    ListView_CustomerMark.Items.Refresh();
                });
            }, ControlLocker_Main);
        }
    }
}
