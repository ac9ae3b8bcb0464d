/*
 * Registers field metadata for 43 LLBLGen Pro entity types with the base FieldInfoProviderBase.
 * For each field it records the entity and field name, the .NET type, the primary-key,
 * foreign-key, read-only and nullable flags, the field's index in its entity, and its maximum
 * length, scale and precision. The constructor runs Init, which first sizes the store with
 * InitClass(43), then calls one private method per entity, and ends by passing everything to
 * ConstructElementFieldStructures along with the inheritance information. All state is kept in the
 * base class; this class only feeds it in a fixed order. Several entities number their fields from
 * 3, 4 or 7 instead of 0, continuing after the fields that another entity's method registers, so
 * the counts in one method can fix the starting index of another.
 */
using System;


using SD.LLBLGen.Pro.ORMSupportClasses;

namespace ALROREX.Infrastructure.DAL.HelperClasses
{
	/// <summary>FieldInfoProvider for the 'Core' inheritance</summary>
	internal class FieldInfoProviderCore : FieldInfoProviderBase
	{
		/// <summary>CTor</summary>
		internal FieldInfoProviderCore()
		{
			// The whole registry is built inside the constructor, once per instance, so a new
			// FieldInfoProviderCore already holds every entity's field data when construction
			// returns; the shown code needs no other setup call.
			Init();
		}
		/// <summary>Method which initializes this FieldInfoProvider instance</summary>
		private void Init()
		{
			// The argument 43 equals the number of Init...EntityInfos calls below, one per entity,
			// so keep it matching when an entity method is added or removed.
			this.InitClass(43);
			InitACL_AllowDenyEntityInfos();
			InitACL_DomainEntityInfos();
			InitACL_NodeEntityInfos();
			InitACL_PermissionEntityInfos();
			InitACL_RoleEntityInfos();
			InitACL_RoleInRoleEntityInfos();
			InitACL_UserEntityInfos();
			InitACL_UserInRoleEntityInfos();
			InitACL3_AllowDenyEntityInfos();
			InitACL3_NodesEntityInfos();
			InitDACL_AllowDenyFieldEntityInfos();
			InitDACL_AllowDenyTableEntityInfos();
			InitDACL_FieldEntityInfos();
			InitDACL_QuickSetEntityInfos();
			InitDACL_TableEntityInfos();
			InitDACL_TableInQuickSetEntityInfos();
			InitData_DynCellEntityInfos();
			InitData_DynRowEntityInfos();
			InitData_ExtCellEntityInfos();
			InitData_ExtRowEntityInfos();
			InitProfile_CodeProfileEntityInfos();
			InitProfile_GroupByColumnSeqEntityInfos();
			InitProfile_HiddenColumnEntityInfos();
			InitProfile_OrderByColumnSeqEntityInfos();
			InitProfile_ProfileEntityInfos();
			InitProfile_ReOrderColumnEntityInfos();
			InitSchema_ColumnBaseEntityInfos();
			InitSchema_DEColumnEntityInfos();
			InitSchema_DynTableEntityInfos();
			InitSchema_ExtTableEntityInfos();
			InitSchema_FixedColumnEntityInfos();
			InitSchema_PredefinedDataEntityInfos();
			InitSchema_TableBaseEntityInfos();
			InitSchema_WR_FKDisplayColumnSeqEntityInfos();
			InitSchema_WR_TableDefaultDisplayEntityInfos();
			InitSchema_WR_UniqueColumnEntityInfos();
			InitSchema_WRColumnBaseEntityInfos();
			InitView_SubViewEntityInfos();
			InitView_ViewEntityInfos();
			InitView_WR_ColumnEntityInfos();
			InitView_WR_GroupByColumnSeqEntityInfos();
			InitView_WR_OrderByColumnSeqEntityInfos();
			InitView_WR_RefColumnChainEntityInfos();

			// Runs last, after every entity method has added its fields, and hands the base class
			// the shared InheritanceInfoProviderSingleton instance. Any AddElementFieldInfo call
			// placed after this line would come after the structures are built.
			this.ConstructElementFieldStructures(InheritanceInfoProviderSingleton.GetInstance());
		}

