using BarCodeHelper;
using Xunit;

namespace BackEnd.Tests
{
    public class BarCodeHelperTests
    {
        [Theory]
        [InlineData("400638133393", "4006381333931")]
        [InlineData("999500000043", "9995000000437")]
        [InlineData("893456789012", "8934567890120")]
        public void Get_EAN_13_AppendsTheCheckDigit(string code, string expected)
        {
            Assert.Equal(expected, BarCodeConverter.Get_EAN_13(code));
        }

        [Fact]
        public void Get_EAN_13_NonNumericCodeComesBackUnchangedAndStaysInvalid()
        {
            // Non-numeric input comes back without a check digit.
            string output = BarCodeConverter.Get_EAN_13("SP0001234567");

            Assert.Equal("SP0001234567", output);
            Assert.False(BarCodeConverter.IsValid_EAN_13(output));
        }

        [Theory]
        [InlineData("4006381333931", true)]
        [InlineData("4006381333932", false)]
        [InlineData("400638133393", false)]
        [InlineData("40063813339310", false)]
        [InlineData("40063813A3931", false)]
        [InlineData(null, false)]
        public void IsValid_EAN_13_ChecksLengthDigitsAndCheckDigit(string code, bool expected)
        {
            Assert.Equal(expected, BarCodeConverter.IsValid_EAN_13(code));
        }
    }
}
