/*
 * Builds a per-supplier report from one of two stored procedures, chosen by RadioButton_Sale, and
 * shows the row-level detail for the supplier picked in the summary grid. On the first Loaded
 * event it sets the date and cost-date filters, binds the combo boxes to cached lists, and wires
 * the report commands to reset, LoadData, the export and print methods and close. LoadData copies
 * every filter value on the UI thread and runs the procedure in the background. It keeps the raw
 * rows in one of two array fields and groups them by supplier into LaiLoTungNCCs, then fills the
 * totals and the summary grid on the main thread. Selecting a summary row filters the stored array
 * by supplier code into the detail grid, and the type of that grid's first item decides which
 * branch the detail export and print take.
 */
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using Viewer;
using System.Windows;
using PagingFilter.Filter;
using ReportShared.Ultilities;
using WelviNix;
using SuperMartShared.DatatCache;
using ValueTypeShared;
using Controls.ComboBoxHelper;
using SuperMartShared.Data4Controls;
using SuperMartReport.DatasFromDB;
using SuperMartShared.DataReports;
using System.Linq;
using Utilities.Converters;
using SuperMartConfig;
using SuperMartReport.Helper;
using ElvaDex;
using SuperMartShared.Utilities;
using SuperMartShared;
using System.Windows.Controls.Primitives;
using XceedGrid;
using Xceed.Wpf.DataGrid;
using ThreadHelper;
using DBMLHelper;
using DataReports = SuperMartShared.DataReports;
using SharedData = SuperMartShared.SharedData;

namespace SuperMartReport
{
    /// <summary>
    /// Interaction logic for ReportLaiLoHangHoa4Supplier.xaml
    /// </summary>
    public partial class ReportLaiLoHangHoa4Supplier : UserControl, IView
    {
        #region Define Private Members

        /// <summary>
        /// Set by the first Loaded call. WPF raises Loaded again whenever the control re-enters the
        /// visual tree, and this flag makes those later events skip the setup.
        /// </summary>
        bool isViewLoaded = false;
        /// <summary>
        /// Default start of the date range: midnight on day 1 of the month in which the control was
        /// created. Both the first load and the reset command use it, with the current time as the
        /// end.
        /// </summary>
        DateTime date = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
        /// <summary>
        /// Raw rows of the last load made with RadioButton_Sale checked. It stays null until such a
        /// load, and the detail filter treats null as no rows.
        /// </summary>
        sp_LaiLoHangHoaResult[] sp_LaiLoHangHoaResults = null;
        /// <summary>
        /// Raw rows of the last load made with RadioButton_Sale unchecked. It is kept apart from
        /// the other array, so each array holds its own latest result.
        /// </summary>
        sp_LaiLoHangHoa_BanSiResult[] sp_LaiLoHangHoa_BanSiResults = null;
        /// <summary>
        /// One summary line per supplier from the latest load. LoadData replaces it with a new list
        /// each time, and the summary export and print lambdas read the field when they are
        /// invoked.
        /// </summary>
        List<DataReports.CLaiLoHangHoa> LaiLoTungNCCs = new List<DataReports.CLaiLoHangHoa>();

        #endregion //Define Private Members

        #region Constructor

        public ReportLaiLoHangHoa4Supplier()
        {
            InitializeComponent();

            // Removing the handler before adding it means it is never attached twice to this
            // instance's Loaded event.
            Loaded -= ReportLaiLoHangHoa4Supplier_Loaded;
            Loaded += ReportLaiLoHangHoa4Supplier_Loaded;
        }

