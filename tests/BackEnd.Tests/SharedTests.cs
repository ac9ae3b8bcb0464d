using System;
using System.Linq.Expressions;
using Shared.Filter;
using Xunit;

namespace BackEnd.Tests
{
    public class SharedTests
    {
        public class Product { public string Name { get; set; } public int Stock { get; set; } }

        [Fact]
        public void FilterRequestJoinsItsFiltersWithAndAlso()
        {
            var request = new FilterRequest<Product>();
            var e = request.Param;
            // Both lambdas are built on request.Param, the parameter the joined expression uses.
            request.Add(Expression.Lambda<Func<Product, bool>>(Expression.GreaterThan(Expression.Property(e, "Stock"), Expression.Constant(0)), e),
                        Expression.Lambda<Func<Product, bool>>(Expression.Equal(Expression.Property(e, "Name"), Expression.Constant("Bia")), e));

            var filter = request.GetClientExpression().Compile();
            Assert.True(filter(new Product { Name = "Bia", Stock = 3 }));
            Assert.False(filter(new Product { Name = "Bia", Stock = 0 }));
            Assert.False(filter(new Product { Name = "Sữa", Stock = 3 }));
            // ToString lists the filters in the order they were added.
            Assert.Equal("Filter=[e => (e.Stock > 0), e => (e.Name == \"Bia\")]", request.ToString());
        }

        [Fact]
        public void FilterRequestJoinsSeparatelyWrittenLambdas()
        {
            var request = new FilterRequest<Product>();
            // These lambdas have their own parameters, p and x, yet still combine into one working
            // filter, so the join must rebind them to a single parameter.
            request.Add(p => p.Stock > 0, x => x.Name == "Bia");

            var filter = request.GetClientExpression().Compile();
            Assert.True(filter(new Product { Name = "Bia", Stock = 3 }));
            Assert.False(filter(new Product { Name = "Sữa", Stock = 3 }));
        }

        [Fact]
        public void FilterRequestWithOneOrNoFilter()
        {
            Expression<Func<Product, bool>> only = x => x.Stock > 1;
            var request = new FilterRequest<Product>(only);
            // A single filter comes back as the same instance, not wrapped.
            Assert.Same(only, request.GetClientExpression());

            request.Clear();
            // With no filters the expression is null and ToString is empty; calling Add with no
            // arguments leaves it that way.
            Assert.Null(request.GetClientExpression());
            Assert.Equal("", request.ToString());

            request.Add();
            Assert.Null(request.GetClientExpression());
        }
    }
}
