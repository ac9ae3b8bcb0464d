using System;
using System.Globalization;
using System.Threading;
using VietnameseHelper;
using Xunit;

namespace BackEnd.Tests
{
    public class VietnameseHelperTests
    {
        [Fact]
        public void ToUnsignDropsTheMarksOfBothCases()
        {
            // Đ and đ become D and d. Spaces, commas and the rest pass through unchanged.
            Assert.Equal("Duong Tran Hung Dao, TP Ho Chi Minh", Converter.ToUnsign("Đường Trần Hưng Đạo, TP Hồ Chí Minh"));
            Assert.Equal("Nuoc mam: aaaaaa AAAAAA", Converter.ToUnsign("Nước mắm: ăằắẳẵặ ĂẰẮẲẴẶ"));
            // Null gives an empty string, not null.
            Assert.Equal(string.Empty, Converter.ToUnsign(null));
        }

        /// <summary>
        /// These cases cover the Vietnamese reading rules: "mốt" after twenty, "lăm" after ten,
        /// "lẻ" for an empty tens place, and "không trăm" for an empty hundreds group. A negative
        /// number gets "Âm" in front.
        /// </summary>
        [Theory]
        [InlineData(0L, "Không")]
        [InlineData(5L, "Năm")]
        [InlineData(11L, "Mười một")]
        [InlineData(15L, "Mười lăm")]
        [InlineData(21L, "Hai mươi mốt")]
        [InlineData(105L, "Một trăm lẻ năm")]
        [InlineData(1001000L, "Một triệu không trăm lẻ một ngàn")]
        [InlineData(2000000000L, "Hai tỷ")]
        [InlineData(-1250000L, "Âm Một triệu hai trăm năm mươi ngàn")]
        public void IntTextToTextReadsTheNumberInWords(long number, string words)
        {
            Assert.Equal(words, Converter.IntTextToText(number));
        }

        [Fact]
        public void IntTextToTextRefusesDecimalPlaces()
        {
            // With 0 places, 12.7 reads as twelve: the fraction is dropped, not rounded. Any other
            // number of places throws.
            Assert.Equal("Mười hai", Converter.IntTextToText(12.7m, 0));
            Assert.Throws<ArgumentOutOfRangeException>(() => Converter.IntTextToText(12.7m, 2));
        }

        [Theory]
        [InlineData("Tiếng Việt", FontType.Unicode, FontType.TCNV3, "Ti\u00D5ng Vi\u00D6t")]
        [InlineData("Tiếng Việt", FontType.Unicode, FontType.VNI, "Tieáng Vieät")]
        [InlineData("ĐẠI HỌC Ở ĐÂY", FontType.UNICODE, FontType.VNI_Win, "ÑAÏI HOÏC ÔÛ ÑAÂY")]
        [InlineData("ÑAÏI HOÏC ÔÛ ÑAÂY", FontType.VNI, FontType.Unicode, "ĐẠI HỌC Ở ĐÂY")]
        [InlineData("\u00A7\u00ABi m\u00AD\u00EAi", FontType.TCVN3, FontType.VNI_Windows, "Ñoâi möôøi")]
        [InlineData("Ñoâi möôøi", FontType.VNI, FontType.TCNV3, "\u00A7\u00ABi m\u00AD\u00EAi")]
        [InlineData("M\u00E3n h\u00B5ng: 12 c\u00B8i", FontType.TCNV3, FontType.Unicode, "Món hàng: 12 cái")]
        public void ChangeFontConvertsBetweenTheVietnameseEncodings(string text, FontType source, FontType target, string expected)
        {
            Assert.Equal(expected, text.ChangeFont(source, target));
        }

        [Fact]
        public void ChangeFontRoundTripsEveryLowercaseLetterThroughTcvn3AndVni()
        {
            const string letters = "aàảãáạăằẳẵắặâầẩẫấậbdđeèẻẽéẹêềểễếệiìỉĩíịoòỏõóọôồổỗốộơờởỡớợuùủũúụưừửữứựyỳỷỹýỵ";
            // A round trip over every lowercase letter with each mark catches a missing or doubled
            // table entry. Capitals are checked through VNI.
            Assert.Equal(letters, letters.ChangeFont(FontType.Unicode, FontType.TCNV3).ChangeFont(FontType.TCNV3, FontType.Unicode));
            Assert.Equal(letters, letters.ChangeFont(FontType.Unicode, FontType.VNI).ChangeFont(FontType.VNI, FontType.Unicode));
            Assert.Equal(letters.ToUpper(), letters.ToUpper().ChangeFont(FontType.Unicode, FontType.VNI).ChangeFont(FontType.VNI, FontType.Unicode));
        }

        [Fact]
        public void ChangeFontRejectsAnUnknownFont()
        {
            // An undefined FontType value throws instead of returning the text unchanged.
            Assert.Throws<ArgumentOutOfRangeException>(() => "abc".ChangeFont((FontType)99, FontType.Unicode));
        }

        [Fact]
        public void SetupVietNameseFormatsMoneyAndDatesTheVietnameseWay()
        {
            // SetupVietNamese changes the current thread's culture. It is restored in finally so
            // later tests on this thread keep their formatting.
            var saved = Thread.CurrentThread.CurrentCulture;
            try
            {
                // Starting from the invariant culture keeps the result independent of the
                // machine's culture.
                Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
                CultureHelper.SetupVietNamese();
                Assert.Equal("1.234.000 VNĐ", 1234000m.ToString("C"));
                Assert.Equal("-24.000 VNĐ", (-24000m).ToString("C"));
                Assert.Equal("05/03/2024", new DateTime(2024, 3, 5).ToString("d"));

                // As the assertions show, this gives currency two decimal places and "N" one, with
                // rounding: 1234.56 becomes "1.234,6".
                CultureHelper.SetupVietNamese(2, 1);
                Assert.Equal("24.000,50 VNĐ", 24000.5m.ToString("C"));
                Assert.Equal("1.234,6", 1234.56m.ToString("N"));
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = saved;
            }
        }

        [Fact]
        public void IntTextToTextReadsATrillionAndMore()
        {
            // Above tỷ there is no new unit word. A thousand tỷ reads as "ngàn tỷ".
            Assert.Equal("Một ngàn tỷ", Converter.IntTextToText(1000000000000L));
            Assert.Equal("Một ngàn hai trăm ba mươi bốn tỷ năm trăm sáu mươi bảy triệu tám trăm chín mươi ngàn một trăm hai mươi ba",
                Converter.IntTextToText(1234567890123L));
        }
    }
}
