using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.Serialization;
using System.ServiceModel.Description;
using ALROREX.Infrastructure.Client.InterLinq.LLBL;
using ALROREX.Infrastructure.ClientServerLib;
using ALROREX.Infrastructure.ClientServerLib.ACL2.AdminRequestHandler;
using ALROREX.Infrastructure.ClientServerLib.ACL2.Constants;
using ALROREX.Infrastructure.ClientServerLib.ACL2.Register;
using ALROREX.Infrastructure.ClientServerLib.ACL2.ServiceEntities;
using ALROREX.Infrastructure.ClientServerLib.InterLinq;
using ALROREX.Infrastructure.ClientServerLib.InterLinq.ALROREX;
using ALROREX.Infrastructure.ClientServerLib.InterLinq.ALROREX.Expressions.Helpers;
using ALROREX.Infrastructure.ClientServerLib.InterLinq.Crud;
using ALROREX.Infrastructure.ClientServerLib.InterLinq.Crud.Request;
using ALROREX.Infrastructure.ClientServerLib.InterLinq.Expressions;
using ALROREX.Infrastructure.ClientServerLib.InterLinq.LLBL;
using ALROREX.Infrastructure.ClientServerLib.InterLinq.Types;
using ALROREX.Infrastructure.ClientServerLib.LLBL;
using ALROREX.Infrastructure.ClientServerLib.Services.DACL;
using ALROREX.Infrastructure.DAL.EntityClasses;
using ALROREX.Infrastructure.Interface;
using Xunit;

namespace BackEnd.Tests
{
    public class ALROREXInfrastructureClientServerTests
    {
        public class Item
        {
            public string Name { get; set; }
            public int Price { get; set; }
        }

        // The WCF operations that carry expressions use the NetDataContractSerializer (NetDataContractFormat).
        static T OverWire<T>(T graph)
        {
            var serializer = new NetDataContractSerializer();
            using (var stream = new MemoryStream())
            {
                serializer.Serialize(stream, graph);
                stream.Position = 0;
                return (T)serializer.Deserialize(stream);
            }
        }

        class ServerTables : IQueryHandler
        {
            public readonly List<Item> Items = new List<Item>();
            public IQueryable<TEntity> GetTable<TEntity>() where TEntity : class { return Items.Cast<TEntity>().AsQueryable(); }
            public IQueryable GetTable(Type type) { return Items.AsQueryable(); }
        }

        // Client query provider whose "server" converts the expression back, runs it on its tables and
        // post-processes the result, each message passing the serializer.
        class WireProvider : IQueryProvider
        {
            readonly IQueryHandler server;
            public WireProvider(IQueryHandler server) { this.server = server; }
            public IQueryable<TElement> CreateQuery<TElement>(Expression expression) { return new InterLinqQuery<TElement>(this, expression); }
            public IQueryable CreateQuery(Expression expression) { throw new NotSupportedException(); }
            public TResult Execute<TResult>(Expression expression) { return Execute(expression).PostClientReceiving<TResult>(); }
            public object Execute(Expression expression)
            {
                SerializableExpression received = OverWire(expression.ALROREXMakeSerializable());
                var serverExpression = (Expression)received.Convert(server);
                object result = Expression.Lambda(serverExpression).Compile().DynamicInvoke();
                return OverWire(InterLinqQueryPostProcessing.RetrieveObjectPostProcessing(received, result));
            }
        }

        static IQueryable<Item> ClientTable()
        {
            var server = new ServerTables();
            server.Items.Add(new Item { Name = "b", Price = 7 });
            server.Items.Add(new Item { Name = "a", Price = 3 });
            server.Items.Add(new Item { Name = "c", Price = 12 });
            return new InterLinqQuery<Item>(new WireProvider(server));
        }

        [Fact]
        public void Client_query_runs_on_the_server_table_and_its_projection_comes_back()
        {
            int min = 5;
            var rows = ClientTable().Where(i => i.Price > min).OrderBy(i => i.Name)
                .Select(i => new { i.Name, Double = i.Price * 2, Big = i.Price > 10 ? "yes" : "no" }).ToList();

            Assert.Equal(new[] { "b:14:no", "c:24:yes" }, rows.Select(r => r.Name + ":" + r.Double + ":" + r.Big));
            Assert.Equal(2, ClientTable().Count(i => i.Name != "a"));
        }