        void ReportLaiLoHangHoa4Supplier_Loaded(object sender, RoutedEventArgs e)
        {
            if (isViewLoaded)
                return;

            isViewLoaded = true;
            Filter_Date.FromValue = date;
            Filter_Date.ToValue = DateTime.Now;
            Filter_Date.FilterType = DateFilterType.Range;

            // The helper sets the cost-price date defaults here; LoadData later reads the from and
            // to values through the same helper.
            Helper.DateTime_TinhGiaVon_Helper.SetDefault4Control_Date_GiaVon(Filter_Date2CalPrice);

            // The combos must be bound before the reset lambda or LoadData reads their selections.
            LoadData4Combo();

            // The first lambda restores the same state as the first load: the date range, the cost
            // dates, every combo and both picker controls. The next delegates load, close, supply
            // the summary grid, export and print the summary from LaiLoTungNCCs, and export and
            // print the detail grid. The last one returns an empty string.
            ReportCommand_View.InitCommand(
                () =>
                {
                    Filter_Date.FromValue = date;
                    Filter_Date.ToValue = DateTime.Now;
                    Filter_Date.FilterType = DateFilterType.Range;

                    Helper.DateTime_TinhGiaVon_Helper.SetDefault4Control_Date_GiaVon(Filter_Date2CalPrice);

                    // With no parent selected, the cascade predicates set in LoadData4Combo accept
                    // every child item, so clearing the parents widens the child lists again.
                    ComboxBox_GrpMaterial.SelectedItem = null;
                    ComboxBox_TradeGood.SelectedItem = null;
                    ComboxBox_TypeGood.SelectedItem = null;
                    ComboxBox_Branch.SelectedItem = null;
                    ComboxBox_Counter.SelectedItem = null;

                    MaterialControl_LaiLoHangHoa.Clear();
                    SupplierControl_LaiLoHangHoa.Clear();

                    ComboxBox_Stock.SelectedItem = null;
                },
                () => LoadData(),
                () => ViewerHelper.CloseReport(this),
                () => ListView_LaiLoHHSumary,
                () => DataReports.LaiLoExport.Export(LaiLoTungNCCs, "lÃI LỖ THEO NCC", "Tên NCC", this.Filter_Date.ToString(), GetFilterDescription()),
                null,
                null,
                () => DataReports.LaiLoExport.PrintWithExcel(LaiLoTungNCCs, "lÃI LỖ THEO NCC", "Tên NCC", this.Filter_Date.ToString(), GetFilterDescription()),
                () => ExportExcel_Detail(),
                null,
                null,
                () => Print_Detail(),
                () => string.Empty);

            SetupEvent();

            // Passes both radio buttons to VMConfig.ReportConfig_SetupSiLe, which configures them.
            SetupSiLe();
        }

        void SetupSiLe()
        {
            VMConfig.ReportConfig_SetupSiLe(RadioButton_Sale, RadioButton_WholeSale);
        }

        void SetupEvent()
        {
            ListView_LaiLoHHSumary.SelectionChanged -= ListView_LaiLoHHSumary_SelectionChanged;
            ListView_LaiLoHHSumary.SelectionChanged += ListView_LaiLoHHSumary_SelectionChanged;
        }

        /// <summary>
        /// True only when the detail grid has items and the first one is exactly
        /// sp_LaiLoHangHoaResult; the test uses GetType equality, so a derived type would not
        /// count. For an empty grid it returns false, so callers take the else branch, cast an
        /// empty sequence and show the no-data message.
        /// </summary>
        bool IsBanLe
        {
            get
            {
                if (ListView_Payment4SupplierDetail.Items != null && ListView_Payment4SupplierDetail.Items.Count > 0)
                {
                    object o = ListView_Payment4SupplierDetail.Items[0];
                    if (o != null && o.GetType() == typeof(sp_LaiLoHangHoaResult))
                        return true;
                    else
                        return false;
                }

                return false;
            }
        }

