using ValueTypeShared;
using Xunit;

namespace BackEnd.Tests
{
    public class ValueTypeSharedTests
    {
        [Theory]
        [InlineData(12.3456, 2, 12.35)]
        [InlineData(1260, -2, 1300)]
        [InlineData(1234.5, -1, 1230)]
        [InlineData(-1260, -2, -1300)]
        public void RoundDecimalRoundsToDigitsOrToTensAndHundreds(double value, int n, double expected)
        {
            // InlineData cannot hold decimals, so doubles are cast. A negative n rounds to tens
            // (-1) or hundreds (-2): 1260 becomes 1300, and -1260 becomes -1300.
            Assert.Equal((decimal)expected, RoundHelper.RoundDecimal((decimal)value, n));
        }

        [Fact]
        public void EnsureStringNotNullGivesEmptyForNull()
        {
            Assert.Equal(string.Empty, ((object)null).EnsureStringNotNull());
            Assert.Equal("12", 12.EnsureStringNotNull());
        }

        [Theory]
        [InlineData("abcdef", 3, "abc", "def")]
        [InlineData("ab", 5, "ab", "ab")]
        [InlineData("", 2, "", "")]
        [InlineData("abc", 0, "", "")]
        public void FirstAndLastSubStringTakeAtMostLen(string s, int len, string first, string last)
        {
            // A len past the end gives the whole string, and len 0 gives "".
            Assert.Equal(first, StringHelper.GetFisrtSubString(s, len));
            Assert.Equal(last, StringHelper.GetLastSubString(s, len));
        }

        [Fact]
        public void GeneratedStringsHaveTheAskedLength()
        {
            Assert.Equal("012345678910", StringHelper.GetStringNumber(12));
            // Random content cannot be fixed, so only the length is checked.
            Assert.Equal(7, StringHelper.GetStringRandom(7).Length);
        }

        [Theory]
        [InlineData("42", 5, "00042")]
        [InlineData("123456", 5, "123456")]
        public void CompleteStringWithPrefixStringPadsOnTheLeft(string org, int len, string expected)
        {
            // A string already longer than len comes back unchanged, not cut.
            Assert.Equal(expected, StringHelper.CompleteStringWithPrefixString(org, len, '0'));
        }

        [Fact]
        public void ScrollMergeAndSwapShuffleAsDocumented()
        {
            Assert.Equal("cdab", "abcd".Scroll(2));
            Assert.Equal("deabc", "abcde".Scroll(3));
            // "test" and "best" interleave char by char into "tbeesstt".
            Assert.Equal("tbeesstt", "test".Merge("best"));
            Assert.Equal("axbc", "abc".Merge("x"));
            Assert.Equal("ab", "ab".Merge(null));
            Assert.Equal("badc", "abcd".Swap());
            Assert.Equal("badc0e", "abcde".Swap());
        }

        [Fact]
        public void EnsureJustOnStrAtEveryIndexCollapsesRepeats()
        {
            // Any run of the separator collapses to a single one.
            Assert.Equal("a,b,c", StringHelper.EnsureJustOnStrAtEveryIndex("a,,,,b,,,c", ","));
        }

        [Theory]
        [InlineData(new[] { "a", null, "", "b" }, "a, b")]
        [InlineData(new[] { "abc" }, "abc")]
        [InlineData(new string[0], "")]
        public void ConcatStringJoinsTheNonEmptyValues(string[] values, string expected)
        {
            // true drops null and empty values. No values give "".
            Assert.Equal(expected, StringHelper.ConcatString(", ", true, values));
        }
    }
}