        [Fact]
        public void Serialized_lambda_comes_back_as_the_same_delegate_type()
        {
            var names = new[] { "x", "y" };
            Expression<Func<Item, bool>> filter = i => names.Contains(i.Name) && !(i.Price < 0) && i.Name.StartsWith("x");

            var back = (Expression<Func<Item, bool>>)OverWire(filter.ALROREXMakeSerializable()).ToExpression();

            Assert.True(back.Compile()(new Item { Name = "x", Price = 1 }));
            Assert.False(back.Compile()(new Item { Name = "y", Price = 1 }));
        }

        [Fact]
        public void Filter_request_joins_its_filters_on_one_parameter_on_the_server()
        {
            var request = new FilterRequest<Item>(i => i.Price > 5, x => x.Name != "c");
            Expression<Func<Item, bool>> either = ((Expression<Func<Item, bool>>)(i => i.Price == 3)).Or(i => i.Name == "c");

            var server = OverWire(request).GetServerExpression().Compile();
            var items = new[] { new Item { Name = "b", Price = 7 }, new Item { Name = "a", Price = 3 }, new Item { Name = "c", Price = 12 } };

            Assert.Equal(new[] { "b" }, items.Where(server).Select(i => i.Name));
            Assert.Equal(new[] { "a", "c" }, items.Where(either.Compile()).Select(i => i.Name));
        }

        [Fact]
        public void Crud_blocks_run_on_the_server_in_order_and_a_failing_command_rolls_back()
        {
            var block = new LLBLCrudBlock("a", (crud, store) => 5);
            block.Add("b", (crud, store) => (int)store["a"] * 2);
            block.Add(new ConditionalCrudBlock(store => (int)store["b"] > 8,
                new LLBLCrudBlock("c", (crud, store) => "big"), new LLBLCrudBlock("c", (crud, store) => "small")));
            var stores = new CrudStore();

            OverWire(block).Execute(null, stores);

            Assert.Equal(10, stores["b"]);
            Assert.Equal("big", stores["c"]);
            var failing = new LLBLCrudBlock((crud, store) => true, (crud, store) => (int)store["b"] < 0);
            Assert.Throws<RollbackCrudBlockException>(() => OverWire(failing).Execute(null, stores));
        }

        // The LLBLGen service's end that notes the CRUD handler method of each call it is sent.
        class CrudCallLog : ILLBLGenLinqService
        {
            public readonly List<string> Calls = new List<string>();
            public object LLBLGen_Get(bool throwException, ClientTransaction transaction, SerializableExpression expression, IGetTableRequest request) { throw new NotSupportedException(); }
            public object LLBLGen_Crud(bool throwException, ClientTransaction transaction, SerializableExpression expression)
            {
                Calls.Add(((MethodCallExpression)((LambdaExpression)expression.ToExpression()).Body).Method.Name);
                return transaction;
            }
        }

        [Fact]
        public void Client_transaction_left_by_an_exception_rolls_back_and_a_committed_one_is_not_ended_again()
        {
            var service = new CrudCallLog();

            Action failingBlock = () =>
            {
                using (new LLBLClientTransactionExecutor(service, new ClientTransaction()))
                    throw new InvalidOperationException();
            };
            Assert.Throws<InvalidOperationException>(failingBlock);
            Assert.Equal(new[] { "RollbackTransaction" }, service.Calls);

            service.Calls.Clear();
            using (var transaction = new LLBLClientTransactionExecutor(service, new ClientTransaction()))
                transaction.CommitTransaction();
            Assert.Equal(new[] { "CommitTransaction" }, service.Calls);
        }

        [Fact]
        public void Expression_that_cannot_travel_is_refused()
        {
            Expression<Func<object, bool>> typeTest = o => o is Item;
            var unknownType = new InterLinqType { Name = "Nowhere", AssemblyQualifiedName = "Nowhere.Type, Nowhere.Assembly" };

            Assert.Throws<NotSupportedException>(() => typeTest.ALROREXMakeSerializable());
            Assert.ThrowsAny<Exception>(() => unknownType.GetClrVersion());
            // without the server's query handler a query's data source cannot be rebuilt
            var query = ClientTable().Where(i => i.Price > 0);
            Assert.Throws<NotImplementedException>(() => query.Expression.ALROREXMakeSerializable().ToExpression());
        }

