/*
 * Builds a one-row delivery-slip data set from the current company and the supplier passed in,
 * then shows it in a Crystal Report. The constructor stores the supplier and hooks the Loaded
 * event, so LoadData runs when the control is shown. LoadData gathers the data on a background
 * thread and then switches to the main thread to open the report viewer. The report callback binds
 * the rows, or returns false when none were built.
 */
using WelviNix;
using Viewer;
using VMUserControls;
using ReportShared.UserControls;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using ThreadHelper;
using SuperMartShared.SharedData;
using MultiLangHelper;

namespace SuperMartManager
{
    public partial class DeliveryIOStock : VMUserControl, IView
    {
        private SupplierInfo supplier;

        public static string _PATH_CrystalReport_PhieuGiaoHang = string.Empty;
        /// <summary>
        /// Đường dẫn đến file crystalreport cần dùng
        /// </summary>
        public static string PATH_CrystalReport_PhieuGiaoHang
        {
            get
            {
                return _PATH_CrystalReport_PhieuGiaoHang = AppDomain.CurrentDomain.BaseDirectory + @"/PhieuGiaoHang/CrystalReport_Delivery.rpt";
            }
            set
            {
                _PATH_CrystalReport_PhieuGiaoHang = value;
            }
        }

        public DeliveryIOStock(SupplierInfo Current_Supplier)
        {
            InitializeComponent();
            supplier = Current_Supplier;
            // Removing the handler before adding it keeps it attached only once.
            this.Loaded -= BillIOStock_Loaded;
            this.Loaded += BillIOStock_Loaded;
        }

        private void BillIOStock_Loaded(object sender, RoutedEventArgs e)
        {
            LoadData();
        }

        public void LoadData()
        {
            // With no supplier, only an error message is shown and no report opens.
            if (supplier == null)
            {
                MessageBoxHelper.ShowSorryWhenError("Chưa truyền thông tin khách hàng");
            }
            else
            {
                Runner.RunInBackground(() =>
                {
                    List<PhieuGiaoHang.Data> dt = new List<PhieuGiaoHang.Data>();

                    // A supplier whose SupplierId is zero or negative adds no row, so the list
                    // stays empty and the callback below returns false.
                    if (supplier != null && supplier.SupplierId > 0 )
                    {
                        CompanyInfo companyinfo = SuperMartShared.SharedData.SharedData.CurrentCompany;

                        dt.Add(new PhieuGiaoHang.Data()
                        {

                            CompanyName = companyinfo.CompanyName,
                            Address = companyinfo.Address,
                            TaxCode = companyinfo.TaxCode,
                            Phone = companyinfo.Phone,
                            Fax = companyinfo.Fax,
                            Customer = supplier.SupplierName,
                            CusAddress = supplier.Address,
                            CusTaxCode = supplier.TaxCode,
                            CusFax = supplier.Fax,
                            CusPhone = supplier.Phone
                        });
                    }


                    // The report path is read on the background thread and captured for the
                    // main-thread call.
                    string ReportFilePath = PATH_CrystalReport_PhieuGiaoHang;

                    Runner.RunInMainThread(() =>
                    {
                        // The callback reports whether data was bound: it returns true after
                        // setting the list as the data source, and false when the list is empty.
                        ReportPrinter_Main.ShowReport(ReportFilePath, (report) =>
                            {
                                if (dt != null && dt.Count > 0)
                                {
                                    report.SetDataSource(dt);
                                }
                                else
                                {
                                    return false;
                                }
                                return true;
                            }, true);

                    });
                }, new Shared.ControlLocker.IControlLocker[0]);
            }
        }
    }
}