        /// <summary>
        /// Prints the detail grid's current items through the Excel template. The two branches
        /// differ only in the row type they cast to. The template parameters come from
        /// CurrentCompany, with fixed placeholder text when it is null, plus the date filter text
        /// and the first row's supplier name.
        /// </summary>
        void Print_Detail()
        {
            if (IsBanLe)
            {
                var LaiLoTungNgays = ListView_Payment4SupplierDetail.Items.Cast<sp_LaiLoHangHoaResult>().ToArray();
                // ToArray never returns null, so only the Length test can fire. For example, an
                // empty grid makes IsBanLe false, which yields an empty array here, then the
                // message, and a return before FirstOrDefault could yield null.
                if (LaiLoTungNgays == null || LaiLoTungNgays.Length == 0)
                {
                    MessageBox.Show("Không có dữ liệu để xuất");
                    return;
                }

                ExportHelper.PrintByExcel(LaiLoTungNgays, @"ExcelTemplate\LaiLoHangHoa.xls",
                    vmex =>
                    {
                        vmex.Parameters.Add("TenCty", SharedData.SharedData.CurrentCompany == null ? "Tên công ty" : SharedData.SharedData.CurrentCompany.CompanyName);
                        vmex.Parameters.Add("DiaChi", SharedData.SharedData.CurrentCompany == null ? "Địa chỉ" : SharedData.SharedData.CurrentCompany.Address);
                        vmex.Parameters.Add("PhoneFax", SharedData.SharedData.CurrentCompany == null ? "" : string.Format("ĐT: {0}  -  Fax: {1}", SharedData.SharedData.CurrentCompany.Phone, SharedData.SharedData.CurrentCompany.Fax));
                        vmex.Parameters.Add("MST", SharedData.SharedData.CurrentCompany == null ? "" : "MST: " + SharedData.SharedData.CurrentCompany.TaxCode);
                        vmex.Parameters.Add("Ngay", this.Filter_Date.ToString());

                        // The array was checked as non-empty above, so FirstOrDefault returns a
                        // row here. Every detail row shares one supplier code, because the
                        // selection handler filters by it.
                        vmex.Parameters.Add("DieuKienLoc", "Nhà cung cấp: " + LaiLoTungNgays.FirstOrDefault().SupplierName);
                    });
            }
            else
            {
                var LaiLoTungNgays = ListView_Payment4SupplierDetail.Items.Cast<sp_LaiLoHangHoa_BanSiResult>().ToArray();
                if (LaiLoTungNgays == null || LaiLoTungNgays.Length == 0)
                {
                    MessageBox.Show("Không có dữ liệu để xuất");
                    return;
                }

                ExportHelper.PrintByExcel(LaiLoTungNgays, @"ExcelTemplate\LaiLoHangHoa.xls",
                    vmex =>
                    {
                        vmex.Parameters.Add("TenCty", SharedData.SharedData.CurrentCompany == null ? "Tên công ty" : SharedData.SharedData.CurrentCompany.CompanyName);
                        vmex.Parameters.Add("DiaChi", SharedData.SharedData.CurrentCompany == null ? "Địa chỉ" : SharedData.SharedData.CurrentCompany.Address);
                        vmex.Parameters.Add("PhoneFax", SharedData.SharedData.CurrentCompany == null ? "" : string.Format("ĐT: {0}  -  Fax: {1}", SharedData.SharedData.CurrentCompany.Phone, SharedData.SharedData.CurrentCompany.Fax));
                        vmex.Parameters.Add("MST", SharedData.SharedData.CurrentCompany == null ? "" : "MST: " + SharedData.SharedData.CurrentCompany.TaxCode);
                        vmex.Parameters.Add("Ngay", this.Filter_Date.ToString());

                        vmex.Parameters.Add("DieuKienLoc", "Nhà cung cấp: " + LaiLoTungNgays.FirstOrDefault().SupplierName);
                    });
            }
        }

