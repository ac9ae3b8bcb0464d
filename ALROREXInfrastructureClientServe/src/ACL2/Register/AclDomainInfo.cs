/*
 * Holds an ACL domain's id, name, start node and verbs, and offers a fluent builder for roles to
 * register automatically. Reading Register starts a new role list; Role appends a role and returns
 * a role parser, whose Nodes, Table and DefaultTable calls append node and table entries to that
 * role, and the table parser appends field entries to its table. All parsers in one chain share
 * that list, while the Next settings live on each parser instance and affect only later calls on
 * it. A subclass can return the collected array from OnRegisterAutoRoles, which
 * GetAutoRegisterRoles passes on.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;
using System.Linq.Expressions;
using SD.LLBLGen.Pro.ORMSupportClasses;
using ALROREX.Infrastructure.ClientServerLib.LLBL;

namespace ALROREX.Infrastructure.ClientServerLib.ACL2.Register
{
	public abstract class AclDomainInfo : AclInfoBase
	{
		#region Data

		#region Register classes

		public class AutoRolesRegisterInfo
		{
			internal AutoRolesRegisterInfo() { }

			public readonly List<AutoRoleRegisterInfo> RoleRegInfos = new List<AutoRoleRegisterInfo>();
		}
		public class AutoRolesRegisterParser
		{
			protected readonly AutoRolesRegisterInfo info = null;
			internal AutoRolesRegisterParser(AutoRolesRegisterInfo info) { this.info = info; }

			/// <summary>
			/// Lets a finished chain be returned directly as an array; ToArray takes a snapshot, so
			/// roles added to the same chain afterwards are not in the returned array.
			/// </summary>
			public static implicit operator AutoRoleRegisterInfo[](AutoRolesRegisterParser source)
			{ return source.info.RoleRegInfos.ToArray(); }

			/// <summary>
			/// The role is added at once, before any nodes or tables; calling Role again on any
			/// parser of the same chain appends another role to the same list.
			/// </summary>
			public AutoRoleRegisterRoleParser Role(string sRoleName, string sRoleDescription)
			{
				var newRoleInfo = new AutoRoleRegisterInfo(sRoleName, sRoleDescription);
				info.RoleRegInfos.Add(newRoleInfo);
				return new AutoRoleRegisterRoleParser(info, newRoleInfo);
			}
			public AutoRoleRegisterRoleParser Role(string sRoleName)
			{
				return Role(sRoleName, "[Auto registered]");
			}

		}
		public class AutoRoleRegisterRoleParser : AutoRolesRegisterParser
		{
			protected readonly AutoRoleRegisterInfo roleinfo = null;
			internal AutoRoleRegisterRoleParser(AutoRolesRegisterInfo info, AutoRoleRegisterInfo roleinfo)
				: base(info) { this.roleinfo = roleinfo; }
			internal AutoRoleRegisterRoleParser(AutoRoleRegisterRoleParser source)
				: base(source.info)
			{
				RCUD = source.RCUD;
				Verbs = source.Verbs;
			}

			protected Nullable<bool>[] RCUD = null;//Read,Create,Update,Delete
			protected AclVerbInfo[] Verbs = null;

			/// <summary>
			/// Sets the verbs for later Nodes calls that give none; calling it with no verbs stores
			/// an empty array, which the AutoRoleRegisterNode assert rejects in debug builds, so
			/// Nodes_NextAllAccess is the way back to null.
			/// </summary>
			public AutoRoleRegisterRoleParser Nodes_NextAccess(params AclVerbInfo[] Verbs)
			{
				this.Verbs = Verbs; return this;
			}
			public AutoRoleRegisterRoleParser Nodes_NextAllAccess()
			{
				this.Verbs = null; return this;
			}
			/// <summary>
			/// Adds one entry per node, all holding the same Verbs array reference; an empty node
			/// list adds nothing and still returns this parser.
			/// </summary>
			public AutoRoleRegisterRoleParser Nodes(AclVerbInfo[] Verbs, params AclNodeInfo[] Nodes)
			{
				foreach (var node in Nodes)
					roleinfo.NodesRoleCanAction.Add(new AutoRoleRegisterNode(Verbs, node));
				return this;
			}
			public AutoRoleRegisterRoleParser Nodes(params AclNodeInfo[] NodesRoleCanAction)
			{
				return Nodes(Verbs, NodesRoleCanAction);
			}

			

			public AutoRoleRegisterRoleParser Tables_NextAccess(Nullable<bool> Read, Nullable<bool> Create, Nullable<bool> Update, Nullable<bool> Delete)
			{
				this.RCUD = new Nullable<bool>[] { Read, Create, Update, Delete }; return this;
			}
			public AutoRoleRegisterRoleParser Tables_NextInheritAccess()
			{
				this.RCUD = null; return this;
			}
			public AutoRoleRegisterRoleParser Tables_NextFullAccess()
			{
				this.RCUD = new Nullable<bool>[] { true, true, true, true }; return this;
			}
			public AutoRoleRegisterRoleParser Tables_NextNoAccess()
			{
				this.RCUD = new Nullable<bool>[] { false, false, false, false }; return this;
			}

			public AutoRoleRegisterTableParser<TEntity> Table<TEntity>() where TEntity : EntityBase2
			{
				return Tables<TEntity>(this.RCUD);
			}
			public AutoRoleRegisterTableParser<TEntity> Table<TEntity>(Nullable<bool> Read, Nullable<bool> Create, Nullable<bool> Update, Nullable<bool> Delete)
				where TEntity : EntityBase2
			{
				return Tables<TEntity>(new Nullable<bool>[] { Read, Create, Update, Delete });
			}
			/// <summary>
			/// Appends the table entry to the current role right away, named by the entity's short
			/// type name (a class BarEntity gives "BarEntity"), and returns a table parser that
			/// copies this parser's Verbs and the given flags. Next settings made later on that
			/// table parser do not flow back here; after Tables_NextFullAccess, Table&lt;T&gt;()
			/// stores {true, true, true, true}.
			/// </summary>
			AutoRoleRegisterTableParser<TEntity> Tables<TEntity>(Nullable<bool>[] RCUD) where TEntity : EntityBase2
			{
				var newtableinfo = new AutoRoleRegisterTable(RCUD, typeof(TEntity).Name);
				roleinfo.TablesRoleCanAction.Add(newtableinfo);

				return new AutoRoleRegisterTableParser<TEntity>(info, roleinfo, Verbs, RCUD, newtableinfo);
			}
			public AutoRoleRegisterTableParser<EntityBase2> DefaultTable()
			{
				return DefaultTable(RCUD);
			}
			public AutoRoleRegisterTableParser<EntityBase2> DefaultTable(Nullable<bool> Read, Nullable<bool> Create, Nullable<bool> Update, Nullable<bool> Delete)
			{
				return DefaultTable(new Nullable<bool>[] { Read, Create, Update, Delete });
			}
			AutoRoleRegisterTableParser<EntityBase2> DefaultTable(Nullable<bool>[] RCUD)
			{
				var newtableinfo = new AutoRoleRegisterTable(RCUD, "");
				roleinfo.TablesRoleCanAction.Add(newtableinfo);

				return new AutoRoleRegisterTableParser<EntityBase2>(info, roleinfo, Verbs, RCUD, newtableinfo);
			}
		}
		/// <summary>
		/// Because it derives from the role parser, a chain can go on from here with Nodes, another
		/// Table for the same role, or Role for a new role.
		/// </summary>
		public class AutoRoleRegisterTableParser<TEntity> : AutoRoleRegisterRoleParser where TEntity : EntityBase2
		{
			protected readonly AutoRoleRegisterTable tableinfo = null;

			internal AutoRoleRegisterTableParser(AutoRolesRegisterInfo info, AutoRoleRegisterInfo roleinfo,
											AclVerbInfo[] Verbs, Nullable<bool>[] RCUD, AutoRoleRegisterTable tableinfo)
				: base(info, roleinfo)
			{
				this.Verbs = Verbs;
				this.RCUD = RCUD;
				this.tableinfo = tableinfo;
			}

			

			/// <summary>
			/// Get, Set and SetNew flags for later Fields and DefaultField calls that give none; it
			/// starts null on every new table parser, so the parameterless forms need a Fields_Next
			/// call first, since the debug assert reads the array.
			/// </summary>
			protected Nullable<bool>[] GSSn = null;//Get,Set,SetNew

			public AutoRoleRegisterTableParser<TEntity> Fields_NextAccess(Nullable<bool> Get, Nullable<bool> Set, Nullable<bool> SetNew)
			{
				this.GSSn = new Nullable<bool>[] { Get, Set, SetNew }; return this;
			}
			public AutoRoleRegisterTableParser<TEntity> Fields_NextFullAccess()
			{
				this.GSSn = new Nullable<bool>[] { true, true, true }; return this;
			}
			public AutoRoleRegisterTableParser<TEntity> Fields_NextNoAccess()
			{
				this.GSSn = new Nullable<bool>[] { false, false, false }; return this;
			}

			public AutoRoleRegisterTableParser<TEntity> Fields(params Expression<Func<TEntity,object>>[] fieldSelections)
			{
				return Fields(this.GSSn, fieldSelections);
			}
			public AutoRoleRegisterTableParser<TEntity> Fields(Nullable<bool> Get, Nullable<bool> Set, Nullable<bool> SetNew, params Expression<Func<TEntity, object>>[] fieldSelections)
			{
				return Fields(new Nullable<bool>[] { Get, Set, SetNew }, fieldSelections);
			}



			/// <summary>
			/// Each selector is turned into a field name by the entity metadata, and every field of
			/// one call stores the same GSSn array; in debug builds the assert stops a call whose
			/// three flags are all null, such as Fields(null, null, null, selector).
			/// </summary>
			AutoRoleRegisterTableParser<TEntity> Fields(Nullable<bool>[] GSSn, params Expression<Func<TEntity, object>>[] fieldSelections)
			{
				Debug.Assert(GSSn.Any(Can => Can != null), "Must define have at least one action (allow/deny) to fields");

				var meta = EntityType<TEntity>.Instance;
				foreach (var field in fieldSelections)
				{
					var sFieldname = meta.GetFieldNameU(field);
					tableinfo.Fields.Add(new AutoRoleRegisterTable.AutoRoleRegisterField(GSSn, sFieldname));
				}
				return this;
			}

			public AutoRoleRegisterTableParser<TEntity> DefaultField()
			{
				return DefaultField(GSSn);
			}
			public AutoRoleRegisterTableParser<TEntity> DefaultField(Nullable<bool> Get, Nullable<bool> Set, Nullable<bool> SetNew)
			{
				return DefaultField(new Nullable<bool>[] { Get, Set, SetNew });
			}
			/// <summary>
			/// Adds one field entry with an empty name instead of a selected field, under the same
			/// all-null check as Fields.
			/// </summary>
			AutoRoleRegisterTableParser<TEntity> DefaultField(Nullable<bool>[] GSSn)
			{
				Debug.Assert(GSSn.Any(Can => Can != null), "Must define have at least one action (allow/deny) to default field");
				tableinfo.Fields.Add(new AutoRoleRegisterTable.AutoRoleRegisterField(GSSn, ""));
				return this;
			}
		}

		public class AutoRoleRegisterInfo
		{
			internal AutoRoleRegisterInfo(string sRoleToRegister, string sDescription)
			{
				this.sRoleToRegister = sRoleToRegister;
				this.sDescription = sDescription;
			}

			public readonly string sRoleToRegister;
			public readonly string sDescription;

			public readonly List<AutoRoleRegisterNode> NodesRoleCanAction = new List<AutoRoleRegisterNode>();
			public readonly List<AutoRoleRegisterTable> TablesRoleCanAction = new List<AutoRoleRegisterTable>();
		}
		/// <summary>
		/// Null Verbs is allowed and is what Nodes_NextAllAccess produces; a non-null list must not
		/// be empty, which is checked only in debug builds.
		/// </summary>
		public class AutoRoleRegisterNode
		{
			internal AutoRoleRegisterNode(AclVerbInfo[] Verbs, AclNodeInfo Node)
			{
				Debug.Assert(Verbs == null || Verbs.Length > 0, "Verb list could not be empty");
				this.Verbs = Verbs;
				this.Node = Node;
			}

			public readonly AclNodeInfo Node;
			public readonly AclVerbInfo[] Verbs = null;
		}
		public class AutoRoleRegisterTable
		{
			public class AutoRoleRegisterField
			{
				public AutoRoleRegisterField(Nullable<bool>[] GSSn, string sFieldName)
				{
					this.GSSn = GSSn; this.sFieldName = sFieldName;
				}

				public readonly Nullable<bool>[] GSSn;
				public readonly string sFieldName;
			}

			internal AutoRoleRegisterTable(Nullable<bool>[] RCUD, string sTableName)
			{
				this.RCUD = RCUD; this.sTableName = sTableName;
			}

			public readonly Nullable<bool>[] RCUD;
			public readonly string sTableName;
			public readonly List<AutoRoleRegisterField> Fields = new List<AutoRoleRegisterField>();
		}

		#endregion
		#endregion


		#region Core
		protected AclDomainInfo() {}
		#endregion

		#region Initialize
		/// <summary>
		/// Sets id, name and start node only while all three are still unset (null name, null
		/// start, id 0), so later calls are ignored. Passing id 0 with a null name and null start
		/// leaves the domain open to a later Init.
		/// </summary>
		public void Init(int nDomainId, string sDomainName, AclNodeInfo nodeStart)
		{
			if (this.sDomainName == null && this.Start == null && this.nObjectId == 0)
			{
				this.nObjectId = nDomainId;
				this.sDomainName = sDomainName;
				this.Start = nodeStart;
			}
		}
		#endregion
		
		#region Auto Register Info

		#region Declare
		/// <summary>
		/// Each read returns a parser over a new empty role list, so a whole description must be
		/// built in one chain that starts from a single read.
		/// </summary>
		public AutoRolesRegisterParser Register { get { return new AutoRolesRegisterParser(new AutoRolesRegisterInfo()); } }
		#endregion

		#region Extended

		/// <summary>
		/// An override can return the array built from Register through the implicit operator; the
		/// base returns null.
		/// </summary>
		protected virtual AutoRoleRegisterInfo[] OnRegisterAutoRoles() { return null; }

		public AutoRoleRegisterInfo[] GetAutoRegisterRoles()
		{
			return OnRegisterAutoRoles();
		}

		#endregion

		#endregion

		#region Inherited from AclInfoBase
		public int DomainId { get { return nObjectId; } }
		public string sDomainName { get; internal set; }
		public AclNodeInfo Start { get; internal set; }

		[AclVerb("access")]
		public AclVerbInfo Verb_Access { get; internal set; }
		
		[AclVerb("")]
		public AclVerbInfo Verb_All { get; internal set; }
		#endregion
	}
}
