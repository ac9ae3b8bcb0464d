using System;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using System.Threading;
using SuperMartShared.Constants;
using SuperMartShared.Converters;
using SuperMartShared.CreateNewNumber;
using SuperMartShared.Data4Controls;
using SuperMartShared.DataReports;
using SuperMartShared.DatatCache;
using WelviNix;
using WelviNix.Data;
using Xunit;
using CurrentData = SuperMartShared.SharedData.SharedData;

namespace BackEnd.Tests
{
    // No SQL Server here: DBMLHelper gets a connection string the DataContext rejects at once, so
    // stored numbers read as none and caches fail to load. The caches' loaders are swapped for
    // lists where a test needs data. The WPF pick controls and the IValueConverter classes cannot
    // load under Mono; their list rules (PickFilter) and the plain converters are tested.
    public class SuperMartSharedTests : IDisposable
    {
        private static readonly StockInfo Stock1 = new StockInfo { StockId = 1, StockCode = "0001", StockName = "Kho chính" };
        private static readonly StockInfo Stock2 = new StockInfo { StockId = 2, StockCode = "0002", StockName = "Kho phụ" };

        /// <summary>
        /// Each loader is saved per instance because xUnit builds a new instance for every test,
        /// and Dispose puts it back.
        /// </summary>
        private readonly Func<StockInfo[]> stockLoader = DatatCaches.Stocks.Loader;
        private readonly Func<BranchInfo[]> branchLoader = DatatCaches.Branches.Loader;
        private readonly Func<UnitInfo[]> unitLoader = DatatCaches.Units.Loader;
        private readonly Func<MaterialInfo[]> materialLoader = DatatCaches.Materials.Loader;

        public SuperMartSharedTests()
        {
            // This is set in the constructor so every test starts with lookups that fail at once
            // rather than waiting for a server.
            DBMLHelper.DataConfigurations.SQLServerAddress = "NoSuchKeyword=1";
        }

        public void Dispose()
        {
            DatatCaches.Stocks.Loader = stockLoader;
            DatatCaches.Branches.Loader = branchLoader;
            DatatCaches.Units.Loader = unitLoader;
            DatatCaches.Materials.Loader = materialLoader;
            // UpdateAll drops any list a test loaded through a swapped loader. CurrentUser is
            // static, so it is cleared for the next test.
            DatatCaches.UpdateAll();
            CurrentData.CurrentUser = null;
        }

        /// <summary>
        /// Replaces the database maximum with a fixed Max. It keeps the filter so a test can check
        /// which stored numbers count as the same series.
        /// </summary>
        private class FakeNumbers : CreateNewNumber
        {
            public long Max;
            public LambdaExpression Filter;

            protected override long GetMaxNumber<TEntity>(Func<TEntity, string> field, Expression<Func<TEntity, bool>> filter)
            {
                Filter = filter;
                return Max;
            }
        }

        #region New numbers
        [Fact]
        public void NewNumberFollowsHighestCounterOfSameKindStockAndMonth()
        {
            FakeNumbers numbers = new FakeNumbers { Max = 41 };
            // Max 41 gives counter 42, padded to four digits. "2403" is the two-digit year and
            // month of 15 March 2024, after DH, the kind letter and the stock code.
            Assert.Equal("DHN0001-2403-0042", numbers.OrderStockNum("N", Stock1, new DateTime(2024, 3, 15)));

            // The recorded filter is compiled and run on sample numbers. Only a number with the
            // same kind, stock and month belongs to the series.
            Func<OrderStock, bool> sameSeries = ((Expression<Func<OrderStock, bool>>)numbers.Filter).Compile();
            Assert.True(sameSeries(new OrderStock { OrderNumber = "DHN0001-2403-0041" }));
            // These are refused in order: an earlier month, the other kind letter, and another
            // stock.
            Assert.False(sameSeries(new OrderStock { OrderNumber = "DHN0001-2402-0090" }));
            Assert.False(sameSeries(new OrderStock { OrderNumber = "DHX0001-2403-0050" }));
            Assert.False(sameSeries(new OrderStock { OrderNumber = "DHN0002-2403-0050" }));
        }

