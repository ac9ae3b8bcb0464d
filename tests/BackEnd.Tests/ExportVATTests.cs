using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq;
using DBMLHelper.Linq2SQL;
using ExportVAT.DataBases;
using Xunit;

namespace BackEnd.Tests
{
    public class ExportVATTests
    {
        // The report reads dbo.VATBill through a plain DataContext, filters on the buyer's fields
        // and loads each bill's lines with it (PrefetchPaths v => v.VATBillDetails): the mapping
        // and the load option must both resolve.
        [Fact]
        public void VATBillMapsItsFilteredColumnsAndLoadsItsLines()
        {
            MetaType bill = new AttributeMappingSource().GetModel(typeof(DataContext)).GetMetaType(typeof(VATBill));

            Assert.Equal("dbo.VATBill", bill.Table.TableName);
            foreach (string column in new[] { "EntDate", "Customer", "CompanyName", "Address", "CusCode", "TaxCode" })
                Assert.Contains(bill.PersistentDataMembers, m => m.Name == column && !m.IsAssociation);
            MetaAssociation lines = bill.Associations.Single(a => a.ThisMember.Name == "VATBillDetails");
            Assert.Equal(typeof(VATBillDetail), lines.OtherType.Type);
            Assert.Equal("VATBillId", lines.ThisKey.Single().Name);
            Assert.Equal("VATBillId", lines.OtherKey.Single().Name);

            DataLoadOptions options = new PrefetchPaths().Add<VATBill>(v => v.VATBillDetails);
            Assert.NotNull(options);
        }
    }
}
