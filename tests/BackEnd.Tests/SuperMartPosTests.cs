using System;
using System.Collections.Generic;
using SuperMartPos.SellShops;
using WelviNix;
using Xunit;

namespace BackEnd.Tests
{
    // The sales screen is a WPF control that saves through SQL Server; the bill rules it applies
    // are tested here.
    public class SuperMartPosTests
    {
        static BuildDetail Line(MaterialInfo material, double quantity)
        {
            var line = new BuildDetail { Quantity = quantity };
            BuildRules.SetMaterial(line, material);
            return line;
        }

        // A bill: scanning one material twice gives one line; the totals hold the VAT in the price.
        [Fact]
        public void BillLinesAndTotals()
        {
            var milk = new MaterialInfo { MaterialCode = "0893001", MaterialName = "Sữa tươi", SellPrice = 11000m, VOut = 10 };
            var bread = new MaterialInfo { MaterialCode = "0893002", MaterialName = "Bánh mì", SellPrice = 5000m, VOut = 0 };
            var lines = new List<BuildDetail>();

            var first = BuildRules.AddLine(lines, Line(milk, 1));
            Assert.Same(first, BuildRules.AddLine(lines, Line(milk, 2)));
            BuildRules.AddLine(lines, Line(bread, 1.5));

            Assert.Equal(2, lines.Count);
            Assert.Equal(3d, first.Quantity);
            Assert.Equal(33000m, first.TotalPrice);
            Assert.Equal("0893001", first.ItemCode);
            Assert.Equal(10, first.VAT);

            var build = new Build();
            BuildRules.ComputeTotals(build, lines);
            Assert.Equal(40500m, build.TradeMoney);
            Assert.Equal(3000m, build.VATMoney);
            Assert.Equal(40500m, build.TotalMoney);
        }

        // The same code at another price (price changed during the day) stays a line of its own.
        [Fact]
        public void SameCodeAtAnotherPriceIsANewLine()
        {
            var lines = new List<BuildDetail>();
            BuildRules.AddLine(lines, new BuildDetail { ItemCode = "A1", Price = 1000m, Quantity = 1 });
            BuildRules.AddLine(lines, new BuildDetail { ItemCode = "A1", Price = 1200m, Quantity = 1 });

            Assert.Equal(2, lines.Count);
            Assert.Equal(1200m, lines[1].TotalPrice);
        }

        [Fact]
        public void BillNumberPrefixNamesCounterAndMonth()
        {
            Assert.Equal("HDQ01-2403-", BuildRules.NumberPrefix(new CounterInfo { CounterCode = "Q01" }, new DateTime(2024, 3, 17)));
            Assert.Equal("HD-2403-", BuildRules.NumberPrefix(null, new DateTime(2024, 3, 17)));
        }
    }
}
