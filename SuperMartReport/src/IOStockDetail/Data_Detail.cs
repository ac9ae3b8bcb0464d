using System;

namespace SuperMartReport.IOStockDetail
{
    /// <summary>
    /// One line of the detailed receipt/issue journal: the voucher's header values repeated on
    /// each of its item lines. Quantity is kept both as a number and as display text.
    /// </summary>
    public class Data_Detail
    {
        public DateTime EntDate;
        public string EntNum;
        public string Stock;
        public decimal Discount;
        public decimal Tax;
        public string SupplierName;
        public decimal TotalMoney;
        public decimal TradeMoney;
        public string ItemCode;
        public string ItemName;
        public double Quantity;
        public string QuantityS;
        public decimal Price;
        public string Unit;
        public decimal TotalPrice;
    }
}
