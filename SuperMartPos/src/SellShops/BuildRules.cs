namespace SuperMartPos.SellShops
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using WelviNix;

    /// <summary>
    /// Rules of a sales bill that the till's sales screen applies.
    /// </summary>
    public static class BuildRules
    {
        /// <summary>
        /// Start of a new bill number: "HD", the counter's code, the year and month of the bill
        /// date; a four-digit counter of the month follows ("HDQ01-2403-0002").
        /// </summary>
        public static string NumberPrefix(CounterInfo counter, DateTime date)
        {
            return string.Format("HD{0}-{1:yyMM}-", counter == null ? string.Empty : counter.CounterCode, date);
        }

        /// <summary>
        /// Money of a line: price times quantity (12500 × 1.5 = 18750).
        /// </summary>
        public static decimal LineTotal(BuildDetail line)
        {
            return line.Price * (decimal)line.Quantity;
        }

        /// <summary>
        /// Tax held in a line's money: the sell price includes VAT (SellPrice is
        /// SellPriceBeforeVAT × (1 + VOut/100)), so a 10% line of 110 holds 10.
        /// </summary>
        public static decimal LineVAT(BuildDetail line)
        {
            return line.TotalPrice * line.VAT / (100 + line.VAT);
        }

        /// <summary>
        /// Fills a line from the material sold, at its sell price and output VAT.
        /// </summary>
        public static void SetMaterial(BuildDetail line, MaterialInfo material)
        {
            line.ItemCode = material.MaterialCode;
            line.ItemName = material.MaterialName;
            line.Unit = material.UnitName;
            line.ItemType = material.MaterialType;
            line.GrpMaterialId = material.GrpMaterialId;
            line.TypeMaterialId = material.TypeGoodsId;
            line.TradeMaterialId = material.TradeGoodsId;
            line.BuyPrice = material.PriceAfterVAT;
            line.Price = material.SellPrice;
            line.VAT = material.VOut;
            line.TotalPrice = LineTotal(line);
        }

        /// <summary>
        /// Puts the line on the bill and returns the line that holds it: a line of the same code
        /// at the same price already on the bill takes the quantity instead (scanning one item
        /// twice gives one line of 2).
        /// </summary>
        public static BuildDetail AddLine(IList<BuildDetail> lines, BuildDetail line)
        {
            var same = lines.FirstOrDefault(l => l.ItemCode == line.ItemCode && l.Price == line.Price);
            if (same == null)
            {
                line.TotalPrice = LineTotal(line);
                lines.Add(line);
                return line;
            }
            same.Quantity += line.Quantity;
            same.TotalPrice = LineTotal(same);
            return same;
        }

        /// <summary>
        /// Totals of the bill from its lines: goods money, the VAT it holds, and what is to pay.
        /// </summary>
        public static void ComputeTotals(Build build, IEnumerable<BuildDetail> lines)
        {
            build.TradeMoney = lines.Sum(l => l.TotalPrice);
            build.VATMoney = lines.Sum(l => LineVAT(l));
            build.TotalMoney = build.TradeMoney;
        }
    }
}
