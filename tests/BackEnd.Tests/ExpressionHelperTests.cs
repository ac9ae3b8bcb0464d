using System;
using Xunit;
using EH = ExpressionHelper.ExpressionHelper;

namespace BackEnd.Tests
{
    public class ExpressionHelperTests
    {
        public class Customer { public string Name { get; set; } }
        public class Order { public int Id { get; set; } public decimal Price { get; set; } public Customer Customer { get; set; } }

        [Fact]
        public void GetPropertyNameNamesTheSelectedProperty()
        {
            Assert.Equal("Price", EH.GetPropertyName<Order, decimal>(o => o.Price));
            // An int property selected as object is wrapped in a conversion, yet its name is still
            // found.
            Assert.Equal("Id", EH.GetPropertyName<Order, object>(o => o.Id));
        }

        [Fact]
        public void ParseExpressionBuildsAGetterForADottedPath()
        {
            var order = new Order { Id = 5, Customer = new Customer { Name = "Hoa" } };
            // Spaces around the dot are ignored.
            Assert.Equal("Hoa", EH.ParseExpression<Order>("Customer . Name").Compile()(order));
            Assert.Equal(5, EH.ParseExpression<Order>("Id").Compile()(order));
            // An empty path gives null instead of a getter.
            Assert.Null(EH.ParseExpression<Order>(""));
        }

        /// <summary>
        /// The message names the first segment that is not found and the type it was looked for in.
        /// So "Customer.Phone" reports Customer, not Order. The misspelling "Unknow" is matched as
        /// the code produces it.
        /// </summary>
        [Theory]
        [InlineData("Total", "Unknow Total in type Order.")]
        [InlineData("Customer.Phone", "Unknow Phone in type Customer.")]
        public void ParseExpressionNamesTheUnknownSegment(string path, string message)
        {
            var ex = Assert.Throws<Exception>(() => EH.ParseExpression<Order>(path));
            Assert.Equal(message, ex.Message);
        }
    }
}
