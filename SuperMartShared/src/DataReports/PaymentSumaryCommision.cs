namespace SuperMartShared.DataReports
{
    /// <summary>
    /// Revenue summary line of a wholesale customer with the commission rate and the commission
    /// earned.
    /// </summary>
    public class PaymentSumaryCommision : PaymentSumary
    {
        public double? PercentCommision { get; set; }
        public decimal Commision { get; set; }
    }
}
