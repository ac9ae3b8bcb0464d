using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq;
using SyncDataFromIdentity2NonIdentity;
using SyncDataFromIdentity2NonIdentity.LinQDatas;
using Xunit;

namespace BackEnd.Tests
{
    public class SyncDataFromIdentity2NonIdentityTests
    {
        // The copy run fetches server rows whose TimeStamp is above the local high-water mark, so
        // the order must be: null first, bytes unsigned, a shorter prefix before a longer row.
        [Theory]
        [InlineData(null, null, 0)]
        [InlineData(null, new byte[] { 0 }, -1)]
        [InlineData(new byte[] { 0 }, null, 1)]
        [InlineData(new byte[] { 0, 0, 0, 1 }, new byte[] { 0, 0, 0, 1 }, 0)]
        [InlineData(new byte[] { 1, 2 }, new byte[] { 1, 2, 0 }, -1)]
        [InlineData(new byte[] { 0x80 }, new byte[] { 0x7F }, 1)]
        [InlineData(new byte[] { 0, 0, 0, 0, 0, 0, 0, 0 }, new byte[] { 0, 0, 0, 0, 0, 0, 7, 0xD1 }, -1)]
        public void RowVersionsCompareAsUnsignedBytes(byte[] a, byte[] b, int expectedSign)
        {
            Binary b1 = a == null ? null : new Binary(a);
            Binary b2 = b == null ? null : new Binary(b);
            Assert.Equal(expectedSign, System.Math.Sign(b1.Compare(b2)));
        }

        // Each status line shows the last table and the last error; a new table keeps the error.
        [Fact]
        public void StatusLineKeepsLastTableAndLastError()
        {
            var lines = new List<string>();
            SyncDataFromIdentity2NonIdentityEngineNotifier.SetStatusErrorRun = lines.Add;
            try
            {
                SyncDataFromIdentity2NonIdentityEngineNotifier.SetStatusTable("Update Insert Build");
                SyncDataFromIdentity2NonIdentityEngineNotifier.SetStatusError("timeout");
                SyncDataFromIdentity2NonIdentityEngineNotifier.SetStatusTable("Xong");
            }
            finally
            {
                SyncDataFromIdentity2NonIdentityEngineNotifier.SetStatusErrorRun = null;
            }
            Assert.Equal("Update Insert Build - timeout", lines[1]);
            Assert.Equal("Xong - timeout", lines[2]);
        }

        // The copy context maps its own key-carrying rows together with the WelviNix rows of the
        // tables SyncDataFromIdentity2NonIdentity holds no class for; every table and association of that mix must resolve.
        [Fact]
        public void CopyContextMapsItsRowsAndTheSharedWelviNixRows()
        {
            MetaModel model = new AttributeMappingSource().GetModel(typeof(DataNonIdentityDataContext));
            var tables = model.GetTables().ToList();
            foreach (MetaTable table in tables)
            {
                foreach (MetaAssociation a in table.RowType.Associations)
                {
                    Assert.NotNull(a.OtherType);
                    Assert.Equal(a.ThisKey.Count, a.OtherKey.Count);
                }
            }
            Assert.Contains(tables, t => t.RowType.Type == typeof(Build));
            Assert.Contains(tables, t => t.RowType.Type == typeof(WelviNix.Unit));
            MetaType counter = model.GetMetaType(typeof(Counter));
            Assert.False(counter.IdentityMembers.Single().IsDbGenerated);
        }
    }
}
