using System.Linq;
using SupermartCheckStock.Datas;
using Xunit;

namespace BackEnd.Tests
{
    // The stock-check screen is WPF and reads SQL Server; the counted/book quantity rules of its
    // rows are tested.
    public class SupermartCheckStockTests
    {
        private static CheckStock Row(float book)
        {
            return new CheckStock { ItemCode = "A1", InventoryQuantity = book, RealQuantity = book };
        }

        [Theory]
        [InlineData(10f, 7f, -3f)]
        [InlineData(10f, 12f, 2f)]
        [InlineData(10f, 10f, 0f)]
        public void CountedQuantityGivesTheDifferenceFromBook(float book, float counted, float difference)
        {
            var row = Row(book);
            row.UpdateInfoWithRealQuantity(counted);
            Assert.Equal(difference, row.DistanceQuantity);

            var back = Row(book);
            back.UpdateInfoWithDistanceQuantity(difference);
            Assert.Equal(counted, back.RealQuantity);
        }

        [Fact]
        public void EditedRowKeepsCountAndDifferenceInStepOnceSelected()
        {
            var row = Row(10f);
            row.RealQuantity = 8f;
            Assert.Equal(0f, row.DistanceQuantity);

            row.SetupAutoCompute();
            row.SetupAutoCompute();
            var changed = new System.Collections.Generic.List<string>();
            row.PropertyChanged += (s, e) => changed.Add(e.PropertyName);
            row.RealQuantity = 6f;
            Assert.Equal(-4f, row.DistanceQuantity);
            Assert.Equal(new[] { "DistanceQuantity", "RealQuantity" }, changed.OrderBy(n => n));
            changed.Clear();
            row.DistanceQuantity = 1f;
            Assert.Equal(11f, row.RealQuantity);
            Assert.Equal(new[] { "DistanceQuantity", "RealQuantity" }, changed.OrderBy(n => n));

            // A count far from book keeps what was typed: the raised difference computes nothing back.
            row.RealQuantity = 0.3f;
            Assert.Equal(0.3f, row.RealQuantity);
        }
    }
}
