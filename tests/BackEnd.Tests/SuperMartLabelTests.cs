using System;
using System.IO;
using SuperMartLabel.Datas;
using XMLDataSerializer;
using Xunit;

namespace BackEnd.Tests
{
    // The label screens' "Lưu"/"Mở" buttons keep the print queue in a file through XMLData; what
    // is saved must come back with the codes, names, prices and label counts that the Excel
    // export prints.
    public class SuperMartLabelTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance per test, so each test gets its own file, and Dispose
        /// removes it.
        /// </summary>
        readonly string path = Path.Combine(Path.GetTempPath(), "label_" + Guid.NewGuid().ToString("N"));
        public void Dispose() { if (File.Exists(path)) File.Delete(path); }

        [Fact]
        public void GoodsLabelQueueSavedIsOpenedAgain()
        {
            Assert.True(XMLData<Material4Print>.SaveAllEntities(path,
                new Material4Print { BarCode = "0893001", MaterialCode = "0893001", MaterialName = "Sữa tươi", SellPrice = 12500m, UnitName = "Hộp", SupplierCode = "NCC01", Quanlity = 3 },
                new Material4Print { BarCode = "0893002", MaterialCode = "0893002", MaterialName = "Bánh", SellPrice = 5000m, Quanlity = 1 }));

            Material4Print[] read = XMLData<Material4Print>.GetAllEntities(path);

            Assert.Equal(2, read.Length);
            // Entries come back in the order they were saved.
            Assert.Equal("0893001", read[0].BarCode);
            Assert.Equal("Sữa tươi", read[0].MaterialName);
            Assert.Equal(12500m, read[0].SellPrice);
            Assert.Equal("Hộp", read[0].UnitName);
            Assert.Equal("NCC01", read[0].SupplierCode);
            Assert.Equal(3, read[0].Quanlity);
            Assert.Equal("0893002", read[1].MaterialCode);
        }

        [Fact]
        public void CustomerLabelQueueSavedIsOpenedAgain()
        {
            // Saving to a path another test also used would give a count other than one, so the
            // per-test file matters here.
            Assert.True(XMLData<CustomerCard4Print>.SaveAllEntities(path,
                new CustomerCard4Print { BarCode = "0012345", CusFriendCode = "KH01", CusFriendName = "Nguyễn Văn A", Quanlity = 2 }));

            CustomerCard4Print[] read = XMLData<CustomerCard4Print>.GetAllEntities(path);

            Assert.Single(read);
            Assert.Equal("0012345", read[0].BarCode);
            Assert.Equal("KH01", read[0].CusFriendCode);
            // Vietnamese diacritics must survive the XML round trip.
            Assert.Equal("Nguyễn Văn A", read[0].CusFriendName);
            Assert.Equal(2, read[0].Quanlity);
        }
    }
}
