/*
 * Hands out LLBLGen Pro LINQ query roots, one DataSource2 per entity class of the data layer, all
 * built from three pieces of shared state: an adapter, a store of custom function mappings and a
 * context. The constructors fill the adapter and mapping fields, and the three settable properties
 * at the end let callers replace any of the three later. Each typed property builds a new source
 * on every read from the current field values and a fresh ElementCreator, so nothing is cached
 * between reads. GetQueryableForEntity maps an integer entity type code onto those same properties
 * and returns null for any code it does not list.
 */
using System;
using SD.LLBLGen.Pro.LinqSupportClasses;
using SD.LLBLGen.Pro.ORMSupportClasses;
using ALROREX.Infrastructure.DAL;


namespace ALROREX.Infrastructure.DAL.Linq
{
	/// <summary>
	/// Meta-data class for the construction of Linq queries which are to be executed using LLBLGen Pro code.
	/// </summary>
	public class LinqMetaData : ILinqMetaData
	{
		/// <summary>
		/// Adapter passed to every source created while it holds this value; it stays null when the
		/// parameterless constructor is used and AdapterToUse is never assigned.
		/// </summary>
		private IDataAccessAdapter _adapterToUse;
		/// <summary>
		/// Custom function mappings passed to each source. The first two constructors pass null for
		/// it, so it stays null unless the three-argument constructor or CustomFunctionMappings
		/// supplies a store.
		/// </summary>
		private FunctionMappingStore _customFunctionMappings;
		/// <summary>
		/// No constructor assigns this, so it holds null until ContextToUse is set, and every
		/// source built before then receives a null context.
		/// </summary>
		private Context _contextToUse;

		#region Class Constructors
		/// <summary>
		/// CTor
		/// </summary>
		public LinqMetaData() : this((IDataAccessAdapter)null, (FunctionMappingStore)null)
		{
		}
		
		/// <summary>
		/// CTor
		/// </summary>
		/// <param name="adapterToUse">adapter to use in query</param>
		public LinqMetaData(IDataAccessAdapter adapterToUse) : this(adapterToUse, (FunctionMappingStore)null)
		{
		}
		
		/// <summary>
		/// CTor
		/// </summary>
		/// <param name="adapterToUse">adapter to use in query</param>
		/// <param name="customFunctionMappings">custom function mappings to use</param>
		public LinqMetaData(IDataAccessAdapter adapterToUse, FunctionMappingStore customFunctionMappings)
		{
			// Both arguments are stored as given, with no null check. The shorter constructors
			// route here with null for the arguments they omit: new LinqMetaData(adapter) ends
			// with _adapterToUse = adapter and _customFunctionMappings = null.
			_adapterToUse = adapterToUse;
			// The context field is left untouched here, so it keeps its default of null.
			_customFunctionMappings = customFunctionMappings;
		}
		#endregion
		
