using System;
using SuperMartManager;
using SuperMartManager.ExportPosToStocks;
using SuperMartManager.ForeigenExchange;
using SuperMartManager.StockInputs;
using WelviNix;
using Xunit;

namespace BackEnd.Tests
{
    // The stock screens are WPF controls and talk to SQL Server, so Mono cannot run them; the
    // figures and checks they rest on are tested here.
    public class SuperMartManagerTests
    {
        // Foreign exchange popup: while a line is open in it, its price in dong follows rate × value.
        [Fact]
        public void ForeignPriceGivesThePriceInDong()
        {
            var line = new IODetail();
            var data = new GetVND4IODetailData { Current_IODetail = line };

            line.Price_ForeignCurrencyRate = 23000f;
            line.Price_ForeignCurrencyValue = 2.5m;
            Assert.Equal(57500m, line.Price);

            // Closing the popup detaches it: later edits of the line keep their own price.
            data.Dispose();
            line.Price_ForeignCurrencyValue = 4m;
            Assert.Equal(57500m, line.Price);
        }

        // A cleared box counts as 0, so the price becomes 0 instead of failing.
        [Fact]
        public void ClearedForeignValueCountsAsZero()
        {
            var line = new IODetail { Price = 100m };
            new GetVND4IODetailData { Current_IODetail = line };

            line.Price_ForeignCurrencyRate = 23000f;

            Assert.Equal(0m, line.Price_ForeignCurrencyValue);
            Assert.Equal(0m, line.Price);
        }

        // Goods-in/out slip: a line's money is price × quantity.
        [Fact]
        public void SlipLineMoneyIsPriceTimesQuantity()
        {
            Assert.Equal(18750m, IOStockRules.LineTotal(new IODetail { Price = 12500m, Quantity = 1.5 }));
        }

        [Theory]
        [InlineData("X", 0, false, true, 99, "Bạn phải nhập số lượng")]
        [InlineData("N", 2, false, false, 0, "Hàng này đã có trong phiếu")]
        [InlineData("N", 2, false, true, 0, null)]
        [InlineData("X", 5, true, true, 4, "Tồn kho chỉ còn 4, không đủ để xuất")]
        [InlineData("X", 4, true, true, 4, null)]
        [InlineData("X", 5, false, true, 4, null)]
        [InlineData("N", 5, true, true, 0, null)]
        public void SlipLineChecks(string loaiNX, double quantity, bool checkStock, bool sameCodeAllowed, double available, string expected)
        {
            var onBill = new[] { new IODetail { IODetailId = 7, ItemCode = "A01", Quantity = 1 } };
            var line = new IODetail { ItemCode = "A01", Quantity = quantity };

            Assert.Equal(expected, IOStockRules.CheckLine(loaiNX, line, onBill, available, checkStock, sameCodeAllowed));
        }

        // Saving an edited line again is no duplicate of itself.
        [Fact]
        public void EditedLineIsNoDuplicateOfItself()
        {
            var saved = new IODetail { IODetailId = 7, ItemCode = "A01", Quantity = 1 };
            var edited = new IODetail { IODetailId = 7, ItemCode = "A01", Quantity = 3 };

            Assert.Null(IOStockRules.CheckLine("N", edited, new[] { saved }, 0, false, false));
        }

        [Fact]
        public void SlipNumberNamesDirectionStockAndMonth()
        {
            Assert.Equal("PX0001-2403-", IOStockRules.NumberPrefix("X", new StockInfo { StockCode = "0001" }, new DateTime(2024, 3, 15)));
        }

        [Theory]
        [InlineData("X", "1311", "5111")]
        [InlineData("N", "3311", "1561")]
        public void SlipLineAccounts(string loaiNX, string debit, string credit)
        {
            var line = new IODetail();
            IOStockRules.SetAccounts(loaiNX, line, "1561");
            Assert.Equal(debit, line.Debit);
            Assert.Equal(credit, line.Credit);
        }

