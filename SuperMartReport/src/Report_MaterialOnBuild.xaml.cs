/*
 * Shows the rows that sp_GetBuildOfMaterialCode returns for one chosen material and date range in
 * a filterable grid, with Excel export and print built from the same template. The load command
 * runs the query in the background and stores the result in the list field. The grid, the export
 * and the print all read that field afterwards. Double-clicking a row opens the matching bill in a
 * SellShop view, for full-power users only.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using DBMLHelper;
using PagingFilter.Filter;
using Shared.ControlLocker;
using SuperMartConfig;
using WelviNix;
using WelviNix.Data;
using SuperMartPos;
using SuperMartShared.Constants;
using SuperMartShared.Data4Controls;
using SuperMartShared.Utilities;
using ThreadHelper;
using ValueTypeShared;
using Viewer;
using ReportShared.Ultilities;
using SuperMartShared;
using SuperMartSharedData = SuperMartShared.SharedData.SharedData;

namespace SuperMartReport
{
    /// <summary>
    /// Interaction logic for Report_MaterialOnBuild.xaml
    /// </summary>
    public partial class Report_MaterialOnBuild : UserControl, IView
    {
        private DateTime date;
        /// <summary>
        /// Holds the result of the last query, written on the background thread; it is null until
        /// the first load.
        /// </summary>
        private sp_GetBuildOfMaterialCodeResult[] list;

        public Report_MaterialOnBuild()
        {
            InitializeComponent();
            Loaded -= ReportSellShop_Loaded;
            Loaded += ReportSellShop_Loaded;
        }

        #region properites
        MaterialInfo Current_Material { get { return MaterialControl_Sell.Current_MaterialInfo; } }
        #endregion

        /// <summary>
        /// Loaded can fire again when the control is re-attached, so this flag runs the setup only
        /// once.
        /// </summary>
        bool isload = false;

        void ReportSellShop_Loaded(object sender, RoutedEventArgs e)
        {
            if (isload)
                return;

            isload = true;

            #region Control event
            // Arguments in order: reset to this month and clear the material, load, close the
            // view, a null grid getter, export to Excel, two null arguments, print, and the title
            // text.
            Report_Command_Main.InitCommand
                (
                    new Action(() =>
                    {
                        this.date = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
                        Filter_Date.FromValue = this.date;
                        Filter_Date.ToValue = DateTime.Now;
                        MaterialControl_Sell.Clear();
                    })
                    ,
                    new Action(() =>
                    {
                        ReLoadData();

                    })
                    ,
                    new Action(() =>
                    {
                        ViewerHelper.CloseReport(this);
                    })
                    ,
                    (Func<Xceed.Wpf.DataGrid.DataGridControl>)null
                    ,
                    () =>
                    {
                        // Export does nothing useful until a load has produced rows. It then fills
                        // the template parameters from the current company, using placeholder text
                        // when no company is set.
                        if ((this.list == null) || (this.list.Length < 1)) MessageBox.Show("Không có dữ liệu để xuất");
                        else ExportHelper.ExportToExcel(this.list
                        , "ExcelTemplate\\DoanhThuTungHangHoa.xlt"
               , (vmex) =>
               {
                   vmex.Parameters.Add("TenCty", SuperMartSharedData.CurrentCompany == null ? "Tên công ty" : SuperMartSharedData.CurrentCompany.CompanyName);
                   vmex.Parameters.Add("DiaChi", SuperMartSharedData.CurrentCompany == null ? "Địa chỉ" : SuperMartSharedData.CurrentCompany.Address);

                   vmex.Parameters.Add("PhoneFax", SuperMartSharedData.CurrentCompany == null ? "Điện thoại - Fax" : string.Format("{0} - {1}", SuperMartSharedData.CurrentCompany.Phone, SuperMartSharedData.CurrentCompany.Fax));

                   vmex.Parameters.Add("Ngay", this.Filter_Date.ToString());
                   vmex.Parameters.Add("DieuKienLoc", GetFilterDescription());
               });
                    }
                    ,
                    null
                    ,
                    null
                    , () =>
                    {
                        // Print uses the same empty check, template and parameters as export.
                        if ((this.list == null) || (this.list.Length < 1)) MessageBox.Show("Không có dữ liệu để xuất");
                        else ExportHelper.PrintByExcel(this.list
                        , "ExcelTemplate\\DoanhThuTungHangHoa.xlt"
               , (vmex) =>
               {
                   vmex.Parameters.Add("TenCty", SuperMartSharedData.CurrentCompany == null ? "Tên công ty" : SuperMartSharedData.CurrentCompany.CompanyName);
                   vmex.Parameters.Add("DiaChi", SuperMartSharedData.CurrentCompany == null ? "Địa chỉ" : SuperMartSharedData.CurrentCompany.Address);

                   vmex.Parameters.Add("PhoneFax", SuperMartSharedData.CurrentCompany == null ? "Điện thoại - Fax" : string.Format("{0} - {1}", SuperMartSharedData.CurrentCompany.Phone, SuperMartSharedData.CurrentCompany.Fax));

                   vmex.Parameters.Add("Ngay", Filter_Date.ToString());
                   vmex.Parameters.Add("DieuKienLoc", GetFilterDescription());
               });
                    }                    
                    , () => "Doanh Thu Từng Hàng Hóa"
                    );
            #endregion

            SetupEvent();

            // The first view covers today only, while the reset command widens the range to the
            // current month.
            Filter_Date.FromValue = DateTime.Today;
            Filter_Date.ToValue = DateTime.Today;

            Filter_Date.FilterType = PagingFilter.Filter.DateFilterType.Range;
        }

        /// <summary>
        /// Returns the material name as the only filter part, joined by StringHelper.ConcatString
        /// with ". " as separator; with no material chosen it passes an empty string.
        /// </summary>
        object GetFilterDescription()
        {
            string split = ". ";
            string materialFilter = string.Empty;

            if (Current_Material != null)
            {
                materialFilter = string.Format("Tên hàng {0}", Current_Material.MaterialName);
            }

            return StringHelper.ConcatString(split, true, materialFilter);

        }

        private void SetupEvent()
        {
            ListView_IOStock.MouseDoubleClick -= ListView_IOStock_MouseDoubleClick;
            ListView_IOStock.MouseDoubleClick += ListView_IOStock_MouseDoubleClick;
        }

        private void ListView_IOStock_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {

            // Users whose RuleId differs from the full-power rule, and clicks with no selected
            // row, do nothing.
            if (SuperMartSharedData.CurrentUser.RuleId != RuleUserHelper.RuleUser_FullPower.RuleId) return;

            if (ListView_IOStock.SelectedItem == null) return;

            var view = new SellShop();
            view.Load4ShowData = true;
            // Guards against later Loaded events on the new view, so the bill is looked up only
            // once.
            bool isViewSellShopLoaded = false;
            view.Loaded += (s, e1) =>
            {
                if (isViewSellShopLoaded)
                    return;

                isViewSellShopLoaded = true;

                // Reads the grid's selected row when Loaded fires, not at click time, and uses its
                // IONumber as the bill number.
                view.FindBill((ListView_IOStock.SelectedItem as sp_GetBuildOfMaterialCodeResult).IONumber);
                view.NewBuildDetail();
            };

            ViewManager.ShowView(view,  "Bán hàng", "Sell", "ListView_IOStock_MouseDoubleClick");
        }


        void ReLoadData()
        {
            // A material is required; without one the user is told, and focus moves to the
            // material picker.
            if (Current_Material == null)
            {
                MessageBoxHelper.ShowMessageBox("Bạn phải chọn hàng hóa để xem");
                MaterialControl_Sell.Focus();
                return;
            }

            // Both date ends must be set, since .Value on an empty nullable throws. Unlike the IO
            // detail report, the times are passed without truncation.
            var datefrom = this.Filter_Date.FromValue.Value;
            var dateto = this.Filter_Date.ToValue.Value;
            var ItemCode = Current_Material == null ? string.Empty : Current_Material.MaterialCode;


            ThreadHelper.Runner.RunInBackground(
                new Action(
                            () =>
                            {

                                using (var dataObj = new SuperMartProcDataContext(DataConfigurations.SQLServerAddress))
                                {
                                    // ToArray reads every row before the context is disposed.
                                    this.list = dataObj.sp_GetBuildOfMaterialCode(ItemCode, datefrom, dateto).ToArray();
                                }

                                // On an empty result the grid is left as it was, but list now
                                // holds the empty array, so export and print report that there is
                                // no data.
                                if ((this.list == null) || (this.list.Length == 0))
                                {
                                    MessageBoxHelper.ShowMessageBox("Không có dữ liệu");
                                    return;
                                }

                                ThreadHelper.Runner.RunInMainThread(
                                    new Action(
                                                () =>
                                                {
                                                    // The grid gets a function that returns the list
                                                    // field, so it reads whatever the field holds
                                                    // whenever it calls that function.
                                                    ViewPagingFilterHelper.SetupXceedFilter<sp_GetBuildOfMaterialCodeResult>(ListView_IOStock, () => this.list, null);

                                                }
                                                )
                                    );
                            }
                            )
                            ,
                            ControlLocker_Main
                );


        }
    }
}