		#region Methods for element creation and instance reuse
		/// <summary>
		/// Returns a new IQueryable for the entity type specified by the type parameter 
		/// </summary>
		/// <param name="typeOfEntity">Type of entity to get the IQueryable object for</param>
		/// <returns>An IQueryable implementation </returns>
		public IDataSource GetQueryableForEntity(int typeOfEntity)
		{
			// Every branch of the switch below assigns this, including default, so the variable is
			// definitely assigned at the return and needs no initializer.
			IDataSource toReturn;
			// In C#, casting an int to an enum never throws, even when the value names no member.
			// Such a value matches no case and falls to default, so the result depends on the
			// caller passing a code from this same EntityType enum.
			switch((ALROREX.Infrastructure.DAL.EntityType)typeOfEntity)
			{
				// Each case reads the typed property of the same name, so this method returns a
				// brand-new source on every call rather than a shared instance. The source goes
				// back to the caller through its IDataSource interface.
				case ALROREX.Infrastructure.DAL.EntityType.ACL_AllowDenyEntity:
					toReturn = this.ACL_AllowDeny;
					break;
				case ALROREX.Infrastructure.DAL.EntityType.ACL_DomainEntity:
					toReturn = this.ACL_Domain;
					break;
				case ALROREX.Infrastructure.DAL.EntityType.ACL_NodeEntity:
					toReturn = this.ACL_Node;
					break;
				case ALROREX.Infrastructure.DAL.EntityType.ACL_PermissionEntity:
					toReturn = this.ACL_Permission;
					break;
				case ALROREX.Infrastructure.DAL.EntityType.ACL_RoleEntity:
					toReturn = this.ACL_Role;
					break;
				case ALROREX.Infrastructure.DAL.EntityType.ACL_RoleInRoleEntity:
					toReturn = this.ACL_RoleInRole;
					break;
				case ALROREX.Infrastructure.DAL.EntityType.ACL_UserEntity:
					toReturn = this.ACL_User;
					break;
				case ALROREX.Infrastructure.DAL.EntityType.ACL_UserInRoleEntity:
					toReturn = this.ACL_UserInRole;
					break;
				// The ACL3 cases map to their own entity classes, kept apart from the ACL cases
				// above by enum member. An entity type needs both a case here and a property
				// below; otherwise its code reaches default.
				case ALROREX.Infrastructure.DAL.EntityType.ACL3_AllowDenyEntity:
					toReturn = this.ACL3_AllowDeny;
					break;
				case ALROREX.Infrastructure.DAL.EntityType.ACL3_NodesEntity:
					toReturn = this.ACL3_Nodes;
					break;
				case ALROREX.Infrastructure.DAL.EntityType.DACL_AllowDenyFieldEntity:
					toReturn = this.DACL_AllowDenyField;
					break;
				case ALROREX.Infrastructure.DAL.EntityType.DACL_AllowDenyTableEntity:
					toReturn = this.DACL_AllowDenyTable;
					break;
				case ALROREX.Infrastructure.DAL.EntityType.DACL_FieldEntity:
					toReturn = this.DACL_Field;
					break;
				case ALROREX.Infrastructure.DAL.EntityType.DACL_QuickSetEntity:
					toReturn = this.DACL_QuickSet;
					break;
				case ALROREX.Infrastructure.DAL.EntityType.DACL_TableEntity:
					toReturn = this.DACL_Table;
					break;
				case ALROREX.Infrastructure.DAL.EntityType.DACL_TableInQuickSetEntity:
					toReturn = this.DACL_TableInQuickSet;
					break;
				case ALROREX.Infrastructure.DAL.EntityType.Data_DynCellEntity:
					toReturn = this.Data_DynCell;
					break;
				case ALROREX.Infrastructure.DAL.EntityType.Data_DynRowEntity:
					toReturn = this.Data_DynRow;
					break;
				case ALROREX.Infrastructure.DAL.EntityType.Data_ExtCellEntity:
					toReturn = this.Data_ExtCell;
					break;
				case ALROREX.Infrastructure.DAL.EntityType.Data_ExtRowEntity:
					toReturn = this.Data_ExtRow;
					break;
				case ALROREX.Infrastructure.DAL.EntityType.Profile_CodeProfileEntity:
					toReturn = this.Profile_CodeProfile;
					break;
				case ALROREX.Infrastructure.DAL.EntityType.Profile_GroupByColumnSeqEntity:
					toReturn = this.Profile_GroupByColumnSeq;
					break;
				case ALROREX.Infrastructure.DAL.EntityType.Profile_HiddenColumnEntity:
					toReturn = this.Profile_HiddenColumn;
					break;
				case ALROREX.Infrastructure.DAL.EntityType.Profile_OrderByColumnSeqEntity:
					toReturn = this.Profile_OrderByColumnSeq;
					break;
				case ALROREX.Infrastructure.DAL.EntityType.Profile_ProfileEntity:
					toReturn = this.Profile_Profile;
					break;
				case ALROREX.Infrastructure.DAL.EntityType.Profile_ReOrderColumnEntity:
					toReturn = this.Profile_ReOrderColumn;
					break;
				case ALROREX.Infrastructure.DAL.EntityType.Schema_ColumnBaseEntity:
					toReturn = this.Schema_ColumnBase;
					break;
				case ALROREX.Infrastructure.DAL.EntityType.Schema_DEColumnEntity:
					toReturn = this.Schema_DEColumn;
					break;
				case ALROREX.Infrastructure.DAL.EntityType.Schema_DynTableEntity:
					toReturn = this.Schema_DynTable;
					break;
				case ALROREX.Infrastructure.DAL.EntityType.Schema_ExtTableEntity:
					toReturn = this.Schema_ExtTable;
					break;
				case ALROREX.Infrastructure.DAL.EntityType.Schema_FixedColumnEntity:
					toReturn = this.Schema_FixedColumn;
					break;
				case ALROREX.Infrastructure.DAL.EntityType.Schema_PredefinedDataEntity:
					toReturn = this.Schema_PredefinedData;
					break;
				case ALROREX.Infrastructure.DAL.EntityType.Schema_TableBaseEntity:
					toReturn = this.Schema_TableBase;
					break;
				case ALROREX.Infrastructure.DAL.EntityType.Schema_WR_FKDisplayColumnSeqEntity:
					toReturn = this.Schema_WR_FKDisplayColumnSeq;
					break;
				case ALROREX.Infrastructure.DAL.EntityType.Schema_WR_TableDefaultDisplayEntity:
					toReturn = this.Schema_WR_TableDefaultDisplay;
					break;
				case ALROREX.Infrastructure.DAL.EntityType.Schema_WR_UniqueColumnEntity:
					toReturn = this.Schema_WR_UniqueColumn;
					break;
				case ALROREX.Infrastructure.DAL.EntityType.Schema_WRColumnBaseEntity:
					toReturn = this.Schema_WRColumnBase;
					break;
				case ALROREX.Infrastructure.DAL.EntityType.View_SubViewEntity:
					toReturn = this.View_SubView;
					break;
				case ALROREX.Infrastructure.DAL.EntityType.View_ViewEntity:
					toReturn = this.View_View;
					break;
				case ALROREX.Infrastructure.DAL.EntityType.View_WR_ColumnEntity:
					toReturn = this.View_WR_Column;
					break;
				case ALROREX.Infrastructure.DAL.EntityType.View_WR_GroupByColumnSeqEntity:
					toReturn = this.View_WR_GroupByColumnSeq;
					break;
				case ALROREX.Infrastructure.DAL.EntityType.View_WR_OrderByColumnSeqEntity:
					toReturn = this.View_WR_OrderByColumnSeq;
					break;
				case ALROREX.Infrastructure.DAL.EntityType.View_WR_RefColumnChainEntity:
					toReturn = this.View_WR_RefColumnChain;
					break;
				default:
					// Any code without a case, including an enum member that has no case here,
					// yields null rather than an exception, so callers must check the result
					// before using it.
					toReturn = null;
					break;
			}
		
			// The result is either one of the listed sources, built from the fields at the time of
			// this call, or null.
			return toReturn;
		}
		#endregion
		