        // With nothing stored (or nothing readable) each series starts at 0001.
        [Theory]
        [InlineData("order-out", "DHX0002-2312-0001")]
        [InlineData("require", "YC0001-2312-0001")]
        [InlineData("change", "CK0001-0002-2312-0001")]
        [InlineData("pay-supplier", "PC-2312-0001")]
        [InlineData("receive-customer", "PT-2312-0001")]
        [InlineData("begin-debt", "CNKH-2312-0001")]
        public void FirstNumberOfEachVoucherKind(string kind, string expected)
        {
            // The real class queries the rejected connection, so the maximum reads as none.
            CreateNewNumber numbers = new CreateNewNumber();
            // 31 December still gives month part 2312.
            DateTime date = new DateTime(2023, 12, 31);
            string number;
            switch (kind)
            {
                case "order-out": number = numbers.OrderStockNum("X", Stock2, date); break;
                case "require": number = numbers.RequireNum(Stock1, date); break;
                // A change number carries both stock codes, source first.
                case "change": number = numbers.ChangeStockNum(Stock1, Stock2, date); break;
                case "pay-supplier": number = numbers.SupCusDebtNum(Supplier_Type.Supplier.TypeId, date); break;
                case "receive-customer": number = numbers.SupCusDebtNum(Supplier_Type.Customer.TypeId, date); break;
                default: number = numbers.BeginDebtNum(date, "CNKH"); break;
            }
            Assert.Equal(expected, number);
        }

        [Fact]
        public void InventorySheetHasOneNumberPerStockAndMonth()
        {
            FakeNumbers numbers = new FakeNumbers { Max = 7 };
            // An inventory number has no counter: any day of the same stock and month gives the
            // same number.
            Assert.Equal("TK0001-2403", numbers.InventoryNum(Stock1, new DateTime(2024, 3, 1)));
            Assert.Equal("TK0001-2403", numbers.InventoryNum(Stock1, new DateTime(2024, 3, 31)));
            Assert.Equal("TK0002-2404", numbers.InventoryNum(Stock2, new DateTime(2024, 4, 1)));
            // No maximum is looked up for it, so the fake never records a filter.
            Assert.Null(numbers.Filter);
        }
        #endregion

        #region Caches
        [Fact]
        public void CacheLoadsOnceAndReloadsAfterItsResetOrUpdateAll()
        {
            int stockLoads = 0, branchLoads = 0;
            // The counters tell a read served from the cache from a reload.
            DatatCaches.Stocks.Loader = () => { stockLoads++; return new[] { Stock1 }; };
            DatatCaches.Branches.Loader = () => { branchLoads++; return new[] { new BranchInfo { BranchId = 1 } }; };
            DatatCaches.UpdateAll();

            // Two reads return the same instance, so the list is kept rather than rebuilt per
            // read.
            Assert.Same(DatatCaches.Shared_StockInfos, DatatCaches.Shared_StockInfos);
            Assert.Single(DatatCaches.Shared_BranchInfos);
            Assert.Equal(1, stockLoads);

            // ResetBranch reloads branches only; stocks stay cached.
            DatatCaches.ResetBranch();
            Assert.NotNull(DatatCaches.Shared_BranchInfos);
            Assert.NotNull(DatatCaches.Shared_StockInfos);
            Assert.Equal(2, branchLoads);
            Assert.Equal(1, stockLoads);

            // UpdateAll drops every cache, stocks included.
            DatatCaches.UpdateAll();
            Assert.NotNull(DatatCaches.Shared_StockInfos);
            Assert.Equal(2, stockLoads);
        }

        [Fact]
        public void CacheThatCannotLoadIsNullAndTriedAgain()
        {
            // The default loader needs the database, so the load fails. The cache then reads null
            // and the converter gives an empty string.
            DatatCaches.UpdateAll();
            Assert.Null(DatatCaches.Shared_StockInfos);
            Assert.Equal(string.Empty, StockConverterId.ConvertIdToName(1));

            // No UpdateAll is needed here: a cache that failed to load tries again on the next
            // read.
            DatatCaches.Stocks.Loader = () => new[] { Stock1 };
            Assert.Equal("Kho chính", StockConverterId.ConvertIdToName(1));
        }

