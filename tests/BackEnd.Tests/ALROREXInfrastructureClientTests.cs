using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using ALROREX.Infrastructure.Client;
using ALROREX.Infrastructure.Client.InterLinq.LLBLGen;
using ALROREX.Infrastructure.Client.Services;
using ALROREX.Infrastructure.Client.Services.WCF;
using ALROREX.Infrastructure.Client.Utilities.Converters;
using ALROREX.Infrastructure.Client.WorkItems;
using ALROREX.Infrastructure.ClientServerLib;
using ALROREX.Infrastructure.ClientServerLib.ACL2.ServiceEntities;
using ALROREX.Infrastructure.ClientServerLib.InterLinq;
using ALROREX.Infrastructure.ClientServerLib.InterLinq.ALROREX;
using ALROREX.Infrastructure.ClientServerLib.InterLinq.ALROREX.Expressions.Helpers;
using ALROREX.Infrastructure.ClientServerLib.InterLinq.Crud;
using ALROREX.Infrastructure.ClientServerLib.InterLinq.Expressions;
using ALROREX.Infrastructure.ClientServerLib.InterLinq.LLBL;
using ALROREX.Infrastructure.ClientServerLib.LLBL;
using ALROREX.Infrastructure.DAL.EntityClasses;
using ALROREX.Infrastructure.Interface.LogicalState;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.Commands;
using Xunit;

namespace BackEnd.Tests
{
    // Mono has no WPF: IC_ModuleController (its logged-in user box is a TextBlock), the views and
    // the IValueConverter classes cannot load, so the module's start, the login dialog and the
    // converters are not run here. Tested: the client InterLinq and CRUD calls, the table and
    // field grant diffs, the menu command gating, the session cells' and controller's logged-out
    // rules and the anonymous WCF manager's local logic.
    public class ALROREXInfrastructureClientTests
    {
        // A server end of the LLBLGen service: queries run on its node table, CRUD expressions are
        // handed to the test, and the answers come back post-processed as the service sends them.
        class FakeLLBLService : ILLBLGenLinqService
        {
            public readonly List<ACL_NodeEntity> Nodes = new List<ACL_NodeEntity>();
            public IGetTableRequest LastRequest;
            public Func<Expression, object> OnCrud = e => null;

            class Tables : IQueryHandler
            {
                readonly FakeLLBLService owner;
                public Tables(FakeLLBLService owner) { this.owner = owner; }
                public IQueryable<TEntity> GetTable<TEntity>() where TEntity : class { return owner.Nodes.Cast<TEntity>().AsQueryable(); }
                public IQueryable GetTable(Type type) { return owner.Nodes.AsQueryable(); }
            }

            public object LLBLGen_Get(bool throwException, ClientTransaction transaction, SerializableExpression expression, IGetTableRequest request)
            {
                LastRequest = request;
                var serverExpression = (Expression)expression.Convert(new Tables(this));
                object result = Expression.Lambda(serverExpression).Compile().DynamicInvoke();
                return InterLinqQueryPostProcessing.RetrieveObjectPostProcessing(expression, result);
            }

            public object LLBLGen_Crud(bool throwException, ClientTransaction transaction, SerializableExpression expression)
            {
                return OnCrud(expression.ToExpression());
            }
        }

        static ACL_NodeEntity Node(int id, string name)
        {
            return new ACL_NodeEntity { NodeId = id, NodeName = name };
        }

        [Fact]
        public void Entity_loaded_by_key_is_queried_on_the_server_with_the_table_request()
        {
            var service = new FakeLLBLService();
            service.Nodes.Add(Node(5, "Root"));
            service.Nodes.Add(Node(7, "Sales"));
            var request = new LLBLGetTableRequest<ACL_NodeEntity>();

            ACL_NodeEntity node = GenericCRUD.LoadEntity<ACL_NodeEntity>(service, request, "NodeId", 7);

            Assert.Equal("Sales", node.NodeName);
            Assert.Same(request, service.LastRequest);
            Assert.Null(GenericCRUD.LoadEntity<ACL_NodeEntity>(service, request, "NodeId", 9));
        }