		#region Properties

		/// <summary>Gets the ACL_AllowDeny Queryable object</summary>
		public DataSource2<ALROREX.Infrastructure.DAL.EntityClasses.ACL_AllowDenyEntity> ACL_AllowDeny
		{
			// This value is computed on every read. Two reads of ACL_AllowDeny give two distinct
			// sources, each with its own ElementCreator.
			get
			{
				// The adapter, mappings and context are read at the moment of this call.
				// Reassigning AdapterToUse, CustomFunctionMappings or ContextToUse afterwards does
				// not change the arguments this source already received; it changes only sources
				// built later.
				return new DataSource2<ALROREX.Infrastructure.DAL.EntityClasses.ACL_AllowDenyEntity>(_adapterToUse, new ALROREX.Infrastructure.DAL.FactoryClasses.ElementCreator(), _customFunctionMappings, _contextToUse);
			}
		}

		/// <summary>Gets the ACL_Domain Queryable object</summary>
		public DataSource2<ALROREX.Infrastructure.DAL.EntityClasses.ACL_DomainEntity> ACL_Domain
		{
			get
			{
				// The construction is the same as in every other property here. Only the generic
				// entity argument differs, and that argument sets the element type of the returned
				// query.
				return new DataSource2<ALROREX.Infrastructure.DAL.EntityClasses.ACL_DomainEntity>(_adapterToUse, new ALROREX.Infrastructure.DAL.FactoryClasses.ElementCreator(), _customFunctionMappings, _contextToUse);
			}
		}

		/// <summary>Gets the ACL_Node Queryable object</summary>
		public DataSource2<ALROREX.Infrastructure.DAL.EntityClasses.ACL_NodeEntity> ACL_Node
		{
			get
			{
				// Each read of this property gives a fresh query root. Query operators applied to
				// a source from one read therefore do not carry into the source from the next
				// read.
				return new DataSource2<ALROREX.Infrastructure.DAL.EntityClasses.ACL_NodeEntity>(_adapterToUse, new ALROREX.Infrastructure.DAL.FactoryClasses.ElementCreator(), _customFunctionMappings, _contextToUse);
			}
		}

		/// <summary>Gets the ACL_Permission Queryable object</summary>
		public DataSource2<ALROREX.Infrastructure.DAL.EntityClasses.ACL_PermissionEntity> ACL_Permission
		{
			get
			{
				return new DataSource2<ALROREX.Infrastructure.DAL.EntityClasses.ACL_PermissionEntity>(_adapterToUse, new ALROREX.Infrastructure.DAL.FactoryClasses.ElementCreator(), _customFunctionMappings, _contextToUse);
			}
		}

