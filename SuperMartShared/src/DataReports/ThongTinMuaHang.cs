using System;

namespace SuperMartShared.DataReports
{
    /// <summary>
    /// One bill of a customer's purchases: date, number, the counter (or stock) and the amount.
    /// </summary>
    public class ThongTinMuaHang
    {
        public DateTime? BillDate { get; set; }
        public string BillNumber { get; set; }
        public string Counter { get; set; }
        public decimal? Money { get; set; }
    }
}
