using System;
using System.Collections.Generic;
using System.Linq;
using DBMLHelper;
using WelviNix;
using WelviNix.Data;

namespace SuperMartShared.DatatCache
{
    /// <summary>
    /// Category lists read once from the database and shared by every screen (combo boxes,
    /// converters, filters). A screen that has just changed a category calls its Reset method so
    /// the next read sees the change; UpdateAll drops every list after data came from the server.
    /// </summary>
    public static class DatatCaches
    {
        /// <summary>
        /// Area of this machine; the material list carries that area's sell prices. Unset or 0
        /// keeps the prices of the material table.
        /// </summary>
        public static Func<long> FCurrentBranchId;

        #region Caches
        internal static readonly DataCache<StockInfo> Stocks = new DataCache<StockInfo>(DataContextHelper.GetGenericEntities<StockInfo>);
        internal static readonly DataCache<MaterialInfo> Materials = new DataCache<MaterialInfo>(LoadMaterialInfos);
        /// <summary>
        /// Has no public list; it is read only to lay area prices over the materials.
        /// </summary>
        internal static readonly DataCache<MaterialPrice4Branch> MaterialPrices = new DataCache<MaterialPrice4Branch>(DataContextHelper.GetGenericEntities<MaterialPrice4Branch>);
        internal static readonly DataCache<GrpMaterialInfo> GrpMaterials = new DataCache<GrpMaterialInfo>(DataContextHelper.GetGenericEntities<GrpMaterialInfo>);
        internal static readonly DataCache<TypeGoodInfo> TypeGoods = new DataCache<TypeGoodInfo>(DataContextHelper.GetGenericEntities<TypeGoodInfo>);
        internal static readonly DataCache<TradeGoodInfo> TradeGoods = new DataCache<TradeGoodInfo>(DataContextHelper.GetGenericEntities<TradeGoodInfo>);
        internal static readonly DataCache<BranchInfo> Branches = new DataCache<BranchInfo>(DataContextHelper.GetGenericEntities<BranchInfo>);
        internal static readonly DataCache<CounterInfo> Counters = new DataCache<CounterInfo>(DataContextHelper.GetGenericEntities<CounterInfo>);
        internal static readonly DataCache<SupplierInfo> Suppliers = new DataCache<SupplierInfo>(DataContextHelper.GetGenericEntities<SupplierInfo>);
        internal static readonly DataCache<MaterialSupplier> MaterialSuppliers = new DataCache<MaterialSupplier>(DataContextHelper.GetGenericEntities<MaterialSupplier>);
        internal static readonly DataCache<UnitInfo> Units = new DataCache<UnitInfo>(DataContextHelper.GetGenericEntities<UnitInfo>);
        internal static readonly DataCache<LoginUserListInfo> LoginUserListInfos = new DataCache<LoginUserListInfo>(DataContextHelper.GetGenericEntities<LoginUserListInfo>);
        internal static readonly DataCache<LoginUserList> LoginUserLists = new DataCache<LoginUserList>(DataContextHelper.GetGenericEntities<LoginUserList>);
        internal static readonly DataCache<CompanyInfo> Companies = new DataCache<CompanyInfo>(DataContextHelper.GetGenericEntities<CompanyInfo>);
        internal static readonly DataCache<CardTypeInfo> CardTypes = new DataCache<CardTypeInfo>(DataContextHelper.GetGenericEntities<CardTypeInfo>);
        #endregion Caches

        #region Lists
        public static StockInfo[] Shared_StockInfos { get { return Stocks.Items; } }

        /// <summary>
        /// One row per material, supplier and shelf, with the names of its group, type, trade,
        /// unit, supplier and shelf.
        /// </summary>
        public static MaterialInfo[] Shared_MaterialInfos { get { return Materials.Items; } }

        public static GrpMaterialInfo[] Shared_GrpMaterialInfos { get { return GrpMaterials.Items; } }

        public static TypeGoodInfo[] Shared_TypeGoodInfos { get { return TypeGoods.Items; } }

        public static TradeGoodInfo[] Shared_TradeGoodInfos { get { return TradeGoods.Items; } }

        public static BranchInfo[] Shared_BranchInfos { get { return Branches.Items; } }

        public static CounterInfo[] Shared_CounterInfos { get { return Counters.Items; } }

        public static SupplierInfo[] Shared_SupplierInfos { get { return Suppliers.Items; } }

        public static MaterialSupplier[] Shared_MaterialSuppliers { get { return MaterialSuppliers.Items; } }

        public static UnitInfo[] Shared_UnitInfos { get { return Units.Items; } }

        public static LoginUserListInfo[] Shared_LoginUserListInfos { get { return LoginUserListInfos.Items; } }

        public static LoginUserList[] Shared_LoginUserLists { get { return LoginUserLists.Items; } }

        public static CompanyInfo[] Shared_CompanyInfos { get { return Companies.Items; } }

        public static CardTypeInfo[] Shared_CardTypeInfos { get { return CardTypes.Items; } }
        #endregion Lists

        #region Reset
        public static void ResetBranch()
        {
            Branches.Reset();
        }

        /// <summary>
        /// Partners and the material-partner links go together.
        /// </summary>
        public static void ResetSuppliers()
        {
            Suppliers.Reset();
            MaterialSuppliers.Reset();
        }

        public static void ResetUnit()
        {
            Units.Reset();
        }

        public static void ResetTypeGood()
        {
            TypeGoods.Reset();
        }

        public static void ResetTradeGood()
        {
            TradeGoods.Reset();
        }