		/// <summary>Inits ACL_AllowDenyEntity's FieldInfo objects</summary>
		private void InitACL_AllowDenyEntityInfos()
		{
			// The arguments follow AddElementFieldInfo's order: entity name, field name, .NET
			// type, isPrimaryKey, isForeignKey, isReadOnly, isNullable, field index, max length,
			// scale, precision. NodeId, PermissionId and RoleId are each both primary and foreign
			// key, so the key is the three-reference combination. Precision 10 on Int32 fields is
			// the digit count of Int32.MaxValue (2147483647).
			base.AddElementFieldInfo("ACL_AllowDenyEntity", "NodeId", typeof(System.Int32), true, true, false, false, 0, 0, 0, 10);
			base.AddElementFieldInfo("ACL_AllowDenyEntity", "PermissionId", typeof(System.Int32), true, true, false, false, 1, 0, 0, 10);
			base.AddElementFieldInfo("ACL_AllowDenyEntity", "RoleId", typeof(System.Int32), true, true, false, false, 2, 0, 0, 10);
			// Denied is a plain Boolean with the nullable flag false, so every row holds a
			// definite true or false.
			base.AddElementFieldInfo("ACL_AllowDenyEntity", "Denied", typeof(System.Boolean), false, false, false, false, 3, 0, 0, 0);
			// TimeStamp is a byte array flagged read-only and non-nullable, so code cannot set it
			// and its value has to come from the store. The same pattern closes every ACL and ACL3
			// entity and four of the six DACL entities.
			base.AddElementFieldInfo("ACL_AllowDenyEntity", "TimeStamp", typeof(System.Byte[]), false, false, true, false, 4, 0, 0, 0);
		}
		/// <summary>Inits ACL_DomainEntity's FieldInfo objects</summary>
		private void InitACL_DomainEntityInfos()
		{
			// The flag pattern true, false, true (key, not foreign, read-only) is used for most
			// single-column keys in this class. Code does not assign these key values.
			base.AddElementFieldInfo("ACL_DomainEntity", "DomainId", typeof(System.Int32), true, false, true, false, 0, 0, 0, 10);
			// Name columns here are limited to 256 characters and descriptions to 1024, and both
			// are registered as non-nullable, even though a string can hold null.
			base.AddElementFieldInfo("ACL_DomainEntity", "DomainName", typeof(System.String), false, false, false, false, 1, 256, 0, 0);
			base.AddElementFieldInfo("ACL_DomainEntity", "Description", typeof(System.String), false, false, false, false, 2, 1024, 0, 0);
			// DomainNodeId is a foreign key with a non-nullable Int32 type, so every domain row
			// must carry a referenced key value.
			base.AddElementFieldInfo("ACL_DomainEntity", "DomainNodeId", typeof(System.Int32), false, true, false, false, 3, 0, 0, 10);
			base.AddElementFieldInfo("ACL_DomainEntity", "TimeStamp", typeof(System.Byte[]), false, false, true, false, 4, 0, 0, 0);
		}
		/// <summary>Inits ACL_NodeEntity's FieldInfo objects</summary>
		private void InitACL_NodeEntityInfos()
		{
			base.AddElementFieldInfo("ACL_NodeEntity", "NodeId", typeof(System.Int32), true, false, true, false, 0, 0, 0, 10);
			base.AddElementFieldInfo("ACL_NodeEntity", "NodeName", typeof(System.String), false, false, false, false, 1, 256, 0, 0);
			base.AddElementFieldInfo("ACL_NodeEntity", "NotInheritPermissions", typeof(System.Boolean), false, false, false, false, 2, 0, 0, 0);
			// The max length is Int32.MaxValue (2147483647), the largest value the length
			// parameter can take, so no practical bound is recorded for this string. The field
			// still stays non-nullable.
			base.AddElementFieldInfo("ACL_NodeEntity", "SupportedPermissions", typeof(System.String), false, false, false, false, 3, 2147483647, 0, 0);
			base.AddElementFieldInfo("ACL_NodeEntity", "Description", typeof(System.String), false, false, false, false, 4, 1024, 0, 0);
			// ParentNodeId is the only nullable field of this entity: its type is Nullable<Int32>
			// and its nullable flag is true, so a node may have no parent value. System.Nullable
			// and the Nullable used elsewhere are the same type.
			base.AddElementFieldInfo("ACL_NodeEntity", "ParentNodeId", typeof(System.Nullable<System.Int32>), false, true, false, true, 5, 0, 0, 10);
			base.AddElementFieldInfo("ACL_NodeEntity", "TimeStamp", typeof(System.Byte[]), false, false, true, false, 6, 0, 0, 0);
		}
		/// <summary>Inits ACL_PermissionEntity's FieldInfo objects</summary>
		private void InitACL_PermissionEntityInfos()
		{
			// Same layout as the other lookup entities: a read-only key at index 0, then a name of
			// up to 256 characters and a description of up to 1024, then TimeStamp.
			base.AddElementFieldInfo("ACL_PermissionEntity", "PermissionId", typeof(System.Int32), true, false, true, false, 0, 0, 0, 10);
			base.AddElementFieldInfo("ACL_PermissionEntity", "PermissionName", typeof(System.String), false, false, false, false, 1, 256, 0, 0);
			base.AddElementFieldInfo("ACL_PermissionEntity", "Description", typeof(System.String), false, false, false, false, 2, 1024, 0, 0);
			base.AddElementFieldInfo("ACL_PermissionEntity", "TimeStamp", typeof(System.Byte[]), false, false, true, false, 3, 0, 0, 0);
		}
		/// <summary>Inits ACL_RoleEntity's FieldInfo objects</summary>
		private void InitACL_RoleEntityInfos()
		{
			// DomainId is a non-nullable foreign key, so each role row must carry a domain key.
			// RoleId follows the read-only key pattern.
			base.AddElementFieldInfo("ACL_RoleEntity", "RoleId", typeof(System.Int32), true, false, true, false, 0, 0, 0, 10);
			base.AddElementFieldInfo("ACL_RoleEntity", "RoleName", typeof(System.String), false, false, false, false, 1, 256, 0, 0);
			base.AddElementFieldInfo("ACL_RoleEntity", "Description", typeof(System.String), false, false, false, false, 2, 1024, 0, 0);
			base.AddElementFieldInfo("ACL_RoleEntity", "DomainId", typeof(System.Int32), false, true, false, false, 3, 0, 0, 10);
			base.AddElementFieldInfo("ACL_RoleEntity", "TimeStamp", typeof(System.Byte[]), false, false, true, false, 4, 0, 0, 0);
		}
		/// <summary>Inits ACL_RoleInRoleEntity's FieldInfo objects</summary>
		private void InitACL_RoleInRoleEntityInfos()
		{
			// Both RoleId and ParentRoleId are primary and foreign key, so the entity is
			// identified by the pair. The same role appears once per distinct parent role.
			base.AddElementFieldInfo("ACL_RoleInRoleEntity", "RoleId", typeof(System.Int32), true, true, false, false, 0, 0, 0, 10);
			base.AddElementFieldInfo("ACL_RoleInRoleEntity", "ParentRoleId", typeof(System.Int32), true, true, false, false, 1, 0, 0, 10);
			base.AddElementFieldInfo("ACL_RoleInRoleEntity", "TimeStamp", typeof(System.Byte[]), false, false, true, false, 2, 0, 0, 0);
		}
		/// <summary>Inits ACL_UserEntity's FieldInfo objects</summary>
		private void InitACL_UserEntityInfos()
		{
			// Twelve fields, indexed 0 to 11 without gaps. The hashed and secret-question strings
			// are capped at 1024 characters, and the name and email strings at 256.
			base.AddElementFieldInfo("ACL_UserEntity", "UserId", typeof(System.Int32), true, false, true, false, 0, 0, 0, 10);
			base.AddElementFieldInfo("ACL_UserEntity", "UserName", typeof(System.String), false, false, false, false, 1, 256, 0, 0);
			base.AddElementFieldInfo("ACL_UserEntity", "DomainUserName", typeof(System.String), false, false, false, false, 2, 256, 0, 0);
			base.AddElementFieldInfo("ACL_UserEntity", "DisplayName", typeof(System.String), false, false, false, false, 3, 256, 0, 0);
			base.AddElementFieldInfo("ACL_UserEntity", "Email", typeof(System.String), false, false, false, false, 4, 256, 0, 0);
			// LastLogInDate is the only nullable field here, matching its Nullable<DateTime> type.
			// Disabled and the string fields are registered as non-nullable.
			base.AddElementFieldInfo("ACL_UserEntity", "LastLogInDate", typeof(Nullable<System.DateTime>), false, false, false, true, 5, 0, 0, 0);
			base.AddElementFieldInfo("ACL_UserEntity", "PasswordHashed", typeof(System.String), false, false, false, false, 6, 1024, 0, 0);
			base.AddElementFieldInfo("ACL_UserEntity", "SecretQuestion", typeof(System.String), false, false, false, false, 7, 1024, 0, 0);
			base.AddElementFieldInfo("ACL_UserEntity", "SecretAnswerHashed", typeof(System.String), false, false, false, false, 8, 1024, 0, 0);
			base.AddElementFieldInfo("ACL_UserEntity", "Disabled", typeof(System.Boolean), false, false, false, false, 9, 0, 0, 0);
			base.AddElementFieldInfo("ACL_UserEntity", "Description", typeof(System.String), false, false, false, false, 10, 1024, 0, 0);
			base.AddElementFieldInfo("ACL_UserEntity", "TimeStamp", typeof(System.Byte[]), false, false, true, false, 11, 0, 0, 0);
		}
		/// <summary>Inits ACL_UserInRoleEntity's FieldInfo objects</summary>
		private void InitACL_UserInRoleEntityInfos()
		{
			// This link entity consists only of the composite key UserId plus RoleId, both foreign
			// keys, and the read-only TimeStamp.
			base.AddElementFieldInfo("ACL_UserInRoleEntity", "UserId", typeof(System.Int32), true, true, false, false, 0, 0, 0, 10);
			base.AddElementFieldInfo("ACL_UserInRoleEntity", "RoleId", typeof(System.Int32), true, true, false, false, 1, 0, 0, 10);
			base.AddElementFieldInfo("ACL_UserInRoleEntity", "TimeStamp", typeof(System.Byte[]), false, false, true, false, 2, 0, 0, 0);
		}
		/// <summary>Inits ACL3_AllowDenyEntity's FieldInfo objects</summary>
		private void InitACL3_AllowDenyEntityInfos()
		{
			// Field names here end in "ID", while ACL_AllowDenyEntity uses "Id". Names are
			// registered exactly as written, so code that addresses fields by name must follow
			// each entity's own spelling. The key is only node plus role; there is no permission
			// column.
			base.AddElementFieldInfo("ACL3_AllowDenyEntity", "NodeID", typeof(System.Int32), true, true, false, false, 0, 0, 0, 10);
			base.AddElementFieldInfo("ACL3_AllowDenyEntity", "RoleID", typeof(System.Int32), true, true, false, false, 1, 0, 0, 10);
			base.AddElementFieldInfo("ACL3_AllowDenyEntity", "Denied", typeof(System.Boolean), false, false, false, false, 2, 0, 0, 0);
			base.AddElementFieldInfo("ACL3_AllowDenyEntity", "TimeStamp", typeof(System.Byte[]), false, false, true, false, 3, 0, 0, 0);
		}
		/// <summary>Inits ACL3_NodesEntity's FieldInfo objects</summary>
		private void InitACL3_NodesEntityInfos()
		{
			// Name is capped at 50 characters. Description is nullable with the Int32.MaxValue
			// length. ParentID and RootID are both nullable foreign keys, so either can be absent.
			base.AddElementFieldInfo("ACL3_NodesEntity", "ID", typeof(System.Int32), true, false, true, false, 0, 0, 0, 10);
			base.AddElementFieldInfo("ACL3_NodesEntity", "Name", typeof(System.String), false, false, false, false, 1, 50, 0, 0);
			base.AddElementFieldInfo("ACL3_NodesEntity", "Description", typeof(System.String), false, false, false, true, 2, 2147483647, 0, 0);
			base.AddElementFieldInfo("ACL3_NodesEntity", "ParentID", typeof(Nullable<System.Int32>), false, true, false, true, 3, 0, 0, 10);
			base.AddElementFieldInfo("ACL3_NodesEntity", "RootID", typeof(Nullable<System.Int32>), false, true, false, true, 4, 0, 0, 10);
			base.AddElementFieldInfo("ACL3_NodesEntity", "TimeStamp", typeof(System.Byte[]), false, false, true, false, 5, 0, 0, 0);
		}
		/// <summary>Inits DACL_AllowDenyFieldEntity's FieldInfo objects</summary>
		private void InitDACL_AllowDenyFieldEntityInfos()
		{
			// CanGet, CanSet and CanSetNew are Nullable<Boolean> with the nullable flag set, so
			// each can be true, false or null. The key is the RoleId plus FieldId pair.
			base.AddElementFieldInfo("DACL_AllowDenyFieldEntity", "RoleId", typeof(System.Int32), true, true, false, false, 0, 0, 0, 10);
			base.AddElementFieldInfo("DACL_AllowDenyFieldEntity", "FieldId", typeof(System.Int32), true, true, false, false, 1, 0, 0, 10);
			base.AddElementFieldInfo("DACL_AllowDenyFieldEntity", "CanGet", typeof(Nullable<System.Boolean>), false, false, false, true, 2, 0, 0, 0);
			base.AddElementFieldInfo("DACL_AllowDenyFieldEntity", "CanSet", typeof(Nullable<System.Boolean>), false, false, false, true, 3, 0, 0, 0);
			base.AddElementFieldInfo("DACL_AllowDenyFieldEntity", "CanSetNew", typeof(Nullable<System.Boolean>), false, false, false, true, 4, 0, 0, 0);
			base.AddElementFieldInfo("DACL_AllowDenyFieldEntity", "TimeStamp", typeof(System.Byte[]), false, false, true, false, 5, 0, 0, 0);
		}
		/// <summary>Inits DACL_AllowDenyTableEntity's FieldInfo objects</summary>
		private void InitDACL_AllowDenyTableEntityInfos()
		{
			// Ten fields, indexes 0 to 9. The composite key is RoleId plus TableId, followed by
			// seven nullable Boolean flags and TimeStamp.
			base.AddElementFieldInfo("DACL_AllowDenyTableEntity", "RoleId", typeof(System.Int32), true, true, false, false, 0, 0, 0, 10);
			base.AddElementFieldInfo("DACL_AllowDenyTableEntity", "TableId", typeof(System.Int32), true, true, false, false, 1, 0, 0, 10);
			base.AddElementFieldInfo("DACL_AllowDenyTableEntity", "CanRead", typeof(Nullable<System.Boolean>), false, false, false, true, 2, 0, 0, 0);
			base.AddElementFieldInfo("DACL_AllowDenyTableEntity", "CanCreate", typeof(Nullable<System.Boolean>), false, false, false, true, 3, 0, 0, 0);
			base.AddElementFieldInfo("DACL_AllowDenyTableEntity", "CanUpdate", typeof(Nullable<System.Boolean>), false, false, false, true, 4, 0, 0, 0);
			base.AddElementFieldInfo("DACL_AllowDenyTableEntity", "CanDelete", typeof(Nullable<System.Boolean>), false, false, false, true, 5, 0, 0, 0);
			// The DefaultField_ flags are registered in the order CanSet (6), CanGet (7),
			// CanSetNew (8), while DACL_AllowDenyFieldEntity registers CanGet before CanSet.
			// Index-based access must use these numbers, not the order of the names.
			base.AddElementFieldInfo("DACL_AllowDenyTableEntity", "DefaultField_CanSet", typeof(Nullable<System.Boolean>), false, false, false, true, 6, 0, 0, 0);
			base.AddElementFieldInfo("DACL_AllowDenyTableEntity", "DefaultField_CanGet", typeof(Nullable<System.Boolean>), false, false, false, true, 7, 0, 0, 0);
			base.AddElementFieldInfo("DACL_AllowDenyTableEntity", "DefaultField_CanSetNew", typeof(Nullable<System.Boolean>), false, false, false, true, 8, 0, 0, 0);
			base.AddElementFieldInfo("DACL_AllowDenyTableEntity", "TimeStamp", typeof(System.Byte[]), false, false, true, false, 9, 0, 0, 0);
		}
		/// <summary>Inits DACL_FieldEntity's FieldInfo objects</summary>
		private void InitDACL_FieldEntityInfos()
		{
			// FieldId is a read-only key. TableId is a non-nullable foreign key, so every field
			// row carries a table key.
			base.AddElementFieldInfo("DACL_FieldEntity", "FieldId", typeof(System.Int32), true, false, true, false, 0, 0, 0, 10);
			base.AddElementFieldInfo("DACL_FieldEntity", "FieldName", typeof(System.String), false, false, false, false, 1, 256, 0, 0);
			base.AddElementFieldInfo("DACL_FieldEntity", "TableId", typeof(System.Int32), false, true, false, false, 2, 0, 0, 10);
			base.AddElementFieldInfo("DACL_FieldEntity", "TimeStamp", typeof(System.Byte[]), false, false, true, false, 3, 0, 0, 0);
		}
		/// <summary>Inits DACL_QuickSetEntity's FieldInfo objects</summary>
		private void InitDACL_QuickSetEntityInfos()
		{
			// Only two fields are registered, the read-only key and a 1024-character description,
			// and there is no TimeStamp.
			base.AddElementFieldInfo("DACL_QuickSetEntity", "QuickSetId", typeof(System.Int32), true, false, true, false, 0, 0, 0, 10);
			base.AddElementFieldInfo("DACL_QuickSetEntity", "Description", typeof(System.String), false, false, false, false, 1, 1024, 0, 0);
		}
		/// <summary>Inits DACL_TableEntity's FieldInfo objects</summary>
		private void InitDACL_TableEntityInfos()
		{
			// The key pattern matches the other lookups. DomainId is a non-nullable foreign key,
			// as in ACL_RoleEntity.
			base.AddElementFieldInfo("DACL_TableEntity", "TableId", typeof(System.Int32), true, false, true, false, 0, 0, 0, 10);
			base.AddElementFieldInfo("DACL_TableEntity", "TableName", typeof(System.String), false, false, false, false, 1, 256, 0, 0);
			base.AddElementFieldInfo("DACL_TableEntity", "DomainId", typeof(System.Int32), false, true, false, false, 2, 0, 0, 10);
			base.AddElementFieldInfo("DACL_TableEntity", "TimeStamp", typeof(System.Byte[]), false, false, true, false, 3, 0, 0, 0);
		}
		/// <summary>Inits DACL_TableInQuickSetEntity's FieldInfo objects</summary>
		private void InitDACL_TableInQuickSetEntityInfos()
		{
			// The entity consists of nothing but its composite key of two foreign keys, with no
			// TimeStamp and no further fields.
			base.AddElementFieldInfo("DACL_TableInQuickSetEntity", "QuickSetId", typeof(System.Int32), true, true, false, false, 0, 0, 0, 10);
			base.AddElementFieldInfo("DACL_TableInQuickSetEntity", "TableId", typeof(System.Int32), true, true, false, false, 1, 0, 0, 10);
		}
		/// <summary>Inits Data_DynCellEntity's FieldInfo objects</summary>
		private void InitData_DynCellEntityInfos()
		{
			// Fifteen fields, 0 to 14. RowID and ColumnID are non-nullable foreign keys. Typed
			// value columns (string, Int32, Double, Boolean, DateTime) come in Index/NoIndex
			// pairs, plus Ntext and Varbinary, and every value column is nullable.
			base.AddElementFieldInfo("Data_DynCellEntity", "ID", typeof(System.Int32), true, false, true, false, 0, 0, 0, 10);
			base.AddElementFieldInfo("Data_DynCellEntity", "RowID", typeof(System.Int32), false, true, false, false, 1, 0, 0, 10);
			base.AddElementFieldInfo("Data_DynCellEntity", "ColumnID", typeof(System.Int32), false, true, false, false, 2, 0, 0, 10);
			base.AddElementFieldInfo("Data_DynCellEntity", "NvarcharNoIndex", typeof(System.String), false, false, false, true, 3, 255, 0, 0);
			base.AddElementFieldInfo("Data_DynCellEntity", "NvarcharIndex", typeof(System.String), false, false, false, true, 4, 255, 0, 0);
			// 1073741823 is 2^30 - 1, that is (2147483647 - 1) / 2. Most large string fields in
			// this class use this length, whereas the Varbinary byte arrays use 2147483647.
			base.AddElementFieldInfo("Data_DynCellEntity", "Ntext", typeof(System.String), false, false, false, true, 5, 1073741823, 0, 0);
			base.AddElementFieldInfo("Data_DynCellEntity", "IntNoIndex", typeof(Nullable<System.Int32>), false, false, false, true, 6, 0, 0, 10);
			base.AddElementFieldInfo("Data_DynCellEntity", "IntIndex", typeof(Nullable<System.Int32>), false, false, false, true, 7, 0, 0, 10);
			// The Double fields are registered with scale 0 and precision 38. Int32 fields use
			// precision 10, and the Boolean and DateTime fields use 0.
			base.AddElementFieldInfo("Data_DynCellEntity", "FloatNoIndex", typeof(Nullable<System.Double>), false, false, false, true, 8, 0, 0, 38);
			base.AddElementFieldInfo("Data_DynCellEntity", "FloatIndex", typeof(Nullable<System.Double>), false, false, false, true, 9, 0, 0, 38);
			base.AddElementFieldInfo("Data_DynCellEntity", "BitNoIndex", typeof(Nullable<System.Boolean>), false, false, false, true, 10, 0, 0, 0);
			base.AddElementFieldInfo("Data_DynCellEntity", "BitIndex", typeof(Nullable<System.Boolean>), false, false, false, true, 11, 0, 0, 0);
			base.AddElementFieldInfo("Data_DynCellEntity", "DatetimeNoIndex", typeof(Nullable<System.DateTime>), false, false, false, true, 12, 0, 0, 0);
			base.AddElementFieldInfo("Data_DynCellEntity", "DatetimeIndex", typeof(Nullable<System.DateTime>), false, false, false, true, 13, 0, 0, 0);
			// Varbinary is a nullable byte array with max length Int32.MaxValue. Unlike TimeStamp,
			// it is not read-only, so code can set it.
			base.AddElementFieldInfo("Data_DynCellEntity", "Varbinary", typeof(System.Byte[]), false, false, false, true, 14, 2147483647, 0, 0);
		}
		/// <summary>Inits Data_DynRowEntity's FieldInfo objects</summary>
		private void InitData_DynRowEntityInfos()
		{
			// A row has only its read-only key and a non-nullable TableID foreign key. Cell data
			// lives in Data_DynCellEntity, which points here through RowID.
			base.AddElementFieldInfo("Data_DynRowEntity", "ID", typeof(System.Int32), true, false, true, false, 0, 0, 0, 10);
			base.AddElementFieldInfo("Data_DynRowEntity", "TableID", typeof(System.Int32), false, true, false, false, 1, 0, 0, 10);
		}
		/// <summary>Inits Data_ExtCellEntity's FieldInfo objects</summary>
		private void InitData_ExtCellEntityInfos()
		{
			// The field names, types, flags and indexes are the same as Data_DynCellEntity's, so
			// the two cell entities line up index for index. For example, FloatIndex is index 9 in
			// both.
			base.AddElementFieldInfo("Data_ExtCellEntity", "ID", typeof(System.Int32), true, false, true, false, 0, 0, 0, 10);
			base.AddElementFieldInfo("Data_ExtCellEntity", "RowID", typeof(System.Int32), false, true, false, false, 1, 0, 0, 10);
			base.AddElementFieldInfo("Data_ExtCellEntity", "ColumnID", typeof(System.Int32), false, true, false, false, 2, 0, 0, 10);
			base.AddElementFieldInfo("Data_ExtCellEntity", "NvarcharNoIndex", typeof(System.String), false, false, false, true, 3, 255, 0, 0);
			base.AddElementFieldInfo("Data_ExtCellEntity", "NvarcharIndex", typeof(System.String), false, false, false, true, 4, 255, 0, 0);
			base.AddElementFieldInfo("Data_ExtCellEntity", "Ntext", typeof(System.String), false, false, false, true, 5, 1073741823, 0, 0);
			base.AddElementFieldInfo("Data_ExtCellEntity", "IntNoIndex", typeof(Nullable<System.Int32>), false, false, false, true, 6, 0, 0, 10);
			base.AddElementFieldInfo("Data_ExtCellEntity", "IntIndex", typeof(Nullable<System.Int32>), false, false, false, true, 7, 0, 0, 10);
			base.AddElementFieldInfo("Data_ExtCellEntity", "FloatNoIndex", typeof(Nullable<System.Double>), false, false, false, true, 8, 0, 0, 38);
			base.AddElementFieldInfo("Data_ExtCellEntity", "FloatIndex", typeof(Nullable<System.Double>), false, false, false, true, 9, 0, 0, 38);
			base.AddElementFieldInfo("Data_ExtCellEntity", "BitNoIndex", typeof(Nullable<System.Boolean>), false, false, false, true, 10, 0, 0, 0);
			base.AddElementFieldInfo("Data_ExtCellEntity", "BitIndex", typeof(Nullable<System.Boolean>), false, false, false, true, 11, 0, 0, 0);
			base.AddElementFieldInfo("Data_ExtCellEntity", "DatetimeNoIndex", typeof(Nullable<System.DateTime>), false, false, false, true, 12, 0, 0, 0);
			base.AddElementFieldInfo("Data_ExtCellEntity", "DatetimeIndex", typeof(Nullable<System.DateTime>), false, false, false, true, 13, 0, 0, 0);
			base.AddElementFieldInfo("Data_ExtCellEntity", "Varbinary", typeof(System.Byte[]), false, false, false, true, 14, 2147483647, 0, 0);
		}
		/// <summary>Inits Data_ExtRowEntity's FieldInfo objects</summary>
		private void InitData_ExtRowEntityInfos()
		{
			base.AddElementFieldInfo("Data_ExtRowEntity", "ID", typeof(System.Int32), true, false, true, false, 0, 0, 0, 10);
			base.AddElementFieldInfo("Data_ExtRowEntity", "TableID", typeof(System.Int32), false, true, false, false, 1, 0, 0, 10);
			// ParentRowID is a non-nullable Int32 that is not flagged as a foreign key, so each
			// row carries a value, but no relation is registered for it here.
			base.AddElementFieldInfo("Data_ExtRowEntity", "ParentRowID", typeof(System.Int32), false, false, false, false, 2, 0, 0, 10);
		}
		/// <summary>Inits Profile_CodeProfileEntity's FieldInfo objects</summary>
		private void InitProfile_CodeProfileEntityInfos()
		{
			// Six fields. UserName is capped at 50 characters here but at 250 in
			// Profile_ProfileEntity. Data is a non-nullable byte array with the Int32.MaxValue
			// length, so every code profile row must hold data.
			base.AddElementFieldInfo("Profile_CodeProfileEntity", "ID", typeof(System.Int32), true, false, true, false, 0, 0, 0, 10);
			base.AddElementFieldInfo("Profile_CodeProfileEntity", "ViewDotNetType", typeof(System.String), false, false, false, false, 1, 250, 0, 0);
			base.AddElementFieldInfo("Profile_CodeProfileEntity", "UserName", typeof(System.String), false, false, false, false, 2, 50, 0, 0);
			base.AddElementFieldInfo("Profile_CodeProfileEntity", "ProfileName", typeof(System.String), false, false, false, false, 3, 250, 0, 0);
			base.AddElementFieldInfo("Profile_CodeProfileEntity", "IsDefault", typeof(System.Boolean), false, false, false, false, 4, 0, 0, 0);
			base.AddElementFieldInfo("Profile_CodeProfileEntity", "Data", typeof(System.Byte[]), false, false, false, false, 5, 2147483647, 0, 0);
		}
		/// <summary>Inits Profile_GroupByColumnSeqEntity's FieldInfo objects</summary>
		private void InitProfile_GroupByColumnSeqEntityInfos()
		{
			// ProfileID and ViewColumnID are non-nullable foreign keys. Sequence is a non-nullable
			// Int32, and IsExpanded is a non-nullable Boolean.
			base.AddElementFieldInfo("Profile_GroupByColumnSeqEntity", "ID", typeof(System.Int32), true, false, true, false, 0, 0, 0, 10);
			base.AddElementFieldInfo("Profile_GroupByColumnSeqEntity", "ProfileID", typeof(System.Int32), false, true, false, false, 1, 0, 0, 10);
			base.AddElementFieldInfo("Profile_GroupByColumnSeqEntity", "ViewColumnID", typeof(System.Int32), false, true, false, false, 2, 0, 0, 10);
			base.AddElementFieldInfo("Profile_GroupByColumnSeqEntity", "IsExpanded", typeof(System.Boolean), false, false, false, false, 3, 0, 0, 0);
			base.AddElementFieldInfo("Profile_GroupByColumnSeqEntity", "Sequence", typeof(System.Int32), false, false, false, false, 4, 0, 0, 10);
		}
		/// <summary>Inits Profile_HiddenColumnEntity's FieldInfo objects</summary>
		private void InitProfile_HiddenColumnEntityInfos()
		{
			// The entity has only a read-only key plus two non-nullable foreign keys, one to a
			// profile and one to a view column.
			base.AddElementFieldInfo("Profile_HiddenColumnEntity", "ID", typeof(System.Int32), true, false, true, false, 0, 0, 0, 10);
			base.AddElementFieldInfo("Profile_HiddenColumnEntity", "ProfileID", typeof(System.Int32), false, true, false, false, 1, 0, 0, 10);
			base.AddElementFieldInfo("Profile_HiddenColumnEntity", "ViewColumnID", typeof(System.Int32), false, true, false, false, 2, 0, 0, 10);
		}
		/// <summary>Inits Profile_OrderByColumnSeqEntity's FieldInfo objects</summary>
		private void InitProfile_OrderByColumnSeqEntityInfos()
		{
			// Same shape as Profile_GroupByColumnSeqEntity, with IsDescending in place of
			// IsExpanded at index 3.
			base.AddElementFieldInfo("Profile_OrderByColumnSeqEntity", "ID", typeof(System.Int32), true, false, true, false, 0, 0, 0, 10);
			base.AddElementFieldInfo("Profile_OrderByColumnSeqEntity", "ProfileID", typeof(System.Int32), false, true, false, false, 1, 0, 0, 10);
			base.AddElementFieldInfo("Profile_OrderByColumnSeqEntity", "ViewColumnID", typeof(System.Int32), false, true, false, false, 2, 0, 0, 10);
			base.AddElementFieldInfo("Profile_OrderByColumnSeqEntity", "IsDescending", typeof(System.Boolean), false, false, false, false, 3, 0, 0, 0);
			base.AddElementFieldInfo("Profile_OrderByColumnSeqEntity", "Sequence", typeof(System.Int32), false, false, false, false, 4, 0, 0, 10);
		}
		/// <summary>Inits Profile_ProfileEntity's FieldInfo objects</summary>
		private void InitProfile_ProfileEntityInfos()
		{
			// ID is a primary key whose read-only flag is false, unlike the pattern true, false,
			// true on most keys here, so code can assign this key. The other fields are a
			// 250-character UserName, a ViewID foreign key, and nullable name, filter and paging
			// fields.
			base.AddElementFieldInfo("Profile_ProfileEntity", "ID", typeof(System.Int32), true, false, false, false, 0, 0, 0, 10);
			base.AddElementFieldInfo("Profile_ProfileEntity", "UserName", typeof(System.String), false, false, false, false, 1, 250, 0, 0);
			base.AddElementFieldInfo("Profile_ProfileEntity", "ViewID", typeof(System.Int32), false, true, false, false, 2, 0, 0, 10);
			base.AddElementFieldInfo("Profile_ProfileEntity", "ProfileName", typeof(System.String), false, false, false, true, 3, 250, 0, 0);
			base.AddElementFieldInfo("Profile_ProfileEntity", "Filter", typeof(System.String), false, false, false, true, 4, 1073741823, 0, 0);
			base.AddElementFieldInfo("Profile_ProfileEntity", "CodeFilter", typeof(System.String), false, false, false, true, 5, 1073741823, 0, 0);
			// PagingMode is Nullable<Int32> here, while View_ViewEntity registers PagingMode as
			// Nullable<Boolean>. PageSize is nullable here but non-nullable there, so values do
			// not carry across unchanged.
			base.AddElementFieldInfo("Profile_ProfileEntity", "PagingMode", typeof(Nullable<System.Int32>), false, false, false, true, 6, 0, 0, 10);
			base.AddElementFieldInfo("Profile_ProfileEntity", "PageSize", typeof(Nullable<System.Int32>), false, false, false, true, 7, 0, 0, 10);
		}
		/// <summary>Inits Profile_ReOrderColumnEntity's FieldInfo objects</summary>
		private void InitProfile_ReOrderColumnEntityInfos()
		{
			// MasterOrder and DetailOrder are Nullable<Int32> here, whereas View_WR_ColumnEntity
			// registers fields of the same names as non-nullable Int32.
			base.AddElementFieldInfo("Profile_ReOrderColumnEntity", "ID", typeof(System.Int32), true, false, true, false, 0, 0, 0, 10);
			base.AddElementFieldInfo("Profile_ReOrderColumnEntity", "ProfileID", typeof(System.Int32), false, true, false, false, 1, 0, 0, 10);
			base.AddElementFieldInfo("Profile_ReOrderColumnEntity", "ViewColumnID", typeof(System.Int32), false, true, false, false, 2, 0, 0, 10);
			base.AddElementFieldInfo("Profile_ReOrderColumnEntity", "MasterOrder", typeof(Nullable<System.Int32>), false, false, false, true, 3, 0, 0, 10);
			base.AddElementFieldInfo("Profile_ReOrderColumnEntity", "DetailOrder", typeof(Nullable<System.Int32>), false, false, false, true, 4, 0, 0, 10);
		}
		/// <summary>Inits Schema_ColumnBaseEntity's FieldInfo objects</summary>
		private void InitSchema_ColumnBaseEntityInfos()
		{
			// Seven fields, indexes 0 to 6. Schema_DEColumnEntity and Schema_FixedColumnEntity
			// start their own indexes at 7, directly after this range.
			base.AddElementFieldInfo("Schema_ColumnBaseEntity", "ID", typeof(System.Int32), true, false, true, false, 0, 0, 0, 10);
			base.AddElementFieldInfo("Schema_ColumnBaseEntity", "ColumnName", typeof(System.String), false, false, false, false, 1, 250, 0, 0);
			base.AddElementFieldInfo("Schema_ColumnBaseEntity", "Description", typeof(System.String), false, false, false, true, 2, 1073741823, 0, 0);
			base.AddElementFieldInfo("Schema_ColumnBaseEntity", "ColumnValidator", typeof(System.String), false, false, false, true, 3, 1073741823, 0, 0);
			base.AddElementFieldInfo("Schema_ColumnBaseEntity", "TableID", typeof(System.Int32), false, true, false, false, 4, 0, 0, 10);
			base.AddElementFieldInfo("Schema_ColumnBaseEntity", "HiddenByDefault", typeof(System.Boolean), false, false, false, false, 5, 0, 0, 0);
			base.AddElementFieldInfo("Schema_ColumnBaseEntity", "Title", typeof(System.String), false, false, false, true, 6, 50, 0, 0);
		}
		/// <summary>Inits Schema_DEColumnEntity's FieldInfo objects</summary>
		private void InitSchema_DEColumnEntityInfos()
		{
			// The indexes run 7 to 13, after Schema_ColumnBaseEntity's 0 to 6. For example,
			// ColumnName is index 1 there, and DataType is index 8 here. This ID is a key but not
			// read-only, unlike the read-only ID at index 0.
			base.AddElementFieldInfo("Schema_DEColumnEntity", "ID", typeof(System.Int32), true, false, false, false, 7, 0, 0, 10);
			base.AddElementFieldInfo("Schema_DEColumnEntity", "DataType", typeof(System.Int32), false, false, false, false, 8, 0, 0, 10);
			base.AddElementFieldInfo("Schema_DEColumnEntity", "IsNullable", typeof(System.Boolean), false, false, false, false, 9, 0, 0, 0);
			base.AddElementFieldInfo("Schema_DEColumnEntity", "IsIndexed", typeof(System.Boolean), false, false, false, false, 10, 0, 0, 0);
			base.AddElementFieldInfo("Schema_DEColumnEntity", "ColumnType", typeof(System.Int32), false, false, false, false, 11, 0, 0, 10);
			base.AddElementFieldInfo("Schema_DEColumnEntity", "ForeignTableID", typeof(Nullable<System.Int32>), false, true, false, true, 12, 0, 0, 10);
			base.AddElementFieldInfo("Schema_DEColumnEntity", "Sequence", typeof(System.Int32), false, false, false, false, 13, 0, 0, 10);
		}
		/// <summary>Inits Schema_DynTableEntity's FieldInfo objects</summary>
		private void InitSchema_DynTableEntityInfos()
		{
			// Only an ID at index 3 is registered, directly after the three fields 0 to 2 of
			// Schema_TableBaseEntity. The key is again not read-only.
			base.AddElementFieldInfo("Schema_DynTableEntity", "ID", typeof(System.Int32), true, false, false, false, 3, 0, 0, 10);
		}
		/// <summary>Inits Schema_ExtTableEntity's FieldInfo objects</summary>
		private void InitSchema_ExtTableEntityInfos()
		{
			// The indexes continue at 3 and 4 after Schema_TableBaseEntity's range.
			// TableDotNetType is a non-nullable string of up to 250 characters.
			base.AddElementFieldInfo("Schema_ExtTableEntity", "ID", typeof(System.Int32), true, false, false, false, 3, 0, 0, 10);
			base.AddElementFieldInfo("Schema_ExtTableEntity", "TableDotNetType", typeof(System.String), false, false, false, false, 4, 250, 0, 0);
		}
		/// <summary>Inits Schema_FixedColumnEntity's FieldInfo objects</summary>
		private void InitSchema_FixedColumnEntityInfos()
		{
			// A single non-read-only key at index 7, the first slot after
			// Schema_ColumnBaseEntity's seven fields, the same start as Schema_DEColumnEntity.
			base.AddElementFieldInfo("Schema_FixedColumnEntity", "ID", typeof(System.Int32), true, false, false, false, 7, 0, 0, 10);
		}
		/// <summary>Inits Schema_PredefinedDataEntity's FieldInfo objects</summary>
		private void InitSchema_PredefinedDataEntityInfos()
		{
			// Ten fields, 0 to 9. There is one nullable value column per type without the
			// Index/NoIndex split of the cell entities. ColumnID is a non-nullable foreign key,
			// and IsDefault is a non-nullable Boolean.
			base.AddElementFieldInfo("Schema_PredefinedDataEntity", "ID", typeof(System.Int32), true, false, true, false, 0, 0, 0, 10);
			base.AddElementFieldInfo("Schema_PredefinedDataEntity", "ColumnID", typeof(System.Int32), false, true, false, false, 1, 0, 0, 10);
			base.AddElementFieldInfo("Schema_PredefinedDataEntity", "IsDefault", typeof(System.Boolean), false, false, false, false, 2, 0, 0, 0);
			base.AddElementFieldInfo("Schema_PredefinedDataEntity", "Nvarchar", typeof(System.String), false, false, false, true, 3, 255, 0, 0);
			base.AddElementFieldInfo("Schema_PredefinedDataEntity", "Ntext", typeof(System.String), false, false, false, true, 4, 1073741823, 0, 0);
			base.AddElementFieldInfo("Schema_PredefinedDataEntity", "Int", typeof(Nullable<System.Int32>), false, false, false, true, 5, 0, 0, 10);
			base.AddElementFieldInfo("Schema_PredefinedDataEntity", "Float", typeof(Nullable<System.Double>), false, false, false, true, 6, 0, 0, 38);
			base.AddElementFieldInfo("Schema_PredefinedDataEntity", "Bit", typeof(Nullable<System.Boolean>), false, false, false, true, 7, 0, 0, 0);
			base.AddElementFieldInfo("Schema_PredefinedDataEntity", "Datetime", typeof(Nullable<System.DateTime>), false, false, false, true, 8, 0, 0, 0);
			base.AddElementFieldInfo("Schema_PredefinedDataEntity", "Varbinary", typeof(System.Byte[]), false, false, false, true, 9, 2147483647, 0, 0);
		}
		/// <summary>Inits Schema_TableBaseEntity's FieldInfo objects</summary>
		private void InitSchema_TableBaseEntityInfos()
		{
			// Three fields, 0 to 2, with a read-only key. This count of three is why
			// Schema_DynTableEntity and Schema_ExtTableEntity begin at index 3.
			base.AddElementFieldInfo("Schema_TableBaseEntity", "ID", typeof(System.Int32), true, false, true, false, 0, 0, 0, 10);
			base.AddElementFieldInfo("Schema_TableBaseEntity", "TableName", typeof(System.String), false, false, false, false, 1, 250, 0, 0);
			base.AddElementFieldInfo("Schema_TableBaseEntity", "RowValidator", typeof(System.String), false, false, false, true, 2, 1073741823, 0, 0);
		}
		/// <summary>Inits Schema_WR_FKDisplayColumnSeqEntity's FieldInfo objects</summary>
		private void InitSchema_WR_FKDisplayColumnSeqEntityInfos()
		{
			// The indexes run 4 to 6, after the four fields 0 to 3 of Schema_WRColumnBaseEntity.
			// FKColumnID is a non-nullable foreign key, and DisplayTitle is a non-nullable string
			// of up to 250 characters.
			base.AddElementFieldInfo("Schema_WR_FKDisplayColumnSeqEntity", "ID", typeof(System.Int32), true, false, false, false, 4, 0, 0, 10);
			base.AddElementFieldInfo("Schema_WR_FKDisplayColumnSeqEntity", "FKColumnID", typeof(System.Int32), false, true, false, false, 5, 0, 0, 10);
			base.AddElementFieldInfo("Schema_WR_FKDisplayColumnSeqEntity", "DisplayTitle", typeof(System.String), false, false, false, false, 6, 250, 0, 0);
		}
		/// <summary>Inits Schema_WR_TableDefaultDisplayEntity's FieldInfo objects</summary>
		private void InitSchema_WR_TableDefaultDisplayEntityInfos()
		{
			// ID at index 4 and DisplayTitle at index 5 follow the same offset of four as the
			// other Schema_WR_ entities.
			base.AddElementFieldInfo("Schema_WR_TableDefaultDisplayEntity", "ID", typeof(System.Int32), true, false, false, false, 4, 0, 0, 10);
			base.AddElementFieldInfo("Schema_WR_TableDefaultDisplayEntity", "DisplayTitle", typeof(System.String), false, false, false, false, 5, 250, 0, 0);
		}
		/// <summary>Inits Schema_WR_UniqueColumnEntity's FieldInfo objects</summary>
		private void InitSchema_WR_UniqueColumnEntityInfos()
		{
			// UniqueGroup is a non-nullable string of up to 250 characters at index 5, after the
			// non-read-only key at 4.
			base.AddElementFieldInfo("Schema_WR_UniqueColumnEntity", "ID", typeof(System.Int32), true, false, false, false, 4, 0, 0, 10);
			base.AddElementFieldInfo("Schema_WR_UniqueColumnEntity", "UniqueGroup", typeof(System.String), false, false, false, false, 5, 250, 0, 0);
		}
		/// <summary>Inits Schema_WRColumnBaseEntity's FieldInfo objects</summary>
		private void InitSchema_WRColumnBaseEntityInfos()
		{
			// Four fields, 0 to 3. Every Schema_WR_ and View_WR_ method in this class starts its
			// indexes at 4, directly after this range. ColumnID is a nullable foreign key, so it
			// may be absent.
			base.AddElementFieldInfo("Schema_WRColumnBaseEntity", "ID", typeof(System.Int32), true, false, true, false, 0, 0, 0, 10);
			base.AddElementFieldInfo("Schema_WRColumnBaseEntity", "ColumnID", typeof(Nullable<System.Int32>), false, true, false, true, 1, 0, 0, 10);
			base.AddElementFieldInfo("Schema_WRColumnBaseEntity", "Sequence", typeof(System.Int32), false, false, false, false, 2, 0, 0, 10);
			base.AddElementFieldInfo("Schema_WRColumnBaseEntity", "IsFixedColumn", typeof(System.Boolean), false, false, false, false, 3, 0, 0, 0);
		}
		/// <summary>Inits View_SubViewEntity's FieldInfo objects</summary>
		private void InitView_SubViewEntityInfos()
		{
			// Six fields. ParentViewID, SubViewID and SubFKColumnID are all non-nullable foreign
			// keys. Sequence and IsCollapsed are non-nullable.
			base.AddElementFieldInfo("View_SubViewEntity", "ID", typeof(System.Int32), true, false, true, false, 0, 0, 0, 10);
			base.AddElementFieldInfo("View_SubViewEntity", "ParentViewID", typeof(System.Int32), false, true, false, false, 1, 0, 0, 10);
			base.AddElementFieldInfo("View_SubViewEntity", "SubViewID", typeof(System.Int32), false, true, false, false, 2, 0, 0, 10);
			base.AddElementFieldInfo("View_SubViewEntity", "Sequence", typeof(System.Int32), false, false, false, false, 3, 0, 0, 10);
			base.AddElementFieldInfo("View_SubViewEntity", "IsCollapsed", typeof(System.Boolean), false, false, false, false, 4, 0, 0, 0);
			base.AddElementFieldInfo("View_SubViewEntity", "SubFKColumnID", typeof(System.Int32), false, true, false, false, 5, 0, 0, 10);
		}
		/// <summary>Inits View_ViewEntity's FieldInfo objects</summary>
		private void InitView_ViewEntityInfos()
		{
			// Nine fields, 0 to 8. TableID is a non-nullable foreign key. Description and the two
			// row filters are nullable strings with the 1073741823 length.
			base.AddElementFieldInfo("View_ViewEntity", "ID", typeof(System.Int32), true, false, true, false, 0, 0, 0, 10);
			base.AddElementFieldInfo("View_ViewEntity", "Name", typeof(System.String), false, false, false, false, 1, 250, 0, 0);
			base.AddElementFieldInfo("View_ViewEntity", "Description", typeof(System.String), false, false, false, true, 2, 1073741823, 0, 0);
			base.AddElementFieldInfo("View_ViewEntity", "TableID", typeof(System.Int32), false, true, false, false, 3, 0, 0, 10);
			base.AddElementFieldInfo("View_ViewEntity", "RowServerFilter", typeof(System.String), false, false, false, true, 4, 1073741823, 0, 0);
			base.AddElementFieldInfo("View_ViewEntity", "RowClientFilter", typeof(System.String), false, false, false, true, 5, 1073741823, 0, 0);
			base.AddElementFieldInfo("View_ViewEntity", "PageSize", typeof(System.Int32), false, false, false, false, 6, 0, 0, 10);
			// PagingMode is Nullable<Boolean> here, while PageSize just above is a non-nullable
			// Int32. Profile_ProfileEntity registers both with different types.
			base.AddElementFieldInfo("View_ViewEntity", "PagingMode", typeof(Nullable<System.Boolean>), false, false, false, true, 7, 0, 0, 0);
			base.AddElementFieldInfo("View_ViewEntity", "IsEditable", typeof(System.Boolean), false, false, false, false, 8, 0, 0, 0);
		}
		/// <summary>Inits View_WR_ColumnEntity's FieldInfo objects</summary>
		private void InitView_WR_ColumnEntityInfos()
		{
			// Eleven fields at indexes 4 to 14, after Schema_WRColumnBaseEntity's 0 to 3. The ID
			// key is not read-only. ViewID is a non-nullable foreign key.
			base.AddElementFieldInfo("View_WR_ColumnEntity", "ID", typeof(System.Int32), true, false, false, false, 4, 0, 0, 10);
			base.AddElementFieldInfo("View_WR_ColumnEntity", "ViewID", typeof(System.Int32), false, true, false, false, 5, 0, 0, 10);
			base.AddElementFieldInfo("View_WR_ColumnEntity", "ViewColumnType", typeof(System.Int32), false, false, false, false, 6, 0, 0, 10);
			base.AddElementFieldInfo("View_WR_ColumnEntity", "Title", typeof(System.String), false, false, false, true, 7, 250, 0, 0);
			base.AddElementFieldInfo("View_WR_ColumnEntity", "Formula", typeof(System.String), false, false, false, true, 8, 1073741823, 0, 0);
			base.AddElementFieldInfo("View_WR_ColumnEntity", "ShowInMaster", typeof(Nullable<System.Boolean>), false, false, false, true, 9, 0, 0, 0);
			// MasterOrder and DetailOrder are non-nullable Int32 here. ShowInMaster, ShowInDetails
			// and TotalFunction are nullable, and HasTotal is not.
			base.AddElementFieldInfo("View_WR_ColumnEntity", "MasterOrder", typeof(System.Int32), false, false, false, false, 10, 0, 0, 10);
			base.AddElementFieldInfo("View_WR_ColumnEntity", "ShowInDetails", typeof(Nullable<System.Boolean>), false, false, false, true, 11, 0, 0, 0);
			base.AddElementFieldInfo("View_WR_ColumnEntity", "DetailOrder", typeof(System.Int32), false, false, false, false, 12, 0, 0, 10);
			base.AddElementFieldInfo("View_WR_ColumnEntity", "TotalFunction", typeof(Nullable<System.Int32>), false, false, false, true, 13, 0, 0, 10);
			base.AddElementFieldInfo("View_WR_ColumnEntity", "HasTotal", typeof(System.Boolean), false, false, false, false, 14, 0, 0, 0);
		}
		/// <summary>Inits View_WR_GroupByColumnSeqEntity's FieldInfo objects</summary>
		private void InitView_WR_GroupByColumnSeqEntityInfos()
		{
			// The indexes run 4 to 6. ViewID at index 6 is a non-nullable foreign key, registered
			// after IsExpanded at 5.
			base.AddElementFieldInfo("View_WR_GroupByColumnSeqEntity", "ID", typeof(System.Int32), true, false, false, false, 4, 0, 0, 10);
			base.AddElementFieldInfo("View_WR_GroupByColumnSeqEntity", "IsExpanded", typeof(System.Boolean), false, false, false, false, 5, 0, 0, 0);
			base.AddElementFieldInfo("View_WR_GroupByColumnSeqEntity", "ViewID", typeof(System.Int32), false, true, false, false, 6, 0, 0, 10);
		}
		/// <summary>Inits View_WR_OrderByColumnSeqEntity's FieldInfo objects</summary>
		private void InitView_WR_OrderByColumnSeqEntityInfos()
		{
			// Same offsets and shape as View_WR_GroupByColumnSeqEntity, with IsDescending at index
			// 5 and ViewID at 6.
			base.AddElementFieldInfo("View_WR_OrderByColumnSeqEntity", "ID", typeof(System.Int32), true, false, false, false, 4, 0, 0, 10);
			base.AddElementFieldInfo("View_WR_OrderByColumnSeqEntity", "IsDescending", typeof(System.Boolean), false, false, false, false, 5, 0, 0, 0);
			base.AddElementFieldInfo("View_WR_OrderByColumnSeqEntity", "ViewID", typeof(System.Int32), false, true, false, false, 6, 0, 0, 10);
		}
		/// <summary>Inits View_WR_RefColumnChainEntity's FieldInfo objects</summary>
		private void InitView_WR_RefColumnChainEntityInfos()
		{
			// This is the last entity registered before ConstructElementFieldStructures runs. ID
			// is at index 4, and ViewColumnID is a non-nullable foreign key at 5.
			base.AddElementFieldInfo("View_WR_RefColumnChainEntity", "ID", typeof(System.Int32), true, false, false, false, 4, 0, 0, 10);
			base.AddElementFieldInfo("View_WR_RefColumnChainEntity", "ViewColumnID", typeof(System.Int32), false, true, false, false, 5, 0, 0, 10);
		}
	}
}
