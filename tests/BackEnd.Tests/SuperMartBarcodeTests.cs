using System;
using System.IO;
using SuperMartLabel.Datas;
using Xunit;

namespace BackEnd.Tests
{
    public class SuperMartBarcodeTests
    {
        [Fact]
        public void Export2TextFile_WritesHeaderThenOneRowPerLabel()
        {
            // A fresh name per run keeps concurrent runs from writing the same file.
            string path = Path.Combine(Path.GetTempPath(), "tem_" + Guid.NewGuid().ToString("N") + ".txt");
            var rows = new[]
            {
                new Material4Print { BarCode = "8930001", MaterialName = "Sữa", SellPrice = 12500m, Quanlity = 2 },
                new Material4Print { BarCode = "8930002", MaterialName = "Bánh", SellPrice = 5000m, Quanlity = 0 },
            };
            try
            {
                Assert.True(Material4Print.Export2TextFile(rows, path));

                // The header comes first. The row with Quanlity 0 writes nothing, and the row with
                // Quanlity 2 writes its line twice.
                Assert.Equal(new[] { "BarCode\tMaterialName\tSellPrice", "8930001\tSữa\t12500", "8930001\tSữa\t12500" },
                    File.ReadAllLines(path));
            }
            finally
            {
                File.Delete(path);
            }
        }
    }
}
