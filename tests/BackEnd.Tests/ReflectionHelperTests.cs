using System.Reflection;
using Xunit;
using RH = ReflectionHelper.ReflectionHelper;

namespace BackEnd.Tests
{
    public class ReflectionHelperTests
    {
        public class Address { public string Street { get; set; } public int? Floor { get; set; } }
        public class Customer { public string Name { get; set; } public Address Address { get; set; } public int Points { get; set; } }

        public class Marker { }
        public class BaseHolder { public static Marker BaseMarker { get; set; } }
        public class MidHolder : BaseHolder { public static Marker MidMarker { get; set; } public static string Text { get; set; } }
        public class TopHolder : MidHolder { public static Marker TopMarker { get; set; } public Marker InstanceMarker { get; set; } }

        [Fact]
        public void GetValueFollowsADottedPath()
        {
            var c = new Customer { Name = "Lan", Points = 7, Address = new Address { Street = "Lê Lợi" } };
            Assert.Equal("Lê Lợi", RH.GetValue(c, "Address.Street"));
            Assert.Equal(7, RH.GetValue(c, "Points"));
        }

        [Fact]
        public void GetValueGivesDefaultsOrNullWhereThePathEnds()
        {
            var c = new Customer { Address = new Address() };
            // A null string at the end of the path comes back as string.Empty by default; passing
            // false keeps it null.
            Assert.Equal(string.Empty, RH.GetValue(c, "Address.Street"));
            Assert.Null(RH.GetValue(c, "Address.Street", false));
            // A null int? gives null, not 0.
            Assert.Null(RH.GetValue(c, "Address.Floor"));
            // A null step, an unknown name, an empty segment or a null object all give null
            // instead of throwing.
            Assert.Null(RH.GetValue(new Customer(), "Address.Street"));
            Assert.Null(RH.GetValue(c, "Address.Nothing"));
            Assert.Null(RH.GetValue(c, "Address..Street"));
            Assert.Null(RH.GetValue(null, "Name"));
        }

        [Fact]
        public void GetAllPropertiesIncluseBaseTypeWalksUpToTheLastBaseType()
        {
            // The walk goes from the given type up to the limit type, which is left out: with
            // BaseHolder as the limit, BaseMarker is missing, and with object it is found. Text is
            // skipped for its type, and InstanceMarker is not returned.
            var found = RH.GetAllPropertiesIncluseBaseType(typeof(TopHolder), typeof(Marker), typeof(BaseHolder), BindingFlags.Default);
            Assert.Equal(new[] { "TopMarker", "MidMarker" }, System.Array.ConvertAll(found, p => p.Name));

            var all = RH.GetAllPropertiesIncluseBaseType(typeof(TopHolder), typeof(Marker), typeof(object), BindingFlags.Default);
            Assert.Equal(new[] { "TopMarker", "MidMarker", "BaseMarker" }, System.Array.ConvertAll(all, p => p.Name));
        }
    }
}