        /// <summary>
        /// Works the same way as Print_Detail, but calls ExportHelper.ExportToExcel. The template
        /// and parameters are identical, so a change to one should be mirrored in the other.
        /// </summary>
        void ExportExcel_Detail()
        {
            if (IsBanLe)
            {
                var LaiLoTungNgays = ListView_Payment4SupplierDetail.Items.Cast<sp_LaiLoHangHoaResult>().ToArray();
                if (LaiLoTungNgays == null || LaiLoTungNgays.Length == 0)
                {
                    MessageBox.Show("Không có dữ liệu để xuất");
                    return;
                }

                ExportHelper.ExportToExcel(LaiLoTungNgays, @"ExcelTemplate\LaiLoHangHoa.xls",
                    vmex =>
                    {
                        vmex.Parameters.Add("TenCty", SharedData.SharedData.CurrentCompany == null ? "Tên công ty" : SharedData.SharedData.CurrentCompany.CompanyName);
                        vmex.Parameters.Add("DiaChi", SharedData.SharedData.CurrentCompany == null ? "Địa chỉ" : SharedData.SharedData.CurrentCompany.Address);
                        vmex.Parameters.Add("PhoneFax", SharedData.SharedData.CurrentCompany == null ? "" : string.Format("ĐT: {0}  -  Fax: {1}", SharedData.SharedData.CurrentCompany.Phone, SharedData.SharedData.CurrentCompany.Fax));
                        vmex.Parameters.Add("MST", SharedData.SharedData.CurrentCompany == null ? "" : "MST: " + SharedData.SharedData.CurrentCompany.TaxCode);
                        vmex.Parameters.Add("Ngay", this.Filter_Date.ToString());

                        vmex.Parameters.Add("DieuKienLoc", "Nhà cung cấp: " + LaiLoTungNgays.FirstOrDefault().SupplierName);
                    });
            }
            else
            {
                var LaiLoTungNgays = ListView_Payment4SupplierDetail.Items.Cast<sp_LaiLoHangHoa_BanSiResult>().ToArray();
                if (LaiLoTungNgays == null || LaiLoTungNgays.Length == 0)
                {
                    MessageBox.Show("Không có dữ liệu để xuất");
                    return;
                }

                ExportHelper.ExportToExcel(LaiLoTungNgays, @"ExcelTemplate\LaiLoHangHoa.xls",
                    vmex =>
                    {
                        vmex.Parameters.Add("TenCty", SharedData.SharedData.CurrentCompany == null ? "Tên công ty" : SharedData.SharedData.CurrentCompany.CompanyName);
                        vmex.Parameters.Add("DiaChi", SharedData.SharedData.CurrentCompany == null ? "Địa chỉ" : SharedData.SharedData.CurrentCompany.Address);
                        vmex.Parameters.Add("PhoneFax", SharedData.SharedData.CurrentCompany == null ? "" : string.Format("ĐT: {0}  -  Fax: {1}", SharedData.SharedData.CurrentCompany.Phone, SharedData.SharedData.CurrentCompany.Fax));
                        vmex.Parameters.Add("MST", SharedData.SharedData.CurrentCompany == null ? "" : "MST: " + SharedData.SharedData.CurrentCompany.TaxCode);
                        vmex.Parameters.Add("Ngay", this.Filter_Date.ToString());

                        vmex.Parameters.Add("DieuKienLoc", "Nhà cung cấp: " + LaiLoTungNgays.FirstOrDefault().SupplierName);
                    });
            }

        }

        void ListView_LaiLoHHSumary_SelectionChanged(object sender, Xceed.Wpf.DataGrid.DataGridSelectionChangedEventArgs e)
        {
            // The selection is read on the UI thread before the thread hop and captured by the
            // lambdas. The cast relies on the summary grid being filled only with CLaiLoHangHoa by
            // LoadData.
            DataReports.CLaiLoHangHoa lailo = (DataReports.CLaiLoHangHoa)ListView_LaiLoHHSumary.SelectedItem;
            // The background step does no work of its own: it posts straight back to the main
            // thread, passing ControlLocker_Main to the runner as LoadData does.
            ThreadHelper.Runner.RunInBackground(() =>
            {
                ThreadHelper.Runner.RunInMainThread(() =>
                {
                    if (lailo != null)
                    {
                        // The retail or wholesale choice is read at selection time, so switching
                        // the radio button after loading without reloading picks the other array,
                        // which may be from an earlier load, or not loaded yet and then shows no
                        // rows.
                        if (RadioButton_Sale.IsChecked == true)
                        {
                            XceedDataGrid g = ListView_Payment4SupplierDetail;
                            // The filter compares each row's SupplierCode with lailo.Code.
                            // LoadData copies that code from the cached supplier's SupplierCode,
                            // so a summary line maps back to exactly the rows it summed. The ??
                            // turns a never-loaded array into an empty one.
                            ViewPagingFilterHelper.SetupXceedFilter<sp_LaiLoHangHoaResult>(g,
                                () => (sp_LaiLoHangHoaResults ?? new sp_LaiLoHangHoaResult[0]).Where(s => s.SupplierCode == lailo.Code), null
                                    );
                        }
                        else
                        {
                            XceedDataGrid g = ListView_Payment4SupplierDetail;
                            ViewPagingFilterHelper.SetupXceedFilter<sp_LaiLoHangHoa_BanSiResult>(g,
                                () => (sp_LaiLoHangHoa_BanSiResults ?? new sp_LaiLoHangHoa_BanSiResult[0]).Where(s => s.SupplierCode == lailo.Code), null
                                    );
                        }
                    }
                    else
                        ListView_Payment4SupplierDetail.ItemsSource = null;
                }
                    );
            }
                , ControlLocker_Main);
        }

