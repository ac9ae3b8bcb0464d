using System.Runtime.Serialization;
using System.Text;
using SerializerData;
using Xunit;

namespace BackEnd.Tests
{
    public class SerializerDataTests
    {
        /// <summary>
        /// Item is marked with DataContract and DataMember, the form these helpers are exercised
        /// with.
        /// </summary>
        [DataContract]
        public class Item
        {
            [DataMember] public string Name { get; set; }
            [DataMember] public decimal Price { get; set; }
        }

        [Fact]
        public void SerializeRoundTripsAnObject()
        {
            var back = SerializerHelper.Deserialize<Item>(SerializerHelper.Serialize(new Item { Name = "Bánh mì", Price = 15000m }));
            Assert.Equal("Bánh mì", back.Name);
            Assert.Equal(15000m, back.Price);
        }

        [Fact]
        public void SerializeArrayRoundTripsAnArray()
        {
            var items = new[] { new Item { Name = "Sữa", Price = 1m }, new Item { Name = "Trà", Price = 2m } };
            var back = SerializerHelper.DeserializeArray<Item>(SerializerHelper.SerializeArray(items));
            Assert.Equal(new[] { "Sữa", "Trà" }, System.Array.ConvertAll(back, i => i.Name));
        }

        [Fact]
        public void BadOrMissingDataGivesNull()
        {
            var garbage = Encoding.UTF8.GetBytes("<not a serialized item");
            // Each bad input comes back as null instead of an exception: null, no bytes, malformed
            // XML.
            Assert.Null(SerializerHelper.Deserialize<Item>(null));
            Assert.Null(SerializerHelper.Deserialize<Item>(new byte[0]));
            Assert.Null(SerializerHelper.Deserialize<Item>(garbage));
            Assert.Null(SerializerHelper.DeserializeArray<Item>(garbage));
            // Bytes from the array form don't read as a single Item, so the two forms can't be
            // mixed.
            Assert.Null(SerializerHelper.Deserialize<Item>(SerializerHelper.SerializeArray(new[] { new Item() })));
        }
    }
}