        // The request's serializer as the NetDataContractFormat on IFES_ACL_Services sets it up on the service side.
        static T AdminRequestOverWire<T>(T request)
        {
            var operation = new OperationDescription("ALROREX_ACL_AdminsRequest", new ContractDescription("IFES_ACL_Services"));
            operation.Behaviors.Add(new DataContractSerializerOperationBehavior(operation));
            var format = (NetDataContractFormat)Attribute.GetCustomAttribute(typeof(IFES_ACL_Services).GetMethod("ALROREX_ACL_AdminsRequest"), typeof(NetDataContractFormat));
            format.ApplyDispatchBehavior(operation, null);
            var serializer = operation.Behaviors.Find<DataContractSerializerOperationBehavior>().CreateSerializer(typeof(SerializableExpression), "request", "", null);
            using (var stream = new MemoryStream())
            {
                serializer.WriteObject(stream, request);
                stream.Position = 0;
                return (T)serializer.ReadObject(stream);
            }
        }

        [Fact]
        public void Admin_request_reads_the_acl_types_and_refuses_any_other()
        {
            var role = new RoleEntity { RoleName = "Cashier", DomainId = 2, ParentRoleIds = new[] { 1 } };
            Expression<Func<IAdminsRequest, AdminResult<int?>>> addRole = ar => ar.AddRole(role);
            var request = (SerializableMethodCallExpression)new ALROREXExpressionConverter(addRole.Body, addRole.Parameters[0], (ILLBLCrudHandler)null, typeof(IAdminsRequest)).Visit();

            var received = AdminRequestOverWire(request);

            var sentRole = (RoleEntity)((SerializableConstantExpression)received.Arguments[0]).Value;
            Assert.Equal("AddRole", received.Method.Name);
            Assert.Equal("Cashier", sentRole.RoleName);
            Assert.Equal(new[] { 1 }, sentRole.ParentRoleIds);
            // the same request carrying a value of a type from another assembly is not read
            ((SerializableConstantExpression)request.Arguments[0]).Value = new Item { Name = "Cashier" };
            Assert.ThrowsAny<SerializationException>(() => AdminRequestOverWire(request));
        }

        [Fact]
        public void Admin_request_with_an_object_initializer_is_read_and_builds_the_same_object()
        {
            Expression<Func<IAdminsRequest, AdminResult<int?>>> addRole = ar => ar.AddRole(new RoleEntity { RoleName = "Cashier", DomainId = 2 });
            var request = (SerializableMethodCallExpression)new ALROREXExpressionConverter(addRole.Body, addRole.Parameters[0], (ILLBLCrudHandler)null, typeof(IAdminsRequest)).Visit();

            var received = AdminRequestOverWire(request);

            var sentRole = (RoleEntity)Expression.Lambda(received.Arguments[0].ToExpression()).Compile().DynamicInvoke();
            Assert.Equal("Cashier", sentRole.RoleName);
            Assert.Equal(2, sentRole.DomainId);
        }

        [Theory]
        [InlineData("Table", Acl.Tbl.TblAction.Read, true)]
        [InlineData("Table", Acl.Tbl.TblAction.Delete, false)]
        [InlineData("Other", Acl.Tbl.TblAction.Read, false)]
        public void DAcl_table_rights_follow_the_exported_RCUD(string table, Acl.Tbl.TblAction action, bool allowed)
        {
            var info = OverWire(new DAclExportedInfo(false)
            {
                Tables = new Dictionary<string, DAclExportedTableEntity>
                {
                    { "Table", new DAclExportedTableEntity { RCUD = new[] { true, false, true, false }, Fields = new Dictionary<string, bool[]> { { "Secret", new[] { false, true, true } } } } }
                }
            });

            Assert.Equal(allowed, info.IsAllowTable(table, action));
            Assert.True(new DAclExportedInfo(true).IsAllowTable(table, Acl.Tbl.TblAction.Delete));
            Assert.True(info.IsAllowField("Table", "Name", Acl.Fld.FldAction.Get));
            Assert.False(info.IsAllowField("Table", "Secret", Acl.Fld.FldAction.Get));
            Assert.False(info.IsAllowField("Other", "Name", Acl.Fld.FldAction.Get));
        }

        [Fact]
        public void User_database_acl_falls_back_to_the_default_table_but_not_for_fields()
        {
            var names = new ThreadSafeDictionary<string, int> { { "Price", 1 }, { "Name", 2 } };
            var fields = new Field_ACL_Info(names, new List<int> { 1 }, new List<int>(), new List<int>());
            var tables = new ThreadSafeDictionary<Type, Table_ACL_Info>
            {
                { typeof(Item), new Table_ACL_Info(names, true, false, true, false, null, null, null, fields) },
                { typeof(Nullable), new Table_ACL_Info(names, true, false, false, false, false, null, null, null) },
            };
            var acl = new User_Database_ACL_Info(tables);

            Assert.True(acl.CanUpdate(typeof(Item)));
            Assert.False(acl.CanSetField(typeof(Item), "Price"));
            Assert.True(acl.CanSetField(typeof(Item), "Name"));
            Assert.False(acl.CanCreate(typeof(Item)));
            Assert.True(acl.CanRead(typeof(string)));
            Assert.False(acl.CanGetField(typeof(string), "Name"));
        }

