using System;
using System.Linq;
using SuperMartSecurity;
using SuperMartSecurity.UserLogin4Something;
using SuperMartShared.DatatCache;
using WelviNix;
using Xunit;

namespace BackEnd.Tests
{
    // The login, password change and user registration screens are WPF and query SQL Server; the
    // password hash they share, the per-stock rights rows and the saved user menu are tested.
    public class SuperMartSecurityTests : IDisposable
    {
        /// <summary>
        /// The loader is saved when the fixture is built, before Row swaps it, so Dispose can
        /// restore it.
        /// </summary>
        private readonly Func<StockInfo[]> stockLoader = DatatCaches.Stocks.Loader;

        public void Dispose()
        {
            // Restoring the loader alone would leave the test's stock list cached. UpdateAll makes
            // the next read load through the restored loader.
            DatatCaches.Stocks.Loader = stockLoader;
            DatatCaches.UpdateAll();
        }

        // Registration stores this hash; the login and the password change accept a typed password
        // whose hash matches the stored one.
        [Theory]
        [InlineData("abc", "900150983cd24fb0d6963f7d28e17f72")]
        [InlineData("", "d41d8cd98f00b204e9800998ecf8427e")]
        public void PasswordHashIsLowerCaseHexMd5(string password, string expected)
        {
            Assert.Equal(expected, MD5Hash.getMd5Hash(password));
        }

        [Fact]
        public void HashCheckIgnoresCaseAndRefusesAnotherPassword()
        {
            Assert.True(MD5Hash.verifyMd5Hash("abc", "900150983CD24FB0D6963F7D28E17F72"));
            Assert.False(MD5Hash.verifyMd5Hash("abd", "900150983cd24fb0d6963f7d28e17f72"));
        }

        private static UserLoginByStockInfoExt Row(int levelAccess)
        {
            // The row looks up code and name by StockId, so the cache must hold stock 3 and be
            // reloaded before the row is built.
            DatatCaches.Stocks.Loader = () => new[] { new StockInfo { StockId = 3, StockCode = "K03", StockName = "Kho 3" } };
            DatatCaches.UpdateAll();
            return new UserLoginByStockInfoExt(new UserLoginByStockInfo { UserId = 1, StockId = 3, LevelAccess = levelAccess });
        }

        private static bool[] Checks(UserLoginByStockInfoExt row)
        {
            return row.LevelAccesses.Select(l => l.IsChecked).ToArray();
        }

        [Fact]
        public void StockRowShowsTheStockAndTicksItsStoredLevel()
        {
            var row = Row((int)Enum_UserLoginByStockLevelAccess.IOStock);

            Assert.Equal("K03", row.StockCode);
            Assert.Equal("Kho 3", row.StockName);
            // The levels are in a fixed order. Index 0 is full rights and index 2 is IOStock, so a
            // stored IOStock ticks only the third box.
            Assert.Equal(new[] { false, false, true, false }, Checks(row));
        }

        [Fact]
        public void FullRightsFollowTheSingleLevels()
        {
            // Level 0 ticks nothing. This gives the full-rights box a clean start.
            var row = Row(0);
            var all = row.LevelAccesses[0];
            int allNotified = 0;
            all.PropertyChanged += (s, e) => allNotified++;

            all.IsChecked = true;
            Assert.Equal(new[] { true, true, true, true }, Checks(row));

            // Clearing one single level also clears full rights but leaves the other levels
            // ticked. Ticking it again makes all four ticked, so full rights comes back.
            row.LevelAccesses[2].IsChecked = false;
            Assert.Equal(new[] { false, true, false, true }, Checks(row));

            row.LevelAccesses[2].IsChecked = true;
            Assert.Equal(new[] { true, true, true, true }, Checks(row));
            // Full rights raises one notification per change of its tick: set by hand, cleared
            // when level 2 was cleared, and set again when it came back.
            Assert.Equal(3, allNotified);
        }

        // RegisterUser saves the ticked menu names of a user and ticks them again when the user is
        // picked or logs in; an empty list (admin) restricts nothing.
        [Fact]
        public void SavedMenuNamesTickTheSameItemsAgain()
        {
            Func<MenuItemEntity> build = () =>
            {
                var root = new MenuItemEntity(null) { Name = string.Empty, Text = "SyvaFen" };
                var tab = new MenuItemEntity(root) { Name = "Tab_Sale", Text = "Bán hàng" };
                var panel = new MenuItemEntity(tab) { Name = "Panel_Bill", Text = "Hóa đơn" };
                new MenuItemEntity(panel, "Button_Pos", "POS");
                new MenuItemEntity(panel, "Button_Return", "Trả hàng");
                return root;
            };
            var menu = build();
            // Only Tab_Sale and Button_Return are ticked. Panel_Bill stays unticked, so ticking a
            // child does not save its parent.
            menu.Childs[0].IsCheck = true;
            menu.Childs[0].Childs[0].Childs[1].IsCheck = true;
            string saved = menu.ChildCheckedNames;

            // A second tree from the same builder stands for the menu rebuilt when the user is
            // picked again.
            var again = build();
            again.SetCheckedNames(saved);
            Assert.Equal(new[] { "Tab_Sale", "Button_Return" }, again.ChildCheckeds.Select(m => m.Name).ToArray());

            again.SetCheckedNames(string.Empty);
            Assert.Empty(again.ChildCheckeds);
        }

        [Fact]
        public void StockRowTicksEachLevelOfACombinedLevel()
        {
            var row = Row((int)(Enum_UserLoginByStockLevelAccess.ViewReport | Enum_UserLoginByStockLevelAccess.IOStock));

            Assert.Equal(new[] { false, true, true, false }, Checks(row));
            // LevelAccess_All ticks every box, full rights included.
            Assert.Equal(new[] { true, true, true, true }, Checks(Row((int)UserLoginByStockLevelAccess.LevelAccess_All)));
        }
    }
}
