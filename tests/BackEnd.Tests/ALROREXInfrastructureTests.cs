using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.Serialization;
using ALROREX.Infrastructure.DAL.EntityClasses;
using ALROREX.Infrastructure.Library.ExtraControls.Extras.ALROREXDataGrid;
using ALROREX.Infrastructure.Library.Services;
using ALROREX.Infrastructure.Module.Controls.ALROREXDataGrid.FilterSection.EditorFilters;
using ALROREX.Infrastructure.Module.Utilities;
using ALROREX.Infrastructure.Module.Utilities.DatabaseConfiguration;
using ALROREX.Infrastructure.Module.Utilities.Filter;
using ALROREX.Infrastructure.Module.Utilities.General;
using ALROREX.Infrastructure.Module.Utilities.Linq;
using Microsoft.Practices.CompositeUI;
using Xunit;
using TextFilterType = ALROREX.Infrastructure.Module.Controls.ALROREXDataGrid.FilterSection.EditorFilters.TextFilterType;

namespace BackEnd.Tests
{
    // ALROREXInfrastructure.Library/Module: the logic under the screens. The controls, converters
    // (IValueConverter), validator, master-detail panel and grid are WPF types Mono cannot load;
    // the Excel utilities stay out of the build (ElvaDex holds them).
    public class ALROREXInfrastructureTests
    {
        public class Customer
        {
            public int? Id { get; set; }
        }

        public class Order
        {
            public Customer Customer { get; set; }
            public DateTime? ShipDate { get; set; }
            public List<Line> Lines { get; set; }
        }

        public class Line
        {
            public decimal Price { get; set; }
        }

        static SQLDBConfiguration SqlConfig(string server, string catalog)
        {
            return new SQLDBConfiguration
            {
                ServerName = server,
                Catalog = catalog,
                TimeOut = 15,
                Authentication = new SQLAuthenticationSQLDBConfiguration("sa", "pw")
            };
        }