        [Fact]
        public void AreaPriceReplacesSellPriceOfTheCurrentAreaOnly()
        {
            // Material A has a price for branch 5 only, and B's price belongs to branch 6. Only A
            // changes in area 5, and unit and supplier are carried over.
            sp_GetAllMaterialInfoWithSubResult[] rows =
            {
                new sp_GetAllMaterialInfoWithSubResult { MaterialId = 1, MaterialCode = "A", MaterialName = "Sữa", SellPrice = 10m, UnitName = "Hộp", SupplierName = "NCC 1" },
                new sp_GetAllMaterialInfoWithSubResult { MaterialId = 2, MaterialCode = "B", MaterialName = "Bánh", SellPrice = 20m }
            };
            MaterialPrice4Branch[] prices =
            {
                new MaterialPrice4Branch { BranchId = 5, MaterialCode = "A", SellPrice = 12m },
                new MaterialPrice4Branch { BranchId = 6, MaterialCode = "B", SellPrice = 25m }
            };

            MaterialInfo[] inArea5 = DatatCaches.ToMaterialInfos(rows, prices, 5);
            Assert.Equal(new[] { 12m, 20m }, inArea5.Select(m => m.SellPrice).ToArray());
            Assert.Equal("Hộp", inArea5[0].UnitName);
            Assert.Equal("NCC 1", inArea5[0].SupplierName);

            // Area 0 matches no price row, so every row keeps its own sell price.
            Assert.Equal(new[] { 10m, 20m }, DatatCaches.ToMaterialInfos(rows, prices, 0).Select(m => m.SellPrice).ToArray());
        }

        [Fact]
        public void ConvertersReadTheCachedLists()
        {
            DatatCaches.Stocks.Loader = () => new[] { Stock1, Stock2 };
            DatatCaches.Units.Loader = () => new[] { new UnitInfo { UnitId = 3, UnitName = "Thùng" } };
            // Material A is listed twice with different suppliers. Lookups by code still give one
            // name and one unit.
            DatatCaches.Materials.Loader = () => new[]
            {
                new MaterialInfo { MaterialId = 1, MaterialCode = "A", MaterialName = "Sữa", UnitName = "Hộp", SupplierName = "NCC 1" },
                new MaterialInfo { MaterialId = 1, MaterialCode = "A", MaterialName = "Sữa", UnitName = "Hộp", SupplierName = "NCC 2" }
            };
            DatatCaches.UpdateAll();

            Assert.Equal("0002", StockConverterId.ConvertIdToCode(2));
            Assert.Equal("Thùng", UnitConverter.ConvertIdToName(3));
            // An unknown id or code gives an empty string, not null.
            Assert.Equal(string.Empty, UnitConverter.ConvertIdToName(4));
            Assert.Equal("Sữa", MaterialCode2Name.Code2Name("A"));
            Assert.Equal("Hộp", MaterialCode2Unit.Code2Unit("A"));
            Assert.Equal(string.Empty, MaterialCode2Name.Code2Name("Z"));
        }