		/// <summary>Gets the ACL_Role Queryable object</summary>
		public DataSource2<ALROREX.Infrastructure.DAL.EntityClasses.ACL_RoleEntity> ACL_Role
		{
			get
			{
				return new DataSource2<ALROREX.Infrastructure.DAL.EntityClasses.ACL_RoleEntity>(_adapterToUse, new ALROREX.Infrastructure.DAL.FactoryClasses.ElementCreator(), _customFunctionMappings, _contextToUse);
			}
		}

		/// <summary>Gets the ACL_RoleInRole Queryable object</summary>
		public DataSource2<ALROREX.Infrastructure.DAL.EntityClasses.ACL_RoleInRoleEntity> ACL_RoleInRole
		{
			get
			{
				// The switch above maps EntityType.ACL_RoleInRoleEntity to this property. Renaming
				// either side means keeping that case in step, or the code falls to default and
				// returns null.
				return new DataSource2<ALROREX.Infrastructure.DAL.EntityClasses.ACL_RoleInRoleEntity>(_adapterToUse, new ALROREX.Infrastructure.DAL.FactoryClasses.ElementCreator(), _customFunctionMappings, _contextToUse);
			}
		}

		/// <summary>Gets the ACL_User Queryable object</summary>
		public DataSource2<ALROREX.Infrastructure.DAL.EntityClasses.ACL_UserEntity> ACL_User
		{
			get
			{
				return new DataSource2<ALROREX.Infrastructure.DAL.EntityClasses.ACL_UserEntity>(_adapterToUse, new ALROREX.Infrastructure.DAL.FactoryClasses.ElementCreator(), _customFunctionMappings, _contextToUse);
			}
		}

		/// <summary>Gets the ACL_UserInRole Queryable object</summary>
		public DataSource2<ALROREX.Infrastructure.DAL.EntityClasses.ACL_UserInRoleEntity> ACL_UserInRole
		{
			get
			{
				return new DataSource2<ALROREX.Infrastructure.DAL.EntityClasses.ACL_UserInRoleEntity>(_adapterToUse, new ALROREX.Infrastructure.DAL.FactoryClasses.ElementCreator(), _customFunctionMappings, _contextToUse);
			}
		}

		/// <summary>Gets the ACL3_AllowDeny Queryable object</summary>
		public DataSource2<ALROREX.Infrastructure.DAL.EntityClasses.ACL3_AllowDenyEntity> ACL3_AllowDeny
		{
			get
			{
				// This differs from ACL_AllowDeny only in being typed on ACL3_AllowDenyEntity. The
				// two are never interchangeable through GetQueryableForEntity because each has its
				// own enum member.
				return new DataSource2<ALROREX.Infrastructure.DAL.EntityClasses.ACL3_AllowDenyEntity>(_adapterToUse, new ALROREX.Infrastructure.DAL.FactoryClasses.ElementCreator(), _customFunctionMappings, _contextToUse);
			}
		}

		/// <summary>Gets the ACL3_Nodes Queryable object</summary>
		public DataSource2<ALROREX.Infrastructure.DAL.EntityClasses.ACL3_NodesEntity> ACL3_Nodes
		{
			get
			{
				return new DataSource2<ALROREX.Infrastructure.DAL.EntityClasses.ACL3_NodesEntity>(_adapterToUse, new ALROREX.Infrastructure.DAL.FactoryClasses.ElementCreator(), _customFunctionMappings, _contextToUse);
			}
		}

		/// <summary>Gets the DACL_AllowDenyField Queryable object</summary>
		public DataSource2<ALROREX.Infrastructure.DAL.EntityClasses.DACL_AllowDenyFieldEntity> DACL_AllowDenyField
		{
			get
			{
				// Every argument except the ElementCreator comes from this object's fields. All
				// sources built between two setter calls therefore share the same adapter,
				// mappings and context instances.
				return new DataSource2<ALROREX.Infrastructure.DAL.EntityClasses.DACL_AllowDenyFieldEntity>(_adapterToUse, new ALROREX.Infrastructure.DAL.FactoryClasses.ElementCreator(), _customFunctionMappings, _contextToUse);
			}
		}

		/// <summary>Gets the DACL_AllowDenyTable Queryable object</summary>
		public DataSource2<ALROREX.Infrastructure.DAL.EntityClasses.DACL_AllowDenyTableEntity> DACL_AllowDenyTable
		{
			get
			{
				return new DataSource2<ALROREX.Infrastructure.DAL.EntityClasses.DACL_AllowDenyTableEntity>(_adapterToUse, new ALROREX.Infrastructure.DAL.FactoryClasses.ElementCreator(), _customFunctionMappings, _contextToUse);
			}
		}

