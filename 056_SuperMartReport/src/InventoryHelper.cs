using System;
using System.Linq;
using DBMLHelper;
using WelviNix.Data;

namespace SuperMartReport
{
    /// <summary>
    /// Stock reports read from the procedure data context.
    /// </summary>
    public static class InventoryHelper
    {
        /// <summary>
        /// Opening stock, receipts, issues and closing stock of one supplier's goods over the
        /// range. Zero ids and an empty code mean no filter on group, type, trade group or item.
        /// </summary>
        public static sp_GetNhapXuatTon_NCCResult[] LoadData_GetNhapXuatTonNCC(DateTime? fromDate, DateTime? toDate, long supplierId,
            long grpMaterialId, long typeMaterialId, long tradeMaterialId, string materialCode, int materialType)
        {
            using (var db = new SuperMartProcDataContext(DataConfigurations.SQLServerAddress))
            {
                return db.sp_GetNhapXuatTon_NCC(fromDate, toDate, supplierId, grpMaterialId, typeMaterialId, tradeMaterialId, materialCode, materialType).ToArray();
            }
        }

        /// <summary>
        /// Opening stock, receipts, issues and closing stock of each item over the range. Zero
        /// ids, an empty code and type 0 mean no filter on stock, group, type, trade group, item
        /// or goods type.
        /// </summary>
        public static sp_GetNhapXuatTonResult[] LoadData_GetNhapXuatTon(DateTime? fromDate, DateTime? toDate, long stockId,
            long grpMaterialId, long typeMaterialId, long tradeMaterialId, string materialCode, int materialType)
        {
            using (var db = new SuperMartProcDataContext(DataConfigurations.SQLServerAddress))
            {
                return db.sp_GetNhapXuatTon(fromDate, toDate, stockId, grpMaterialId, typeMaterialId, tradeMaterialId, materialCode, materialType).ToArray();
            }
        }
    }
}
