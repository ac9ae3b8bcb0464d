using System;

namespace SuperMartReport.DatasFromDB
{
    /// <summary>
    /// One day of the day-by-day profit report: the day's takings, cost and VAT summed from the
    /// procedure rows of that day. The day's rows are kept once the day is first selected.
    /// </summary>
    public class LaiLoTungNgay
    {
        public DateTime Date { get; set; }

        public decimal TongThu { get; set; }

        public decimal TongVon { get; set; }

        public decimal TongVAT { get; set; }

        /// <summary>
        /// Profit of the day: takings less cost; a loss is negative.
        /// </summary>
        public decimal TongLai
        {
            get { return TongThu - TongVon; }
        }

        public sp_LaiLoTungNgayResult[] sp_LaiLoTungNgayResultsLocal { get; set; }

        public sp_LaiLoTungNgay_BanSiResult[] sp_LaiLoTungNgay_BanSiResultsLocal { get; set; }
    }
}
