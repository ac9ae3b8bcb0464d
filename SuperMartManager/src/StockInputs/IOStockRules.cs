namespace SuperMartManager.StockInputs
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using WelviNix;

    /// <summary>
    /// Rules of a goods-in ("N") or goods-out ("X") slip that the slip screen applies.
    /// </summary>
    public static class IOStockRules
    {
        /// <summary>
        /// Start of a new slip number: "PN" or "PX", the stock's code, the year and month of the
        /// slip date; a four-digit counter of the month follows ("PN0001-2403-0002").
        /// </summary>
        public static string NumberPrefix(string loaiNX, StockInfo stock, DateTime date)
        {
            return string.Format("P{0}{1}-{2:yyMM}-", loaiNX, stock == null ? string.Empty : stock.StockCode, date);
        }

        /// <summary>
        /// Money of a line: price times quantity (12500 × 1.5 = 18750).
        /// </summary>
        public static decimal LineTotal(IODetail line)
        {
            return line.Price * (decimal)line.Quantity;
        }

        /// <summary>
        /// Why the line cannot be saved on the slip, or null when it can. <paramref name="quantityAvailable"/>
        /// is what the stock holds for the line, read only for goods out.
        /// </summary>
        public static string CheckLine(string loaiNX, IODetail line, IEnumerable<IODetail> linesOnBill, double quantityAvailable,
                                       bool canNotOutputWhenInventoryLowerThenQuantity, bool isInsertSameItemCode)
        {
            if (line.Quantity <= 0) return "Bạn phải nhập số lượng";
            // The line being edited is left out, so saving it again is no duplicate.
            if (!isInsertSameItemCode && linesOnBill.Any(l => l.IODetailId != line.IODetailId && l.ItemCode == line.ItemCode))
                return "Hàng này đã có trong phiếu";
            if (loaiNX == "X" && canNotOutputWhenInventoryLowerThenQuantity && line.Quantity > quantityAvailable)
                return string.Format("Tồn kho chỉ còn {0}, không đủ để xuất", quantityAvailable);
            return null;
        }

        /// <summary>
        /// Accounts of a line, as the order screen sets them: goods out 1311/5111, goods in 3311 and
        /// the material's account.
        /// </summary>
        public static void SetAccounts(string loaiNX, IODetail line, string materialAccount)
        {
            if (loaiNX == "X")
            {
                line.Debit = "1311"; line.Credit = "5111";
            }
            else
            {
                line.Credit = materialAccount; line.Debit = "3311";
            }
        }

        /// <summary>
        /// A line of the slip made from a line of an order: the ordered quantity becomes both the
        /// planned and the real quantity, at the order's price; stock, date and type are the slip's.
        /// </summary>
        public static IODetail FromOrderDetail(OrderDetailInfo orderDetail, IOStock ioStock)
        {
            var line = new IODetail()
            {
                EntDate = ioStock.EntDate.Date,
                StockId = ioStock.StockId,
                IOStockId = ioStock.IOStockId,
                IOTypeId = ioStock.IOTypeId,
                IOType = ioStock.IOType,
                ItemCode = orderDetail.ItemCode,
                ItemName = orderDetail.ItemName,
                Unit = orderDetail.Unit,
                Quantity = orderDetail.QuantityPlan,
                PlanQuantity = orderDetail.QuantityPlan,
                BuyPrice = orderDetail.BuyPrice,
                Price = orderDetail.Price,
                Debit = orderDetail.Debit,
                Credit = orderDetail.Credit,
                GrpMaterialId = orderDetail.GrpMaterialId,
                TypeMaterialId = orderDetail.TypeMaterialId,
                TradeMaterialId = orderDetail.TradeMaterialId,
                Note = string.Empty,
                CreateTime = DateTime.Now
            };
            line.TotalPrice = LineTotal(line);
            return line;
        }
    }
}
