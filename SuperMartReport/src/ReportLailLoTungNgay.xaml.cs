/*
 * Shows a day-by-day profit report over a date range, with the rows for the selected day shown in
 * a second grid, and exports both levels to Excel templates. Two radio buttons pick retail or
 * wholesale mode, and each mode calls its own stored procedure and keeps its own result array.
 * LoadData reads every filter on the UI thread, queries and builds one summary row per calendar
 * day in the background, then fills the total boxes and the day grid on the main thread. Selecting
 * a day takes that day's rows out of the loaded array in the background and binds them to the
 * detail grid. Both exports read the same fields and filter selections that LoadData and the grids
 * use.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Assergs.Windows.Controls;
using Controls.ComboBoxHelper;
using DBMLHelper;
using PagingFilter.Filter;
using Shared.ControlLocker;
using SuperMartConfig;
using WelviNix;
using SuperMartManager;
using SuperMartReport.DatasFromDB;
using SuperMartReport.Helper;
using SuperMartShared.DataReports;
using SuperMartShared.DatatCache;
using SuperMartShared.Utilities;
using ThreadHelper;
using ElvaDex;
using ReportShared.Ultilities;
using Viewer;
using Xceed.Wpf.DataGrid;

namespace SuperMartReport
{
    public partial class ReportLailLoTungNgay : UserControl, IView
    {
        #region Properties

        /// <summary>
        /// One summary row per calendar day from the last load, including days with no data. It is
        /// replaced by a new list on every load and is the source for the day grid and the day
        /// export.
        /// </summary>
        private List<LaiLoTungNgay> LaiLoTungNgays;
        /// <summary>
        /// Raw retail rows from the last retail load. It is null until the first load in retail
        /// mode and keeps its old contents while wholesale loads run.
        /// </summary>
        private sp_LaiLoTungNgayResult[] sp_LaiLoTungNgayResults = null;

        /// <summary>
        /// Raw wholesale rows from the last wholesale load. It is null until the first wholesale
        /// load, and retail loads leave it unchanged.
        /// </summary>
        private sp_LaiLoTungNgay_BanSiResult[] sp_LaiLoTungNgayBanSiResults = null;

        #endregion

        #region Init data

        /// <summary>
        /// WPF can raise Loaded more than once for the same control, so this flag keeps the
        /// defaults, combo setup and command wiring from running a second time.
        /// </summary>
        private bool isViewLoaded = false;

        public ReportLailLoTungNgay()
        {
            InitializeComponent();
            // Removing the handler before adding it means it is attached only once, even if this
            // code runs again.
            Loaded -= ReportLailLoTungNgay_Loaded;
            Loaded += ReportLailLoTungNgay_Loaded;
        }

        private void ReportLailLoTungNgay_Loaded(object sender, RoutedEventArgs e)
        {
            if (isViewLoaded)
                return;

            isViewLoaded = true;
            // The default range runs from the first day of the current month at midnight to the
            // current moment, so today is included.
            Filter_Date.FromValue = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            Filter_Date.ToValue = DateTime.Now;
            Filter_Date.FilterType = DateFilterType.Range;

            // The cost-price date control has its own range, and LoadData reads it separately from
            // the report range.
            DateTime_TinhGiaVon_Helper.SetDefault4Control_Date_GiaVon(Filter_Date2CalPrice);

            // The combos must be bound before the first load, because LoadData reads their
            // selections.
            LoadData4Combo();

            // Reset filters, reload, close, the day grid, then the day export and the detail
            // export of the selected day; the null slots are actions this screen does not offer.
            ReportCommand_View.InitCommand(
                () =>
                {
                    // The reset sets the same defaults as the first load and clears every
                    // selection, which LoadData then passes as 0 or an empty material code.
                    Filter_Date.FromValue = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
                    Filter_Date.ToValue = DateTime.Now;
                    Filter_Date.FilterType = DateFilterType.Range;

                    DateTime_TinhGiaVon_Helper.SetDefault4Control_Date_GiaVon(Filter_Date2CalPrice);

                    ComboxBox_GrpMaterial.SelectedItem = null;
                    ComboxBox_TradeGood.SelectedItem = null;
                    ComboxBox_TypeGood.SelectedItem = null;
                    ComboxBox_Branch.SelectedItem = null;
                    ComboxBox_Counter.SelectedItem = null;
                    ComboxBox_Stock.SelectedItem = null;

                    MaterialControl_LaiLoHangHoa.Clear();
                },
                () => LoadData(),
                () => ViewerHelper.CloseReport(this),
                () => ListView_Payment4Supplier,
                () => ExportExcel2Print(),
                null,
                null,
                null,
                () => ExportExcel2PrintDetail(),
                null,
                null,
                null,
                () => string.Empty);

            // Hooks up the day grid's selection handler, which fills the detail grid.
            SetupEvent();

            SetupSiLe();
        }

        private void SetupSiLe()
        {
            // Hands both mode radio buttons to the shared report configuration. IsBanLe, LoadData
            // and the selection handler later read RadioButton_Sale from them.
            VMConfig.ReportConfig_SetupSiLe(RadioButton_Sale, RadioButton_WholeSale);
        }

        #endregion

        #region Current Info

        /// <summary>
        /// Each Current_ property returns the combo's selected item cast to its type, or null when
        /// nothing is selected. LoadData turns that null into id 0, and the cascading combo filters
        /// treat it as no restriction.
        /// </summary>
        private BranchInfo Current_BranchInfo
        {
            get { return (BranchInfo)ComboxBox_Branch.SelectedItem; }
        }

        private StockInfo Current_StockInfo
        {
            get { return (StockInfo)ComboxBox_Stock.SelectedItem; }
        }

        private CounterInfo Current_CounterInfo
        {
            get { return (CounterInfo)ComboxBox_Counter.SelectedItem; }
        }

        private TradeGoodInfo Current_TradeGoodInfo
        {
            get { return (TradeGoodInfo)ComboxBox_TradeGood.SelectedItem; }
        }

        private TypeGoodInfo Current_TypeGoodInfo
        {
            get { return (TypeGoodInfo)ComboxBox_TypeGood.SelectedItem; }
        }

        private GrpMaterialInfo Current_GrpMaterialInfo
        {
            get { return (GrpMaterialInfo)ComboxBox_GrpMaterial.SelectedItem; }
        }

        private MaterialInfo Current_MaterialInfo
        {
            // The material comes from the material picker control rather than a combo. The reset
            // command clears it through its Clear method.
            get { return MaterialControl_LaiLoHangHoa.Current_MaterialInfo; }
        }

        #endregion

        #region Setup Events

        /// <summary>
        /// Removing the handler before adding it keeps SetupEvent from adding a second handler.
        /// </summary>
        private void SetupEvent()
        {
            ListView_Payment4Supplier.SelectionChanged -=
                ListView_Payment4Supplier_SelectionChanged;
            ListView_Payment4Supplier.SelectionChanged +=
                ListView_Payment4Supplier_SelectionChanged;
        }

        private void ListView_Payment4Supplier_SelectionChanged(object sender,
            DataGridSelectionChangedEventArgs e)
        {
            // The selected row and the mode are read here on the UI thread, because the background
            // delegate must not touch controls.
            var lailo = (LaiLoTungNgay)ListView_Payment4Supplier.SelectedItem;
            bool IsSale = RadioButton_Sale.IsChecked == true;

            ThreadHelper.Runner.RunInBackground(delegate
            {
                if (lailo != null)
                {
                    if (IsSale)
                    {
                        // The filtered rows are cached on the row object, so selecting the same
                        // day again skips the filter. LoadData builds new row objects, so a reload
                        // drops these caches.
                        if (lailo.sp_LaiLoTungNgayResultsLocal == null)
                            lailo.sp_LaiLoTungNgayResultsLocal =
                                this.sp_LaiLoTungNgayResults
                                .Where(s =>
                                    s.EntDate.HasValue
                                    && s.EntDate.Value.Date == lailo.Date.Date
                                    )
                                    .ToArray();
                    }
                    else
                    {
                        if (lailo.sp_LaiLoTungNgay_BanSiResultsLocal == null)
                            lailo.sp_LaiLoTungNgay_BanSiResultsLocal =
                                this.sp_LaiLoTungNgayBanSiResults
                                .Where(s =>
                                    s.EntDate.HasValue
                                    && s.EntDate.Value.Date == lailo.Date.Date
                                    )
                                    .ToArray();
                    }
                }
                // The binding happens on the main thread, and only if the same row is still
                // selected. If the user has already clicked another day, that later call binds its
                // own rows and this stale result is dropped.
                ThreadHelper.Runner.RunInMainThread(delegate
                {
                    var current = (LaiLoTungNgay)ListView_Payment4Supplier
                        .SelectedItem;
                    if (current == lailo)
                    {
                        if (IsSale)
                        {
                            // The detail grid is given a delegate rather than an array. When no
                            // row is selected the delegate returns null, so the detail grid gets
                            // no data.
                            Viewer.ViewPagingFilterHelper.SetupXceedFilter<
                                sp_LaiLoTungNgayResult>
                                (
                                    ListView_Payment4SupplierDetail,
                                    () => lailo == null
                                        ? null
                                        : lailo.sp_LaiLoTungNgayResultsLocal,
                                    null
                                );
                        }
                        else
                        {
                            Viewer.ViewPagingFilterHelper.SetupXceedFilter<
                                sp_LaiLoTungNgay_BanSiResult>
                                (
                                    ListView_Payment4SupplierDetail,
                                    () => lailo == null
                                        ? null
                                        : lailo.sp_LaiLoTungNgay_BanSiResultsLocal,
                                    null
                                );
                        }
                    }
                });
            }, new[] { ControlLocker_Main });
        }

        #endregion

        #region Filter

        /// <summary>
        /// True only when the retail radio button is checked. An unchecked or indeterminate button
        /// counts as wholesale.
        /// </summary>
        private bool IsBanLe
        {
            get
            {
                return RadioButton_Sale.IsChecked == true;
            }
        }

        /// <summary>
        /// Exports the selected day's detail rows. It filters the mode's array again instead of
        /// using the row cache, so it works even if the selection handler has not finished.
        /// </summary>
        private void ExportExcel2PrintDetail()
        {
            // An empty day grid returns silently, while an empty selection or a day with no rows
            // shows a message below.
            if (
                    this.ListView_Payment4Supplier.Items == null
                    || this.ListView_Payment4Supplier.Items.Count == 0
                )
                return;
            if (this.IsBanLe)
            {
                var lailo = (LaiLoTungNgay)this.ListView_Payment4Supplier.SelectedItem;

                // For example, if the selected row's Date is the 5th, this keeps every retail row
                // whose EntDate falls on the 5th at any time of day. Rows without an EntDate are
                // skipped.
                var lists = lailo == null || this.sp_LaiLoTungNgayResults == null
                    ? null
                    : this.sp_LaiLoTungNgayResults
                    .Where(s =>
                        s.EntDate.HasValue
                        &&
                        s.EntDate.Value.Date == lailo.Date.Date
                        )
                    .ToArray();

                if (lailo == null || lists == null || lists.Length == 0)
                {
                    MessageBox.Show(
                        "Không có dữ liệu để xuất");
                    return;
                }

                ExportHelper.ExportToExcel(lists,
                    "ExcelTemplate\\LaiLoNgayDenNgayChiTiet.xls",
                    vmex =>
                    {
                        // Without a current company, the template gets placeholder labels for
                        // name, address and phone instead of blanks.
                        vmex.Parameters.Add("TenCty",
                                    SuperMartShared.SharedData.SharedData.CurrentCompany == null
                                    ? "Tên công ty"
                                    : SuperMartShared.SharedData.SharedData.CurrentCompany.CompanyName
                                    );
                        vmex.Parameters.Add("DiaChi",
                            SuperMartShared.SharedData.SharedData.CurrentCompany == null
                            ? "Địa chỉ"
                            : SuperMartShared.SharedData.SharedData.CurrentCompany.Address
                            );
                        vmex.Parameters.Add("PhoneFax",
                            SuperMartShared.SharedData.SharedData.CurrentCompany == null
                            ? "Điện thoại - Fax"
                            : String.Format("{0} - {1}",
                                SuperMartShared.SharedData.SharedData.CurrentCompany.Phone,
                                SuperMartShared.SharedData.SharedData.CurrentCompany.Fax)
                            );
                        // The detail sheet is headed with the single selected day, formatted as
                        // day/month/year.
                        vmex.Parameters.Add("Ngay", lailo.Date.ToString("dd/MM/yyyy")
                            );
                        vmex.Parameters.Add("DieuKienLoc", this.GetFilterDescription()
                            );
                    }
                );
            }
            else
            {
                // Wholesale branch: the same steps as the retail branch, over the wholesale array
                // and with the same template.
                var lailo = (LaiLoTungNgay)this.ListView_Payment4Supplier.SelectedItem;

                var lists = lailo == null || this.sp_LaiLoTungNgayBanSiResults == null
                    ? null
                    : this.sp_LaiLoTungNgayBanSiResults
                    .Where(s =>
                        s.EntDate.HasValue
                        &&
                        s.EntDate.Value.Date == lailo.Date.Date
                        )
                    .ToArray();

                if (lailo == null || lists == null || lists.Length == 0)
                {
                    MessageBox.Show(
                        "Không có dữ liệu để xuất");
                    return;
                }

                ExportHelper.ExportToExcel(lists,
                    "ExcelTemplate\\LaiLoNgayDenNgayChiTiet.xls",
                    vmex =>
                    {
                        vmex.Parameters.Add("TenCty",
                                    SuperMartShared.SharedData.SharedData.CurrentCompany == null
                                    ? "Tên công ty"
                                    : SuperMartShared.SharedData.SharedData.CurrentCompany.CompanyName
                                    );
                        vmex.Parameters.Add("DiaChi",
                            SuperMartShared.SharedData.SharedData.CurrentCompany == null
                            ? "Địa chỉ"
                            : SuperMartShared.SharedData.SharedData.CurrentCompany.Address
                            );
                        vmex.Parameters.Add("PhoneFax",
                            SuperMartShared.SharedData.SharedData.CurrentCompany == null
                            ? "Điện thoại - Fax"
                            : String.Format("{0} - {1}",
                                SuperMartShared.SharedData.SharedData.CurrentCompany.Phone,
                                SuperMartShared.SharedData.SharedData.CurrentCompany.Fax)
                            );
                        vmex.Parameters.Add("Ngay", lailo.Date.ToString("dd/MM/yyyy")
                            );
                        vmex.Parameters.Add("DieuKienLoc", this.GetFilterDescription()
                            );
                    }
                );
            }
        }

        /// <summary>
        /// Binds each filter combo to its cached list, with display and search text taken from the
        /// name. The filters cascade: counters follow the selected branch, types follow the
        /// selected trade good and groups follow the selected type. When the parent has no
        /// selection, every item passes.
        /// </summary>
        private void LoadData4Combo()
        {
            ComboBoxFilterSupport<BranchInfo> cbbBranches = new ComboBoxFilterSupport<BranchInfo>(ComboxBox_Branch,
                                            DatatCaches.Shared_BranchInfos, i => i.BranchName,
                                            displayPath: "BranchName");

            ComboBoxFilterSupport<StockInfo> cbbStocks = new ComboBoxFilterSupport<StockInfo>(ComboxBox_Stock,
                                            DatatCaches.Shared_StockInfos, i => i.StockName,
                                            displayPath: "StockName");

            ComboBoxFilterSupport<CounterInfo> cbbCounters = new ComboBoxFilterSupport<CounterInfo>(ComboxBox_Counter,
                                            DatatCaches.Shared_CounterInfos, i => i.CounterName,
                                            filters: c => Current_BranchInfo == null || Current_BranchInfo.BranchId == c.BranchId,
                                            displayPath: "CounterName");

            ComboBoxFilterSupport<TradeGoodInfo> cbbTradeGoods = new ComboBoxFilterSupport<TradeGoodInfo>(ComboxBox_TradeGood,
                                            DatatCaches.Shared_TradeGoodInfos, i => i.TradeGoodsName,
                                            filters: c => true,
                                            displayPath: "TradeGoodsName");

            ComboBoxFilterSupport<TypeGoodInfo> cbbTypeGoods = new ComboBoxFilterSupport<TypeGoodInfo>(ComboxBox_TypeGood,
                                            DatatCaches.Shared_TypeGoodInfos, i => i.TypeGoodsName,
                                            filters: c => Current_TradeGoodInfo == null || Current_TradeGoodInfo.TradeGoodsId == c.TradeGoodsId,
                                            displayPath: "TypeGoodsName");

            ComboBoxFilterSupport<GrpMaterialInfo> cbbGrpMaterials = new ComboBoxFilterSupport<GrpMaterialInfo>(ComboxBox_GrpMaterial,
                                            DatatCaches.Shared_GrpMaterialInfos, i => i.GrpMaterialName,
                                            filters: c => Current_TypeGoodInfo == null || Current_TypeGoodInfo.TypeGoodsId == c.TypeGoodsId,
                                            displayPath: "GrpMaterialName");
        }

        /// <summary>
        /// Loads the report for the current filters and mode, and builds the per-day summary that
        /// feeds the day grid, the totals and the day export.
        /// </summary>
        private void LoadData()
        {
            try
            {
                // All filter values are read here on the UI thread. Reading .Value of an unset
                // date throws, and the catch at the end of this method shows that error.
                var FromDate = Filter_Date.FromValue.Value;
                var ToDate = Filter_Date.ToValue.Value;
                var FromDate2CalPrice =
                    DateTime_TinhGiaVon_Helper
                    .GetFromDate_GiaVon(Filter_Date2CalPrice);
                var ToDate2CalPrice =
                    DateTime_TinhGiaVon_Helper
                    .GetToDate_GiaVon(Filter_Date2CalPrice);
                // Each unselected filter is sent to the stored procedure as 0, and an unselected
                // material as an empty code.
                var nBranchId = Current_BranchInfo == null
                                            ? 0
                                            : Current_BranchInfo.BranchId;
                var nCounterId = Current_CounterInfo == null
                                    ? 0
                                    : Current_CounterInfo.CounterId;
                var nTradeGoodId = Current_TradeGoodInfo == null
                                            ? 0
                                            : Current_TradeGoodInfo.TradeGoodsId;
                var nTypeGoodId = Current_TypeGoodInfo == null
                                            ? 0
                                            : Current_TypeGoodInfo.TypeGoodsId;
                var nGrpMaterialId = Current_GrpMaterialInfo == null
                                            ? 0
                                            : Current_GrpMaterialInfo.GrpMaterialId;
                var nStockId = Current_StockInfo == null
                                            ? 0
                                            : Current_StockInfo.StockId;
                var IsSale = this.IsBanLe;
                var sMaterialCode = Current_MaterialInfo == null ? string.Empty : Current_MaterialInfo.MaterialCode;
                ThreadHelper.Runner.RunInBackground(delegate
                {
                    // The list is replaced before querying, so the totals and grid never mix rows
                    // from two loads.
                    this.LaiLoTungNgays =
                        new List<LaiLoTungNgay>();
                    using (ReportDataDataContext datacontext =
                        new ReportDataDataContext(DataConfigurations.SQLServerAddress))
                    {
                        try
                        {
                            // Retail mode filters by counter and branch, while wholesale calls a
                            // different procedure that filters by stock instead. Only the array
                            // for the chosen mode is replaced.
                            if (IsSale)
                                this.sp_LaiLoTungNgayResults =
                                datacontext.sp_LaiLoTungNgay(FromDate, ToDate,
                                nGrpMaterialId, nTypeGoodId, nTradeGoodId, sMaterialCode,
                                nCounterId, nBranchId,
                                FromDate2CalPrice, ToDate2CalPrice)
                                .ToArray();
                            else
                                this.sp_LaiLoTungNgayBanSiResults =
                                datacontext.sp_LaiLoTungNgay_BanSi(FromDate, ToDate,
                                nGrpMaterialId, nTypeGoodId, nTradeGoodId, sMaterialCode,
                                nStockId,
                                FromDate2CalPrice, ToDate2CalPrice)
                                .ToArray();
                        }
                        catch (System.Data.SqlClient.SqlException exs)
                        {
                            // Only SQL errors are caught here. Setting the array to empty keeps
                            // the day loop below from running on a null or stale array.
                            MessageBox.Show(exs.Message + "\n" + exs.StackTrace);
                            if (IsSale)
                                this.sp_LaiLoTungNgayResults = new sp_LaiLoTungNgayResult[0];
                            else
                                this.sp_LaiLoTungNgayBanSiResults = new sp_LaiLoTungNgay_BanSiResult[0];
                        }
                        // The loop steps one day at a time from FromDate while dt <= ToDate. For
                        // example, from the 1st at midnight to the 3rd at 10:00, it makes rows for
                        // the 1st, 2nd and 3rd, and days without sales still get a row of zeros.
                        for (DateTime dt = FromDate; dt <= ToDate; dt = dt.AddDays(1))
                        {
                            LaiLoTungNgay item;

                            if (IsSale)
                            {
                                // If the stored procedure threw above, the message is shown and
                                // this array is emptied, so the loop builds rows with zero totals.
                                var qs = this.sp_LaiLoTungNgayResults.Where(d => d.EntDate.HasValue &&
                                    d.EntDate.Value.Date == dt.Date).ToArray();

                                // Each daily figure is the sum of that day's rows. Summing
                                // nullable values skips nulls, so .Value is only reached when the
                                // day has at least one row.
                                item = new LaiLoTungNgay
                                {
                                    Date = dt,
                                    TongVon = qs.Length == 0 ? 0 : qs.Sum(d => d.TongGiaVon).Value,
                                    TongThu = qs.Length == 0 ? 0 : qs.Sum(d => d.TongTienThu).Value,
                                    TongVAT = qs.Length == 0 ? 0 : qs.Sum(d => d.TongVAT).Value
                                };
                            }
                            else
                            {
                                // Wholesale mode groups the wholesale array by day in the same
                                // way.
                                var qs = this.sp_LaiLoTungNgayBanSiResults.Where(d => d.EntDate.HasValue &&
                                    d.EntDate.Value.Date == dt.Date).ToArray();

                                item = new LaiLoTungNgay
                                {
                                    Date = dt,
                                    TongVon = qs.Length == 0 ? 0 : qs.Sum(d => d.TongGiaVon).Value,
                                    TongThu = qs.Length == 0 ? 0 : qs.Sum(d => d.TongTienThu).Value,
                                    TongVAT = qs.Length == 0 ? 0 : qs.Sum(d => d.TongVAT).Value
                                };
                            }

                            // Rows are added in date order, which is the order the day grid and
                            // the day export receive them.
                            LaiLoTungNgays.Add(item);
                        }
                    }
                    // The totals are sums over the daily rows just built, so they cover the whole
                    // selected range.
                    ThreadHelper.Runner.RunInMainThread(
                        delegate
                    {
                        this.TextBox_TongThu.Text =
                            LaiLoTungNgays.Sum(s => s.TongThu).ToString("C",
                            Utilities.Converters.NumberConverter.nfiMortgageEzy
                            );
                        this.TextBox_TongVon.Text =
                            LaiLoTungNgays.Sum(s => s.TongVon).ToString("C",
                            Utilities.Converters.NumberConverter.nfiMortgageEzy
                            );
                        // TongLai is read from each daily row, not from the query results, and is
                        // summed like the other totals.
                        this.TextBox_Lai.Text =
                            LaiLoTungNgays.Sum(s => s.TongLai).ToString("C",
                            Utilities.Converters.NumberConverter.nfiMortgageEzy
                            );
                        this.TextBox_TongThue.Text =
                            LaiLoTungNgays.Sum(s => s.TongVAT).ToString("C",
                            Utilities.Converters.NumberConverter.nfiMortgageEzy
                            );

                        // The day grid reads the list through a delegate. Binding happens after
                        // the totals, once the list is complete.
                        Viewer.ViewPagingFilterHelper
                            .SetupXceedFilter<LaiLoTungNgay>
                            (this.ListView_Payment4Supplier,
                            delegate
                            {
                                return this.LaiLoTungNgays;
                            },
                            null
                            );
                    }
                        );
                }, new[] { ControlLocker_Main });
            }
            catch (Exception ex)
            {
                // This catch covers the work done here on the UI thread, such as reading the
                // filter values, before the background job starts.
                MessageBox.Show(ex.Message + "\n" + ex.StackTrace);
                return;
            }
        }

        /// <summary>
        /// Exports the per-day summary list from the last load. It quits silently when the day grid
        /// is empty and shows a message when the list is empty.
        /// </summary>
        private void ExportExcel2Print()
        {
            if (this.ListView_Payment4Supplier.Items == null
                            || this.ListView_Payment4Supplier.Items.Count == 0)
                return;
            if (this.LaiLoTungNgays == null || this.LaiLoTungNgays.Count == 0)
            {
                MessageBox.Show(
                    "Không có dữ liệu để xuất");
                return;
            }

            ExportHelper.ExportToExcel(this.LaiLoTungNgays,
                "ExcelTemplate\\LaiLoNgayDenNgay.xls",
                vmex =>
                {
                    vmex.Parameters.Add("TenCty",
                                SuperMartShared.SharedData.SharedData.CurrentCompany == null
                                ? "Tên công ty"
                                : SuperMartShared.SharedData.SharedData.CurrentCompany.CompanyName
                                );
                    vmex.Parameters.Add("DiaChi",
                        SuperMartShared.SharedData.SharedData.CurrentCompany == null
                        ? "Địa chỉ"
                        : SuperMartShared.SharedData.SharedData.CurrentCompany.Address
                        );
                    // Unlike the detail export, missing company data gives blank strings here, and
                    // this sheet also gets a tax code line.
                    vmex.Parameters.Add("PhoneFax",
                        SuperMartShared.SharedData.SharedData.CurrentCompany == null
                        ? ""
                        : String.Format("ĐT: {0}  -  Fax: {1}",
                            SuperMartShared.SharedData.SharedData.CurrentCompany.Phone,
                            SuperMartShared.SharedData.SharedData.CurrentCompany.Fax)
                        );
                    vmex.Parameters.Add("MST",
                        SuperMartShared.SharedData.SharedData.CurrentCompany == null
                        ? ""
                        : "MST: " + SuperMartShared.SharedData.SharedData.CurrentCompany.TaxCode
                        );
                    // The header date is the date filter control's own text, not a formatted
                    // single day.
                    vmex.Parameters.Add("Ngay", this.Filter_Date.ToString()
                        );
                    vmex.Parameters.Add("DieuKienLoc", this.GetFilterDescription()
                        );
                }
            );
        }

        /// <summary>
        /// Builds the filter text that both exports write to DieuKienLoc, from the current branch,
        /// counter, trade good, type, group and material selections. The stock selection is not
        /// passed.
        /// </summary>
        private string GetFilterDescription()
        {
            return
                ReportSharedInfo.GetFilterDescription(
                Current_BranchInfo, Current_CounterInfo, null, Current_TradeGoodInfo,
                Current_TypeGoodInfo, Current_GrpMaterialInfo, this.Current_MaterialInfo,
                null
                );
        }

        #endregion
    }
}
