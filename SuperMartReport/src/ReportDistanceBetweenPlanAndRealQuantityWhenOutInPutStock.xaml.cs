using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using DBMLHelper;
using PagingFilter.Filter;
using SuperMartReport.DatasFromDB;
using SuperMartShared.Utilities;
using ThreadHelper;
using Viewer;
using WelviNix;

namespace SuperMartReport
{
    /// <summary>
    /// Slip lines whose quantity differs from the planned quantity
    /// (sp_GetIODetail_Monitor_DistancePlanQuantity), by date range, partner and movement type.
    /// </summary>
    public partial class ReportDistanceBetweenPlanAndRealQuantityWhenOutInPutStock : UserControl, IView
    {
        /// <summary>
        /// Guards the one-time setup, because Loaded can fire again on re-attach.
        /// </summary>
        bool isViewLoaded = false;
        sp_GetIODetail_Monitor_DistancePlanQuantityResult[] listDistance;

        public ReportDistanceBetweenPlanAndRealQuantityWhenOutInPutStock()
        {
            InitializeComponent();
            Loaded -= ReportDistance_Loaded;
            Loaded += ReportDistance_Loaded;
        }

        IOTypeInfo Current_IOType
        {
            get { return Filter_IOType.SelectedItem as IOTypeInfo; }
        }

        SupplierInfo Current_Supplier
        {
            get { return SupplierControl_Distance.Current_SupplierInfo; }
        }

        void ReportDistance_Loaded(object sender, RoutedEventArgs e)
        {
            if (isViewLoaded) return;
            isViewLoaded = true;

            // The predicate is always true, so every movement type is listed whatever its
            // direction.
            Filter_IOType.ItemsSource = DataContextHelper.GetGenericEntitiesWithExp<IOTypeInfo>(i => true);
            SetDefaultFilter();

            Report_Command_Main.InitCommand(() =>
            {
                SetDefaultFilter();
                Filter_IOType.ClearFilter();
                SupplierControl_Distance.Clear();
            }, () => LoadData(), () => ViewerHelper.CloseReport(this), () => ListView_Distance, () => "Chênh lệch số lượng so với dự kiến");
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
            // 0 means no filter on the partner or the movement type.
            long supplierId = Current_Supplier == null ? 0 : Current_Supplier.SupplierId;
            int ioTypeId = Current_IOType == null ? 0 : Current_IOType.IOTypeId;
            // Cleared before the query, so old rows never stay bound to a new filter.
            listDistance = null;

            Runner.RunInBackground(() =>
            {
                using (var db = new ReportDataDataContext(DataConfigurations.SQLServerAddress))
                {
                    // Arguments go in the order date range, partner, movement type; 0 for either
                    // id leaves that filter off.
                    listDistance = db.sp_GetIODetail_Monitor_DistancePlanQuantity(fromDate, toDate, supplierId, ioTypeId).ToArray();
                }
                // The grid is still bound on an empty result, replacing any earlier rows.
                if (listDistance.Length == 0)
                    MessageBoxHelper.ShowMessageBox("Không tìm thấy dữ liệu");

                Runner.RunInMainThread(() =>
                {
                    ListView_Distance.ItemsSource = listDistance;
                    ListView_Distance.Items.Refresh();
                });
            }, ControlLocker_Main);
        }
    }
}
