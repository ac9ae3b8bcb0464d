using System.Collections.Generic;
using System.Linq;

namespace SuperMartShared.DataReports
{
    /// <summary>
    /// Export and print of a profit summary (one CLaiLoHangHoa line per partner) through the
    /// profit summary spreadsheet template, shaped like PaymentSumaryExport.
    /// </summary>
    public class LaiLoExport
    {
        #region export
        /// <summary>
        /// loaihinh names the partner column (supplier or customer); dieukienloc is the filter
        /// text shown under the title. The totals are summed from the list passed in.
        /// </summary>
        public static void Export(List<CLaiLoHangHoa> listLaiLo, string tieude, string loaihinh, string date, string dieukienloc)
        {
            ReportShared.Ultilities.ExportHelper.ExportToExcel(listLaiLo, "ExcelTemplate/LaiLoSumaryTemplate.xls", (ex) => AddParameters(ex, listLaiLo, tieude, loaihinh, date, dieukienloc));
        }
        #endregion export

        #region Print
        public static void PrintWithExcel(List<CLaiLoHangHoa> listLaiLo, string tieude, string loaihinh, string date, string dieukienloc)
        {
            ReportShared.Ultilities.ExportHelper.PrintByExcel(listLaiLo, "ExcelTemplate/LaiLoSumaryTemplate.xls", (ex) => AddParameters(ex, listLaiLo, tieude, loaihinh, date, dieukienloc));
        }
        #endregion Print

        static void AddParameters(ElvaDex.ExcelExporter ex, List<CLaiLoHangHoa> listLaiLo, string tieude, string loaihinh, string date, string dieukienloc)
        {
            var company = SuperMartShared.SharedData.SharedData.CurrentCompany;
            ex.Parameters.Add("TieuDe", tieude);
            ex.Parameters.Add("Ngay", date);
            ex.Parameters.Add("LoaiHinh", loaihinh);
            ex.Parameters.Add("DieuKienLoc", dieukienloc);
            ex.Parameters.Add("TenCty", company == null ? "Tên công ty" : company.CompanyName);
            ex.Parameters.Add("DiaChi", company == null ? "Địa chỉ" : company.Address);
            ex.Parameters.Add("PhoneFax", company == null ? "" : string.Format("ĐT: {0}  -  Fax: {1}", company.Phone, company.Fax));
            ex.Parameters.Add("MST", company == null ? "" : "MST: " + company.TaxCode);
            ex.Parameters.Add("TongTienThu", listLaiLo.Sum(s => s.TongTienThu));
            ex.Parameters.Add("TongTienVon", listLaiLo.Sum(s => s.TongTienVon));
            ex.Parameters.Add("TongTienLai", listLaiLo.Sum(s => s.TongTienLai));
            ex.Parameters.Add("TongVAT", listLaiLo.Sum(s => s.TongVAT));
        }
    }
}
