/*
 * Shows revenue per area (branch) over a date range, in a sale or a wholesale mode chosen by two
 * radio buttons. LoadData calls one of two stored procedures on a background thread, keeps the raw
 * rows in listBuild or listBuild_BanSi, and rolls them into one PaymentSumary per branch for the
 * upper grid. Selecting a summary row filters the kept raw rows of that branch into the detail
 * grid without querying again. The report command bar wired on first load calls back into this
 * control to reset, load, close, export and print. The summary output reads listPaymentSumary and
 * the detail output reads listPaymentSumaryDetail, so a load and then a selection must happen
 * before those outputs have data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Assergs.Windows;
using Assergs.Windows.Controls;
using CrystalDecisions.Shared;
using CrystalDecisions.Windows.Forms;
using PagingFilter.Filter;
using ReportShared.UserControls;
using ReportShared.Ultilities;
using Shared.ControlLocker;
using SuperMartConfig;
using WelviNix;
using SuperMartReport.DatasFromDB;
using SuperMartShared.DataReports;
using SuperMartShared.DatatCache;
using SuperMartShared.SharedData;
using Utilities.Converters;
using ElvaDex;
using Viewer;
using SuperMartShared.Utilities;
using Xceed.Wpf.DataGrid;
using ThreadHelper;
using PagingFilter;


namespace SuperMartReport
{
    public partial class ReportPayment4Area : UserControl, IView
    {
        /// <summary>
        /// Summary rows bound to ListView_Payment4Area. LoadData replaces this with a new empty
        /// list on every call, then rebuilds it and numbers its rows from 1 through STT.
        /// </summary>
        private List<PaymentSumary> listPaymentSumary;
        /// <summary>
        /// Sale-mode rows of the selected branch, filtered out of listBuild by the selection
        /// handler. The detail export and the detail print read only this array.
        /// </summary>
        private sp_DoanhThuTheoKhuResult[] listPaymentSumaryDetail;
        /// <summary>
        /// Wholesale counterpart of the detail rows, filtered out of listBuild_BanSi and shown only
        /// in the detail grid.
        /// </summary>
        private sp_DoanhThuTheoKhu_BanSiResult[] listPaymentSumaryDetail_BanSi;

        /// <summary>
        /// WPF raises Loaded each time the control enters the visual tree. Without this flag, the
        /// command bar and the radio click handlers would be wired once more on every raise.
        /// </summary>
        private bool isViewLoaded = false;

        /// <summary>
        /// Raw rows of the last sale-mode load, kept so that choosing a branch filters in memory.
        /// </summary>
        private sp_DoanhThuTheoKhuResult[] listBuild;
        /// <summary>
        /// Raw rows of the last wholesale load, used the same way as listBuild.
        /// </summary>
        private sp_DoanhThuTheoKhu_BanSiResult[] listBuild_BanSi;

        public ReportPayment4Area()
        {
            this.InitializeComponent();
            // Removing the handler before adding it keeps a single subscription if the
            // constructor's wiring is repeated.
            Loaded -= ReportPayment4Area_Loaded;
            Loaded += ReportPayment4Area_Loaded;
        }

        /// <summary>
        /// Null when no type is selected, and LoadData then passes 0 as the material type.
        /// </summary>
        private CMaterialType Current_MaterialType
        {
            get { return ComboBox_MaterialType.SelectedItem as CMaterialType; }
        }

        /// <summary>
        /// Null when no branch is selected, and LoadData then passes 0 as the branch id.
        /// </summary>
        private BranchInfo Current_Branch
        {
            get { return Filter_Area.SelectedItem as BranchInfo; }
        }

        private void ReportPayment4Area_Loaded(object sender, RoutedEventArgs e)
        {
            if (isViewLoaded) return;
            isViewLoaded = true;

            Filter_Area.ItemsSource = DatatCaches.Shared_BranchInfos;
            // Both bounds start at today, so a first load covers the current day.
            Filter_Date.FromValue = DateTime.Today;
            Filter_Date.ToValue = DateTime.Today;

            // Each item's Code is its enum value cast to int, and LoadData passes that number to
            // the stored procedure.
            var listType = new List<CMaterialType>();
            listType.Add(new CMaterialType() { Code = (int)Enum_MaterialType.HangHoa, Name = "Hàng hóa" });
            listType.Add(new CMaterialType() { Code = (int)Enum_MaterialType.HangKyGoi, Name = "Hàng ký gửi" });
            listType.Add(new CMaterialType() { Code = (int)Enum_MaterialType.MaMo, Name = "Hàng mã mở" });
            listType.Add(new CMaterialType() { Code = (int)Enum_MaterialType.MaGop, Name = "Hàng mã gộp" });
            ComboBox_MaterialType.ItemsSource = listType;

            // The first delegate clears the branch and the type and resets both dates to today.
            // The other delegates hand the bar this control's load, close, grid, and summary and
            // detail export and print actions. Four slots get null.
            ReportCommand_View.InitCommand(() =>
                {
                    Filter_Area.SelectedItem = null;
                    ComboBox_MaterialType.SelectedItem = null;
                    Filter_Date.FromValue = DateTime.Today;
                    Filter_Date.ToValue = DateTime.Today;
                }
                , () => LoadData()
                , () => ViewerHelper.CloseReport(this)
                , () => ListView_Payment4Area
                , () => ExportExcel2Print()
                , null
                , null
                , () => PrintbyExcel()
                , () => ExportExcel2PrintDetail()
                , null
                , null
                , () => PrintDetail()
                , () => string.Empty
                );

            // SetupEvent attaches the grid and radio handlers. SetupSiLe then hands both radio
            // buttons to VMConfig.
            SetupEvent();
            SetupSiLe();
        }

        private void SetupSiLe()
        {
            VMConfig.ReportConfig_SetupSiLe(RadioButton_Sale, RadioButton_WholeSale);
        }

        private void SetupEvent()
        {
            ListView_Payment4Area.SelectionChanged -= ListView_Payment4Area_SelectionChanged;
            ListView_Payment4Area.SelectionChanged += ListView_Payment4Area_SelectionChanged;

            // These handlers are added without a prior removal. The isViewLoaded guard is what
            // keeps them from being added twice.
            RadioButton_WholeSale.Click += RadioButton_Click;
            RadioButton_Sale.Click += RadioButton_Click;
        }

        /// <summary>
        /// In wholesale mode, LoadData fills these five discount and voucher values with 0. So the
        /// columns are hidden when wholesale is checked and shown otherwise. Only a click changes
        /// them.
        /// </summary>
        private void RadioButton_Click(object sender, RoutedEventArgs e)
        {
            if (RadioButton_WholeSale.IsChecked == true)
            {
                xceedColumn_DiscountOnBuildByTotalMoney.Visible = false;
                xceedColumn_DiscountOnBuild.Visible = false;
                xceedColumn_DiscountByUserMoney.Visible = false;
                xceedColumn_DiscountOnItem.Visible = false;
                xceedColumn_VoucherMoney.Visible = false;
            }
            else
            {
                xceedColumn_DiscountOnBuildByTotalMoney.Visible = true;
                xceedColumn_DiscountOnBuild.Visible = true;
                xceedColumn_DiscountByUserMoney.Visible = true;
                xceedColumn_DiscountOnItem.Visible = true;
                xceedColumn_VoucherMoney.Visible = true;

            }
        }

        private void ExportExcel2PrintDetail()
        {
            // Returns without output when no detail rows have been filtered yet.
            if (listPaymentSumaryDetail == null || listPaymentSumaryDetail.Length == 0) return;

            // Header values for the template. DoiTuong is the selected branch's name (Style), or
            // empty when no summary row is selected. Each company field falls back to an empty
            // string when CurrentCompany is null. For example, Phone 0123 and Fax 0456 give "ĐT:
            // 0123  -  Fax: 0456".
            ExportHelper.ExportToExcel(listPaymentSumaryDetail, "ExcelTemplate/PaymentSumaryDetailTemplate.xls",
                                       vmex =>
                                       {
                                           vmex.Parameters.Add("LoaiHinh", "Khu vực");
                                           vmex.Parameters.Add("TieuDe", "Doanh thu chi tiết theo khu vực");
                                           vmex.Parameters.Add("Ngay", Filter_Date.ToString());
                                           vmex.Parameters.Add("DoiTuong",
                                                               ListView_Payment4Area.SelectedItem is PaymentSumary
                                                                   ? ((PaymentSumary)ListView_Payment4Area.SelectedItem).Style
                                                                   : "");
                                           vmex.Parameters.Add("TenCty", SharedData.CurrentCompany == null ? "" : SharedData.CurrentCompany.CompanyName);
                                           vmex.Parameters.Add("DiaChi", SharedData.CurrentCompany == null ? "" : SharedData.CurrentCompany.Address);
                                           vmex.Parameters.Add("PhoneFax",
                                                               SharedData.CurrentCompany == null
                                                                   ? ""
                                                                   : string.Format("ĐT: {0}  -  Fax: {1}",
                                                                                   SharedData.CurrentCompany.Phone,
                                                                                   SharedData.CurrentCompany.Fax));
                                           vmex.Parameters.Add("MST",
                                                               SharedData.CurrentCompany == null
                                                                   ? ""
                                                                   : "MST: " +
                                                                     SharedData.CurrentCompany.TaxCode);
                                       }
                    );
        }

        private void ListView_Payment4Area_SelectionChanged(object sender, DataGridSelectionChangedEventArgs e)
        {
            // Replacing the grid's ItemsSource can clear the selection, which raises this event
            // with nothing selected. There is then nothing to filter.
            if (ListView_Payment4Area.SelectedItem == null) return;

            var fromDate = Filter_Date.FromValue.Value;
            var toDate = Filter_Date.ToValue.Value;
            // The cast is safe here because ListView_Payment4Area is only ever bound to
            // PaymentSumary rows.
            var paymentsumary = (PaymentSumary)ListView_Payment4Area.SelectedItem;
            // The mode is taken from the radio button now, not from the mode of the last load.
            // Changing the radio button without reloading makes this handler filter an array from
            // the other mode, which may be out of date; a null array is skipped.
            var IsSale = RadioButton_Sale.IsChecked ?? false;
            if (IsSale ? listBuild == null : listBuild_BanSi == null) return;

            // The filtering runs off the UI thread, with ControlLocker_Main passed along. Control
            // updates go back through RunInMainThread, because WPF controls may only be touched on
            // their own thread.
            ThreadHelper.Runner.RunInBackground(() =>
            {
                // The sale detail array is cleared in both modes. In wholesale mode it therefore
                // stays null, and the detail export and print return at once.
                listPaymentSumaryDetail = null;
                if (IsSale)
                    listPaymentSumaryDetail = listBuild.Where(b => b.BranchId == paymentsumary.Id).ToArray();
                else
                    listPaymentSumaryDetail_BanSi = listBuild_BanSi.Where(b => b.BranchId == paymentsumary.Id).ToArray();

                Runner.RunInMainThread(() =>
                {
                    if (IsSale)
                    {
                        // The total is the sum of Quantity over the filtered rows. For example,
                        // quantities 2 and 5 show "7".
                        TextBox_TotalQuantity.Text = listPaymentSumaryDetail.Sum(s => s.Quantity).ToString();
                        ListView_Payment4AreaDetail.ItemsSource = listPaymentSumaryDetail;
                    }
                    else
                    {
                        TextBox_TotalQuantity.Text = listPaymentSumaryDetail_BanSi.Sum(s => s.Quantity).ToString();
                        ListView_Payment4AreaDetail.ItemsSource = listPaymentSumaryDetail_BanSi;
                    }

                    // Refresh makes the grid read the new array's contents again.
                    ListView_Payment4AreaDetail.Items.Refresh();
                });
            }, ControlLocker_Main);
        }

        private void ExportExcel2Print()
        {
            // Returns when no load has produced summary rows. The title, the column label and the
            // date text go to the shared export.
            if (listPaymentSumary == null || listPaymentSumary.Count == 0) return;

            PaymentSumaryExport.Export(listPaymentSumary, "DOANH THU THEO KHU VỰC", "Khu vực", Filter_Date.ToString());
        }

        private void PrintDetail()
        {
            // The guard and the template are the same as in ExportExcel2PrintDetail, but the
            // result is printed. Here PhoneFax uses a tab between the numbers, and no MST value is
            // added.
            if (listPaymentSumaryDetail == null || listPaymentSumaryDetail.Length == 0) return;

            ExportHelper.PrintByExcel(listPaymentSumaryDetail, "ExcelTemplate/PaymentSumaryDetailTemplate.xls",
                                      vmex =>
                                      {
                                          vmex.Parameters.Add("LoaiHinh", "Khu vực");
                                          vmex.Parameters.Add("TieuDe", "Doanh thu chi tiết theo khu vực");
                                          vmex.Parameters.Add("Ngay", Filter_Date.ToString());
                                          vmex.Parameters.Add("DoiTuong",
                                                              ListView_Payment4Area.SelectedItem is PaymentSumary
                                                                  ? ((PaymentSumary)ListView_Payment4Area.SelectedItem).Style
                                                                  : "");
                                          vmex.Parameters.Add("TenCty", SharedData.CurrentCompany == null ? "" : SharedData.CurrentCompany.CompanyName);
                                          vmex.Parameters.Add("DiaChi", SharedData.CurrentCompany == null ? "" : SharedData.CurrentCompany.Address);
                                          vmex.Parameters.Add("PhoneFax",
                                                              SharedData.CurrentCompany == null
                                                                  ? ""
                                                                  : "ĐT: " + SharedData.CurrentCompany.Phone + "\tFax: " +
                                                                    SharedData.CurrentCompany.Fax);
                                      }
                    );

        }

        private void PrintbyExcel()
        {
            // Same guard and arguments as ExportExcel2Print, but the summary is printed instead of
            // saved.
            if (listPaymentSumary == null || listPaymentSumary.Count == 0) return;

            PaymentSumaryExport.PrintWithExcel(listPaymentSumary, "DOANH THU THEO KHU VỰC", "Khu vực", Filter_Date.ToString());
        }

        private void LoadData()
        {
            // The new empty list is assigned on the UI thread before the query starts. The grid
            // keeps its old ItemsSource until the main-thread update at the end.
            listPaymentSumary = new List<PaymentSumary>();

            // The filter values are read here, on the UI thread, because the background lambda
            // must not touch controls. .Date drops any time part, so 9:30 on a day becomes
            // midnight of that day.
            var dateFrom = Filter_Date.FromValue.Value.Date;
            var dateTo = Filter_Date.ToValue.Value.Date;
            // When nothing is selected, 0 is sent for the branch or the type.
            var branchId = Current_Branch == null ? 0 : Current_Branch.BranchId;
            var materialtype = Current_MaterialType == null ? 0 : Current_MaterialType.Code;
            // IsChecked is a bool?, and a null value counts as false, which selects the wholesale
            // procedure.
            var IsSale = RadioButton_Sale.IsChecked ?? false;

            ThreadHelper.Runner.RunInBackground(() =>
            {
                // The context is disposed when the using block ends. ToArray has already copied
                // the rows by then, so the kept arrays stay usable afterwards.
                using (var db = new ReportDataDataContext(DBMLHelper.DataConfigurations.SQLServerAddress))
                {
                    if (IsSale)
                    {
                        listBuild = db.sp_DoanhThuTheoKhu(dateFrom, dateTo, branchId, materialtype).ToArray();
                        // On an empty result, a message is shown and the lambda returns before the
                        // numbering and the UI update. The grids and the total keep what they
                        // showed before.
                        if (listBuild == null || listBuild.Count() == 0)
                        {
                            MessageBoxHelper.ShowMessageBox("Không tìm thấy dữ liệu)");
                            return;
                        }

                        // Sale rows are grouped on the branch plus every total column, and each
                        // group's key values are copied as they are, not summed. Two rows of one
                        // branch whose totals differ would give two summary rows with the same Id.
                        listPaymentSumary = listBuild.GroupBy(b =>
                                                              new
                                                                  {
                                                                      b.BranchName,
                                                                      b.BranchId,
                                                                      b.DiscountByUserMoney,
                                                                      b.DiscountOnBuild,
                                                                      b.DiscountOnBuildByTotalMoney,
                                                                      b.DiscountOnItem,
                                                                      b.TradeMoney,
                                                                      b.TotalMoney,
                                                                      b.VATMoney,
                                                                      b.TotalDiscount,
                                                                      b.VoucherMoney,
                                                                      b.ReachPayment4Branch
                                                                  }
                            ).Select(g => new PaymentSumary
                                              {
                                                  Style = g.Key.BranchName,
                                                  Money = g.Key.TotalMoney.Value,
                                                  Id = g.Key.BranchId,
                                                  WholePrice = g.Key.TradeMoney.Value,
                                                  TaxMoney = g.Key.VATMoney.Value,
                                                  Discount = g.Key.TotalDiscount.Value,
                                                  DiscountByUserMoney = g.Key.DiscountByUserMoney.Value,
                                                  DiscountOnBuild = g.Key.DiscountOnBuild.Value,
                                                  DiscountOnBuildByTotalMoney = g.Key.DiscountOnBuildByTotalMoney.Value,
                                                  DiscountOnItem = g.Key.DiscountOnItem.Value,
                                                  VoucherMoney = g.Key.VoucherMoney.Value,
                                                  ReachPayment = g.Key.ReachPayment4Branch.Value
                                              }).ToList();

                    }
                    else
                    {
                        listBuild_BanSi = db.sp_DoanhThuTheoKhu_BanSi(dateFrom, dateTo, branchId, materialtype).ToArray();
                        if (listBuild_BanSi == null || listBuild_BanSi.Count() == 0)
                        {
                            MessageBoxHelper.ShowMessageBox("Không tìm thấy dữ liệu)");
                            return;
                        }

                        // Wholesale rows are grouped by branch only, and their amounts are summed.
                        // For example, two rows of branch 2 with TotalPrice 100 and 250 give Money
                        // 350. The discount and voucher fields are set to 0 and ReachPayment is
                        // left unset.
                        listPaymentSumary = listBuild_BanSi.GroupBy(b =>
                                                               new
                                                               {
                                                                   b.BranchName,
                                                                   b.BranchId,
                                                               }
                            ).Select(g => new PaymentSumary
                                              {
                                                  Style = g.Key.BranchName,
                                                  Money = g.Sum(build => build.TotalPrice.Value),
                                                  Id = g.Key.BranchId,
                                                  WholePrice = g.Sum(build => build.TotalWholePrice.Value),
                                                  TaxMoney = g.Sum(build => build.TaxMoney.Value),
                                                  Discount = g.Sum(build => build.TotalDiscount.Value),
                                                  DiscountByUserMoney = 0,
                                                  DiscountOnBuild = 0,
                                                  DiscountOnBuildByTotalMoney = 0,
                                                  DiscountOnItem = 0,
                                                  VoucherMoney = 0,
                                              }).ToList();
                    }

                    // STT numbers the summary rows in grouping order. For example, three branches
                    // get 1, 2 and 3.
                    int stt = 1;
                    foreach (var Report_Payment______for_Time____Item in listPaymentSumary)
                    {
                        Report_Payment______for_Time____Item.STT = stt;
                        ++stt;
                    }

                    Runner.RunInMainThread(() =>
                                               {

                                                   // The total is the sum of Money over all summary
                                                   // rows, formatted as currency with the number format
                                                   // from NumberConverter.nfiMortgageEzy.
                                                   TextBox_TotalPayment.Text =
                                                       listPaymentSumary.Sum(s => s.Money).ToString("C",
                                                                                                    NumberConverter.
                                                                                                        nfiMortgageEzy);
                                                   ListView_Payment4Area.ItemsSource = listPaymentSumary;

                                                   // Refresh makes the grid read the rows again after
                                                   // the new list is bound.
                                                   ListView_Payment4Area.Items.Refresh();

                                               });

                }
            }, ControlLocker_Main);
        }
    }
}
