using System;
using SD.LLBLGen.Pro.ORMSupportClasses;

using ALROREX.Infrastructure.DAL.HelperClasses;

namespace ALROREX.Infrastructure.DAL.FactoryClasses
{
	/// <summary>
	/// Factory class to produce IEntityFields objects 
	/// </summary>
	public partial class EntityFieldsFactory
	{
		#region Class Constructor
		
		/// <summary>
		/// Static class, private ct
		/// </summary>
		private EntityFieldsFactory()
		{
		}

		#endregion
 	
		/// <summary>
		/// Creates the entity fields object for the entity type specified.
		/// </summary>
		/// <param name="relatedEntityType">Type of the related entity.</param>
		/// <returns></returns>
		public static IEntityFields2 CreateEntityFieldsObject(ALROREX.Infrastructure.DAL.EntityType relatedEntityType)
		{
			// Stays null unless one of the cases below assigns it. That null is the only signal
			// that the entity type was not recognised.
			IEntityFields2 toReturn = null;
			// The inheritance provider goes to every GetEntityFields call below together with the
			// entity name. Both providers come from their singletons on each call, and this class
			// keeps no fields object of its own between calls.
			IInheritanceInfoProvider inheritanceInfoProvider = InheritanceInfoProviderSingleton.GetInstance();
			IFieldInfoProvider fieldInfoProvider = FieldInfoProviderSingleton.GetInstance();
			// Each case passes a name string spelled exactly like its enum member, and the field
			// info provider looks the fields up by that string. A new EntityType member needs its
			// own case here, with the same spelling, or this method returns null for it.
			switch(relatedEntityType)
			{
				case ALROREX.Infrastructure.DAL.EntityType.ACL_AllowDenyEntity:
					toReturn = fieldInfoProvider.GetEntityFields(inheritanceInfoProvider, "ACL_AllowDenyEntity");
					break;
				case ALROREX.Infrastructure.DAL.EntityType.ACL_DomainEntity:
					toReturn = fieldInfoProvider.GetEntityFields(inheritanceInfoProvider, "ACL_DomainEntity");
					break;
				case ALROREX.Infrastructure.DAL.EntityType.ACL_NodeEntity:
					toReturn = fieldInfoProvider.GetEntityFields(inheritanceInfoProvider, "ACL_NodeEntity");
					break;
				case ALROREX.Infrastructure.DAL.EntityType.ACL_PermissionEntity:
					toReturn = fieldInfoProvider.GetEntityFields(inheritanceInfoProvider, "ACL_PermissionEntity");
					break;
				case ALROREX.Infrastructure.DAL.EntityType.ACL_RoleEntity:
					toReturn = fieldInfoProvider.GetEntityFields(inheritanceInfoProvider, "ACL_RoleEntity");
					break;
				case ALROREX.Infrastructure.DAL.EntityType.ACL_RoleInRoleEntity:
					toReturn = fieldInfoProvider.GetEntityFields(inheritanceInfoProvider, "ACL_RoleInRoleEntity");
					break;
				case ALROREX.Infrastructure.DAL.EntityType.ACL_UserEntity:
					toReturn = fieldInfoProvider.GetEntityFields(inheritanceInfoProvider, "ACL_UserEntity");
					break;
				case ALROREX.Infrastructure.DAL.EntityType.ACL_UserInRoleEntity:
					toReturn = fieldInfoProvider.GetEntityFields(inheritanceInfoProvider, "ACL_UserInRoleEntity");
					break;
				case ALROREX.Infrastructure.DAL.EntityType.ACL3_AllowDenyEntity:
					toReturn = fieldInfoProvider.GetEntityFields(inheritanceInfoProvider, "ACL3_AllowDenyEntity");
					break;
				case ALROREX.Infrastructure.DAL.EntityType.ACL3_NodesEntity:
					toReturn = fieldInfoProvider.GetEntityFields(inheritanceInfoProvider, "ACL3_NodesEntity");
					break;
				case ALROREX.Infrastructure.DAL.EntityType.DACL_AllowDenyFieldEntity:
					toReturn = fieldInfoProvider.GetEntityFields(inheritanceInfoProvider, "DACL_AllowDenyFieldEntity");
					break;
				case ALROREX.Infrastructure.DAL.EntityType.DACL_AllowDenyTableEntity:
					toReturn = fieldInfoProvider.GetEntityFields(inheritanceInfoProvider, "DACL_AllowDenyTableEntity");
					break;
				case ALROREX.Infrastructure.DAL.EntityType.DACL_FieldEntity:
					toReturn = fieldInfoProvider.GetEntityFields(inheritanceInfoProvider, "DACL_FieldEntity");
					break;
				case ALROREX.Infrastructure.DAL.EntityType.DACL_QuickSetEntity:
					toReturn = fieldInfoProvider.GetEntityFields(inheritanceInfoProvider, "DACL_QuickSetEntity");
					break;
				case ALROREX.Infrastructure.DAL.EntityType.DACL_TableEntity:
					toReturn = fieldInfoProvider.GetEntityFields(inheritanceInfoProvider, "DACL_TableEntity");
					break;
				case ALROREX.Infrastructure.DAL.EntityType.DACL_TableInQuickSetEntity:
					toReturn = fieldInfoProvider.GetEntityFields(inheritanceInfoProvider, "DACL_TableInQuickSetEntity");
					break;
				case ALROREX.Infrastructure.DAL.EntityType.Data_DynCellEntity:
					toReturn = fieldInfoProvider.GetEntityFields(inheritanceInfoProvider, "Data_DynCellEntity");
					break;
				case ALROREX.Infrastructure.DAL.EntityType.Data_DynRowEntity:
					toReturn = fieldInfoProvider.GetEntityFields(inheritanceInfoProvider, "Data_DynRowEntity");
					break;
				case ALROREX.Infrastructure.DAL.EntityType.Data_ExtCellEntity:
					toReturn = fieldInfoProvider.GetEntityFields(inheritanceInfoProvider, "Data_ExtCellEntity");
					break;
				case ALROREX.Infrastructure.DAL.EntityType.Data_ExtRowEntity:
					toReturn = fieldInfoProvider.GetEntityFields(inheritanceInfoProvider, "Data_ExtRowEntity");
					break;
				case ALROREX.Infrastructure.DAL.EntityType.Profile_CodeProfileEntity:
					toReturn = fieldInfoProvider.GetEntityFields(inheritanceInfoProvider, "Profile_CodeProfileEntity");
					break;
				case ALROREX.Infrastructure.DAL.EntityType.Profile_GroupByColumnSeqEntity:
					toReturn = fieldInfoProvider.GetEntityFields(inheritanceInfoProvider, "Profile_GroupByColumnSeqEntity");
					break;
				case ALROREX.Infrastructure.DAL.EntityType.Profile_HiddenColumnEntity:
					toReturn = fieldInfoProvider.GetEntityFields(inheritanceInfoProvider, "Profile_HiddenColumnEntity");
					break;
				case ALROREX.Infrastructure.DAL.EntityType.Profile_OrderByColumnSeqEntity:
					toReturn = fieldInfoProvider.GetEntityFields(inheritanceInfoProvider, "Profile_OrderByColumnSeqEntity");
					break;
				case ALROREX.Infrastructure.DAL.EntityType.Profile_ProfileEntity:
					toReturn = fieldInfoProvider.GetEntityFields(inheritanceInfoProvider, "Profile_ProfileEntity");
					break;
				case ALROREX.Infrastructure.DAL.EntityType.Profile_ReOrderColumnEntity:
					toReturn = fieldInfoProvider.GetEntityFields(inheritanceInfoProvider, "Profile_ReOrderColumnEntity");
					break;
				case ALROREX.Infrastructure.DAL.EntityType.Schema_ColumnBaseEntity:
					toReturn = fieldInfoProvider.GetEntityFields(inheritanceInfoProvider, "Schema_ColumnBaseEntity");
					break;
				case ALROREX.Infrastructure.DAL.EntityType.Schema_DEColumnEntity:
					toReturn = fieldInfoProvider.GetEntityFields(inheritanceInfoProvider, "Schema_DEColumnEntity");
					break;
				case ALROREX.Infrastructure.DAL.EntityType.Schema_DynTableEntity:
					toReturn = fieldInfoProvider.GetEntityFields(inheritanceInfoProvider, "Schema_DynTableEntity");
					break;
				case ALROREX.Infrastructure.DAL.EntityType.Schema_ExtTableEntity:
					toReturn = fieldInfoProvider.GetEntityFields(inheritanceInfoProvider, "Schema_ExtTableEntity");
					break;
				case ALROREX.Infrastructure.DAL.EntityType.Schema_FixedColumnEntity:
					toReturn = fieldInfoProvider.GetEntityFields(inheritanceInfoProvider, "Schema_FixedColumnEntity");
					break;
				case ALROREX.Infrastructure.DAL.EntityType.Schema_PredefinedDataEntity:
					toReturn = fieldInfoProvider.GetEntityFields(inheritanceInfoProvider, "Schema_PredefinedDataEntity");
					break;
				case ALROREX.Infrastructure.DAL.EntityType.Schema_TableBaseEntity:
					toReturn = fieldInfoProvider.GetEntityFields(inheritanceInfoProvider, "Schema_TableBaseEntity");
					break;
				case ALROREX.Infrastructure.DAL.EntityType.Schema_WR_FKDisplayColumnSeqEntity:
					toReturn = fieldInfoProvider.GetEntityFields(inheritanceInfoProvider, "Schema_WR_FKDisplayColumnSeqEntity");
					break;
				case ALROREX.Infrastructure.DAL.EntityType.Schema_WR_TableDefaultDisplayEntity:
					toReturn = fieldInfoProvider.GetEntityFields(inheritanceInfoProvider, "Schema_WR_TableDefaultDisplayEntity");
					break;
				case ALROREX.Infrastructure.DAL.EntityType.Schema_WR_UniqueColumnEntity:
					toReturn = fieldInfoProvider.GetEntityFields(inheritanceInfoProvider, "Schema_WR_UniqueColumnEntity");
					break;
				case ALROREX.Infrastructure.DAL.EntityType.Schema_WRColumnBaseEntity:
					toReturn = fieldInfoProvider.GetEntityFields(inheritanceInfoProvider, "Schema_WRColumnBaseEntity");
					break;
				case ALROREX.Infrastructure.DAL.EntityType.View_SubViewEntity:
					toReturn = fieldInfoProvider.GetEntityFields(inheritanceInfoProvider, "View_SubViewEntity");
					break;
				case ALROREX.Infrastructure.DAL.EntityType.View_ViewEntity:
					toReturn = fieldInfoProvider.GetEntityFields(inheritanceInfoProvider, "View_ViewEntity");
					break;
				case ALROREX.Infrastructure.DAL.EntityType.View_WR_ColumnEntity:
					toReturn = fieldInfoProvider.GetEntityFields(inheritanceInfoProvider, "View_WR_ColumnEntity");
					break;
				case ALROREX.Infrastructure.DAL.EntityType.View_WR_GroupByColumnSeqEntity:
					toReturn = fieldInfoProvider.GetEntityFields(inheritanceInfoProvider, "View_WR_GroupByColumnSeqEntity");
					break;
				case ALROREX.Infrastructure.DAL.EntityType.View_WR_OrderByColumnSeqEntity:
					toReturn = fieldInfoProvider.GetEntityFields(inheritanceInfoProvider, "View_WR_OrderByColumnSeqEntity");
					break;
				case ALROREX.Infrastructure.DAL.EntityType.View_WR_RefColumnChainEntity:
					toReturn = fieldInfoProvider.GetEntityFields(inheritanceInfoProvider, "View_WR_RefColumnChainEntity");
					break;
				// Any value without a case ends up here, including an integer cast to EntityType
				// that matches no member. The method then returns null rather than throwing, so
				// callers must check the result before using it.
				default:
					break;
			}
			return toReturn;
		}
	
		/// <summary>
		/// Returns the field objects of the entity with the name specified.
		/// </summary>
		/// <param name="entityName">Name of the entity.</param>
		internal static IEntityFieldCore[] CreateFields(string entityName)
		{
			// Unlike CreateEntityFieldsObject, this passes no inheritance provider and takes a raw
			// entity name instead of an EntityType. The name must be spelled like the strings in
			// the switch above, since the field info provider looks the fields up by that string.
			IFieldInfoProvider fieldInfoProvider = FieldInfoProviderSingleton.GetInstance();
			return fieldInfoProvider.GetEntityFieldsArray(entityName);
		}
	}
}
