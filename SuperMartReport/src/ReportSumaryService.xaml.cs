using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using DBMLHelper;
using PagingFilter.Filter;
using SuperMartReport.DatasFromDB;
using SuperMartShared.DataReports;
using SuperMartShared.DatatCache;
using SuperMartShared.Utilities;
using ThreadHelper;
using Utilities.Converters;
using Viewer;
using WelviNix;

namespace SuperMartReport
{
    /// <summary>
    /// Revenue of each service (item) over a date range, read from sp_SumaryService.
    /// </summary>
    public partial class ReportSumaryService : UserControl, IView
    {
        bool isViewLoaded = false;
        sp_SumaryServiceResult[] listService;

        public ReportSumaryService()
        {
            InitializeComponent();
            // Removing the handler before adding it keeps it attached only once.
            Loaded -= ReportSumaryService_Loaded;
            Loaded += ReportSumaryService_Loaded;
        }

        CounterInfo Current_Counter
        {
            get { return (CounterInfo)Filter_Counter.SelectedItem; }
        }

        LoginUserListInfo Current_User
        {
            get { return (LoginUserListInfo)Filter_User.SelectedItem; }
        }

        CMaterialType Current_MaterialType
        {
            get { return ComboBox_MaterialType.SelectedItem as CMaterialType; }
        }

        MaterialInfo Current_Material
        {
            get { return MaterialControl_Service.Current_MaterialInfo; }
        }

        void ReportSumaryService_Loaded(object sender, RoutedEventArgs e)
        {
            // Loaded fires again whenever the control re-enters the visual tree, and the flag
            // keeps the filter lists and commands from being set up twice.
            if (isViewLoaded) return;
            isViewLoaded = true;

            Filter_Counter.ItemsSource = DatatCaches.Shared_CounterInfos;
            Filter_User.ItemsSource = DatatCaches.Shared_LoginUserListInfos;
            // The codes are passed unchanged to the procedure as the goods-type filter; no
            // selection sends 0.
            ComboBox_MaterialType.ItemsSource = new List<CMaterialType>
            {
                new CMaterialType { Code = (int)Enum_MaterialType.HangHoa, Name = "Hàng hóa" },
                new CMaterialType { Code = (int)Enum_MaterialType.HangKyGoi, Name = "Hàng ký gửi" },
                new CMaterialType { Code = (int)Enum_MaterialType.MaMo, Name = "Hàng mã mở" },
                new CMaterialType { Code = (int)Enum_MaterialType.MaGop, Name = "Hàng mã gộp" }
            };
            SetDefaultFilter();

            // The first action puts the range back to today only and clears every selection, so
            // the next load sends 0 for each of those filters.
            Report_Command_Main.InitCommand(() =>
            {
                SetDefaultFilter();
                Filter_Counter.ClearFilter();
                Filter_User.ClearFilter();
                ComboBox_MaterialType.SelectedItem = null;
                MaterialControl_Service.Clear();
            }, () => LoadData(), () => ViewerHelper.CloseReport(this), () => ListView_SumaryService, () => "Doanh thu theo dịch vụ");
        }

        void SetDefaultFilter()
        {
            Filter_Date.FromValue = DateTime.Today;
            Filter_Date.ToValue = DateTime.Today;
            Filter_Date.FilterType = DateFilterType.Range;
        }

        void LoadData()
        {
            // Filter values are read on the UI thread; 0 means no filter on that field.
            DateTime fromDate = Filter_Date.FromValue.Value.Date,
                toDate = Filter_Date.ToValue.Value.Date;
            long materialId = Current_Material == null ? 0 : Current_Material.MaterialId,
                counterId = Current_Counter == null ? 0 : Current_Counter.CounterId,
                userId = Current_User == null ? 0 : Current_User.LoginId;
            int itemType = Current_MaterialType == null ? 0 : Current_MaterialType.Code;
            // The field is cleared before the background run starts, so it never holds rows from
            // an earlier query while this one runs.
            listService = null;

            Runner.RunInBackground(() =>
            {
                using (var db = new ReportDataDataContext(DataConfigurations.SQLServerAddress))
                {
                    listService = db.sp_SumaryService(fromDate, toDate, materialId, counterId, userId, itemType).ToArray();
                }
                // An empty result still rebinds the grid below, so the previous rows disappear and
                // the total shows zero.
                if (listService.Length == 0)
                    MessageBoxHelper.ShowMessageBox("Không tìm thấy dữ liệu");

                Runner.RunInMainThread(() =>
                {
                    ListView_SumaryService.ItemsSource = listService;
                    ListView_SumaryService.Items.Refresh();
                    // A row with no TotalPrice counts as 0, e.g. 100, null and 50 give 150.
                    TextBox_TotalMoney.Text = listService.Sum(s => s.TotalPrice ?? 0).ToString("C", NumberConverter.nfiMortgageEzy);
                });
            }, ControlLocker_Main);
        }
    }
}