        // An order moved onto a slip: the ordered quantity is planned and taken, at the order's
        // price, on the slip's stock, date and type.
        [Fact]
        public void OrderLineBecomesSlipLine()
        {
            var slip = new IOStock { IOStockId = 9, StockId = 2, EntDate = new DateTime(2024, 3, 15, 10, 30, 0), IOTypeId = 4, IOType = "N" };
            var ordered = new OrderDetailInfo { ItemCode = "A01", ItemName = "Sữa", Unit = "Hộp", QuantityPlan = 6, QuantityReal = 0, Price = 12500m, Debit = "3311", Credit = "1561", GrpMaterialId = 3 };

            IODetail line = IOStockRules.FromOrderDetail(ordered, slip);

            Assert.Equal(6, line.Quantity);
            Assert.Equal(6, line.PlanQuantity);
            Assert.Equal(75000m, line.TotalPrice);
            Assert.Equal(9, line.IOStockId);
            Assert.Equal(2, line.StockId);
            Assert.Equal(new DateTime(2024, 3, 15), line.EntDate);
            Assert.Equal("N", line.IOType);
            Assert.Equal("3311", line.Debit);
            Assert.Equal("A01", line.ItemCode);
        }

        // Goods labels: one "code\tname\tprice" line per label.
        [Fact]
        public void GoodsLabelLinesRepeatPerLabel()
        {
            var label = new Material4Print(new MaterialG { MaterialCode = "0893001", MaterialName = "Sữa tươi", SellPrice = 12500m }) { Quanlity = 2 };

            Assert.Equal("0893001", label.BarCode);
            Assert.Equal(new[] { "0893001\tSữa tươi\t12500", "0893001\tSữa tươi\t12500" }, label.Line4Prints);
            label.Quanlity = 0;
            Assert.Empty(label.Line4Prints);
        }

        // Till sales moved to stock: goods summed per code, combo codes left to the combo transfer.
        [Fact]
        public void SalesMovedToStockSumPerCodeWithoutCombos()
        {
            var rows = Pos2StockRules.SumByItem(new[]
            {
                new BuildDetailInfo { ItemCode = "B2", ItemName = "Bánh", Quantity = 1, TotalPrice = 5000m },
                new BuildDetailInfo { ItemCode = "A1", ItemName = "Sữa", Quantity = 2, TotalPrice = 22000m },
                new BuildDetailInfo { ItemCode = "A1", ItemName = "Sữa", Quantity = 1.5, TotalPrice = 16500m },
                new BuildDetailInfo { ItemCode = "C9", ItemName = "Combo", Quantity = 1, TotalPrice = 50000m, ItemType = (int)Enum_MaterialType.MaGop },
            });

            Assert.Equal(new[] { "A1", "B2" }, Array.ConvertAll(rows, r => r.ItemCode));
            Assert.Equal(3.5, rows[0].Quantity);
            Assert.Equal(38500m, rows[0].TotalPrice);
        }

        // Combos sold leave the stock as their recipe: Quantity / Converts of each material per combo.
        [Fact]
        public void CombosSoldGiveTheirRecipeMaterials()
        {
            var lines = new[]
            {
                new BuildDetailInfo { ItemCode = "C9", Quantity = 2, ItemType = (int)Enum_MaterialType.MaGop },
                new BuildDetailInfo { ItemCode = "C8", Quantity = 1, ItemType = (int)Enum_MaterialType.MaGop | (int)Enum_MaterialType.HangHoa },
                new BuildDetailInfo { ItemCode = "A1", Quantity = 5 },
            };
            var recipes = new[]
            {
                new QuantumInfo { ServiceCode = "C9", MaterialId = 1, Quantity = 3, Converts = 1, TotalPrice = 30000m },
                new QuantumInfo { ServiceCode = "C8", MaterialId = 1, Quantity = 1, Converts = 2, TotalPrice = 5000m },
                new QuantumInfo { ServiceCode = "C8", MaterialId = 2, Quantity = 1, Converts = 0, TotalPrice = 0m },
            };
            var materials = new[]
            {
                new MaterialInfo { MaterialId = 1, MaterialCode = "LON", MaterialName = "Bia lon" },
                new MaterialInfo { MaterialId = 2, MaterialCode = "LY", MaterialName = "Ly" },
            };

            var rows = Pos2StockRules.SumComponents(lines, recipes, materials);

            Assert.Equal(new[] { "LON", "LY" }, Array.ConvertAll(rows, r => r.ItemCode));
            Assert.Equal(6.5, rows[0].Quantity);
            Assert.Equal(65000m, rows[0].TotalPrice);
            Assert.Equal(0d, rows[1].Quantity);
        }
    }
}
