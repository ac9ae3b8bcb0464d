using System.Data.Linq.Mapping;
using System.Linq;
using SuperMartReport.DatasFromDB;
using Xunit;

namespace BackEnd.Tests
{
    // The report screens are WPF and read SQL Server procedures; the procedure row mapping and
    // the day-by-day profit rows beneath them are tested.
    public class SuperMartReportTests
    {
        // Every procedure the reports call must map its result row: a wrong storage field fails
        // here, not when the first report is opened. The grid's tick box is not a column.
        [Fact]
        public void EveryReportProcedureMapsTheColumnsTheScreensRead()
        {
            MetaModel model = new AttributeMappingSource().GetModel(typeof(ReportDataDataContext));
            var functions = model.GetFunctions().ToList();
            Assert.Equal(39, functions.Count);
            foreach (MetaFunction f in functions)
                foreach (MetaType row in f.ResultRowTypes)
                    foreach (MetaDataMember m in row.PersistentDataMembers)
                        Assert.NotNull(m.StorageMember);

            MetaType stockCard = functions.Single(f => f.MappedName == "dbo.sp_StockCard").ResultRowTypes.Single();
            foreach (string column in new[] { "Entdate", "IONumber", "IOType", "Quantity", "UserName", "StockName" })
                Assert.Contains(stockCard.PersistentDataMembers, m => m.Name == column);

            MetaType discount = model.GetMetaType(typeof(sp_PhieuNhapXuatChuaThanhToanCKResult));
            Assert.Contains(discount.PersistentDataMembers, m => m.Name == "SendDiscountStatus");
            Assert.DoesNotContain(discount.PersistentDataMembers, m => m.Name == "IsChecked");
        }

        // A day's profit is its takings less its cost; a day sold below cost shows a loss.
        [Theory]
        [InlineData(1500, 1200, 300)]
        [InlineData(800, 1000, -200)]
        [InlineData(0, 0, 0)]
        public void DayProfitIsTakingsLessCost(int thu, int von, int lai)
        {
            var day = new LaiLoTungNgay { TongThu = thu, TongVon = von, TongVAT = 50 };
            Assert.Equal((decimal)lai, day.TongLai);
        }
    }
}
