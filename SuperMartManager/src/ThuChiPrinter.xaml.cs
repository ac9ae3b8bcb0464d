using WelviNix;
using Viewer;
using VMUserControls;
using System;
using System.Collections.Generic;
using System.Windows;
using ThreadHelper;
using DBMLHelper;

namespace SuperMartManager
{
    /// <summary>
    /// Prints one receipt (from a customer) or payment (to a supplier) voucher of the debt screen.
    /// </summary>
    public partial class ThuChiPrinter : VMUserControl, IView
    {
        private long supplierDebtId;
        private int supplierTypeId;

        /// <summary>
        /// Đường dẫn đến file crystalreport cần dùng
        /// </summary>
        public static string PATH_CrystalReport_PhieuThuChi
        {
            get { return AppDomain.CurrentDomain.BaseDirectory + @"/PhieuThuChi/CrystalReport_ThuChi.rpt"; }
        }

        public ThuChiPrinter(long SupplierDebtId, int SupplierTypeId)
        {
            InitializeComponent();
            supplierDebtId = SupplierDebtId;
            supplierTypeId = SupplierTypeId;
            // Removing before adding keeps exactly one Loaded handler attached, so the voucher is
            // loaded once per Loaded event.
            this.Loaded -= ThuChiPrinter_Loaded;
            this.Loaded += ThuChiPrinter_Loaded;
        }

        private void ThuChiPrinter_Loaded(object sender, RoutedEventArgs e)
        {
            LoadData();
        }

        public void LoadData()
        {
            // The database read runs off the UI thread. The report viewer is then opened back on
            // the main thread, because it creates WPF controls.
            Runner.RunInBackground(() =>
            {
                // This holds at most one row. It stays empty when no debt has this id.
                List<PhieuThuChi.Data> dt = new List<PhieuThuChi.Data>();
                // Copied to a local so the query expression captures a plain value rather than the
                // field.
                long id = supplierDebtId;
                SupplierDebt debt = DataContextHelper.GetGenericEntity<SupplierDebt>(s => s.SupplierDebtId == id);
                if (debt != null)
                {
                    CompanyInfo companyinfo = SuperMartShared.SharedData.SharedData.CurrentCompany;
                    dt.Add(new PhieuThuChi.Data()
                    {
                        CompanyName = companyinfo.CompanyName,
                        Address = companyinfo.Address,
                        TaxCode = companyinfo.TaxCode,
                        Phone = companyinfo.Phone,
                        Fax = companyinfo.Fax,
                        // The debt screen pays suppliers and takes money from customers.
                        Title = supplierTypeId == SuperMartShared.Constants.Supplier_Type.Supplier.TypeId ? "PHIẾU CHI" : "PHIẾU THU",
                        EntNumber = debt.EntNumber,
                        EntDate = debt.EntDate,
                        SupCusName = debt.SupplierName,
                        SupCusAddress = debt.Address,
                        Content = debt.Content,
                        Money = debt.MoneyDebt,
                        MoneyByChar = VietnameseHelper.Converter.IntTextToText(debt.MoneyDebt, 0),
                        Debit = debt.Debit,
                        Credit = debt.Credit,
                        Note = debt.Note
                    });
                }

                string ReportFilePath = PATH_CrystalReport_PhieuThuChi;
                Runner.RunInMainThread(() =>
                {
                    // The fill callback attaches the one-row list as the report's data source, or
                    // refuses the report when the list is empty.
                    ReportPrinter_Main.ShowReport(ReportFilePath, (report) =>
                    {
                        // False tells ShowReport that the voucher was not found, so nothing is
                        // shown.
                        if (dt.Count == 0) return false;
                        report.SetDataSource(dt);
                        return true;
                    }, true);
                });
            }, new Shared.ControlLocker.IControlLocker[0]);
        }
    }
}
