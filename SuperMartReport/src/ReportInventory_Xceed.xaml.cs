using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using PagingFilter.Filter;
using SuperMartShared.DataReports;
using SuperMartShared.DatatCache;
using SuperMartShared.Utilities;
using ThreadHelper;
using Viewer;
using WelviNix;
using WelviNix.Data;

namespace SuperMartReport
{
    /// <summary>
    /// Stock movement report (nhập - xuất - tồn) of each item over a date range, read from
    /// sp_GetNhapXuatTon.
    /// </summary>
    public partial class ReportInventory_Xceed : UserControl, IView
    {
        bool isViewLoaded = false;
        /// <summary>
        /// This is the first day of the month in which the control was built. Reset uses the same
        /// value, so a screen left open past month end keeps the earlier month as its start.
        /// </summary>
        DateTime date = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
        sp_GetNhapXuatTonResult[] listInventory;

        public ReportInventory_Xceed()
        {
            InitializeComponent();
            Loaded -= ReportInventory_Xceed_Loaded;
            Loaded += ReportInventory_Xceed_Loaded;
        }

        StockInfo Current_Stock
        {
            get { return Filter_Stock.SelectedItem as StockInfo; }
        }

        TradeGoodInfo Current_TradeGood
        {
            get { return Filter_TradeGood.SelectedItem as TradeGoodInfo; }
        }

        TypeGoodInfo Current_TypeGood
        {
            get { return Filter_TypeGood.SelectedItem as TypeGoodInfo; }
        }

        GrpMaterialInfo Current_GrpMaterial
        {
            get { return Filter_GrpMaterial.SelectedItem as GrpMaterialInfo; }
        }

        CMaterialType Current_MaterialType
        {
            get { return ComboBox_MaterialType.SelectedItem as CMaterialType; }
        }

        MaterialInfo Current_Material
        {
            get { return MaterialControl_Inventory.Current_MaterialInfo; }
        }

        void ReportInventory_Xceed_Loaded(object sender, RoutedEventArgs e)
        {
            if (isViewLoaded) return;
            isViewLoaded = true;

            Filter_Stock.ItemsSource = DatatCaches.Shared_StockInfos;
            Filter_TradeGood.ItemsSource = DatatCaches.Shared_TradeGoodInfos;
            Filter_TypeGood.ItemsSource = DatatCaches.Shared_TypeGoodInfos;
            Filter_GrpMaterial.ItemsSource = DatatCaches.Shared_GrpMaterialInfos;
            // Each entry carries the int value of Enum_MaterialType as Code, and that value is
            // sent to the query. With no entry picked, 0 is sent.
            ComboBox_MaterialType.ItemsSource = new List<CMaterialType>
            {
                new CMaterialType { Code = (int)Enum_MaterialType.HangHoa, Name = "Hàng hóa" },
                new CMaterialType { Code = (int)Enum_MaterialType.HangKyGoi, Name = "Hàng ký gửi" },
                new CMaterialType { Code = (int)Enum_MaterialType.MaMo, Name = "Hàng mã mở" },
                new CMaterialType { Code = (int)Enum_MaterialType.MaGop, Name = "Hàng mã gộp" }
            };
            SetDefaultFilter();

            Report_Command_Main.InitCommand(() =>
            {
                SetDefaultFilter();
                Filter_Stock.ClearFilter();
                Filter_TradeGood.ClearFilter();
                Filter_TypeGood.ClearFilter();
                Filter_GrpMaterial.ClearFilter();
                // Clearing the combo sends the material type back to 0 on the next load.
                ComboBox_MaterialType.SelectedItem = null;
                MaterialControl_Inventory.Clear();
            }, () => LoadData(), () => ViewerHelper.CloseReport(this), () => ListView_Inventory, () => "Nhập xuất tồn");
        }

        void SetDefaultFilter()
        {
            Filter_Date.FromValue = date;
            Filter_Date.ToValue = DateTime.Now;
            Filter_Date.FilterType = DateFilterType.Range;
        }

        void LoadData()
        {
            // The dates keep their time of day and may be null; they are passed on unchanged.
            DateTime? fromDate = Filter_Date.FromValue,
                toDate = Filter_Date.ToValue;
            // 0 and an empty code mean no filter on that field.
            long stockId = Current_Stock == null ? 0 : Current_Stock.StockId,
                tradeGoodId = Current_TradeGood == null ? 0 : Current_TradeGood.TradeGoodsId,
                typeGoodId = Current_TypeGood == null ? 0 : Current_TypeGood.TypeGoodsId,
                grpMaterialId = Current_GrpMaterial == null ? 0 : Current_GrpMaterial.GrpMaterialId;
            string materialCode = Current_Material == null ? string.Empty : Current_Material.MaterialCode;
            int materialType = Current_MaterialType == null ? 0 : Current_MaterialType.Code;
            // The old rows are dropped before the query starts, so nothing from an earlier filter
            // remains once this load finishes.
            listInventory = null;

            Runner.RunInBackground(() =>
            {
                // The arguments follow the helper's order (group, type, trade good), not the order
                // the locals are declared in.
                listInventory = InventoryHelper.LoadData_GetNhapXuatTon(fromDate, toDate, stockId, grpMaterialId, typeGoodId, tradeGoodId, materialCode, materialType);
                if (listInventory.Length == 0)
                    MessageBoxHelper.ShowMessageBox("Không tìm thấy dữ liệu");

                Runner.RunInMainThread(() =>
                {
                    ListView_Inventory.ItemsSource = listInventory;
                    ListView_Inventory.Items.Refresh();
                });
            }, ControlLocker_Main);
        }
    }
}