        /// <summary>
        /// Each Current_ property returns null when nothing is selected; LoadData maps that null to
        /// id 0 and GetFilterDescription receives it as null.
        /// </summary>
        SupplierInfo Current_SupplierInfo
        {
            get
            {
                return SupplierControl_LaiLoHangHoa.SelectedItem;
            }
        }
        StockInfo Current_StockInfo
        {
            get
            {
                // This is a hard cast; the combo only holds StockInfo items because LoadData4Combo
                // binds it to Shared_StockInfos.
                return (StockInfo)ComboxBox_Stock.SelectedItem;
            }
        }
        BranchInfo Current_BranchInfo
        {
            get
            {
                return (BranchInfo)ComboxBox_Branch.SelectedItem;
            }
        }
        CounterInfo Current_CounterInfo
        {
            get
            {
                return (CounterInfo)ComboxBox_Counter.SelectedItem;
            }
        }
        TradeGoodInfo Current_TradeGoodInfo
        {
            get
            {
                return (TradeGoodInfo)ComboxBox_TradeGood.SelectedItem;
            }
        }
        TypeGoodInfo Current_TypeGoodInfo
        {
            get
            {
                return (TypeGoodInfo)ComboxBox_TypeGood.SelectedItem;
            }
        }
        GrpMaterialInfo Current_GrpMaterialInfo
        {
            get
            {
                return (GrpMaterialInfo)ComboxBox_GrpMaterial.SelectedItem;
            }
        }
        MaterialInfo Current_MaterialInfo
        {
            get
            {
                return MaterialControl_LaiLoHangHoa.Current_MaterialInfo;
            }
        }
        /// <summary>
        /// Binds each combo to its cached list with a display text and a name, and adds cascade
        /// predicates so the child lists follow their parent's selection.
        /// </summary>
        void LoadData4Combo()
        {
            new ComboBoxFilterSupport<BranchInfo>(ComboxBox_Branch, DatatCaches.Shared_BranchInfos, i => i.BranchName, "BranchName");
            new ComboBoxFilterSupport<StockInfo>(ComboxBox_Stock, DatatCaches.Shared_StockInfos, i => i.StockName, "StockName");
            // Counters follow the selected branch. For example, with branch 3 selected only
            // counters whose BranchId is 3 are offered; with no branch, all counters are.
            new ComboBoxFilterSupport<CounterInfo>(ComboxBox_Counter, DatatCaches.Shared_CounterInfos, i => i.CounterName,
                c => Current_BranchInfo == null || Current_BranchInfo.BranchId == c.BranchId, "CounterName");
            new ComboBoxFilterSupport<TradeGoodInfo>(ComboxBox_TradeGood, DatatCaches.Shared_TradeGoodInfos, i => i.TradeGoodsName,
                c => true, "TradeGoodsName");
            // Type goods follow the trade good, and material groups follow the type good below,
            // forming the chain trade good → type good → group.
            new ComboBoxFilterSupport<TypeGoodInfo>(ComboxBox_TypeGood, DatatCaches.Shared_TypeGoodInfos, i => i.TypeGoodsName,
                c => Current_TradeGoodInfo == null || Current_TradeGoodInfo.TradeGoodsId == c.TradeGoodsId, "TypeGoodsName");
            new ComboBoxFilterSupport<GrpMaterialInfo>(ComboxBox_GrpMaterial, DatatCaches.Shared_GrpMaterialInfos, i => i.GrpMaterialName,
                c => Current_TypeGoodInfo == null || Current_TypeGoodInfo.TypeGoodsId == c.TypeGoodsId, "GrpMaterialName");

            // Restricts the supplier picker to entries whose TypeId equals the Supplier type
            // constant.
            SupplierControl_LaiLoHangHoa.FilterCondition4ItemSource = sup => sup.TypeId == SuperMartShared.Constants.Supplier_Type.Supplier.TypeId;
        }

