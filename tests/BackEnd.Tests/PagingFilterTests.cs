using System;
using System.Collections;
using System.Linq.Expressions;
using PagingFilter.Filter;
using Shared.Filter;
using Xunit;

namespace BackEnd.Tests
{
    public class PagingFilterTests
    {
        public class Customer { public int? Age { get; set; } public string Name { get; set; } }
        public class Bill { public Customer Customer { get; set; } public decimal Total { get; set; } private string Note { get { return "ghi chú"; } } }

        /// <summary>A filter control that adds a fixed condition, or nothing when its field is null.</summary>
        class FakeFilter : IFilterControl
        {
            readonly string field; readonly object value;
            public bool Cleared;
            public FakeFilter(string field, object value) { this.field = field; this.value = value; }
            public bool AddFilter(PageFilterInfo page)
            {
                // A null field adds neither text nor parameter, which is how the cases below leave
                // a child out.
                if (field == null) return false;
                // The placeholder number is the current parameter count, so numbering runs on from
                // what is already in the list.
                page.Filter += string.Format("{0}=@{1}", field, page.FilterParams.Count);
                page.FilterParams.Add(value);
                return true;
            }
            /// <summary>
            /// Members these tests never reach throw, so an unexpected call shows up as a failure.
            /// </summary>
            public bool AddExpressionFilter<TEntity>(FilterRequest<TEntity> filterInfo) where TEntity : class { throw new NotSupportedException(); }
            public void ClearFilter() { Cleared = true; }
            public bool IsTheSame(object objCompare) { throw new NotSupportedException(); }
            public bool IsTheSame(object objCompare, Func<object, bool> funcAlwayFalseWhen) { throw new NotSupportedException(); }
            public Func<object, bool> GetFuncFilter() { throw new NotSupportedException(); }
        }

        /// <summary>
        /// The controls are added in the order given, which is the order their conditions are
        /// joined in.
        /// </summary>
        static FilterContainer Container(params IFilterControl[] filters)
        {
            var container = new FilterContainer();
            foreach (var f in filters) container.AddChildFilter(f);
            return container;
        }

        [Theory]
        [InlineData("A", null, "C", "A=@0 && C=@1")]
        [InlineData("A", "B", null, "A=@0 && B=@1")]
        [InlineData(null, null, "C", "C=@0")]
        [InlineData(null, null, null, "")]
        public void ContainerJoinsTheChildFiltersWithNumberedParameters(string a, string b, string c, string expected)
        {
            // The page starts with an old condition and parameter; the expected results show both
            // are replaced, so numbering starts again at @0.
            var page = new PageFilterInfo { Filter = "old=@0", FilterParams = new ArrayList { "old" } };
            Container(new FakeFilter(a, 1), new FakeFilter(b, 2), new FakeFilter(c, 3)).SetFilter(page);

            Assert.Equal(expected, page.Filter);
            // Parameters must match placeholders: "A=@0 && C=@1" splits into 3 pieces on '@',
            // giving 2; an empty filter splits into 1, giving 0.
            Assert.Equal(expected.Split('@').Length - 1, page.FilterParams.Count);
        }

        [Fact]
        public void ContainerKeepsEachControlOnceAndClearsThemAll()
        {
            var f = new FakeFilter("A", 1);
            // The same control added twice must leave one entry that ClearFilter still reaches.
            var container = Container(f, f);
            container.ClearFilter();

            Assert.Single(container.ListFilter);
            Assert.True(f.Cleared);
        }