		/// <summary>Gets the DACL_Field Queryable object</summary>
		public DataSource2<ALROREX.Infrastructure.DAL.EntityClasses.DACL_FieldEntity> DACL_Field
		{
			get
			{
				return new DataSource2<ALROREX.Infrastructure.DAL.EntityClasses.DACL_FieldEntity>(_adapterToUse, new ALROREX.Infrastructure.DAL.FactoryClasses.ElementCreator(), _customFunctionMappings, _contextToUse);
			}
		}

		/// <summary>Gets the DACL_QuickSet Queryable object</summary>
		public DataSource2<ALROREX.Infrastructure.DAL.EntityClasses.DACL_QuickSetEntity> DACL_QuickSet
		{
			get
			{
				return new DataSource2<ALROREX.Infrastructure.DAL.EntityClasses.DACL_QuickSetEntity>(_adapterToUse, new ALROREX.Infrastructure.DAL.FactoryClasses.ElementCreator(), _customFunctionMappings, _contextToUse);
			}
		}

		/// <summary>Gets the DACL_Table Queryable object</summary>
		public DataSource2<ALROREX.Infrastructure.DAL.EntityClasses.DACL_TableEntity> DACL_Table
		{
			get
			{
				// When the mappings field is null, the source is built with a null store; nothing
				// here substitutes an empty store.
				return new DataSource2<ALROREX.Infrastructure.DAL.EntityClasses.DACL_TableEntity>(_adapterToUse, new ALROREX.Infrastructure.DAL.FactoryClasses.ElementCreator(), _customFunctionMappings, _contextToUse);
			}
		}

		/// <summary>Gets the DACL_TableInQuickSet Queryable object</summary>
		public DataSource2<ALROREX.Infrastructure.DAL.EntityClasses.DACL_TableInQuickSetEntity> DACL_TableInQuickSet
		{
			get
			{
				return new DataSource2<ALROREX.Infrastructure.DAL.EntityClasses.DACL_TableInQuickSetEntity>(_adapterToUse, new ALROREX.Infrastructure.DAL.FactoryClasses.ElementCreator(), _customFunctionMappings, _contextToUse);
			}
		}

		/// <summary>Gets the Data_DynCell Queryable object</summary>
		public DataSource2<ALROREX.Infrastructure.DAL.EntityClasses.Data_DynCellEntity> Data_DynCell
		{
			get
			{
				// Data_DynCell is reachable both directly and through GetQueryableForEntity with
				// EntityType.Data_DynCellEntity. Both paths build a new source from the same
				// fields at call time.
				return new DataSource2<ALROREX.Infrastructure.DAL.EntityClasses.Data_DynCellEntity>(_adapterToUse, new ALROREX.Infrastructure.DAL.FactoryClasses.ElementCreator(), _customFunctionMappings, _contextToUse);
			}
		}

		/// <summary>Gets the Data_DynRow Queryable object</summary>
		public DataSource2<ALROREX.Infrastructure.DAL.EntityClasses.Data_DynRowEntity> Data_DynRow
		{
			get
			{
				return new DataSource2<ALROREX.Infrastructure.DAL.EntityClasses.Data_DynRowEntity>(_adapterToUse, new ALROREX.Infrastructure.DAL.FactoryClasses.ElementCreator(), _customFunctionMappings, _contextToUse);
			}
		}

		/// <summary>Gets the Data_ExtCell Queryable object</summary>
		public DataSource2<ALROREX.Infrastructure.DAL.EntityClasses.Data_ExtCellEntity> Data_ExtCell
		{
			get
			{
				return new DataSource2<ALROREX.Infrastructure.DAL.EntityClasses.Data_ExtCellEntity>(_adapterToUse, new ALROREX.Infrastructure.DAL.FactoryClasses.ElementCreator(), _customFunctionMappings, _contextToUse);
			}
		}

		/// <summary>Gets the Data_ExtRow Queryable object</summary>
		public DataSource2<ALROREX.Infrastructure.DAL.EntityClasses.Data_ExtRowEntity> Data_ExtRow
		{
			get
			{
				return new DataSource2<ALROREX.Infrastructure.DAL.EntityClasses.Data_ExtRowEntity>(_adapterToUse, new ALROREX.Infrastructure.DAL.FactoryClasses.ElementCreator(), _customFunctionMappings, _contextToUse);
			}
		}

		/// <summary>Gets the Profile_CodeProfile Queryable object</summary>
		public DataSource2<ALROREX.Infrastructure.DAL.EntityClasses.Profile_CodeProfileEntity> Profile_CodeProfile
		{
			get
			{
				// A new ElementCreator is constructed on each read, so sources built here never
				// share one.
				return new DataSource2<ALROREX.Infrastructure.DAL.EntityClasses.Profile_CodeProfileEntity>(_adapterToUse, new ALROREX.Infrastructure.DAL.FactoryClasses.ElementCreator(), _customFunctionMappings, _contextToUse);
			}
		}

