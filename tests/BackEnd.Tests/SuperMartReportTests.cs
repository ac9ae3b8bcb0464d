using System.Data.Linq.Mapping;
using System.Linq;
using SuperMartReport;
using SuperMartReport.CustomerDetail;
using SuperMartReport.DatasFromDB;
using WelviNix;
using WelviNix.Data;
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

        // A partner's ledger runs from its opening balance, each entry starting where the one
        // before it ended; a balance that turns negative moves to the credit side. Partners keep
        // their own balances when their rows interleave.
        [Fact]
        public void LedgerCarriesEachPartnersBalance()
        {
            var rows = LedgerHelper.CarryBalances(new[]
            {
                new Data_Detail { PersonId = 1, StartDebit = 100, DebitMoney = 50 },
                new Data_Detail { PersonId = 2, StartCredit = 30, DebitMoney = 10 },
                new Data_Detail { PersonId = 1, StartDebit = 100, CreditMoney = 200 },
            });
            Assert.Equal(new decimal[] { 100, 0, 150, 0 }, new[] { rows[0].StartDebit, rows[0].StartCredit, rows[0].EndDebit, rows[0].EndCredit });
            Assert.Equal(new decimal[] { 0, 30, 0, 20 }, new[] { rows[1].StartDebit, rows[1].StartCredit, rows[1].EndDebit, rows[1].EndCredit });
            Assert.Equal(new decimal[] { 150, 0, 0, 50 }, new[] { rows[2].StartDebit, rows[2].StartCredit, rows[2].EndDebit, rows[2].EndCredit });
        }

        // Items to import are those with a minimum stock whose closing stock, over all their
        // rows, is below it; an item with no movement has none in stock.
        [Fact]
        public void ItemsBelowTheirMinimumStockNeedImport()
        {
            var materials = new[]
            {
                new MaterialInfo { MaterialCode = "A", InventoryMin = 10 },
                new MaterialInfo { MaterialCode = "B", InventoryMin = 5 },
                new MaterialInfo { MaterialCode = "C", InventoryMin = 0 },
                new MaterialInfo { MaterialCode = "D", InventoryMin = 2 },
            };
            var inventories = new[]
            {
                new sp_GetNhapXuatTonResult { ItemCode = "A", EndInventory = 4 },
                new sp_GetNhapXuatTonResult { ItemCode = "A", EndInventory = 3 },
                new sp_GetNhapXuatTonResult { ItemCode = "B", EndInventory = 6 },
            };
            var need = InventoryHelper.GetMaterialNeedImport(materials, inventories);
            Assert.Equal(new[] { "A", "D" }, need.Select(m => m.MaterialCode));
            Assert.Equal(new[] { 7.0, 0.0 }, need.Select(m => m.Inventory));
        }
    }
}
