namespace SuperMartShared.DataReports
{
    /// <summary>
    /// One line of a revenue summary: the revenue of one area, supplier or customer (Style names
    /// it, Id is its key) with its trade value, tax and discounts. STT is the line number.
    /// </summary>
    public class PaymentSumary
    {
        public int STT { get; set; }
        public long Id { get; set; }
        public string Style { get; set; }
        public decimal Money { get; set; }
        public decimal WholePrice { get; set; }
        public decimal TaxMoney { get; set; }
        public decimal Discount { get; set; }
        public decimal DiscountByUserMoney { get; set; }
        public decimal DiscountOnBuild { get; set; }
        public decimal DiscountOnBuildByTotalMoney { get; set; }
        public decimal DiscountOnItem { get; set; }
        public decimal VoucherMoney { get; set; }
        public decimal ReachPayment { get; set; }
        public int SoLanMua { get; set; }
    }
}
