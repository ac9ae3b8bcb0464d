using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data.Linq.Mapping;
using System.Linq;
using DBMLHelper;
using DBMLHelper.Support;
using Shared.DBML;
using Xunit;

namespace BackEnd.Tests
{
    public class DBMLHelperTests
    {
        /// <summary>
        /// Only Code raises the change events. The tracker test relies on this to see b as
        /// modified.
        /// </summary>
        [Table(Name = "dbo.Order")]
        public class Order : INotifyPropertyChanged, INotifyPropertyChanging
        {
            private long _OrderId;
            private string _Code;
            private decimal _Total;
            public event PropertyChangedEventHandler PropertyChanged;
            public event PropertyChangingEventHandler PropertyChanging;

            [Column(Storage = "_OrderId", IsPrimaryKey = true)]
            public long OrderId { get { return _OrderId; } set { _OrderId = value; } }
            [Column(Storage = "_Code")]
            public string Code { get { return _Code; } set { _Code = value; Changed("Code"); } }
            [Column(Storage = "_Total")]
            public decimal Total { get { return _Total; } set { _Total = value; } }
            public string NotAColumn { get; set; }

            void Changed(string name)
            {
                if (PropertyChanging != null) PropertyChanging(this, new PropertyChangingEventArgs(name));
                if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }

        /// <summary>
        /// No column is marked as primary key, and the table name has no "dbo." prefix.
        /// </summary>
        [Table(Name = "Note")]
        public class NoKey
        {
            [Column(Storage = "_Text")]
            public string Text { get; set; }
        }

        static IQueryable<Order> Orders()
        {
            return new[]
            {
                new Order { OrderId = 1, Code = "B", Total = 10m },
                new Order { OrderId = 2, Code = "A", Total = 30m },
                new Order { OrderId = 3, Code = "C", Total = 20m },
            }.AsQueryable();
        }

        [Fact]
        public void TableDefReadsTheMappingWithoutDboAndFallsBackToID()
        {
            TableDef order = DataContextHelper.GetTableDef<Order>();
            // The "dbo." prefix of the mapped name is dropped.
            Assert.Equal("Order", order.TableName);
            Assert.Equal("OrderId", order.PKFieldName);

            TableDef note = DataContextHelper.GetTableDef<NoKey>();
            Assert.Equal("Note", note.TableName);
            // With no IsPrimaryKey column the key name falls back to "ID", even though NoKey has
            // no such property.
            Assert.Equal("ID", note.PKFieldName);
        }

        [Fact]
        public void KeyExpressionsSelectAndMatchTheKey()
        {
            var byKey = DataContextHelper.Build_Expression_EqualPK<Order, long>(2);
            Assert.Equal("A", Orders().Single(byKey).Code);

            var key = DataContextHelper.Build_Expression_PK<Order, long>();
            // The key selector keeps the source order: 1, 2, 3.
            Assert.Equal(new long[] { 1, 2, 3 }, Orders().Select(key).ToArray());
        }

        [Fact]
        public void FieldExpressionsCompareTheNamedField()
        {
            Assert.Equal("C", Orders().Single(DataContextHelper.Build_Expression_Equal<Order, string>("Code", "C")).Code);
            // Greater and LessThan are strict. A limit of 10 excludes order 1 from Greater, and a
            // limit of 20 excludes order 3 from LessThan.
            Assert.Equal(new long[] { 2, 3 }, Orders().Where(DataContextHelper.Build_Expression_Greater<Order, decimal>("Total", 10m)).Select(o => o.OrderId).ToArray());
            Assert.Equal(new long[] { 1 }, Orders().Where(DataContextHelper.Build_Expression_LessThan<Order, decimal>("Total", 20m)).Select(o => o.OrderId).ToArray());
            Assert.Equal(new[] { "B", "A", "C" }, Orders().Select(DataContextHelper.Build_Expression_FIELD<Order, string>("Code")).ToArray());
        }

        [Fact]
        public void RequestInfoFiltersOrdersAndPages()
        {
            // PageIndex counts from zero, so with PageSize 1 index 1 is the second row. The @0
            // placeholder is filled from the first entry of FilterParams.
            var request = new RequestInfo { Filter = "Total >= @0", OrderBy = "Code desc", PageSize = 1, PageIndex = 1 };
            request.FilterParams.Add(20m);

            Order[] page = DataContextHelper.DoGetGenericEntities(Orders(), request);

            // Total >= 20 gives A and C; by code descending: C, A; the second page of one is A.
            Assert.Equal("A", page.Single().Code);
            // The count applies the filter but not the paging, so it finds two matches, not one.
            Assert.Equal(2, DataContextHelper.DoCountEntities(Orders(), request));
        }

        [Fact]
        public void SeveralOrderFieldsSortByTheFirstThenTheNext()
        {
            var orders = new[]
            {
                new Order { OrderId = 1, Code = "B", Total = 20m },
                new Order { OrderId = 2, Code = "A", Total = 30m },
                new Order { OrderId = 3, Code = "B", Total = 10m },
            }.AsQueryable();

            Order[] sorted = DataContextHelper.DoGetGenericEntities<Order, object>(orders, o => o.Code, o => o.Total);

            // Code ascending puts A (order 2) first. The two Bs are then ordered by Total: 10
            // (order 3) before 20 (order 1).
            Assert.Equal(new long[] { 2, 3, 1 }, sorted.Select(o => o.OrderId).ToArray());
        }

        [Fact]
        public void EnsureNotInvalidNullEmptiesOnlyNullStringColumns()
        {
            var order = new Order();

            // Only null string properties that are columns become empty. NotAColumn stays null.
            EntityHelper.EnsureNotInvalidNull(order);

            Assert.Equal(string.Empty, order.Code);
            Assert.Null(order.NotAColumn);
        }

        [Fact]
        public void TrackerReportsInsertsUpdatesAndDeletes()
        {
            var a = new Order { Code = "a" };
            var b = new Order { Code = "b" };
            var c = new Order { Code = "c" };
            var list = new ObservableCollection<Order> { a, b, c };
            // The tracker takes a, b and c as the originals, the list as it stands at this point.
            var tracker = new ObservableCollectionTracker<Order>(list);
            var d = new Order { Code = "d" };

            list.Remove(a);
            b.Code = "b2";
            list.Add(d);
            // b stays in the list but counts as an update because its Code setter raised the
            // change events. c, untouched, is the only unchanged item.
            ChangeSet<Order> changes = tracker.GetChangeSet(true);

            Assert.Equal(new[] { a }, changes.Deletes);
            Assert.Equal(new[] { d }, changes.Inserts);
            Assert.Equal(new[] { b }, changes.Updates);
            Assert.Equal(new[] { c }, changes.Unchanges);
            Assert.Equal(EnumItemChangeStatus.Original, tracker.CheckItemChangeStatus(c));
            Assert.Equal(EnumItemChangeStatus.Modified, tracker.CheckItemChangeStatus(b));
            Assert.Equal(EnumItemChangeStatus.New, tracker.CheckItemChangeStatus(d));
        }
    }
}
