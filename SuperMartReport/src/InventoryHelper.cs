using System;
using System.Collections.Generic;
using System.Linq;
using WelviNix;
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

        /// <summary>
        /// Items with a minimum stock whose closing stock (summed over the rows of their code)
        /// is below that minimum; an item with no rows has none in stock.
        /// </summary>
        public static MaterialNeedImport[] GetMaterialNeedImport(IEnumerable<MaterialInfo> materials, IEnumerable<sp_GetNhapXuatTonResult> inventories)
        {
            var inventoryByCode = inventories.GroupBy(i => i.ItemCode).ToDictionary(g => g.Key, g => g.Sum(i => i.EndInventory ?? 0));
            return materials.Where(m => m.InventoryMin > 0)
                .Select(m => new MaterialNeedImport
                {
                    MaterialCode = m.MaterialCode,
                    MaterialName = m.MaterialName,
                    InventoryMin = m.InventoryMin,
                    InventoryMax = m.InventoryMax,
                    Inventory = inventoryByCode.ContainsKey(m.MaterialCode) ? inventoryByCode[m.MaterialCode] : 0
                })
                .Where(m => m.Inventory < m.InventoryMin)
                .ToArray();
        }
    }

    /// <summary>
    /// One item of the need-import report: its stock limits and its closing stock.
    /// </summary>
    public class MaterialNeedImport
    {
        public string MaterialCode { get; set; }
        public string MaterialName { get; set; }
        public double InventoryMin { get; set; }
        public double InventoryMax { get; set; }
        public double Inventory { get; set; }
    }
}