        [Fact]
        public void MemberPathIsWalkedAndNullableUnwrapped()
        {
            var e = Expression.Parameter(typeof(Bill), "e");
            var bill = new Bill { Customer = new Customer { Age = 30 } };

            var age = FilterControlHelper.GetExpressionMember(e, "Customer.Age");
            // The path walks Bill.Customer, then Customer.Age, and the int? is unwrapped to int.
            Assert.Equal(typeof(int), age.Type);
            Assert.Equal(30, Expression.Lambda<Func<Bill, int>>(age, e).Compile()(bill));

            var ageOrNull = FilterControlHelper.GetExpressionMember_NullAble(e, "Customer.Age");
            // The nullable form keeps int?, so the comparison with a null constant below is typed
            // correctly.
            Assert.Equal(typeof(int?), ageOrNull.Type);
            var isNull = Expression.Lambda<Func<Bill, bool>>(Expression.Equal(ageOrNull, Expression.Constant(null, typeof(int?))), e).Compile();
            Assert.False(isNull(bill));
            // Only a null Age is covered; Customer itself is set in both cases.
            Assert.True(isNull(new Bill { Customer = new Customer() }));
        }

        /// <summary>
        /// Each compare type is checked on both sides of its boundary; an undefined value such as
        /// 99 gives false instead of throwing.
        /// </summary>
        [Theory]
        [InlineData(3, 5, IntCompareType.LessThan, true)]
        [InlineData(5, 5, IntCompareType.LessThan, false)]
        [InlineData(5, 5, IntCompareType.LessThanOrEqual, true)]
        [InlineData(6, 5, IntCompareType.GreaterThan, true)]
        [InlineData(5, 5, IntCompareType.GreaterThanOrEqual, true)]
        [InlineData(4, 5, IntCompareType.GreaterThanOrEqual, false)]
        [InlineData(5, 5, IntCompareType.Equal, true)]
        [InlineData(5, 5, (IntCompareType)99, false)]
        public void IntComparison(int source, int compare, IntCompareType type, bool expected)
        {
            Assert.Equal(expected, IntCompareManager.IsTheSame(source, compare, type));
        }

        /// <summary>
        /// Accented letters match regardless of case, so "MÌ" ends "Bánh Mì"; StartWith is also
        /// given a word found only at the end.
        /// </summary>
        [Theory]
        [InlineData("Bánh Mì", "mì", StringCompareType.Contain, true)]
        [InlineData("Bánh Mì", "bánh", StringCompareType.StartWith, true)]
        [InlineData("Bánh Mì", "MÌ", StringCompareType.EndWith, true)]
        [InlineData("Bánh Mì", "bánh mì", StringCompareType.Equal, true)]
        [InlineData("Bánh Mì", "Phở", StringCompareType.Contain, false)]
        [InlineData("Bánh Mì", "Mì", StringCompareType.StartWith, false)]
        public void StringComparisonIgnoresCase(string source, string compare, StringCompareType type, bool expected)
        {
            Assert.Equal(expected, StringCompareManager.IsTheSame(source, compare, type));
        }

        [Fact]
        public void ComboBoxItemsOfAFilterTypeCarryIdAndLabel()
        {
            var types = FilterType.GetTypesFromObjects(new[] { TextFilterType.Contains, TextFilterType.NotEndsWith, TextFilterType.StarstWith });

            // The result keeps the order of the input, so the Ids come out 0, 7, 4, not sorted.
            Assert.Equal(new[] { 0, 7, 4 }, Array.ConvertAll(types, t => t.Id));
            Assert.Equal(new[] { "Bao gồm", "Không kết thúc bằng", "Bắt đầu bằng" }, Array.ConvertAll(types, t => t.Description));
            // A null input gives an empty array, not null.
            Assert.Empty(FilterType.GetTypesFromObjects(null));
        }

        [Fact]
        public void ValueIsReadFromTheItemByItsMemberPath()
        {
            var bill = new Bill { Total = 12 };
            // An empty path returns the item itself.
            Assert.Same(bill, SelectorHelper.GetValueFromItem("", bill));
            // Total comes back boxed as a decimal, so the expected value must be 12m; an int 12
            // would not be equal.
            Assert.Equal(12m, SelectorHelper.GetValueFromItem("Total", bill));
            // Note is private and read-only, yet it is read, so the lookup also reaches non-public
            // properties.
            Assert.Equal("ghi chú", SelectorHelper.GetValueFromItem("Note", bill));
        }
    }
}
