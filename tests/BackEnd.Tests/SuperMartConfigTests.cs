using System;
using System.Linq;
using SuperMartConfig;
using Xunit;

namespace BackEnd.Tests
{
    // Config and VMConfig hold WPF-typed members (Visibility, Brush, MessageBox), so Mono cannot load
    // them and their file round trips are not tested here; the option lists and rules beside them are.
    public class SuperMartConfigTests
    {
        // The settings screens store a list entry's id and later cast it to the enum, so each list
        // must offer exactly the defined values (the price lists leave out None).
        [Theory]
        [InlineData("POSConfigRoute")]
        [InlineData("POSConfigFocusWhenBeginEdit_Enter")]
        [InlineData("eChangeStockConfig_WayToGetPrice4ChangeStock")]
        [InlineData("eOrderBillConfig_WayToGetPrice4OrderBill4Output")]
        [InlineData("Enum_SearchString")]
        public void SelectionListsOfferEachDefinedValue(string enumName)
        {
            int[] ids;
            Type enumType;
            switch (enumName)
            {
                case "POSConfigRoute":
                    ids = POSConfigRouteInfo.Intances.Select(i => i.Value).ToArray(); enumType = typeof(POSConfigRoute); break;
                case "POSConfigFocusWhenBeginEdit_Enter":
                    ids = POSConfigFocusWhenBeginEdit_EnterInfo.Intances.Select(i => i.Value).ToArray(); enumType = typeof(POSConfigFocusWhenBeginEdit_Enter); break;
                case "eChangeStockConfig_WayToGetPrice4ChangeStock":
                    ids = ChangeStockConfig.ChangeStockConfig_WayToGetPrice4ChangeStockIntances.Select(i => i.Id).ToArray(); enumType = typeof(eChangeStockConfig_WayToGetPrice4ChangeStock); break;
                case "eOrderBillConfig_WayToGetPrice4OrderBill4Output":
                    ids = OrderBillConfig.OrderBillConfig_WayToGetPrice4OrderBill4OutputIntances.Select(i => i.Id).ToArray(); enumType = typeof(eOrderBillConfig_WayToGetPrice4OrderBill4Output); break;
                default:
                    ids = Enum_SearchString_Info.Intances.Select(i => (int)i.SearchString).ToArray(); enumType = typeof(Enum_SearchString); break;
            }
            var defined = Enum.GetValues(enumType).Cast<int>().Where(v => Enum.GetName(enumType, v) != "None");

            Assert.Equal(defined.OrderBy(v => v), ids.OrderBy(v => v));
        }

        [Fact]
        public void DefaultCostRangeIsTheCurrentCalendarYear()
        {
            int year = DateTime.Now.Year;

            Assert.Equal(new DateTime(year, 1, 1), ReportConfig.GetFromDate_TinhGiaVon_MacDinh());
            Assert.Equal(new DateTime(year, 12, 31), ReportConfig.GetToDate_TinhGiaVon_MacDinh());
        }
    }
}
