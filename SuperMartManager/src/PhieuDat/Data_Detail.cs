/*
 * Plain holder for one bill detail line: material, unit, quantity, price, total and stock, with no
 * logic.
 */
namespace SuperMartManager.PhieuDat
{
    public class Data_Detail
    {
        public string MaterialName;
        public string MaterialCode;
        public string Unit;
        public double Quantity;
        public decimal Price;
        public decimal TotalMoney;
        public string TitleStock;
        public string StockName;
    }
}