        [Fact]
        public void Entity_query_of_the_client_table_enumerates_the_server_entities()
        {
            var service = new FakeLLBLService();
            service.Nodes.Add(Node(5, "Root"));
            service.Nodes.Add(Node(7, "Sales"));
            service.Nodes.Add(Node(9, "Stock"));

            List<ACL_NodeEntity> nodes = service.GetTable<ACL_NodeEntity>().Where(n => n.NodeId > 5).ToList();

            Assert.Equal(new[] { "Sales", "Stock" }, nodes.Select(n => n.NodeName));
        }

        [Fact]
        public void Delete_by_key_sends_the_crud_call_with_a_filter_the_server_can_run()
        {
            var service = new FakeLLBLService();
            MethodCallExpression call = null;
            service.OnCrud = e => { call = (MethodCallExpression)e; return true; };

            Assert.True(GenericCRUD.DeleteEntity<ACL_NodeEntity>(service, 7, "NodeId"));

            Assert.Equal("DeleteList", call.Method.Name);
            Assert.Null(((ConstantExpression)call.Object).Value);
            var filter = ((Expression<Func<ACL_NodeEntity, bool>>)Expression.Lambda(call.Arguments[0]).Compile().DynamicInvoke()).Compile();
            Assert.True(filter(Node(7, "Sales")));
            Assert.False(filter(Node(8, "Other")));
        }

        [Theory]
        [InlineData(true, true)]
        [InlineData(false, false)]
        public void Transaction_succeeds_only_when_the_server_answers(bool answers, bool expected)
        {
            var service = new FakeLLBLService();
            service.OnCrud = e => answers ? new object[0] : null;

            Assert.Equal(expected, service.RunTransaction((crud, store) => true));
        }

        [Fact]
        public void Client_transaction_commits_when_its_action_completes_and_rolls_back_when_it_fails()
        {
            var service = new FakeLLBLService();
            var calls = new List<string>();
            service.OnCrud = e =>
            {
                calls.Add(((MethodCallExpression)(e is LambdaExpression lambda ? lambda.Body : e)).Method.Name);
                return new ClientTransaction();
            };

            Assert.False(service.RunClientTransaction(transaction => { throw new InvalidOperationException(); }));
            Assert.Equal(new[] { "StartTransaction", "RollbackTransaction" }, calls);

            calls.Clear();
            Assert.True(service.RunClientTransaction(transaction => { }));
            Assert.Equal(new[] { "StartTransaction", "CommitTransaction" }, calls);
        }

        [Fact]
        public void Warehouse_registers_a_row_whose_parent_holds_its_child_collection()
        {
            var parent = Node(5, "Root");
            var child = Node(7, "Sales");
            child.ParentNodeId_To_ACL_Node = parent;
            object row = child;

            Assert.False(new ModuleDataWarehouse(null).RegisterTableRow(ref row, true));
            Assert.Same(child, row);
        }

        static AllowDenyTableEntity TableGrant(int table, bool? read, bool? delete)
        {
            return new AllowDenyTableEntity { RoleId = 1, TableId = table, CanRead = read, CanDelete = delete };
        }

        [Fact]
        public void Table_grants_split_into_new_or_changed_and_removed()
        {
            var original = new[] { TableGrant(1, true, null), TableGrant(2, null, false), TableGrant(4, true, true) };
            var changed = new List<AllowDenyTableEntity> { TableGrant(1, false, null), TableGrant(3, true, null), TableGrant(4, true, true) };
            DACLHelper.SetAllowDenyOfTableAction(changed[1], "Create", true);

            Assert.Equal(new[] { 1, 3 }, DACLHelper.GetNewUpdate(changed, original).Select(a => a.TableId));
            Assert.Equal(new[] { 2 }, DACLHelper.GetDelete(changed, original).Select(a => a.TableId));
            Assert.Equal(true, DACLHelper.GetAllowDenyOfTableAction(changed[1], "Create"));
            Assert.Empty(DACLHelper.GetDelete(changed, null));
        }

