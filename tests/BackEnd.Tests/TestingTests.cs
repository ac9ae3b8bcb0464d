using System;
using System.Collections.Generic;
using System.IO;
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
        public class Broken1 { }
        public class Broken2 { }

        // BuildParamaters and CreateParamaters test for System.Windows.Media.Brush, which Mono lacks: they can't run here.

        [Fact]
        public void AddParamaters_StoresACopyOfTheRow()
        {
            var list = new List<object[]>();
            var row = new object[] { 1, "a" };

            Testing_CreateParamater.AddParamaters(list, row);
            row[0] = 2;

            Assert.Equal(new object[] { 1, "a" }, list.Single());
        }

        [Fact]
        public void GetDefaultValueNotNull_ArraysAndListsAreCreatedOtherClassesAreNull()
        {
            Assert.Empty((string[])Testing_CreateParamater.GetDefaultValueNotNull(typeof(string[])));
            Assert.Empty((List<int>)Testing_CreateParamater.GetDefaultValueNotNull(typeof(List<int>)));
            Assert.Null(Testing_CreateParamater.GetDefaultValueNotNull(typeof(Created)));
            Assert.Equal(0, Testing_CreateParamater.GetDefaultValueNotNull(typeof(int)));
        }

        [Fact]
        public void RunMethod_AsksMethodsOnlyOfSelectedTypesTheFactoryCreated()
        {
            var asked = new List<Type>();
            var created = new List<Type>();

            Testing_RunMethod.RunMethod(typeof(TestingTests).Assembly,
                t => t == typeof(Created) || t == typeof(Skipped),
                t => { asked.Add(t); return new MethodInfo[0]; },
                t => { created.Add(t); return t == typeof(Created) ? new Created() : null; });

            Assert.Equal(new[] { typeof(Created), typeof(Skipped) }, created.OrderBy(t => t.Name).ToArray());
            Assert.Equal(new[] { typeof(Created) }, asked.ToArray());
        }

        // Each type whose instance can't be made is written to TestReport.txt on the user's
        // desktop, and the run goes on to the next type.
        [Fact]
        public void RunMethod_ReportsEachFailedTypeOnTheDesktop()
        {
            var desktop = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(desktop);
            // Mono takes the desktop folder from this variable.
            var oldDesktop = Environment.GetEnvironmentVariable("XDG_DESKTOP_DIR");
            Environment.SetEnvironmentVariable("XDG_DESKTOP_DIR", desktop);
            try
            {
                Testing_RunMethod.RunMethod(typeof(TestingTests).Assembly,
                    t => t == typeof(Broken1) || t == typeof(Broken2),
                    t => new MethodInfo[0],
                    t => { throw new InvalidOperationException(); });

                var report = File.ReadAllLines(Path.Combine(desktop, "TestReport.txt"));
                Assert.Equal(new[] { "dont know", "dont know" }, report.Where(l => l == "dont know").ToArray());
                Assert.Contains(typeof(Broken1).FullName, report);
                Assert.Contains(typeof(Broken2).FullName, report);
            }
            finally
            {
                Environment.SetEnvironmentVariable("XDG_DESKTOP_DIR", oldDesktop);
                Directory.Delete(desktop, true);
            }
        }
    }
}
