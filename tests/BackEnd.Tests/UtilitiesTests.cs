using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using Utilities.ConverterUtility;
using Utilities.Enumerable;
using Utilities.FileFolder;
using Utilities.Filter;
using Utilities.ListHelper;
using Utilities.SerializerHelper;
using Utilities.Shared;
using Utilities.ValueType;
using Xunit;
using IntCompareType = PagingFilter.Filter.IntCompareType;
using StringCompareType = PagingFilter.Filter.StringCompareType;
using EnumerableListHelper = Utilities.Enumerable.ListHelper;

namespace BackEnd.Tests
{
    // The number, date and total converters and the validator's rules implement WPF's
    // IValueConverter (PresentationFramework), which Mono cannot load, so they are not tested here.
    public class UtilitiesTests
    {
        /// <summary>
        /// Goods is a data contract, so the serializer round trip and the property-path selector
        /// below can both work on it.
        /// </summary>
        [DataContract]
        public class Goods
        {
            [DataMember] public string Name { get; set; }
            [DataMember] public decimal Price { get; set; }
        }

        [Fact]
        public void SerializerRoundTripsAnItemAndAnArrayAndGivesNullForBadData()
        {
            // A name with Vietnamese marks shows that non-ASCII letters survive the round trip.
            // The decimal shows that the price comes back exact.
            var back = SerializerHelper.Deserialize<Goods>(SerializerHelper.Serialize(new Goods { Name = "Sữa tươi", Price = 12500m }));
            Assert.Equal("Sữa tươi", back.Name);
            Assert.Equal(12500m, back.Price);

            var items = SerializerHelper.DeserializeArray<Goods>(SerializerHelper.SerializeArray(new[] { new Goods { Name = "A" }, new Goods { Name = "B" } }));
            Assert.Equal(new[] { "A", "B" }, items.Select(i => i.Name));

            // Bytes that are not a valid payload give null rather than an exception.
            Assert.Null(SerializerHelper.Deserialize<Goods>(new byte[] { 1, 2, 3 }));
            // A single serialized item read as an array gives null, so the two forms cannot stand
            // in for each other.
            Assert.Null(SerializerHelper.DeserializeArray<Goods>(SerializerHelper.Serialize(new Goods())));
        }

        [Fact]
        public void FileHelperWritesAndReadsBytesAndUtf8Chars()
        {
            // A new Guid in the name keeps repeated or parallel runs from sharing a file. The
            // finally block deletes the file even when an assertion fails.
            string path = Path.Combine(Path.GetTempPath(), "UtilitiesTests_" + Guid.NewGuid().ToString("N"));
            try
            {
                // Reading a file that does not exist yet gives null, not an exception.
                Assert.Null(FileBinaryHelper.ReadFile_Bytes(path));
                // 0 and 255 are the two ends of the byte range, so any trimming or sign change
                // would show here.
                Assert.True(FileBinaryHelper.WriteFile(path, new byte[] { 0, 7, 255 }));
                Assert.Equal(new byte[] { 0, 7, 255 }, FileBinaryHelper.ReadFile_Bytes(path));

                // This writes chars over the bytes written above at the same path. The marked
                // letters need more than one UTF-8 byte each.
                Assert.True(FileBinaryHelper.WriteFile(path, "Hóa đơn".ToCharArray()));
                Assert.Equal("Hóa đơn", new string(FileBinaryHelper.ReadFile_Chars(path)));
            }
            finally { File.Delete(path); }
        }

        [Fact]
        public void GetDataOrdersThenTakesTheRequestedPage()
        {
            var source = new[] { "e", "a", "d", "b", "c" };
            // PageIndex counts from zero: with 2 per page, index 1 is the third and fourth items
            // of the sorted list, "c" and "d".
            var request = new RequestInfo { PageSize = 2, PageIndex = 1 };
            Assert.Equal(new[] { "c", "d" }, EnumerableHelper.GetData(request, source, s => s));

            // PageSize 0 turns paging off. The whole list still comes back sorted.
            request.PageSize = 0;
            Assert.Equal(new[] { "a", "b", "c", "d", "e" }, EnumerableHelper.GetData(request, source, s => s));
        }

        [Fact]
        public void GetDataWithoutARequestGivesTheWholeOrderedList()
        {
            Assert.Equal(new[] { "a", "b", "c" }, EnumerableHelper.GetData(null, new[] { "c", "a", "b" }, s => s));
        }

        [Fact]
        public void StringToBytesKeepsBothBytesOfVietnameseLetters()
        {
            // The bytes must equal Encoding.Unicode's two bytes per char, so letters above 255
            // such as "ơ" keep their high byte.
            Assert.Equal(Encoding.Unicode.GetBytes("Hóa đơn"), "Hóa đơn".StringToBytes());
        }

        [Fact]
        public void UpdateListReplacesTheMatchAtItsPosition()
        {
            var list = new List<string> { "a", "b", "c" };
            // The predicate gets the list item first and the new value second. Only the match is
            // replaced, and it stays at its index.
            EnumerableListHelper.UpdateList(list, "B", (x, y) => x.ToUpper() == y);
            Assert.Equal(new[] { "a", "B", "c" }, list);

            // With no match the list is left as it was; nothing is appended.
            EnumerableListHelper.UpdateList(list, "X", (x, y) => x == "zz");
            Assert.Equal(new[] { "a", "B", "c" }, list);

            // The other overloads take a one-argument predicate, or the old value itself.
            EnumerableListHelper.UpdateList(list, "C", x => x == "c");
            EnumerableListHelper.UpdateList(list, "a", "A");
            Assert.Equal(new[] { "A", "B", "C" }, list);
        }

