using System.ComponentModel;
using System.Data.Linq.Mapping;
using StringAuto;
using Xunit;

namespace BackEnd.Tests
{
    // The maximum is read through a DataContext on DBMLHelper's connection string, which needs SQL
    // Server; here the connection string is one the DataContext rejects at once (no network), so
    // these tests cover the call forms SuperMartCategory uses and the numbering when no code can be read.
    public class StringAutoTests
    {
        [Table(Name = "dbo.Shelf")]
        public class Shelf : INotifyPropertyChanged, INotifyPropertyChanging
        {
            public event PropertyChangedEventHandler PropertyChanged;
            public event PropertyChangingEventHandler PropertyChanging;
            [Column(IsPrimaryKey = true)]
            public long ShelfId { get; set; }
            [Column]
            public string ShelfCode { get; set; }
        }

        public StringAutoTests()
        {
            DBMLHelper.DataConfigurations.SQLServerAddress = "NoSuchKeyword=1";
        }

        [Fact]
        public void GetNewCode_DefaultsToFourDigits_FirstCodeWhenNothingCanBeRead()
        {
            Assert.Equal("0001", StringAutoHelper.GetNewCode<Shelf>(m => m.ShelfCode));
        }

        [Theory]
        [InlineData(2, "01")]
        [InlineData(5, "00001")]
        public void GetNewCode_PadsToDigitAuto(int digitAuto, string expected)
        {
            Assert.Equal(expected, StringAutoHelper.GetNewCode<Shelf>(m => m.ShelfCode, digitAuto: digitAuto));
        }
    }
}
