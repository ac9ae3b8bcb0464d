using System;
using System.Windows;
using System.Windows.Controls;
using PagingFilter.Filter;
using SuperMartShared.DatatCache;
using SuperMartShared.Utilities;
using ThreadHelper;
using Viewer;
using WelviNix;

namespace SuperMartReport
{
    /// <summary>
    /// Items to import: those whose closing stock at the end of the range (sp_GetNhapXuatTon) is
    /// below the minimum stock set on the item.
    /// </summary>
    public partial class ReportMaterialNeedImport : UserControl, IView
    {
        bool isViewLoaded = false;
        MaterialNeedImport[] listNeedImport;

        public ReportMaterialNeedImport()
        {
            InitializeComponent();
            // Removing the handler before adding it keeps a single subscription to Loaded.
            Loaded -= ReportMaterialNeedImport_Loaded;
            Loaded += ReportMaterialNeedImport_Loaded;
        }

        StockInfo Current_Stock
        {
            get { return Filter_Stock.SelectedItem as StockInfo; }
        }

        void ReportMaterialNeedImport_Loaded(object sender, RoutedEventArgs e)
        {
            // Loaded can fire again when the control is re-attached, so the setup runs only once
            // and the user's filters are not reset.
            if (isViewLoaded) return;
            isViewLoaded = true;

            Filter_Stock.ItemsSource = DatatCaches.Shared_StockInfos;
            SetDefaultFilter();

            Report_Command_Main.InitCommand(() =>
            {
                SetDefaultFilter();
                Filter_Stock.ClearFilter();
            }, () => LoadData(), () => ViewerHelper.CloseReport(this), () => ListView_MaterialNeedImport, () => "Hàng cần nhập kho");
        }

        void SetDefaultFilter()
        {
            Filter_Date.FromValue = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            Filter_Date.ToValue = DateTime.Now;
            Filter_Date.FilterType = DateFilterType.Range;
        }

        void LoadData()
        {
            DateTime? fromDate = Filter_Date.FromValue,
                toDate = Filter_Date.ToValue;
            // With no stock selected, 0 is sent as the stock id.
            long stockId = Current_Stock == null ? 0 : Current_Stock.StockId;
            // The cache and the filter values are read here on the UI thread, before the
            // background work starts.
            var materials = DatatCaches.Shared_MaterialInfos;
            listNeedImport = null;

            Runner.RunInBackground(() =>
            {
                var inventories = InventoryHelper.LoadData_GetNhapXuatTon(fromDate, toDate, stockId, 0, 0, 0, string.Empty, 0);
                listNeedImport = InventoryHelper.GetMaterialNeedImport(materials, inventories);
                // An empty result does not end the load early, so the main-thread update still
                // runs and empties the grid.
                if (listNeedImport.Length == 0)
                    MessageBoxHelper.ShowMessageBox("Không có hàng cần nhập kho");

                Runner.RunInMainThread(() =>
                {
                    ListView_MaterialNeedImport.ItemsSource = listNeedImport;
                    ListView_MaterialNeedImport.Items.Refresh();
                });
            }, ControlLocker_Main);
        }
    }
}
