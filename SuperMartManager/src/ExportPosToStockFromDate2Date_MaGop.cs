using System;
using System.Linq;
using DBMLHelper;
using SuperMartManager.ExportPosToStocks;
using SuperMartShared.DatatCache;
using WelviNix;
using WelviNix.Data;

namespace SuperMartManager
{
    /// <summary>
    /// The transfer screen for combo codes (Enum_MaterialType.MaGop): a combo sold leaves the
    /// stock as the materials of its recipe. Opened as a report, it shows what the combos sold
    /// took.
    /// </summary>
    public class ExportPosToStockFromDate2Date_MaGop : ExportPosToStockFromDate2Date
    {
        protected override string Title
        {
            get { return IsShowButtonChangeData2Stock ? "Chuyển dữ liệu mã gộp sang phiếu xuất kho" : "Định lượng mã gộp đã bán"; }
        }

        protected override Pos2StockRow[] GetData(DateTime from, DateTime to, long counterId)
        {
            var lines = GetBuildDetails(from, to, counterId).Where(Pos2StockRules.IsMaGop).ToArray();
            string[] codes = lines.Select(l => l.ItemCode).Distinct().ToArray();
            var recipes = DataContextHelper.GetGenericEntitiesWithExp<QuantumInfo>(q => codes.Contains(q.ServiceCode));
            return Pos2StockRules.SumComponents(lines, recipes, DatatCaches.Shared_MaterialInfos);
        }

        protected override void MoveData2IOStock(SuperMartProcDataContext proc, DateTime from, DateTime to, IOStock io, CounterInfo counter)
        {
            proc.sp_BuildDetail2IODetail_Use4Pos2Stock_FromDateToDate_MaGop(from, to, null, io.IOStockId, io.IOTypeId, 'X',
                counter == null ? (long?)null : counter.CounterId, io.StockId);
        }
    }
}