		/// <summary>Gets the Profile_GroupByColumnSeq Queryable object</summary>
		public DataSource2<ALROREX.Infrastructure.DAL.EntityClasses.Profile_GroupByColumnSeqEntity> Profile_GroupByColumnSeq
		{
			get
			{
				return new DataSource2<ALROREX.Infrastructure.DAL.EntityClasses.Profile_GroupByColumnSeqEntity>(_adapterToUse, new ALROREX.Infrastructure.DAL.FactoryClasses.ElementCreator(), _customFunctionMappings, _contextToUse);
			}
		}

		/// <summary>Gets the Profile_HiddenColumn Queryable object</summary>
		public DataSource2<ALROREX.Infrastructure.DAL.EntityClasses.Profile_HiddenColumnEntity> Profile_HiddenColumn
		{
			get
			{
				// This property returns the concrete DataSource2 type, whereas
				// GetQueryableForEntity returns the same kind of object typed as IDataSource.
				return new DataSource2<ALROREX.Infrastructure.DAL.EntityClasses.Profile_HiddenColumnEntity>(_adapterToUse, new ALROREX.Infrastructure.DAL.FactoryClasses.ElementCreator(), _customFunctionMappings, _contextToUse);
			}
		}

		/// <summary>Gets the Profile_OrderByColumnSeq Queryable object</summary>
		public DataSource2<ALROREX.Infrastructure.DAL.EntityClasses.Profile_OrderByColumnSeqEntity> Profile_OrderByColumnSeq
		{
			get
			{
				return new DataSource2<ALROREX.Infrastructure.DAL.EntityClasses.Profile_OrderByColumnSeqEntity>(_adapterToUse, new ALROREX.Infrastructure.DAL.FactoryClasses.ElementCreator(), _customFunctionMappings, _contextToUse);
			}
		}

		/// <summary>Gets the Profile_Profile Queryable object</summary>
		public DataSource2<ALROREX.Infrastructure.DAL.EntityClasses.Profile_ProfileEntity> Profile_Profile
		{
			get
			{
				return new DataSource2<ALROREX.Infrastructure.DAL.EntityClasses.Profile_ProfileEntity>(_adapterToUse, new ALROREX.Infrastructure.DAL.FactoryClasses.ElementCreator(), _customFunctionMappings, _contextToUse);
			}
		}

		/// <summary>Gets the Profile_ReOrderColumn Queryable object</summary>
		public DataSource2<ALROREX.Infrastructure.DAL.EntityClasses.Profile_ReOrderColumnEntity> Profile_ReOrderColumn
		{
			get
			{
				return new DataSource2<ALROREX.Infrastructure.DAL.EntityClasses.Profile_ReOrderColumnEntity>(_adapterToUse, new ALROREX.Infrastructure.DAL.FactoryClasses.ElementCreator(), _customFunctionMappings, _contextToUse);
			}
		}

		/// <summary>Gets the Schema_ColumnBase Queryable object</summary>
		public DataSource2<ALROREX.Infrastructure.DAL.EntityClasses.Schema_ColumnBaseEntity> Schema_ColumnBase
		{
			get
			{
				// The getter only reads fields and never writes them, so reading it repeatedly
				// leaves this object unchanged; only the three settable properties alter its
				// state.
				return new DataSource2<ALROREX.Infrastructure.DAL.EntityClasses.Schema_ColumnBaseEntity>(_adapterToUse, new ALROREX.Infrastructure.DAL.FactoryClasses.ElementCreator(), _customFunctionMappings, _contextToUse);
			}
		}

		/// <summary>Gets the Schema_DEColumn Queryable object</summary>
		public DataSource2<ALROREX.Infrastructure.DAL.EntityClasses.Schema_DEColumnEntity> Schema_DEColumn
		{
			get
			{
				return new DataSource2<ALROREX.Infrastructure.DAL.EntityClasses.Schema_DEColumnEntity>(_adapterToUse, new ALROREX.Infrastructure.DAL.FactoryClasses.ElementCreator(), _customFunctionMappings, _contextToUse);
			}
		}

		/// <summary>Gets the Schema_DynTable Queryable object</summary>
		public DataSource2<ALROREX.Infrastructure.DAL.EntityClasses.Schema_DynTableEntity> Schema_DynTable
		{
			get
			{
				return new DataSource2<ALROREX.Infrastructure.DAL.EntityClasses.Schema_DynTableEntity>(_adapterToUse, new ALROREX.Infrastructure.DAL.FactoryClasses.ElementCreator(), _customFunctionMappings, _contextToUse);
			}
		}