        /// <summary>
        /// Passes the branch, counter, trade good, type good, group and material selections; the
        /// stock and supplier selections are not part of the description.
        /// </summary>
        string GetFilterDescription()
        {
            return ReportSharedInfo.GetFilterDescription(Current_BranchInfo, Current_CounterInfo,
                null,
                Current_TradeGoodInfo, Current_TypeGoodInfo, Current_GrpMaterialInfo, Current_MaterialInfo, null);
        }

        void LoadData()
        {
            try
            {
                // Every control value is copied into a local here because WPF controls may only be
                // read on their own thread. A null date bound makes .Value throw, and the catch
                // below shows that error.
                DateTime FromDate = Filter_Date.FromValue.Value,
                    ToDate = Filter_Date.ToValue.Value;
                DateTime FromDate2CalPrice = Helper.DateTime_TinhGiaVon_Helper.GetFromDate_GiaVon(Filter_Date2CalPrice),
                    ToDate2CalPrice = Helper.DateTime_TinhGiaVon_Helper.GetToDate_GiaVon(Filter_Date2CalPrice);
                // When nothing is selected, the id is 0 and that 0 is passed to the procedure as
                // it stands.
                Int64 nBranchId = Current_BranchInfo == null ? 0 : Current_BranchInfo.BranchId,
                    nCounterId = Current_CounterInfo == null ? 0 : Current_CounterInfo.CounterId,
                    nTradeGoodId = Current_TradeGoodInfo == null ? 0 : Current_TradeGoodInfo.TradeGoodsId,
                    nTypeGoodId = Current_TypeGoodInfo == null ? 0 : Current_TypeGoodInfo.TypeGoodsId,
                    nGrpMaterialId = Current_GrpMaterialInfo == null ? 0 : Current_GrpMaterialInfo.GrpMaterialId,
                    nSupplierId = Current_SupplierInfo == null ? 0 : Current_SupplierInfo.SupplierId,
                    nStockId = Current_StockInfo == null ? 0 : Current_StockInfo.StockId;
                // Captured once per load: it chooses the procedure and decides which of the two
                // array fields is refreshed.
                bool IsSale = RadioButton_Sale.IsChecked == true;

                string sMaterialCode = Current_MaterialInfo == null ? string.Empty : Current_MaterialInfo.MaterialCode;

                // A fresh list is assigned before the background work, so this load's summary
                // never mixes with the previous one.
                LaiLoTungNCCs = new List<DataReports.CLaiLoHangHoa>();
                ThreadHelper.Runner.RunInBackground(() =>
                    {
                        using (ReportDataDataContext ent = new ReportDataDataContext(DataConfigurations.SQLServerAddress))
                        {
                            if (IsSale)
                            {
                                // The procedure for the checked state takes the counter and branch
                                // ids but not the stock id. The other procedure, further down,
                                // takes the stock id instead.
                                sp_LaiLoHangHoaResults = ent.sp_LaiLoHangHoa(FromDate, ToDate, nGrpMaterialId, nTypeGoodId, nTradeGoodId, sMaterialCode, nCounterId, nBranchId, nSupplierId, FromDate2CalPrice, ToDate2CalPrice).ToArray();
                                // Grouping walks the cached supplier list, so summary order
                                // follows the cache order and suppliers without rows are left out.
                                // Rows whose SupplierCode matches no cached supplier stay in the
                                // detail array but never reach a summary line.
                                foreach (var st in SuperMartShared.DatatCache.DatatCaches.Shared_SupplierInfos)
                                {
                                    // For example, three rows for one supplier with TongTienLai of
                                    // 10, null and 5 give a summary TongTienLai of 15. If every
                                    // value were null, Sum would return 0, so .Value does not
                                    // throw.
                                    var lst = sp_LaiLoHangHoaResults.Where(l => l.SupplierCode == st.SupplierCode).ToArray();
                                    if (lst.Length > 0)
                                    {
                                        // Each summary line sums the nullable money columns of one
                                        // supplier; Sum skips null values.
                                        DataReports.CLaiLoHangHoa cNhanVien = new DataReports.CLaiLoHangHoa()
                                        {
                                            Code = st.SupplierCode,
                                            Name = st.SupplierName,
                                            TongTienLai = lst.Sum(d => d.TongTienLai).Value,
                                            TongTienThu = lst.Sum(d => d.TongTienThu).Value,
                                            TongTienVon = lst.Sum(d => d.TongTienVon).Value,
                                            TongVAT = lst.Sum(d => d.TongVAT).Value,
                                        };
                                        LaiLoTungNCCs.Add(cNhanVien);
                                    }
                                }
                            }
                            else
                            {
                                // The stock id replaces the counter and branch ids here, so those
                                // two selections have no effect on this path.
                                sp_LaiLoHangHoa_BanSiResults = ent.sp_LaiLoHangHoa_BanSi(FromDate, ToDate, nGrpMaterialId, nTypeGoodId, nTradeGoodId, sMaterialCode, nStockId, nSupplierId, FromDate2CalPrice, ToDate2CalPrice).ToArray();
                                foreach (var st in SuperMartShared.DatatCache.DatatCaches.Shared_SupplierInfos)
                                {
                                    var lst = sp_LaiLoHangHoa_BanSiResults.Where(l => l.SupplierCode == st.SupplierCode).ToArray();
                                    if (lst.Length > 0)
                                    {
                                        DataReports.CLaiLoHangHoa cNhanVien = new DataReports.CLaiLoHangHoa()
                                        {
                                            Code = st.SupplierCode,
                                            Name = st.SupplierName,
                                            TongTienLai = lst.Sum(d => d.TongTienLai).Value,
                                            TongTienThu = lst.Sum(d => d.TongTienThu).Value,
                                            TongTienVon = lst.Sum(d => d.TongTienVon).Value,
                                            TongVAT = lst.Sum(d => d.TongVAT).Value,
                                        };
                                        // Same grouping as the other branch, applied to the rows
                                        // of the second array.
                                        LaiLoTungNCCs.Add(cNhanVien);
                                    }
                                }
                            }
                        }

                        // The controls can only be updated on the main thread, so the totals and
                        // grid binding run there after the list is complete.
                        ThreadHelper.Runner.RunInMainThread(() =>
                        {
                            // The totals add up the summary lines, not the raw rows, so they also
                            // leave out rows whose supplier is missing from the cache.
                            TextBox_TongThu.Text = LaiLoTungNCCs.Sum(s => s.TongTienThu).ToString("C", NumberConverter.nfiMortgageEzy);
                            TextBox_TongVon.Text = LaiLoTungNCCs.Sum(s => s.TongTienVon).ToString("C", NumberConverter.nfiMortgageEzy);
                            TextBox_Lai.Text = LaiLoTungNCCs.Sum(s => s.TongTienLai).ToString("C", NumberConverter.nfiMortgageEzy);
                            TextBox_TongThue.Text = LaiLoTungNCCs.Sum(s => s.TongVAT).ToString("C", NumberConverter.nfiMortgageEzy);

                            // The grid source delegate returns the field itself, so it always
                            // yields the list built by this load.
                            ViewPagingFilterHelper.SetupXceedFilter<DataReports.CLaiLoHangHoa>(ListView_LaiLoHHSumary, () => LaiLoTungNCCs, null);
                        }
                            );

                    }, ControlLocker_Main);


            }
            catch (Exception e)
            {
                // Shows the message and the stack trace of any exception raised while LoadData
                // reads the filters and starts the background work.
                MessageBox.Show(e.Message + "\n" + e.StackTrace);
            }
        }

        #endregion //Constructor
    }
}