        class SalesDomain : AclDomainInfo
        {
            [AclVerb("print")]
            public AclVerbInfo Verb_Print { get; internal set; }
        }

        [Fact]
        public void Domain_info_from_the_service_gets_its_verbs_by_name()
        {
            var sent = OverWire(new AclSerializableDomainInfo
            {
                DomainId = 4,
                DomainName = "Sales",
                Start = new NodeEntity { NodeId = 40 },
                Verbs = new[] { new VerbEntity { VerbId = 1, VerbName = Acl.Vrb.access }, new VerbEntity { VerbId = 2, VerbName = Acl.Vrb.all } }
            });

            SalesDomain domain = sent.ToAclDomainInfo<SalesDomain>();

            Assert.Equal(4, domain.DomainId);
            Assert.Equal("Sales", domain.sDomainName);
            Assert.NotNull(domain.Verb_Access);
            Assert.NotNull(domain.Verb_All);
            Assert.Null(domain.Verb_Print);
        }

        [Fact]
        public void Auto_role_register_collects_tables_and_field_names()
        {
            AclDomainInfo.AutoRoleRegisterInfo[] roles = new SalesDomain().Register.Role(Acl.Rl.users)
                .Tables_NextAccess(true, false, null, null)
                .Table<Profile_GroupByColumnSeqEntity>()
                .Fields(false, null, null, e => e.Sequence, e => e.ProfileID)
                .DefaultTable(true, true, true, true);

            var role = Assert.Single(roles);
            Assert.Equal(new[] { "Profile_GroupByColumnSeqEntity", "" }, role.TablesRoleCanAction.Select(t => t.sTableName));
            Assert.Equal(new bool?[] { true, false, null, null }, role.TablesRoleCanAction[0].RCUD);
            Assert.Equal(new[] { "Sequence", "ProfileID" }, role.TablesRoleCanAction[0].Fields.Select(f => f.sFieldName));
        }

        [Fact]
        public void Entity_int_key_is_read_and_an_unset_key_is_an_error()
        {
            var entity = new Profile_GroupByColumnSeqEntity();

            Assert.Throws<InvalidOperationException>(() => entity.GetIntPrimaryKeyValue());
            entity.Fields[EntityType<Profile_GroupByColumnSeqEntity>.Instance.nIntPrimaryKeyIndex.Value].CurrentValue = 9;
            Assert.Equal(9, entity.GetIntPrimaryKeyValue());
            entity.SetNewFieldValue(e => e.Sequence, 3);
            Assert.Equal(3, entity.Sequence);
        }

        [Fact]
        public void Int_id_filter_on_a_nullable_column_skips_null_rows()
        {
            var filter = EntityType<ACL_NodeEntity>.Instance.BuildIntIDFilterExpression("ParentNodeId", 5).Compile();

            Assert.True(filter(new ACL_NodeEntity { ParentNodeId = 5 }));
            Assert.False(filter(new ACL_NodeEntity { ParentNodeId = null }));
        }

        [Fact]
        public void Table_request_sends_its_prefetch_path_and_field_list_by_name()
        {
            var path = new PrefetchPath2<Profile_GroupByColumnSeqEntity>();
            path.Add(Profile_GroupByColumnSeqEntity.PrefetchPathProfileID_To_Profile_Profile);
            var fields = new ExcludeIncludeFieldsList<Profile_GroupByColumnSeqEntity>(false);
            fields.AddRange(ExcludeIncludeFieldsList<Profile_GroupByColumnSeqEntity>.ToIEntityFieldCoreList(e => e.Sequence));

            var sent = OverWire(new LLBLGetTableRequest<Profile_GroupByColumnSeqEntity> { PrefetchPath = path, ExcludeIncludeFields = fields });

            Assert.Equal("ProfileID_To_Profile_Profile", sent.PrefetchPath[0].PropertyName);
            Assert.Equal("Sequence", Assert.Single(sent.ExcludeIncludeFields).Name);
            Assert.False(sent.ExcludeIncludeFields.ExcludeContainedFields);
        }
    }
}
