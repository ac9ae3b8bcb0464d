using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Testing;
using Xunit;

namespace BackEnd.Tests
{
    public class TestingTests
    {
        public class Created { }
        public class Skipped { }

        // BuildParamaters and CreateParamaters test for System.Windows.Media.Brush, which Mono lacks: they can't run here.

        [Fact]
        public void AddParamaters_StoresACopyOfTheRow()
        {
            var list = new List<object[]>();
            var row = new object[] { 1, "a" };

            Testing_CreateParamater.AddParamaters(list, row);
            // Changing the row after adding it shows the list holds its own copy.
            row[0] = 2;

            Assert.Equal(new object[] { 1, "a" }, list.Single());
        }

        [Fact]
        public void GetDefaultValueNotNull_ArraysAndListsAreCreatedOtherClassesAreNull()
        {
            Assert.Empty((string[])Testing_CreateParamater.GetDefaultValueNotNull(typeof(string[])));
            Assert.Empty((List<int>)Testing_CreateParamater.GetDefaultValueNotNull(typeof(List<int>)));
            Assert.Null(Testing_CreateParamater.GetDefaultValueNotNull(typeof(Created)));
            // A value type gives its default, a boxed 0 for int.
            Assert.Equal(0, Testing_CreateParamater.GetDefaultValueNotNull(typeof(int)));
        }

        [Fact]
        public void RunMethod_AsksMethodsOnlyOfSelectedTypesTheFactoryCreated()
        {
            var asked = new List<Type>();
            var created = new List<Type>();

            // The selector picks both types. The factory returns null for Skipped, so only Created
            // is asked for methods.
            Testing_RunMethod.RunMethod(typeof(TestingTests).Assembly,
                t => t == typeof(Created) || t == typeof(Skipped),
                t => { asked.Add(t); return new MethodInfo[0]; },
                t => { created.Add(t); return t == typeof(Created) ? new Created() : null; });

            Assert.Equal(new[] { typeof(Created), typeof(Skipped) }, created.OrderBy(t => t.Name).ToArray());
            Assert.Equal(new[] { typeof(Created) }, asked.ToArray());
        }
    }
}
