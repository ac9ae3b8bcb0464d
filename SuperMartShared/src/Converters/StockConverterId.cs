using System.Linq;
using SuperMartShared.DatatCache;
using WelviNix;

namespace SuperMartShared.Converters
{
    /// <summary>
    /// Stock id to its name or code, read from the shared cache.
    /// </summary>
    public class StockConverterId
    {
        /// <summary>
        /// An id with no cached stock gives an empty string.
        /// </summary>
        public static string ConvertIdToName(long id)
        {
            StockInfo stock = GetStockInfo(id);
            return stock == null ? string.Empty : stock.StockName;
        }

        public static string ConvertIdToCode(long id)
        {
            StockInfo stock = GetStockInfo(id);
            return stock == null ? string.Empty : stock.StockCode;
        }

        private static StockInfo GetStockInfo(long id)
        {
            StockInfo[] stocks = DatatCaches.Shared_StockInfos;
            return stocks == null ? null : stocks.FirstOrDefault(s => s.StockId == id);
        }
    }
}
