namespace SuperMartManager.ExportPosToStocks
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using WelviNix;

    /// <summary>
    /// A material of the till's sales moved to stock: the quantity sold and its money.
    /// </summary>
    public class Pos2StockRow
    {
        public string ItemCode { get; set; }
        public string ItemName { get; set; }
        public string Unit { get; set; }
        public double Quantity { get; set; }
        public decimal TotalPrice { get; set; }
    }

    /// <summary>
    /// What the till's sales of a date range take out of stock, as the transfer screens show it
    /// before moving them into a goods-out slip.
    /// </summary>
    public static class Pos2StockRules
    {
        /// <summary>
        /// True for a line of a combo code (Enum_MaterialType.MaGop), whose stock leaves as the
        /// materials of its recipe.
        /// </summary>
        public static bool IsMaGop(BuildDetailInfo line)
        {
            return (line.ItemType & (int)Enum_MaterialType.MaGop) != 0;
        }

        /// <summary>
        /// Sales lines other than combo codes, summed per material code.
        /// </summary>
        public static Pos2StockRow[] SumByItem(IEnumerable<BuildDetailInfo> lines)
        {
            return lines.Where(l => !IsMaGop(l))
                        .GroupBy(l => l.ItemCode)
                        .Select(g => new Pos2StockRow()
                        {
                            ItemCode = g.Key,
                            ItemName = g.First().ItemName,
                            Unit = g.First().Unit,
                            Quantity = g.Sum(l => l.Quantity),
                            TotalPrice = g.Sum(l => l.TotalPrice)
                        })
                        .OrderBy(r => r.ItemCode).ToArray();
        }

        /// <summary>
        /// Combo lines turned into the materials of their recipe and summed per material: one combo
        /// takes Quantity / Converts of each recipe material, at the recipe line's TotalPrice (the
        /// cost the recipe screen computes for one combo). Two combos whose recipe is 3 cans per
        /// 1 give 6 cans.
        /// </summary>
        public static Pos2StockRow[] SumComponents(IEnumerable<BuildDetailInfo> lines, IEnumerable<QuantumInfo> recipes, IEnumerable<MaterialInfo> materials)
        {
            var parts = from l in lines.Where(IsMaGop)
                        join q in recipes on l.ItemCode equals q.ServiceCode
                        join m in materials on q.MaterialId equals m.MaterialId
                        select new
                        {
                            Material = m,
                            Quantity = q.Converts == 0 ? 0 : l.Quantity * q.Quantity / q.Converts,
                            TotalPrice = (decimal)l.Quantity * q.TotalPrice
                        };
            return parts.GroupBy(p => p.Material.MaterialCode)
                        .Select(g => new Pos2StockRow()
                        {
                            ItemCode = g.Key,
                            ItemName = g.First().Material.MaterialName,
                            Unit = g.First().Material.UnitName,
                            Quantity = g.Sum(p => p.Quantity),
                            TotalPrice = g.Sum(p => p.TotalPrice)
                        })
                        .OrderBy(r => r.ItemCode).ToArray();
        }
    }
}
