using DBMLHelper;
using WelviNix;

namespace SuperMartShared.Constants
{
    /// <summary>
    /// Voucher types: Type is "N" for goods coming in and "X" for goods going out; the purchase
    /// type (code NM) and the sale type (code XB) are read from dbo.IOType at startup.
    /// </summary>
    public static class ConfigIOType
    {
        public const string Nhap = "N";
        public const string Xuat = "X";

        public static IOTypeInfo IOTypeNhapMua = new IOTypeInfo { IOTypeCode = "NM", Type = Nhap };
        public static IOTypeInfo IOTypeXuatBan = new IOTypeInfo { IOTypeCode = "XB", Type = Xuat };

        /// <summary>
        /// Reloads both types by code; a code missing from the table keeps its default.
        /// </summary>
        public static void SyncData()
        {
            string nhapMua = IOTypeNhapMua.IOTypeCode;
            string xuatBan = IOTypeXuatBan.IOTypeCode;
            IOTypeNhapMua = DataContextHelper.GetGenericEntity<IOTypeInfo>(i => i.IOTypeCode == nhapMua) ?? IOTypeNhapMua;
            IOTypeXuatBan = DataContextHelper.GetGenericEntity<IOTypeInfo>(i => i.IOTypeCode == xuatBan) ?? IOTypeXuatBan;
        }

        public static bool IsNhap(IOTypeInfo ioType)
        {
            return ioType != null && ioType.Type == Nhap;
        }

        public static bool IsXuat(IOTypeInfo ioType)
        {
            return ioType != null && ioType.Type == Xuat;
        }

        /// <summary>
        /// An outgoing type, or the sale type whatever its Type column holds.
        /// </summary>
        public static bool IsXuatORBan(IOTypeInfo ioType)
        {
            return IsXuat(ioType) || (ioType != null && ioType.IOTypeCode == IOTypeXuatBan.IOTypeCode);
        }
    }
}