		/// <summary>Gets the Schema_ExtTable Queryable object</summary>
		public DataSource2<ALROREX.Infrastructure.DAL.EntityClasses.Schema_ExtTableEntity> Schema_ExtTable
		{
			get
			{
				// Two sources taken from one LinqMetaData at different times can carry different
				// adapters if AdapterToUse was reassigned in between. Take the source after the
				// adapter is final.
				return new DataSource2<ALROREX.Infrastructure.DAL.EntityClasses.Schema_ExtTableEntity>(_adapterToUse, new ALROREX.Infrastructure.DAL.FactoryClasses.ElementCreator(), _customFunctionMappings, _contextToUse);
			}
		}

		/// <summary>Gets the Schema_FixedColumn Queryable object</summary>
		public DataSource2<ALROREX.Infrastructure.DAL.EntityClasses.Schema_FixedColumnEntity> Schema_FixedColumn
		{
			get
			{
				return new DataSource2<ALROREX.Infrastructure.DAL.EntityClasses.Schema_FixedColumnEntity>(_adapterToUse, new ALROREX.Infrastructure.DAL.FactoryClasses.ElementCreator(), _customFunctionMappings, _contextToUse);
			}
		}

		/// <summary>Gets the Schema_PredefinedData Queryable object</summary>
		public DataSource2<ALROREX.Infrastructure.DAL.EntityClasses.Schema_PredefinedDataEntity> Schema_PredefinedData
		{
			get
			{
				return new DataSource2<ALROREX.Infrastructure.DAL.EntityClasses.Schema_PredefinedDataEntity>(_adapterToUse, new ALROREX.Infrastructure.DAL.FactoryClasses.ElementCreator(), _customFunctionMappings, _contextToUse);
			}
		}

		/// <summary>Gets the Schema_TableBase Queryable object</summary>
		public DataSource2<ALROREX.Infrastructure.DAL.EntityClasses.Schema_TableBaseEntity> Schema_TableBase
		{
			get
			{
				return new DataSource2<ALROREX.Infrastructure.DAL.EntityClasses.Schema_TableBaseEntity>(_adapterToUse, new ALROREX.Infrastructure.DAL.FactoryClasses.ElementCreator(), _customFunctionMappings, _contextToUse);
			}
		}

		/// <summary>Gets the Schema_WR_FKDisplayColumnSeq Queryable object</summary>
		public DataSource2<ALROREX.Infrastructure.DAL.EntityClasses.Schema_WR_FKDisplayColumnSeqEntity> Schema_WR_FKDisplayColumnSeq
		{
			get
			{
				return new DataSource2<ALROREX.Infrastructure.DAL.EntityClasses.Schema_WR_FKDisplayColumnSeqEntity>(_adapterToUse, new ALROREX.Infrastructure.DAL.FactoryClasses.ElementCreator(), _customFunctionMappings, _contextToUse);
			}
		}

		/// <summary>Gets the Schema_WR_TableDefaultDisplay Queryable object</summary>
		public DataSource2<ALROREX.Infrastructure.DAL.EntityClasses.Schema_WR_TableDefaultDisplayEntity> Schema_WR_TableDefaultDisplay
		{
			get
			{
				return new DataSource2<ALROREX.Infrastructure.DAL.EntityClasses.Schema_WR_TableDefaultDisplayEntity>(_adapterToUse, new ALROREX.Infrastructure.DAL.FactoryClasses.ElementCreator(), _customFunctionMappings, _contextToUse);
			}
		}

		/// <summary>Gets the Schema_WR_UniqueColumn Queryable object</summary>
		public DataSource2<ALROREX.Infrastructure.DAL.EntityClasses.Schema_WR_UniqueColumnEntity> Schema_WR_UniqueColumn
		{
			get
			{
				return new DataSource2<ALROREX.Infrastructure.DAL.EntityClasses.Schema_WR_UniqueColumnEntity>(_adapterToUse, new ALROREX.Infrastructure.DAL.FactoryClasses.ElementCreator(), _customFunctionMappings, _contextToUse);
			}
		}

		/// <summary>Gets the Schema_WRColumnBase Queryable object</summary>
		public DataSource2<ALROREX.Infrastructure.DAL.EntityClasses.Schema_WRColumnBaseEntity> Schema_WRColumnBase
		{
			get
			{
				return new DataSource2<ALROREX.Infrastructure.DAL.EntityClasses.Schema_WRColumnBaseEntity>(_adapterToUse, new ALROREX.Infrastructure.DAL.FactoryClasses.ElementCreator(), _customFunctionMappings, _contextToUse);
			}
		}

