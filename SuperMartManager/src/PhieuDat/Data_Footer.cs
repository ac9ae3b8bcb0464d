/*
 * Holder with public fields for footer values: discount and tax as percent text and as amounts,
 * the bill money, and two more strings.
 */
using WelviNix;

namespace SuperMartManager.PhieuDat
{
    public class Data_Footer
    {
        public string DiscoutPercent;
        public decimal Discount;
        public string TaxPercent;
        public decimal Tax;
        public decimal BillMoney;
        public string MoneyByChar;
        public string TitleCus;

        public Data_Footer() { }
    }
}