        public static void ResetGrpMaterial()
        {
            GrpMaterials.Reset();
        }

        /// <summary>
        /// The area prices are read again with the materials.
        /// </summary>
        public static void ResetMaterials()
        {
            // Both must be dropped. Dropping only the materials would rebuild them from the old
            // area prices still held in MaterialPrices.
            MaterialPrices.Reset();
            Materials.Reset();
        }

        /// <summary>
        /// Drops every list; each is loaded again when next read.
        /// </summary>
        public static void UpdateAll()
        {
            // MaterialPrices is dropped inside ResetMaterials and MaterialSuppliers inside
            // ResetSuppliers, so every cache is covered.
            Stocks.Reset();
            ResetMaterials();
            GrpMaterials.Reset();
            TypeGoods.Reset();
            TradeGoods.Reset();
            Branches.Reset();
            Counters.Reset();
            ResetSuppliers();
            Units.Reset();
            LoginUserListInfos.Reset();
            LoginUserLists.Reset();
            Companies.Reset();
            CardTypes.Reset();
        }
        #endregion Reset

        #region Materials
        /// <summary>
        /// FCurrentBranchId is read at load time, so a change of area shows only after
        /// ResetMaterials or UpdateAll.
        /// </summary>
        private static MaterialInfo[] LoadMaterialInfos()
        {
            sp_GetAllMaterialInfoWithSubResult[] rows;
            using (SuperMartProcDataContext db = new SuperMartProcDataContext(DataConfigurations.SQLServerAddress))
            {
                // ToArray runs the procedure while the context is open. Enumerating the query
                // after the using block would use a disposed context.
                rows = db.sp_GetAllMaterialInfoWithSub().ToArray();
            }
            long branchId = FCurrentBranchId == null ? 0 : FCurrentBranchId();
            // The area price list is read from the database only when an area is set. With
            // branchId 0 it is never loaded here.
            MaterialPrice4Branch[] prices = branchId > 0 ? MaterialPrices.Items : null;
            return ToMaterialInfos(rows, prices, branchId);
        }

        /// <summary>
        /// Turns the procedure rows into material rows. Where the area has its own sell price for
        /// a material code, that price replaces the material's.
        /// </summary>
        internal static MaterialInfo[] ToMaterialInfos(IEnumerable<sp_GetAllMaterialInfoWithSubResult> rows, IEnumerable<MaterialPrice4Branch> prices, long branchId)
        {
            // Keys use the default case-sensitive comparison, so codes "ab" and "AB" are
            // different. If one area has two prices for a code, the last one read wins.
            Dictionary<string, decimal> branchPrices = new Dictionary<string, decimal>();
            if (prices != null && branchId > 0)
            {
                // Null codes are left out because a Dictionary key cannot be null.
                foreach (MaterialPrice4Branch p in prices.Where(p => p.BranchId == branchId && p.MaterialCode != null))
                    branchPrices[p.MaterialCode] = p.SellPrice;
            }
            List<MaterialInfo> result = new List<MaterialInfo>();
            foreach (sp_GetAllMaterialInfoWithSubResult r in rows)
            {
                decimal sellPrice;
                // Matching is by code, so every row of a material (one per supplier and shelf)
                // gets the same area price. For example, with SellPrice 12000 and an area-3 price
                // of 11500 for the same code, the row shows 11500 when the area is 3 and 12000
                // when it is 0.
                if (r.MaterialCode == null || !branchPrices.TryGetValue(r.MaterialCode, out sellPrice))
                    sellPrice = r.SellPrice;
                // Only SellPrice is replaced. SellPriceBeforeVAT, PriceAfterVAT and the other
                // prices are copied from the procedure row as they are.
                result.Add(new MaterialInfo
                {
                    MaterialId = r.MaterialId,
                    MaterialCode = r.MaterialCode,
                    MaterialName = r.MaterialName,
                    Account = r.Account,
                    WholePriceBeforeVAT = r.WholePriceBeforeVAT,
                    SellPriceBeforeVAT = r.SellPriceBeforeVAT,
                    MaterialImage = r.MaterialImage,
                    Recipe = r.Recipe,
                    InventoryMax = r.InventoryMax,
                    InventoryMin = r.InventoryMin,
                    PriceBeforeVAT = r.PriceBeforeVAT,
                    PriceAfterVAT = r.PriceAfterVAT,
                    TiLeLai = r.TiLeLai,
                    WholePrice = r.WholePrice,
                    SellPrice = sellPrice,
                    VIn = r.VIn,
                    VOut = r.VOut,
                    MaterialType = r.MaterialType,
                    UnitId = r.UnitId,
                    UnitName = r.UnitName,
                    GrpMaterialId = r.GrpMaterialId,
                    GrpMaterialCode = r.GrpMaterialCode,
                    GrpMaterialName = r.GrpMaterialName,
                    TypeGoodsId = r.TypeGoodsId,
                    TypeGoodsCode = r.TypeGoodsCode,
                    TypeGoodsName = r.TypeGoodsName,
                    TradeGoodsId = r.TradeGoodsId,
                    TradeGoodsCode = r.TradeGoodsCode,
                    TradeGoodsName = r.TradeGoodsName,
                    SupplierId = r.SupplierId,
                    SupplierCode = r.SupplierCode,
                    SupplierName = r.SupplierName,
                    ShelfId = r.ShelfId,
                    ShelfCode = r.ShelfCode,
                    ShelfName = r.ShelfName,
                    StockId = r.StockId
                });
            }
            return result.ToArray();
        }
        #endregion Materials
    }
}