        [Fact]
        public void Field_grants_diff_by_role_and_field_and_an_unknown_action_is_refused()
        {
            var original = new[] { new AllowDenyFieldEntity { RoleId = 1, FieldId = 10, CanGet = true } };
            var changed = new List<AllowDenyFieldEntity> { new AllowDenyFieldEntity { RoleId = 1, FieldId = 10, CanGet = true } };
            changed[0].SetAllowDenyOfFieldAction("SetNew", false);

            Assert.Equal(false, changed[0].GetAllowDenyOfFieldAction("SetNew"));
            Assert.Single(changed.GetNewUpdate(original));
            Assert.Empty(changed.GetDelete(original));
            Assert.Throws<ArgumentOutOfRangeException>(() => changed[0].SetAllowDenyOfFieldAction("Read", true));
        }

        [Fact]
        public void Management_command_is_enabled_only_while_logged_in_with_the_right()
        {
            var workItem = new WorkItem();
            object owner = new object();
            var loggedIn = new Cell(owner, false);
            bool canManage = false;
            var command = new BipolarManagedCabCommand(owner, workItem, "c_ACL");
            new CellConstraint(owner, command.Cells.Enabled, true, loggedIn, true);
            command.Cells.Enabled.AddHandler(new CellHandlerBlockSlim(owner, (C, B, P) => canManage, null, null, null));
            var linker = new BipolarManagedCabCommandLinker(owner).Add_ManagedCabCommand(command);

            linker.ReEvaluate();
            Assert.Equal(CommandStatus.Disabled, workItem.Commands["c_ACL"].Status);
            loggedIn.Active();
            linker.ReEvaluate();
            Assert.Equal(CommandStatus.Disabled, workItem.Commands["c_ACL"].Status);
            canManage = true;
            linker.ReEvaluate();
            Assert.Equal(CommandStatus.Enabled, workItem.Commands["c_ACL"].Status);

            command.IsEnabled = false;
            Assert.Equal(CommandStatus.Disabled, workItem.Commands["c_ACL"].Status);
            workItem.Commands["c_ACL"].Status = CommandStatus.Unavailable;
            linker.ReEvaluate();
            Assert.Equal(CommandStatus.Unavailable, workItem.Commands["c_ACL"].Status);
        }

        [Fact]
        public void Logged_out_client_may_log_in_but_not_log_out_nor_use_the_session()
        {
            var unit = new PolarUnit_ClientSystemService(this);
            Assert.True(unit.Cells.LoggedOut.IsActive);
            Assert.True(unit.Cells.Login.CanEnterState(true));
            Assert.True(unit.Cells.LoginUsingGlobalConfig.CanEnterState(true));
            Assert.False(unit.Cells.Logout.CanEnterState(true));
            Assert.False(unit.Cells.Logout.TryActive());

            var controller = new ALROREX_WCF_SystemServicesClientController();
            Assert.False(controller.Logged_in);
            Assert.Equal("Not logged in !", Assert.Throws<Exception>(() => controller.SessionID).Message);
            Assert.Throws<Exception>(() => controller.Proxy);
            Assert.Throws<Exception>(() => controller.Logout());
        }

        [Fact]
        public void Anonymous_manager_shares_one_callback_object_and_stays_logged_out_when_no_client_can_be_made()
        {
            ALROREX_WCF_Common_Client.ALROREX_ServerIdentity = null;
            var manager = new ALROREX_WCF_GenericAnonymousClientServiceManager<IAnonymousServices, AnonymousCallbackServices>("net.tcp://server.invalid/anonymous");

            Assert.Same(manager.CallbackServices, manager.CallbackInstanceContext.GetServiceInstance());
            Assert.Null(manager.ClientServiceManager);
            Assert.False(manager.Loggedin);
            Assert.Throws<Exception>(() => manager.CloseCurrentChannel());
        }
    }
}
