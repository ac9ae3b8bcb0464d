/*
 * Fills PaymentSumaryTemplate.xls with a list of payment summary rows, and either exports the
 * workbook to Excel or prints it through Excel. Both methods set the same template parameters
 * through a callback: title, date, kind, company header fields from SharedData.CurrentCompany, and
 * TongCong. The two paths differ only in the helper they call and in how the phone and fax line is
 * laid out.
 */
using System.Collections.Generic;
using System.Linq;

namespace SuperMartShared.DataReports
{
    public class PaymentSumaryExport
    {
        #region export
        public static void Export(List<PaymentSumary> listPaymentSumary, string tieude, string loaihinh, string date)
        {
            // The callback receives the export object so that parameters are added before the
            // helper fills in the template with the rows.
            ReportShared.Ultilities.ExportHelper.ExportToExcel(listPaymentSumary, "ExcelTemplate/PaymentSumaryTemplate.xls", (ex) =>
            {
                ex.Parameters.Add("TieuDe", tieude);
                ex.Parameters.Add("Ngay", date);
                ex.Parameters.Add("LoaiHinh", loaihinh);
                // Each company field checks CurrentCompany for null separately, so a report still
                // comes out with empty header cells when no company is set.
                ex.Parameters.Add("TenCty", (SuperMartShared.SharedData.SharedData.CurrentCompany == null) ? "" :
                    SuperMartShared.SharedData.SharedData.CurrentCompany.CompanyName);
                ex.Parameters.Add("DiaChi", (SuperMartShared.SharedData.SharedData.CurrentCompany == null) ? "" :
                    SuperMartShared.SharedData.SharedData.CurrentCompany.Address);
                // With Phone "123" and Fax "456", this gives "ĐT: 123  -  Fax: 456", with two
                // spaces on each side of the dash.
                ex.Parameters.Add("PhoneFax", (SuperMartShared.SharedData.SharedData.CurrentCompany == null) ? "" :
                    string.Format("ĐT: {0}  -  Fax: {1}", SuperMartShared.SharedData.SharedData.CurrentCompany.Phone,
                    SuperMartShared.SharedData.SharedData.CurrentCompany.Fax));
                ex.Parameters.Add("MST", (SuperMartShared.SharedData.SharedData.CurrentCompany == null) ? "" :
                    "MST: " + SuperMartShared.SharedData.SharedData.CurrentCompany.TaxCode);
                // TongCong is the sum of Money over every row, and an empty list gives 0. A null
                // list throws here.
                ex.Parameters.Add("TongCong", listPaymentSumary.Sum(s => s.Money));
            });
        }
        #endregion export


        #region Print
        public static void PrintWithExcel(List<PaymentSumary> listPaymentSumary, string tieude, string loaihinh, string date)
        {
            // The print path uses the same template and parameters as Export, so changes to one
            // usually need to be made in the other too.
            ReportShared.Ultilities.ExportHelper.PrintByExcel(listPaymentSumary, "ExcelTemplate/PaymentSumaryTemplate.xls", (ex) =>
            {
                ex.Parameters.Add("TieuDe", tieude);
                ex.Parameters.Add("Ngay", date);
                ex.Parameters.Add("LoaiHinh", loaihinh);
                ex.Parameters.Add("TenCty", (SuperMartShared.SharedData.SharedData.CurrentCompany == null) ? "" :
                    SuperMartShared.SharedData.SharedData.CurrentCompany.CompanyName);
                ex.Parameters.Add("DiaChi", (SuperMartShared.SharedData.SharedData.CurrentCompany == null) ? "" :
                    SuperMartShared.SharedData.SharedData.CurrentCompany.Address);
                // Unlike the export layout, phone and fax are separated by a tab. With Phone "123"
                // and Fax "456", this gives "ĐT: 123\tFax: 456".
                ex.Parameters.Add("PhoneFax", (SuperMartShared.SharedData.SharedData.CurrentCompany == null) ? "" :
                    "ĐT: " + SuperMartShared.SharedData.SharedData.CurrentCompany.Phone + "\tFax: " + SuperMartShared.SharedData.SharedData.CurrentCompany.Fax);
                ex.Parameters.Add("MST", (SuperMartShared.SharedData.SharedData.CurrentCompany == null) ? "" :
                    "MST: " + SuperMartShared.SharedData.SharedData.CurrentCompany.TaxCode);
                ex.Parameters.Add("TongCong", listPaymentSumary.Sum(s => s.Money));
            });
        }
        #endregion Print
    }
}