        [Fact]
        public void RemoveOneRemovesEveryMatchFromListsAndObservableCollections()
        {
            var list = new List<string> { "x", "a", "x", "x", "b" };
            // RemoveOne removes every match, including adjacent ones, not just the first. List and
            // ObservableCollection behave the same.
            list.RemoveOne(s => s == "x");
            Assert.Equal(new[] { "a", "b" }, list);

            var collection = new ObservableCollection<string> { "x", "x", "a" };
            collection.RemoveOne(s => s == "x");
            Assert.Equal(new[] { "a" }, collection);
        }

        [Theory]
        [InlineData("abcde", 2, "cdeab")]
        [InlineData("abcde", 0, "abcde")]
        public void ScrollRotatesLeft(string s, int step, string expected)
        {
            // Scroll(2) moves the first two chars to the end: "abcde" becomes "cdeab". Step 0
            // leaves the string unchanged.
            Assert.Equal(expected, s.Scroll(step));
        }

        [Theory]
        [InlineData("abc", "12345", "a1b2c345")]
        [InlineData("abcd", "12", "a1b2cd")]
        [InlineData(null, "12", "12")]
        [InlineData("ab", "", "ab")]
        [InlineData(null, null, "")]
        public void MergeInterleavesAndKeepsTheLongerTail(string s1, string s2, string expected)
        {
            // Chars alternate, starting with s1, and the rest of the longer string is appended.
            // Null counts as empty, so two nulls give "".
            Assert.Equal(expected, s1.Merge(s2));
        }

        [Theory]
        [InlineData("abcd", "badc")]
        [InlineData("abc", "ba0c")]
        [InlineData("", "")]
        public void SwapExchangesEachPairPaddingOddLengths(string s, string expected)
        {
            // Each pair of chars is exchanged. An odd length gets '0' inserted before the last
            // char: "abc" becomes "ba0c".
            Assert.Equal(expected, s.Swap());
        }

        [Fact]
        public void GetStringNumberCountsUpAndCuts()
        {
            // Counting up gives "0123456789" (10 chars), then "10" brings it to 12, where it is
            // cut.
            Assert.Equal("012345678910", StringHelper.GetStringNumber(12));
            Assert.Equal(string.Empty, ((object)null).EnsureStringNotNull());
        }

        /// <summary>
        /// Each clause is tagged with the index its parameter gets, so the expected text shows
        /// parameter positions. A null clause returns false and adds nothing.
        /// </summary>
        class FakeFilter : IFilterControl
        {
            readonly string clause;
            public FakeFilter(string clause) { this.clause = clause; }
            public bool AddFilter(PageFilterInfo page)
            {
                if (clause == null) return false;
                page.Filter += clause + "@" + page.FilterParams.Count;
                page.FilterParams.Add(clause);
                return true;
            }
            public void ClearFilter() { }
        }

        [Theory]
        [InlineData("A", null, "C", "A@0 && C@1")]
        [InlineData("A", "B", null, "A@0 && B@1")]
        [InlineData(null, null, "C", "C@0")]
        [InlineData(null, null, null, "")]
        public void FilterContainerJoinsChildFiltersAndRebuildsParameters(string a, string b, string c, string expected)
        {
            var container = new FilterContainer();
            var first = new FakeFilter(a);
            container.AddChildFilter(first);
            // The same child added twice is used once: no expected text repeats "A".
            container.AddChildFilter(first);
            container.AddChildFilter(new FakeFilter(b));
            container.AddChildFilter(new FakeFilter(c));

            // A stale filter and parameter are set first to show that SetFilter starts from empty
            // instead of appending.
            var page = new PageFilterInfo { Filter = "old", FilterParams = new System.Collections.ArrayList { "old" } };
            container.SetFilter(page);

            Assert.Equal(expected, page.Filter);
            // Each '@' marks one parameter. "" splits into one piece, which gives 0.
            Assert.Equal(expected.Split('@').Length - 1, page.FilterParams.Count);
        }

        [Theory]
        [InlineData("Bánh Mì Thịt", "mì", StringCompareType.Contain, true)]
        [InlineData("Bánh Mì Thịt", "BÁNH", StringCompareType.StartWith, true)]
        [InlineData("Bánh Mì Thịt", "thịt", StringCompareType.EndWith, true)]
        [InlineData("Bánh Mì Thịt", "bánh mì", StringCompareType.Equal, false)]
        [InlineData("Bánh Mì", "bánh mì", StringCompareType.Equal, true)]
        public void StringCompareIgnoresCase(string source, string compare, StringCompareType type, bool expected)
        {
            // Case is ignored even for marked capitals such as "Á". Equal needs the whole string
            // to match.
            Assert.Equal(expected, StringCompareManager.IsTheSame(source, compare, new FilterStringCompare { Type = type }));
        }

        [Theory]
        [InlineData(5, 5, IntCompareType.Equal, true)]
        [InlineData(4, 5, IntCompareType.LessThan, true)]
        [InlineData(5, 5, IntCompareType.LessThanOrEqual, true)]
        [InlineData(5, 5, IntCompareType.GreaterThan, false)]
        [InlineData(6, 5, IntCompareType.GreaterThanOrEqual, true)]
        public void IntCompareAppliesTheChosenOperator(int source, int compare, IntCompareType type, bool expected)
        {
            Assert.Equal(expected, IntCompareManager.IsTheSame(source, compare, new FilterIntCompare { Type = type }));
        }

        [Fact]
        public void SelectorReadsTheValuePathOrGivesTheItem()
        {
            var goods = new Goods { Name = "Gạo" };
            Assert.Equal("Gạo", SelectorHelper.GetValueFromItem("Name", goods));
            // An empty path gives back the item itself.
            Assert.Same(goods, SelectorHelper.GetValueFromItem("", goods));
        }
    }
}
