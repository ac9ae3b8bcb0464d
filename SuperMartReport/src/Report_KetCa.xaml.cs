/*
 * Prints a shift-closing receipt as soon as the control is built. The constructor stores the
 * title, counter, user name and amount, then calls LoadAndPrint. That method puts them, the
 * current company's name, address, tax code and logo, and the user's sign-in time into a one-row
 * list. It uses that list as the data source of a report file beside the application and prints
 * it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media.Animation;
using WelviNix;
using SuperMartShared.SharedData;
using SuperMartReport.KetCa;
using SuperMartReport.DatasFromDB;

namespace SuperMartReport
{
    /// <summary>
    /// Interaction logic for Report_KetCa.xaml
    /// </summary>
    public partial class Report_KetCa : UserControl, Viewer.IView
    {
        string TieuDe, Quay, NhanVien;
        decimal TienKetCa;
        int slbill;
        /// <summary>
        /// Printing happens inside the constructor, so creating the control is enough to print.
        /// </summary>
        public Report_KetCa(string Title, string counter, string user, decimal money,int SLBill)
        {
            InitializeComponent();
            this.TieuDe = Title;
            this.Quay = counter;
            this.NhanVien = user;
            this.TienKetCa = money;
            this.slbill = SLBill;
            LoadAndPrint();
        }

        private void LoadAndPrint()
        {
            CompanyInfo companyInfo = SuperMartShared.SharedData.SharedData.CurrentCompany;
            List<KetCa.data> listdata = new List<KetCa.data>();
            // When no sign-in record is found, the current time is printed in its place.
            SignInInfo signInInfo = GetSignInInfo();
            listdata.Add(new KetCa.data()
            {
                Title = TieuDe,
                CongTy = companyInfo == null ? null : companyInfo.CompanyName,
                DiaChi = companyInfo == null ? null : companyInfo.Address,
                MST = companyInfo == null ? null : companyInfo.TaxCode,
                nhanvien = NhanVien,
                quay = Quay,
                totalmoney = TienKetCa,
                UserSignIn = signInInfo == null ? DateTime.Now : signInInfo.Date,
                CompanyLogo =companyInfo == null ?null:companyInfo.Logo.ToArray()

            });
            // The report file is looked up under the application's base directory.
            string rptFilePath = AppDomain.CurrentDomain.BaseDirectory + "/KetCa/CrystalReport_View.rpt";
            // Without the file the user gets a message and nothing is printed.
            if (!System.IO.File.Exists(rptFilePath)) { Viewer.MessageBoxHelper.ShowMessageBox("Không tìm thấy file report"); return; }
            ReportShared.UserControls.ReportViewer.PrintReport(rptFilePath,
                (report) =>
                {
                    // The one-row list is handed to the report as its data source.
                    report.SetDataSource(listdata);
                    return true;
                }, 1);
        }

        /// <summary>
        /// Looks up the sign-in record whose date matches today (time of day ignored) and whose
        /// user name equals NhanVien; any exception, from the lookup or the database, gives null
        /// instead of stopping the print.
        /// </summary>
        private SignInInfo GetSignInInfo()
        {
            try
            {
                return DBMLHelper.DataContextHelper.GetGenericEntity<SignInInfo>(s => s.Date.Date == DateTime.Now.Date && s.UserName == NhanVien);
            }
            catch
            {
                return null;
            }
        }
    }
}
