using System.ComponentModel;
using System.Data.Linq.Mapping;
using System.Runtime.Serialization;
using CloneHelper;
using Xunit;

namespace BackEnd.Tests
{
    public class CloneHelperTests
    {
        /// <summary>
        /// Item mirrors a LINQ to SQL entity. The Column attributes mark what CopyDBMLEntityFields
        /// copies, and DataMember marks what CloneWithSerializer carries.
        /// </summary>
        [Table(Name = "dbo.Item")]
        [DataContract]
        public class Item : INotifyPropertyChanged
        {
            private long _ItemId;
            private string _Code;
            private string _SyncCode;
            public event PropertyChangedEventHandler PropertyChanged;

            [Column(Storage = "_ItemId", IsPrimaryKey = true, IsDbGenerated = true)]
            [DataMember]
            public long ItemId { get { return _ItemId; } set { _ItemId = value; Raise("ItemId"); } }
            [Column(Storage = "_Code")]
            [DataMember]
            public string Code { get { return _Code; } set { _Code = value; Raise("Code"); } }
            [Column(Storage = "_SyncCode")]
            [DataMember]
            public string SyncCode { get { return _SyncCode; } set { _SyncCode = value; Raise("SyncCode"); } }
            // Not a column: never copied.
            public string Note { get; set; }

            void Raise(string name) { if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(name)); }
        }

        [Fact]
        public void CopyCopiesEveryColumnThroughTheSetters()
        {
            var source = new Item { ItemId = 7, Code = "A01", SyncCode = "S", Note = "n" };
            var dest = new Item();
            int changes = 0;
            // Counting PropertyChanged shows that the copy goes through the public setters, not
            // the storage fields, and raises one event per copied column.
            dest.PropertyChanged += (s, e) => changes++;

            source.CopyDBMLEntityFields(dest);

            Assert.Equal(7, dest.ItemId);
            Assert.Equal("A01", dest.Code);
            Assert.Equal("S", dest.SyncCode);
            Assert.Null(dest.Note);
            // Three columns give three events. Note has no Column attribute, so it is neither
            // copied nor raises an event.
            Assert.Equal(3, changes);
        }

        [Fact]
        public void CopyWithoutKeyKeepsTheTargetKeyAndTheIgnoredFields()
        {
            // A synced row found by its sync code keeps its local id and the named fields.
            var incoming = new Item { ItemId = 99, Code = "NEW", SyncCode = "remote" };
            var existing = new Item { ItemId = 3, Code = "OLD", SyncCode = "local" };

            // With false the target keeps its own primary key, and the names that follow list
            // further columns to leave alone.
            CloneHelper.CloneHelper.CopyDBMLEntityFields(incoming, existing, false, "SyncCode");

            Assert.Equal(3, existing.ItemId);
            Assert.Equal("NEW", existing.Code);
            Assert.Equal("local", existing.SyncCode);
        }

        [Fact]
        public void CloneWithSerializerGivesASeparateCopyOfTheContract()
        {
            var source = new Item { ItemId = 5, Code = "X", Note = "not in contract" };

            var copy = source.CloneWithSerializer();

            Assert.NotSame(source, copy);
            Assert.Equal(5, copy.ItemId);
            Assert.Equal("X", copy.Code);
            // Note has no DataMember, so the serializer drops it and the copy gets null.
            Assert.Null(copy.Note);
        }

        [Fact]
        public void CloneGivesANewEntityWithTheSameColumns()
        {
            var source = new Item { ItemId = 4, Code = "C" };

            var copy = CloneHelper.CloneHelper<Item>.Clone(source);

            Assert.NotSame(source, copy);
            Assert.Equal(4, copy.ItemId);
            Assert.Equal("C", copy.Code);
            // A null source gives null instead of throwing.
            Assert.Null(CloneHelper.CloneHelper<Item>.Clone(null));
        }
    }
}