        [Fact]
        public void Database_configuration_is_saved_to_its_file_and_read_back()
        {
            string file = Path.Combine(Path.GetTempPath(), "alrorex_db_" + Guid.NewGuid().ToString("N") + ".bin");
            try
            {
                var handler = new DBConfigurationHandler(file);
                handler.Save(SqlConfig("srv1", "Shop"));

                var loaded = (SQLDBConfiguration)new DBConfigurationHandler(file).Load();

                Assert.Equal("srv1", loaded.ServerName);
                Assert.Equal("Shop", loaded.Catalog);
                Assert.Equal(15, loaded.TimeOut);
                Assert.Equal("User ID=sa;Password=pw", loaded.Authentication.CreateString());

                // another kind of database replaces the stored configuration
                handler.Save(new AccessDBConfiguration());
                Assert.IsType<AccessDBConfiguration>(handler.Load());
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Serializable]
        public class Shelf
        {
            public string Name;
            public object Tag;
        }

        class ShelvesSurrogate : ISerializationSurrogate
        {
            public void GetObjectData(object obj, SerializationInfo info, StreamingContext context) { info.AddValue("Items", ((List<Shelf>)obj).ToArray()); }
            public object SetObjectData(object obj, SerializationInfo info, StreamingContext context, ISurrogateSelector selector) { return new List<Shelf>((Shelf[])info.GetValue("Items", typeof(Shelf[]))); }
        }

        [Fact]
        public void External_settings_file_reads_its_own_types_but_no_other_type()
        {
            string file = Path.Combine(Path.GetTempPath(), "alrorex_ext_" + Guid.NewGuid().ToString("N") + ".bin");
            try
            {
                ExternalSerializer.Serialize(file, new ShelvesSurrogate(), new List<Shelf> { new Shelf { Name = "A", Tag = 3 } });
                Assert.Equal(3, ExternalSerializer.Deserialize<List<Shelf>>(file, new ShelvesSurrogate())[0].Tag);

                File.Delete(file);
                ExternalSerializer.Serialize(file, new ShelvesSurrogate(), new List<Shelf> { new Shelf { Name = "A", Tag = new Version(1, 2) } });
                Assert.Throws<SerializationException>(() => ExternalSerializer.Deserialize<List<Shelf>>(file, new ShelvesSurrogate()));
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Theory]
        [InlineData(false, "Data Source=srv;Initial Catalog=Shop;Persist Security Info=True;User ID=sa;Password=pw;Connection Timeout=15;")]
        [InlineData(true, "Data Source=srv;Initial Catalog=Shop;Persist Security Info=True;Integrated Security=SSPI;;Connection Timeout=15;")]
        public void Sql_server_connection_string_carries_server_catalog_login_and_timeout(bool windowsLogin, string expected)
        {
            var config = SqlConfig("srv", "Shop");
            if (windowsLogin) config.Authentication = new WindowAuthenticationSQLDBConfiguration();

            Assert.Equal(expected, config.CreateConnectionString());
        }

        [Fact]
        public void Sql_server_probe_tries_the_port_after_the_comma_and_leaves_a_named_instance_to_the_connection()
        {
            MethodInfo probe = typeof(SQLDBConfiguration).GetMethod("TestServerName", BindingFlags.Instance | BindingFlags.NonPublic);
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            try
            {
                Assert.True((bool)probe.Invoke(SqlConfig("localhost," + port, "Shop"), null));
            }
            finally { listener.Stop(); }
            Assert.False((bool)probe.Invoke(SqlConfig("localhost," + port, "Shop"), null));
            Assert.True((bool)probe.Invoke(SqlConfig("localhost\\SQLEXPRESS", "Shop"), null));
        }

        [Theory]
        [InlineData(ConnectionConfigModeEnum.SqlServer, typeof(SQLDBConfiguration))]
        [InlineData(ConnectionConfigModeEnum.Access, typeof(AccessDBConfiguration))]
        [InlineData(ConnectionConfigModeEnum.MySql, typeof(MySQLDBConfiguration))]
        public void Connection_mode_gives_its_configuration_kind_and_back(ConnectionConfigModeEnum mode, Type configType)
        {
            DBConfiguration config = ConnectionConfigModeHelper.GetDBConfiguration(mode);

            Assert.IsType(configType, config);
            Assert.Equal(mode, ConnectionConfigModeHelper.GetConnectionConfigModeEnum(config));
        }

        [Theory]
        [InlineData(TextFilterType.Contains, "ab", "xABy", true)]
        [InlineData(TextFilterType.NotContains, "ab", "xABy", false)]
        [InlineData(TextFilterType.StarstWith, "he", "Hello", true)]
        [InlineData(TextFilterType.NotEndsWith, "lo", "Hello", false)]
        [InlineData(TextFilterType.Exactly, "abc", "aBC", true)]
        [InlineData(TextFilterType.Exactly, "abc", null, false)]
        [InlineData(TextFilterType.Exactly, "", null, true)]
        public void Grid_text_filter_matches_cells_by_its_mode(TextFilterType mode, string text, string cell, bool match)
        {
            var criterion = new TextFilterCriterion(text) { FilterMode = mode };

            Assert.Equal(match, criterion.IsMatch(cell));
        }

        [Fact]
        public void Grid_numeric_filter_orders_its_bounds_and_tests_by_mode()
        {
            var range = new NumericFilterCriterion(10m, 5m) { FilterMode = NumericFilterType.Range };

            Assert.Equal(5m, range.Number1);
            Assert.Equal(10m, range.Number2);
            Assert.True(range.IsMatch(7m));
            Assert.False(range.IsMatch(11m));

            var equal = new NumericFilterCriterion(5m, null) { FilterMode = NumericFilterType.Equal };
            Assert.True(equal.IsMatch(5m));
            Assert.False(equal.IsMatch(6m));
            Assert.Equal(Enum.GetValues(typeof(NumericFilterType)).Length, equal.CompareFuncDictionary.Count);
        }

        [Theory]
        [InlineData(NumericFilterType.IsNotNull, 5, true)]
        [InlineData(NumericFilterType.IsNotNull, null, false)]
        [InlineData(NumericFilterType.IsNull, 5, false)]
        [InlineData(NumericFilterType.IsNull, null, true)]
        public void Grid_null_filters_test_the_row_value(NumericFilterType mode, object cell, bool match)
        {
            var criterion = new NumericFilterCriterion(null, null) { FilterMode = mode };

            Assert.Equal(match, criterion.IsMatch(cell));
        }

        [Theory]
        [InlineData("Hello", "ELL", StringCompareType.Contain, true)]
        [InlineData("Hello", "he", StringCompareType.StartWith, true)]
        [InlineData("Hello", "hell", StringCompareType.Equal, false)]
        [InlineData("Hello", "LO", StringCompareType.EndWith, true)]
        public void Text_compare_ignores_case(string source, string compare, StringCompareType type, bool same)
        {
            Assert.Equal(same, StringCompareManager.IsTheSame(source, compare, type));
        }

        [Theory]
        [InlineData(3, 5, IntCompareType.LessThan, true)]
        [InlineData(5, 5, IntCompareType.LessThanOrEqual, true)]
        [InlineData(5, 5, IntCompareType.GreaterThan, false)]
        [InlineData(6, 5, IntCompareType.GreaterThanOrEqual, true)]
        public void Number_compare_puts_the_source_on_the_left(int source, int compare, IntCompareType type, bool same)
        {
            Assert.Equal(same, IntCompareManager.IsTheSame(source, compare, type));
        }

        [Fact]
        public void Filter_member_path_unwraps_nullable_steps_but_the_nullable_form_keeps_the_last()
        {
            var e = Expression.Parameter(typeof(Order), "e");

            Assert.Equal(typeof(int), FilterControlHelper.GetExpressionMember(e, "Customer.Id").Type);
            Assert.Equal(typeof(DateTime?), FilterControlHelper.GetExpressionMember_NullAble(e, "ShipDate").Type);
            Assert.Equal(typeof(DateTime), FilterControlHelper.GetExpressionMember(e, "ShipDate").Type);
        }

        [Fact]
        public void In_list_expression_matches_listed_values_and_the_invalid_one()
        {
            Func<Order, bool> inList = GeneralExpressions.ExpressionInList<Order, int>("Customer.Id", new[] { 3, 5 }, -1).Compile();

            Func<int, bool> test = id => inList(new Order { Customer = new Customer { Id = id } });
            Assert.True(test(3));
            Assert.True(test(5));
            Assert.True(test(-1));
            Assert.False(test(4));
            Assert.Null(GeneralExpressions.ExpressionInList<Order, int>("Customer.Id", null, -1));
        }

        [Fact]
        public void Reflection_path_reads_through_list_indexes()
        {
            var order = new Order { Lines = new List<Line> { new Line { Price = 1m }, new Line { Price = 2.5m } } };

            Assert.Equal(2.5m, ReflectionExtension.GetValue(order, "Lines[1].Price"));
            Assert.Null(ReflectionExtension.GetValue(order, "Lines[5].Price"));
            Assert.Equal(typeof(int?), typeof(Order).GetPropertyInfo("Customer.Id").PropertyType);
        }

        [Fact]
        public void Reflection_path_sets_the_property_on_its_owner()
        {
            var user = new ACL_UserEntity();

            ReflectionExtension.SetValue(user, "lan", "UserName");

            Assert.Equal("lan", user.UserName);
        }

        [Fact]
        public void Distinct_by_a_field_keeps_null_fields_apart()
        {
            var customers = new[] { new Customer(), new Customer(), new Customer { Id = 0 }, new Customer { Id = 5 } };

            Assert.Equal(3, customers.Distinct(new EqualityComparerExt<Customer>(c => c.Id)).Count());
        }

        [Fact]
        public void Entity_copy_takes_the_writable_fields_and_the_source_state()
        {
            var source = new ACL_UserEntity { UserName = "lan", DisplayName = "Lan", Disabled = true };
            source.IsNew = false;
            var target = new ACL_UserEntity();

            Assert.True(target.CopyFrom(source));
            Assert.Equal("lan", target.UserName);
            Assert.Equal("Lan", target.DisplayName);
            Assert.True(target.Disabled);
            Assert.False(target.IsNew);
            Assert.False(target.CopyFrom(source));

            var clone = source.Clone();
            Assert.Equal("lan", clone.UserName);
            Assert.NotSame(source, clone);
        }

        [Fact]
        public void Deep_clone_reset_to_new_marks_the_copy_and_every_field_for_insert()
        {
            var source = new ACL_UserEntity { UserName = "lan" };
            source.IsNew = false;
            source.IsDirty = false;

            var copy = (ACL_UserEntity)LLBLHelper.DeepClone(source, true);

            Assert.Equal("lan", copy.UserName);
            Assert.True(copy.IsNew);
            Assert.True(copy.IsDirty);
            Assert.All(Enumerable.Range(0, copy.Fields.Count), i => Assert.True(copy.Fields[i].IsChanged));
            Assert.False(source.IsNew);
        }

        [Fact]
        public void Entity_key_value_is_minus_one_until_set()
        {
            var user = new ACL_UserEntity();
            Assert.Equal(-1, LLBLHelper.GetIntPrimaryKeyValue(user));

            user.UserId = 7;
            Assert.Equal(7, LLBLHelper.GetIntPrimaryKeyValue(user));
        }

        [Fact]
        public void Module_start_runs_the_configured_commands_in_order()
        {
            var workItem = new WorkItem();
            var ran = new List<string>();
            foreach (var name in new[] { "c_Login", "c_Open" })
            {
                string n = name;
                workItem.Commands[n].ExecuteAction += (s, e) => ran.Add(n);
            }

            ConfigurationBlockService.AutoRunCommands(workItem, " c_Open ; c_Login;");
            ConfigurationBlockService.AutoRunCommands(workItem, "");

            Assert.Equal(new[] { "c_Open", "c_Login" }, ran);
        }
    }
}