		/// <summary>Gets the View_SubView Queryable object</summary>
		public DataSource2<ALROREX.Infrastructure.DAL.EntityClasses.View_SubViewEntity> View_SubView
		{
			get
			{
				// A null adapter, as after the parameterless constructor, is forwarded unchanged;
				// this class adds no check before passing it on.
				return new DataSource2<ALROREX.Infrastructure.DAL.EntityClasses.View_SubViewEntity>(_adapterToUse, new ALROREX.Infrastructure.DAL.FactoryClasses.ElementCreator(), _customFunctionMappings, _contextToUse);
			}
		}

		/// <summary>Gets the View_View Queryable object</summary>
		public DataSource2<ALROREX.Infrastructure.DAL.EntityClasses.View_ViewEntity> View_View
		{
			get
			{
				return new DataSource2<ALROREX.Infrastructure.DAL.EntityClasses.View_ViewEntity>(_adapterToUse, new ALROREX.Infrastructure.DAL.FactoryClasses.ElementCreator(), _customFunctionMappings, _contextToUse);
			}
		}

		/// <summary>Gets the View_WR_Column Queryable object</summary>
		public DataSource2<ALROREX.Infrastructure.DAL.EntityClasses.View_WR_ColumnEntity> View_WR_Column
		{
			get
			{
				return new DataSource2<ALROREX.Infrastructure.DAL.EntityClasses.View_WR_ColumnEntity>(_adapterToUse, new ALROREX.Infrastructure.DAL.FactoryClasses.ElementCreator(), _customFunctionMappings, _contextToUse);
			}
		}

		/// <summary>Gets the View_WR_GroupByColumnSeq Queryable object</summary>
		public DataSource2<ALROREX.Infrastructure.DAL.EntityClasses.View_WR_GroupByColumnSeqEntity> View_WR_GroupByColumnSeq
		{
			get
			{
				return new DataSource2<ALROREX.Infrastructure.DAL.EntityClasses.View_WR_GroupByColumnSeqEntity>(_adapterToUse, new ALROREX.Infrastructure.DAL.FactoryClasses.ElementCreator(), _customFunctionMappings, _contextToUse);
			}
		}

		/// <summary>Gets the View_WR_OrderByColumnSeq Queryable object</summary>
		public DataSource2<ALROREX.Infrastructure.DAL.EntityClasses.View_WR_OrderByColumnSeqEntity> View_WR_OrderByColumnSeq
		{
			get
			{
				return new DataSource2<ALROREX.Infrastructure.DAL.EntityClasses.View_WR_OrderByColumnSeqEntity>(_adapterToUse, new ALROREX.Infrastructure.DAL.FactoryClasses.ElementCreator(), _customFunctionMappings, _contextToUse);
			}
		}

		/// <summary>Gets the View_WR_RefColumnChain Queryable object</summary>
		public DataSource2<ALROREX.Infrastructure.DAL.EntityClasses.View_WR_RefColumnChainEntity> View_WR_RefColumnChain
		{
			get
			{
				// This is the last of the typed sources. Each case in GetQueryableForEntity reads
				// one of these properties by the same name, so the switch and this list have to
				// change together.
				return new DataSource2<ALROREX.Infrastructure.DAL.EntityClasses.View_WR_RefColumnChainEntity>(_adapterToUse, new ALROREX.Infrastructure.DAL.FactoryClasses.ElementCreator(), _customFunctionMappings, _contextToUse);
			}
		}
		#endregion
		
		#region Custom Properties
		/// <summary>
		/// Reassigning the adapter affects only sources created afterwards. Sources already handed
		/// out keep whatever they were constructed with.
		/// </summary>
		public IDataAccessAdapter AdapterToUse
		{
			get { return _adapterToUse;}
			// Null is accepted here, and sources read later then receive a null adapter.
			set { _adapterToUse = value;}
		}

		/// <summary>
		/// Lets callers attach custom function mappings after construction, for example after the
		/// one-argument constructor, which leaves them null.
		/// </summary>
		public FunctionMappingStore CustomFunctionMappings
		{
			get { return _customFunctionMappings;}
			// The store is kept by reference and read on each later property access.
			set { _customFunctionMappings = value; }
		}

		/// <summary>
		/// This setter is the only way to give sources a context, since no constructor takes one.
		/// Set it before reading any typed property whose source should carry the context.
		/// </summary>
		public Context ContextToUse
		{
			get { return _contextToUse;}
			// The value is stored as given; assigning null clears the context for sources created
			// afterwards.
			set { _contextToUse = value; }
		}
		#endregion
	}
}