        [Theory]
        [InlineData(1500d, "1,500")]
        [InlineData(2.5d, "2.5")]
        [InlineData(0.125d, "0.125")]
        public void QuantityTextDropsUnneededDecimals(double value, string expected)
        {
            // The expected texts use invariant separators. The culture belongs to the whole
            // thread, so it is restored in finally.
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            try
            {
                Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
                Assert.Equal(expected, DoubleToString.ConvertDoubleToString(value));
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }
        #endregion

        #region Shared rules
        /// <summary>
        /// The maker may always change the voucher. RuleId 1 may also change another user's
        /// voucher; RuleId 3 may not.
        /// </summary>
        [Theory]
        [InlineData(7L, 3, 7L, true)]
        [InlineData(7L, 3, 8L, false)]
        [InlineData(9L, 1, 8L, true)]
        public void VoucherMayBeChangedByItsMakerOrFullPowerUser(long loginId, int ruleId, long ownerId, bool allowed)
        {
            CurrentData.CurrentUser = new LoginUserListInfo { LoginId = loginId, RuleId = ruleId };
            Assert.Equal(allowed, CurrentData.CheckRegular.CheckPowerUser(ownerId));
            // With no logged-in user, every voucher is refused.
            CurrentData.CurrentUser = null;
            Assert.False(CurrentData.CheckRegular.CheckPowerUser(ownerId));
        }

        [Fact]
        public void VoucherTypeDirection()
        {
            // Direction comes from Type, not the code. N is stock in and X is stock out, and B
            // also counts for IsXuatORBan. Null is not stock in.
            IOTypeInfo nhap = new IOTypeInfo { IOTypeCode = "NK", Type = "N" };
            IOTypeInfo xuat = new IOTypeInfo { IOTypeCode = "XK", Type = "X" };
            IOTypeInfo ban = new IOTypeInfo { IOTypeCode = "XB", Type = "B" };
            Assert.True(ConfigIOType.IsNhap(nhap));
            Assert.False(ConfigIOType.IsXuat(nhap));
            Assert.True(ConfigIOType.IsXuat(xuat) && ConfigIOType.IsXuatORBan(xuat));
            Assert.True(ConfigIOType.IsXuatORBan(ban));
            Assert.False(ConfigIOType.IsXuatORBan(nhap) || ConfigIOType.IsNhap(null));
        }

        [Theory]
        [InlineData("MM0012", true)]
        [InlineData("8930012", false)]
        [InlineData(null, false)]
        public void OpenCodeMaterialsStartWithThePrefix(string code, bool isOpenCode)
        {
            // A null code is not an open code.
            Assert.Equal(isOpenCode, MaterialCodeConstant.IsHangMo(code));
        }

        [Fact]
        public void FilterDescriptionNamesEveryFilterIncludingTheCounter()
        {
            // Null filters are left out. The rest are joined with ". ", and the material reads as
            // code-name.
            string text = ReportSharedInfo.GetFilterDescription(new BranchInfo { BranchName = "A" }, new CounterInfo { CounterName = "2" },
                null, null, null, null, new MaterialInfo { MaterialCode = "01", MaterialName = "Sữa" }, null);
            Assert.Equal("Khu A. Quầy 2. Hàng hóa 01-Sữa", text);
        }
        #endregion

        #region Pick lists
        [Fact]
        public void MaterialPickListHoldsEachMaterialOnceAsTheConditionAllows()
        {
            // Material 1 appears once per supplier. The pick list keeps it once, as its first row,
            // and with no condition both materials stay.
            MaterialInfo[] rows =
            {
                new MaterialInfo { MaterialId = 1, MaterialCode = "A1", MaterialType = 1, SupplierName = "NCC 1" },
                new MaterialInfo { MaterialId = 1, MaterialCode = "A1", MaterialType = 1, SupplierName = "NCC 2" },
                new MaterialInfo { MaterialId = 2, MaterialCode = "B1", MaterialType = 128 }
            };
            MaterialInfo[] picked = PickFilter.Materials(rows, m => m.MaterialType != 128);
            Assert.Equal("NCC 1", Assert.Single(picked).SupplierName);
            Assert.Equal(2, PickFilter.Materials(rows, null).Length);
        }

        [Fact]
        public void PartnerPickListKeepsTheSetTypes()
        {
            SupplierInfo[] rows =
            {
                new SupplierInfo { SupplierId = 1, TypeId = 1 },
                new SupplierInfo { SupplierId = 2, TypeId = 2 },
                new SupplierInfo { SupplierId = 3, TypeId = 3 }
            };
            // A type list keeps only those TypeIds. With no list, the condition alone filters.
            Assert.Equal(new long[] { 2, 3 }, PickFilter.Suppliers(rows, new long[] { 2, 3 }, null).Select(s => s.SupplierId).ToArray());
            Assert.Equal(new long[] { 1, 3 }, PickFilter.Suppliers(rows, null, s => s.TypeId != 2).Select(s => s.SupplierId).ToArray());
        }

        [Fact]
        public void TypedTextMatchesCodeFromStartAndNameWithoutAccents()
        {
            MaterialInfo[] items =
            {
                new MaterialInfo { MaterialId = 1, MaterialCode = "SU01", MaterialName = "Sữa tươi" },
                new MaterialInfo { MaterialId = 2, MaterialCode = "BA01", MaterialName = "Bánh sữa" }
            };
            // A code search ignores case: "su" finds SU01.
            Assert.Equal(new long[] { 1 }, PickFilter.Find(items, "su", m => m.MaterialCode, true).Select(m => m.MaterialId).ToArray());
            // Typed text with accents matches the accentless name of both rows, anywhere in the
            // name.
            Assert.Equal(new long[] { 1, 2 }, PickFilter.FindByName(items, "sữa", m => m.MaterialNameUnsign).Select(m => m.MaterialId).ToArray());
            // FindExact ignores case but needs the whole code, so "BA0" finds nothing.
            Assert.Equal(2, PickFilter.FindExact(items, "ba01", m => m.MaterialCode).MaterialId);
            Assert.Null(PickFilter.FindExact(items, "BA0", m => m.MaterialCode));
        }

        [Fact]
        public void PickedMaterialIsACopyOfTheCachedRow()
        {
            MaterialInfo cached = new MaterialInfo { MaterialId = 1, MaterialCode = "A", SellPrice = 10m, UnitName = "Hộp", VOut = 10 };
            // The picked row can be edited, for example its price, without changing the cached
            // row.
            MaterialInfo picked = PickFilter.Copy(cached);
            Assert.Equal(new object[] { 1L, "A", 10m, "Hộp", 10 }, new object[] { picked.MaterialId, picked.MaterialCode, picked.SellPrice, picked.UnitName, picked.VOut });
            picked.SellPrice = 12m;
            Assert.Equal(10m, cached.SellPrice);
        }
        #endregion
    }
}
