using DBMLHelper;
using WelviNix;

namespace SuperMartShared.Constants
{
    /// <summary>
    /// The system partner (code "000", the retail customer the main window also uses): vouchers
    /// written to a name typed by hand are booked to it.
    /// </summary>
    public static class ConfigSupplierSystem
    {
        public const string SupplierSystemCode = "000";

        /// <summary>
        /// Null until SyncData finds the partner in the database.
        /// </summary>
        public static SupplierInfo SupplierSystem { get; private set; }

        public static void SyncData()
        {
            SupplierSystem = DataContextHelper.GetGenericEntity<SupplierInfo>(s => s.SupplierCode == SupplierSystemCode);
        }
    }
}
