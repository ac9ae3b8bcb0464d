// Stand-in for Assergs.Windows (ribbon and Office-style window library) by Assergs, which no package registry here serves: only what this project calls.
namespace Assergs.Windows
{
    /// <summary>Texts of the main windows' ribbon, read through x:Static.</summary>
    public static class Resource
    {
        public static string BanHang { get { return "Bán hàng"; } }
        public static string BangKeBanHang { get { return "Bảng kê bán hàng"; } }
        public static string CauHinh { get { return "Cấu hình"; } }
        public static string DoanhThuBanHang { get { return "Doanh thu bán hàng"; } }
        public static string HeThong { get { return "Hệ thống"; } }
        public static string NgauSoTieu { get { return "Ngau So Tieu"; } }
        public static string PhanMemBanHang { get { return "Phần mềm bán hàng"; } }
        public static string ThongKe { get { return "Thống kê"; } }
        public static string ThongKeLuotBanHang { get { return "Thống kê lượt bán hàng"; } }
        public static string ThongSo { get { return "Thông số"; } }
    }
}
