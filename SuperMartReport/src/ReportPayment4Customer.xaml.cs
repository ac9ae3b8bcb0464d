/*
 * Builds a per-customer revenue report inside a WPF user control. LoadData reads the date,
 * material type and picker filters on the UI thread, then runs one of two stored procedures in the
 * background, depending on which radio button is checked. It caches the raw rows in listBuild or
 * listBuild_BanSi, groups them into numbered PaymentSumary rows and binds those to the summary
 * grid on the main thread. Selecting a summary row filters the cached rows of the current mode by
 * SupplierId into the detail grid and loads a bill list. The export and print methods work only on
 * data already loaded.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows;
using SuperMartShared.Data4Controls;
using SuperMartReport.DatasFromDB;
using SuperMartShared.Constants;
using SuperMartShared.SharedData;
using Shared.ControlLocker;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;
using Viewer;
using ReportShared.Ultilities;
using Assergs.Windows.Controls;
using ThreadHelper;
using SuperMartShared.Utilities;
using SuperMartShared.DataReports;
using System.Windows.Controls.Primitives;
using WelviNix;
using System.Data.SqlClient;
using DBMLHelper;
using SuperMartShared.Converters;
using ReportShared.UserControls;
using System.Data;
using System.Data.SqlTypes;
using Utilities.Converters;
using Xceed.Wpf.DataGrid;

namespace SuperMartReport
{
    /// <summary>
    /// Interaction logic for ReportPayment4Customer.xaml
    /// </summary>
    public partial class ReportPayment4Customer : System.Windows.Controls.UserControl, IView
    {
        /// <summary>
        /// Summary rows bound to the top grid. LoadData replaces this list on every run, and the
        /// summary export and print methods return without doing anything while it is null or
        /// empty.
        /// </summary>
        List<PaymentSumary> listPaymentSumary;
        /// <summary>
        /// Detail rows for the selected summary row in Sale mode, taken from listBuild.
        /// </summary>
        sp_DoanhThuTheoKHResult[] listPaymentSumaryDetail;
        sp_DoanhThuTheoKH_BanSiResult[] listPaymentSumaryDetail_BanSi;

        /// <summary>
        /// Raw procedure results from the last LoadData, one cache per mode. The selection handler
        /// filters these in memory instead of querying the database again.
        /// </summary>
        sp_DoanhThuTheoKHResult[] listBuild;
        sp_DoanhThuTheoKH_BanSiResult[] listBuild_BanSi;
        /// <summary>
        /// Makes the Loaded handler's setup run only once, even when Loaded fires again for the
        /// same instance.
        /// </summary>
        bool isViewLoaded = false;

        public ReportPayment4Customer()
        {
            InitializeComponent();
            // Removing the handler before adding it keeps a single subscription.
            Loaded -= new RoutedEventHandler(ReportPayment4Customer_Loaded);
            Loaded += new RoutedEventHandler(ReportPayment4Customer_Loaded);
        }

        /// <summary>
        /// Picker value used as the supplier filter in WholeSale mode.
        /// </summary>
        SupplierInfo Current_Supplier
        {
            get
            {
                return SupplierControl_Payment.Current_SupplierInfo;
            }
        }

        /// <summary>
        /// Null when nothing is selected; LoadData then passes 0 as the material type.
        /// </summary>
        private CMaterialType Current_MaterialType
        {
            get
            {
                return (CMaterialType)ComboBox_MaterialType.SelectedItem;
            }
        }

        /// <summary>
        /// Picker value used as the customer filter in Sale mode.
        /// </summary>
        CusFriendlyInfo Current_Customer
        {
            get { return CusFriendlyControl_Payment.SelectedItem; }
        }

        void ReportPayment4Customer_Loaded(object sender, RoutedEventArgs e)
        {
            if (isViewLoaded)
                return;

            isViewLoaded = true;
            // Limits the supplier picker to the customer supplier type.
            SupplierControl_Payment.SetSupplierTypes(new long[] { Supplier_Type.Customer.TypeId });
            Filter_Date.FromValue = DateTime.Today;
            Filter_Date.ToValue = DateTime.Today;

            // Each entry's Code is the integer value of an Enum_MaterialType member, and LoadData
            // passes it to the procedures.
            List<CMaterialType> listMaterialTypes = new List<CMaterialType>();
            listMaterialTypes.Add(new CMaterialType() { Code = (int)Enum_MaterialType.HangHoa, Name = "Hàng hóa" });
            listMaterialTypes.Add(new CMaterialType() { Code = (int)Enum_MaterialType.HangKyGoi, Name = "Hàng ký gửi" });
            listMaterialTypes.Add(new CMaterialType() { Code = (int)Enum_MaterialType.MaMo, Name = "Hàng mã mở" });
            listMaterialTypes.Add(new CMaterialType() { Code = (int)Enum_MaterialType.MaGop, Name = "Hàng mã gộp" });

            ComboBox_MaterialType.ItemsSource = listMaterialTypes;

            // The arguments are positional. The first lambda resets every filter to today's date
            // with empty pickers, View runs LoadData, and null is passed where no action is
            // supplied.
            ReportCommand_View.InitCommand(
                () =>
                {
                    SupplierControl_Payment.Clear();
                    CusFriendlyControl_Payment.Clear();
                    ComboBox_MaterialType.SelectedItem = null;
                    Filter_Date.FromValue = DateTime.Today;
                    Filter_Date.ToValue = DateTime.Today;
                },
                () => LoadData(),
                () => ViewerHelper.CloseReport(this),
                () => ListView_Payment4Supplier,
                () => ExportExcel2Print(),
                null,
                null,
                () => PrintbyExcel(),
                () => ExportExcel2PrintDetail(),
                null,
                null,
                () => PrintDetail(),
                () => string.Empty);

            SetupEvent();
            CusFriendlyControl_Payment.Clear();
            SupplierControl_Payment.Clear();
            // Runs last so the picker visibility matches the radio state that the config call
            // sets.
            SetupSiLe();
        }

        /// <summary>
        /// The config call sets the two radio buttons, and RadioButton_SaleOrWholeSale then shows
        /// the matching picker.
        /// </summary>
        void SetupSiLe()
        {
            SuperMartConfig.VMConfig.ReportConfig_SetupSiLe(
                    RadioButton_Sale,
                    RadioButton_WholeSale);

            RadioButton_SaleOrWholeSale();
        }
        /// <summary>
        /// Exports whatever the detail grid currently shows, with company header fields left empty
        /// when no current company is set.
        /// </summary>
        void ExportExcel2PrintDetail()
        {
            // The detail shown for the selected summary row, retail or wholesale, is exported.
            var details = ListView_Payment4SupplierDetail.ItemsSource as System.Collections.IList;
            // The detail ItemsSource holds an array of either result type, so the IList cast
            // accepts both. Null covers a grid that has never been filled.
            if (details == null || details.Count == 0)
                return;

            ExportHelper.ExportToExcel(
                    details,
                    "ExcelTemplate/PaymentSumaryDetailTemplate.xls",
                    vmex =>
                    {
                        // These named parameters fill placeholders in the Excel template.
                        vmex.Parameters.Add("LoaiHinh", "Tên nhà cung cấp: ");
                        vmex.Parameters.Add("TieuDe", "Doanh thu theo từng nhà cung cấp");
                        vmex.Parameters.Add("Ngay", Filter_Date.ToString());
                        // The selected summary row's name, or empty when no row is selected.
                        vmex.Parameters.Add("DoiTuong", ListView_Payment4Supplier.SelectedItem == null ? "" : ((PaymentSumary)ListView_Payment4Supplier.SelectedItem).Style);
                        vmex.Parameters.Add("TenCty", SharedData.CurrentCompany == null ? "" : SharedData.CurrentCompany.CompanyName);
                        vmex.Parameters.Add("DiaChi", SharedData.CurrentCompany == null ? "" : SharedData.CurrentCompany.Address);
                        vmex.Parameters.Add("PhoneFax", SharedData.CurrentCompany == null ? "" : string.Format("ĐT: {0}  -  Fax: {1}", SharedData.CurrentCompany.Phone, SharedData.CurrentCompany.Fax));
                        vmex.Parameters.Add("MST", SharedData.CurrentCompany == null ? "" : "MST: " + SharedData.CurrentCompany.TaxCode);
                    });
        }
        /// <summary>
        /// Each event uses the same remove-then-add pattern, so calling this method again does not
        /// double the handlers.
        /// </summary>
        void SetupEvent()
        {
            ListView_Payment4Supplier.SelectionChanged -= ListView_Payment4Supplier_SelectionChanged;
            ListView_Payment4Supplier.SelectionChanged += ListView_Payment4Supplier_SelectionChanged;

            RadioButton_Sale.Click -= new RoutedEventHandler(RadioButton_Sale_Click);
            RadioButton_Sale.Click += new RoutedEventHandler(RadioButton_Sale_Click);

            RadioButton_WholeSale.Click -= new RoutedEventHandler(RadioButton_WholeSale_Click);
            RadioButton_WholeSale.Click += new RoutedEventHandler(RadioButton_WholeSale_Click);
        }

        void RadioButton_WholeSale_Click(object sender, RoutedEventArgs e)
        {
            RadioButton_SaleOrWholeSale();
        }

        void RadioButton_Sale_Click(object sender, RoutedEventArgs e)
        {
            RadioButton_SaleOrWholeSale();
        }

        /// <summary>
        /// Hidden keeps each picker's layout space, so the two pickers can swap without the layout
        /// shifting. When neither button is checked, visibility is left as it was.
        /// </summary>
        void RadioButton_SaleOrWholeSale()
        {
            if (RadioButton_Sale.IsChecked == true)
            {
                CusFriendlyControl_Payment.Visibility = Visibility.Visible;
                SupplierControl_Payment.Visibility = Visibility.Hidden;
            }
            else if (RadioButton_WholeSale.IsChecked == true)
            {
                CusFriendlyControl_Payment.Visibility = Visibility.Hidden;
                SupplierControl_Payment.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// Uses the same template and parameters as ExportExcel2PrintDetail but sends the result to
        /// print instead of export.
        /// </summary>
        void PrintDetail()
        {
            var details = ListView_Payment4SupplierDetail.ItemsSource as System.Collections.IList;
            if (details == null || details.Count == 0)
                return;

            ExportHelper.PrintByExcel(
                    details,
                    "ExcelTemplate/PaymentSumaryDetailTemplate.xls",
                    vmex =>
                    {
                        vmex.Parameters.Add("LoaiHinh", "Tên nhà cung cấp: ");
                        vmex.Parameters.Add("TieuDe", "Doanh thu theo từng nhà cung cấp");
                        vmex.Parameters.Add("Ngay", Filter_Date.ToString());
                        vmex.Parameters.Add("DoiTuong", ListView_Payment4Supplier.SelectedItem == null ? "" : ((PaymentSumary)ListView_Payment4Supplier.SelectedItem).Style);
                        vmex.Parameters.Add("TenCty", SharedData.CurrentCompany == null ? "" : SharedData.CurrentCompany.CompanyName);
                        vmex.Parameters.Add("DiaChi", SharedData.CurrentCompany == null ? "" : SharedData.CurrentCompany.Address);
                        vmex.Parameters.Add("PhoneFax", SharedData.CurrentCompany == null ? "" : string.Format("ĐT: {0}  -  Fax: {1}", SharedData.CurrentCompany.Phone, SharedData.CurrentCompany.Fax));
                        vmex.Parameters.Add("MST", SharedData.CurrentCompany == null ? "" : "MST: " + SharedData.CurrentCompany.TaxCode);
                    });
        }

        /// <summary>
        /// Prints the summary list with fixed title and column labels and the date range text.
        /// </summary>
        void PrintbyExcel()
        {
            if (listPaymentSumary == null || listPaymentSumary.Count == 0)
                return;
            PaymentSumaryExport.PrintWithExcel(listPaymentSumary, "DOANH THU THEO NCC", "Nhà cung cấp", Filter_Date.ToString());
        }

        /// <summary>
        /// Fills the detail grid and bill list for the chosen summary row, reusing the rows cached
        /// by the last LoadData.
        /// </summary>
        void ListView_Payment4Supplier_SelectionChanged(object sender, DataGridSelectionChangedEventArgs e)
        {
            // SelectedItem becomes null when the selection is cleared, for example when LoadData
            // rebinds the grid.
            if (ListView_Payment4Supplier.SelectedItem == null)
                return;

            // Filter values and the mode are read on the UI thread before the background work
            // starts. Value throws InvalidOperationException when a date is empty.
            var FromDate = Filter_Date.FromValue.Value;
            var ToDate = Filter_Date.ToValue.Value;
            var paymentsumary = (PaymentSumary)ListView_Payment4Supplier.SelectedItem;
            var IsSale = RadioButton_Sale.IsChecked == true;

            Runner.RunInBackground(() =>
                {
                    if (IsSale)
                    {
                        listPaymentSumaryDetail = new sp_DoanhThuTheoKHResult[0];
                        // Keeps only the cached rows whose SupplierId equals the summary row's Id.
                        // For example, with cached rows for SupplierId 5 and 7 and row 5 selected,
                        // only the rows for 5 remain. A null cache gives an empty array.
                        listPaymentSumaryDetail =
                            (listBuild ?? new sp_DoanhThuTheoKHResult[0]).Where(b => b.SupplierId == paymentsumary.Id).ToArray();
                    }
                    else
                    {
                        listPaymentSumaryDetail_BanSi = new sp_DoanhThuTheoKH_BanSiResult[0];
                        listPaymentSumaryDetail_BanSi =
                            (listBuild_BanSi ?? new sp_DoanhThuTheoKH_BanSiResult[0]).Where(b => b.SupplierId == paymentsumary.Id).ToArray();
                    }
                    // Grid and text box updates must run on the UI thread, so they are posted back
                    // through Runner.
                    Runner.RunInMainThread(() =>
                    {
                        if (IsSale)
                        {
                            // Total quantity is the sum of the filtered detail rows; an empty
                            // filter shows 0.
                            TextBox_TotalQuantity.Text = listPaymentSumaryDetail.Sum(s => s.Quantity).ToString();
                            ListView_Payment4SupplierDetail.ItemsSource = listPaymentSumaryDetail;
                            using (ReportDataDataContext context = new ReportDataDataContext(DataConfigurations.SQLServerAddress))
                            {
                                // ToArray runs the procedure and the conversion while the context
                                // is still open. A lazy query enumerated after the using block
                                // would run against a disposed context.
                                var lst = context.sp_GetBuild4CusFriendly(Filter_Date.FromValue.Value, Filter_Date.ToValue.Value, paymentsumary.Id).Select(b => Convert2Report(b)).ToArray();
                                ListView_Build.ItemsSource = lst;
                            }
                        }
                        else
                        {
                            TextBox_TotalQuantity.Text = listPaymentSumaryDetail_BanSi.Sum(s => s.Quantity).ToString();
                            ListView_Payment4SupplierDetail.ItemsSource = listPaymentSumaryDetail_BanSi;
                            // This local hides the listBuild field, so the Sale cache is not
                            // touched. Rows are IOStockInfo entities with IOType "X" whose EntDate
                            // passes Filter_Date.IsTheSame and whose SupplierId matches the
                            // selected row.
                            var listBuild = DataContextHelper.GetGenericEntitiesWithExp<IOStockInfo>(i => i.IOType == "X" && Filter_Date.IsTheSame(i.EntDate) && i.SupplierId == paymentsumary.Id).Select(i => Convert2Report(i)).ToArray();
                            ListView_Build.ItemsSource = listBuild;
                        }

                        // Makes the detail grid re-read its items after the new source is bound.
                        ListView_Payment4SupplierDetail.Items.Refresh();
                    });
                }, ControlLocker_Main);
        }

        /// <summary>
        /// Maps a bill from the Sale-mode procedure, where the counter name comes directly from the
        /// result row.
        /// </summary>
        ThongTinMuaHang Convert2Report(sp_GetBuild4CusFriendlyResult b)
        {
            return new ThongTinMuaHang
            {
                BillDate = b.EntDate,
                BillNumber =
                b.IONumber,
                Counter = b.CounterName,
                Money = b.TotalMoney
            };
        }

        /// <summary>
        /// Exports the summary list with fixed title and column labels and the date range text; it
        /// does nothing until LoadData has produced rows.
        /// </summary>
        void ExportExcel2Print()
        {
            if (listPaymentSumary == null || listPaymentSumary.Count == 0)
                return;

            PaymentSumaryExport.Export(listPaymentSumary, "DOANH THU THEO KH", "Khách hàng", Filter_Date.ToString());
        }

        void LoadData()
        {
            // Cleared at once, so export and print have nothing to work on while the background
            // query runs.
            listPaymentSumary = new List<PaymentSumary>();

            var FromDate = Filter_Date.FromValue.Value;
            var ToDate = Filter_Date.ToValue.Value;
            // Passes 0 for any filter that has nothing selected.
            var materialtype = Current_MaterialType == null ? 0 : Current_MaterialType.Code;
            var supplierId = this.Current_Supplier == null ? 0 : this.Current_Supplier.SupplierId;
            long customerId = Current_Customer == null ? 0 : Current_Customer.CusFriendlyId;
            bool IsSale = RadioButton_Sale.IsChecked == true;

            Runner.RunInBackground(() =>
            {
                listPaymentSumary = new List<PaymentSumary>();
                using (ReportDataDataContext context = new ReportDataDataContext(DataConfigurations.SQLServerAddress))
                {
                    if (IsSale) // Lấy bán lẻ
                    {
                        listBuild = context.sp_DoanhThuTheoKH(FromDate,
                            ToDate,
                            customerId,
                            materialtype).ToArray();

                        // When nothing is found, the method shows a message and returns before the
                        // UI update. The grids keep their old contents while listPaymentSumary
                        // stays empty.
                        if (listBuild == null || listBuild.Length == 0)
                        {
                            MessageBoxHelper.ShowMessageBox("Không tìm thấy dữ liệu)");
                            return;
                        }

                        // Totals are read from the grouping key, not summed, so rows that repeat
                        // identical values collapse into one summary row. For example, three rows
                        // for SupplierId 5 all carrying TotalMoney 100 give Money 100, not 300,
                        // and rows that differ in any key column give separate summary rows. A
                        // null in any money column makes Value throw.
                        listPaymentSumary = listBuild.GroupBy(b => new
                        {
                            b.SupplierName,
                            b.SupplierId,
                            b.DiscountByUserMoney,
                            b.DiscountOnBuild,
                            b.DiscountOnBuildByTotalMoney,
                            b.DiscountOnItem,
                            b.TradeMoney,
                            b.TotalMoney,
                            b.VATMoney,
                            b.TotalDiscount,
                            b.VoucherMoney,
                            b.SoLanMua
                        }).Select(
                            g => new PaymentSumary
                            {
                                Style = g.Key.SupplierName,
                                Money = g.Key.TotalMoney.Value,
                                Id = g.Key.SupplierId,
                                WholePrice = g.Key.TradeMoney.Value,
                                TaxMoney = g.Key.VATMoney.Value,
                                Discount = g.Key.TotalDiscount.Value,
                                DiscountByUserMoney = g.Key.DiscountByUserMoney.Value,
                                DiscountOnBuild = g.Key.DiscountOnBuild.Value,
                                DiscountOnBuildByTotalMoney = g.Key.DiscountOnBuildByTotalMoney.Value,
                                DiscountOnItem = g.Key.DiscountOnItem.Value,
                                VoucherMoney = g.Key.VoucherMoney.Value,
                                SoLanMua = g.Key.SoLanMua.Value
                            }).ToList();
                    }
                    else
                    {
                        // WholeSale mode passes the supplier picker's id where Sale mode passes
                        // the customer id.
                        listBuild_BanSi = context.sp_DoanhThuTheoKH_BanSi(FromDate,
                            ToDate,
                            supplierId,
                            materialtype).ToArray();

                        if (listBuild_BanSi == null || listBuild_BanSi.Length == 0)
                        {
                            MessageBoxHelper.ShowMessageBox("Không tìm thấy dữ liệu)");
                            return;
                        }

                        // Here the money columns are summed within each SupplierId, SupplierName
                        // and SoLanMua group. For example, two rows with TotalPrice 40 and 60 give
                        // Money 100. The discount breakdown fields that Sale mode fills are left
                        // at their defaults.
                        listPaymentSumary = listBuild_BanSi.GroupBy(b => new
                        {
                            b.SupplierId,
                            b.SupplierName,
                            b.SoLanMua
                        }
                        ).Select(
                            g => new PaymentSumary
                            {
                                Style = g.Key.SupplierName,
                                Money = g.Sum(build => build.TotalPrice.Value),
                                Id = g.Key.SupplierId,
                                WholePrice = g.Sum(build => build.TotalWholePrice.Value),
                                TaxMoney = g.Sum(build => build.TaxMoney.Value),
                                Discount = g.Sum(build => build.TotalDiscount.Value),
                                SoLanMua = g.Key.SoLanMua.Value
                            }).ToList();
                    }
                }

                // Numbers the rows from 1 in grouping order for the STT column.
                int i = 1;
                foreach (var item in listPaymentSumary)
                {
                    item.STT = i;
                    i += 1;
                }

                Runner.RunInMainThread(() =>
                {
                    // The total is the sum of every summary row's Money, formatted as currency
                    // with the shared number format info.
                    TextBox_TotalPayment.Text = listPaymentSumary.Sum(s => s.Money).ToString("C", Utilities.Converters.NumberConverter.nfiMortgageEzy);
                    ListView_Payment4Supplier.ItemsSource = listPaymentSumary;
                    ListView_Payment4Supplier.Items.Refresh();
                });
            }, ControlLocker_Main);
        }

        /// <summary>
        /// Maps a WholeSale stock record into the bill list; the counter column shows the name
        /// looked up from StockId.
        /// </summary>
        ThongTinMuaHang Convert2Report(IOStockInfo i)
        {
            return new ThongTinMuaHang
            {
                BillDate = i.EntDate,
                BillNumber = i.IONumber,
                Counter = StockConverterId.ConvertIdToName(i.StockId),
                Money = i.TotalMoney
            };
        }
    }
}
