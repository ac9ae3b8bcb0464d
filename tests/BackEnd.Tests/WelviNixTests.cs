using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Runtime.Serialization;
using WelviNix;
using WelviNix.Data;
using Xunit;

namespace BackEnd.Tests
{
    public class WelviNixTests
    {
        // Every table, association and stored procedure of the two contexts must resolve: a
        // wrong key name or a one-sided association fails here, not in the first query.
        [Theory]
        [InlineData(typeof(WelviNixDataContext))]
        [InlineData(typeof(SuperMartProcDataContext))]
        public void MappingModelResolvesTablesAssociationsAndFunctions(Type contextType)
        {
            MetaModel model = new AttributeMappingSource().GetModel(contextType);
            int tables = 0;
            foreach (MetaTable table in model.GetTables())
            {
                tables++;
                foreach (MetaAssociation a in table.RowType.Associations)
                {
                    Assert.NotNull(a.OtherType);
                    Assert.NotEmpty(a.ThisKey);
                    Assert.Equal(a.ThisKey.Count, a.OtherKey.Count);
                }
            }
            foreach (MetaFunction f in model.GetFunctions())
            {
                Assert.False(string.IsNullOrEmpty(f.MappedName));
            }
            if (contextType == typeof(WelviNixDataContext))
            {
                Assert.True(tables > 100);
                MetaType build = model.GetMetaType(typeof(Build));
                Assert.Equal("dbo.Build", build.Table.TableName);
                Assert.Contains(build.Associations, a => a.OtherType.Type == typeof(Counter) && a.IsForeignKey);
            }
        }

        // Adding a row to its parent's set points the row back at the parent and copies the key;
        // removing it clears the reference.
        [Fact]
        public void ParentSetsAndReferencesStayInStep()
        {
            var counter = new Counter { CounterId = 12 };
            var build = new Build();
            counter.Builds.Add(build);
            Assert.Same(counter, build.Counter);
            Assert.Equal(12, build.CounterId);
            counter.Builds.Remove(build);
            Assert.Null(build.Counter);

            var ioStock = new IOStock { IOStockId = 40 };
            var line = new IODetail();
            line.IOStock = ioStock;
            Assert.Contains(line, ioStock.IODetails);
            Assert.Equal(40, line.IOStockId);

            var stock = new Stock { StockId = 3 };
            var inventory = new Inventory { Stock = stock };
            Assert.Contains(inventory, stock.Inventories);
            Assert.Equal(3, inventory.StockId);
            Assert.Throws<ForeignKeyReferenceAlreadyHasValueException>(() => inventory.StockId = 4);
        }

        // CloneWithSerializer sends entities through the data contract serializer: the columns
        // come back, unloaded sets are left out and the copy gets working sets again.
        [Fact]
        public void DataContractCopyKeepsColumnsAndRebuildsSets()
        {
            var build = new Build { BuildId = 5, IONumber = "HD0005", TotalMoney = 125000m, EntDate = new DateTime(2020, 3, 1) };
            var serializer = new DataContractSerializer(typeof(Build));
            Build copy;
            using (var ms = new MemoryStream())
            {
                serializer.WriteObject(ms, build);
                ms.Position = 0;
                copy = (Build)serializer.ReadObject(ms);
            }
            Assert.Equal("HD0005", copy.IONumber);
            Assert.Equal(125000m, copy.TotalMoney);
            Assert.Equal(new DateTime(2020, 3, 1), copy.EntDate);
            var payment = new CustomerPayment();
            copy.CustomerPayments.Add(payment);
            Assert.Same(copy, payment.Build);
        }

        // The two voucher type switches: choosing one kind clears the other kind's amount and
        // both bound switches are told to refresh.
        [Fact]
        public void VoucherTypeSwitchClearsTheOtherAmount()
        {
            var voucher = new Voucher { DiscountType = true, DiscountMoney = 5, DiscountPercent = 10 };
            var raised = new List<string>();
            voucher.PropertyChanged += (s, e) => raised.Add(e.PropertyName);
            voucher.IM_VoucherType_Percent = true;
            Assert.False(voucher.DiscountType);
            Assert.Equal(0, voucher.DiscountMoney);
            Assert.Equal(10, voucher.DiscountPercent);
            Assert.Contains("IM_VoucherType_Money", raised);

            voucher.IM_VoucherType_Money = true;
            Assert.True(voucher.IM_VoucherType_Money);
            Assert.Equal(0, voucher.DiscountPercent);
        }

        // Search boxes match names without Vietnamese marks.
        [Fact]
        public void UnsignedNameDropsTheMarks()
        {
            var material = new MaterialInfo { MaterialName = "Sữa tươi" };
            Assert.Equal("Sua tuoi", material.MaterialNameUnsign);
        }

        // A renamed customer is searched by the new name, also after the old one was read.
        [Fact]
        public void UnsignedNameFollowsARename()
        {
            var customer = new CusFriendlyInfo { CusFriendlyName = "Nguyễn An" };
            Assert.Equal("Nguyen An", customer.CusFriendlyNameUnsign);
            customer.CusFriendlyName = "Trần Bình";
            Assert.Equal("Tran Binh", customer.CusFriendlyNameUnsign);
        }

        // A sale setting or a debt put on a supplier whose lists were never loaded joins them.
        [Fact]
        public void RowsPutOnASupplierJoinItsLists()
        {
            var supplier = new Supplier { SupplierId = 7 };
            var setting = new CustomerConfig4Sale { Supplier = supplier };
            var debt = new SupplierDebt { Supplier = supplier };
            Assert.Contains(setting, supplier.CustomerConfig4Sales);
            Assert.Contains(debt, supplier.SupplierDebts);
            Assert.Equal(7, debt.SupplierId);
        }

        // Bills, stock slips, transfers, debts and the rest are inserted without a key and the
        // key is read back, so WelviNix leaves it to the database. SyncDataFromIdentity2NonIdentity copies the same tables
        // into the non-identity database with their keys, so its own classes send the key.
        [Fact]
        public void InsertedRowsTakeTheDatabaseKeyWhileTheCopyKeepsItsOwn()
        {
            MetaModel welviNix = new AttributeMappingSource().GetModel(typeof(WelviNixDataContext));
            Type copyContext = typeof(SyncDataFromIdentity2NonIdentity.LinQDatas.DataNonIdentityDataContext);
            MetaModel copy = new AttributeMappingSource().GetModel(copyContext);
            string[] shared = { "Build", "IOStock", "IODetail", "Order_IOStock", "ChangeStock", "ChangeDetail",
                "RequireChangeStock", "RequireChangeDetail", "OrderDetail", "SupplierDebt", "Inventory",
                "AccountSystem", "TaxType", "Client", "Log4SyncClient", "Company", "MaterialSupplier",
                "MaterialPrice4Branch", "DisCountOnBuildByTotalMoney" };
            foreach (string name in shared.Concat(new[] { "BuildDetail", "ChangeDetailG", "Log4SyncServer" }))
            {
                Type t = typeof(Build).Assembly.GetType("WelviNix." + name, true);
                Assert.True(welviNix.GetMetaType(t).IdentityMembers.Single().IsDbGenerated, name);
            }
            foreach (string name in shared)
            {
                Type t = copyContext.Assembly.GetType("SyncDataFromIdentity2NonIdentity.LinQDatas." + name, true);
                MetaTable table = copy.GetTables().Single(x => x.RowType.Type == t);
                Assert.False(table.RowType.IdentityMembers.Single().IsDbGenerated, name);
            }
        }
    }
}
