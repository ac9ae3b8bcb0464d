namespace SuperMartShared.DataReports
{
    /// <summary>
    /// Profit line of one partner (Code, Name): revenue, cost, profit and VAT.
    /// </summary>
    public class CLaiLoHangHoa
    {
        public string Code { get; set; }
        public string Name { get; set; }
        public decimal TongTienThu { get; set; }
        public double TongTienVon { get; set; }
        public decimal TongTienLai { get; set; }
        public decimal TongVAT { get; set; }
    }
}
