/*
 * A plain data holder with public fields for a title, several text values, a decimal total, a
 * sign-in time and logo bytes.
 */
using System;

namespace SuperMartReport.KetCa
{
    public class data
    {
        public string Title;
        public string CongTy;
        public string DiaChi;
        public string MST;
        public string quay;
        public string nhanvien;
        public decimal totalmoney;
        public DateTime UserSignIn;
        public byte[] CompanyLogo;
    }
}
