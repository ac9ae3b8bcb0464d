using System;

namespace ALROREX.Infrastructure.DAL
{
	/// <summary>Enum definition for EntityType. Used by the entity factories.</summary>
	public enum EntityType
	{
		/// <summary>
		/// The members take implicit values in declaration order, starting at 0 here. Inserting,
		/// removing or reordering a member shifts every value after it, so any stored or cached
		/// numeric value would then point at a different entity.
		/// </summary>
		ACL_AllowDenyEntity,
		ACL_DomainEntity,
		ACL_NodeEntity,
		ACL_PermissionEntity,
		ACL_RoleEntity,
		ACL_RoleInRoleEntity,
		ACL_UserEntity,
		ACL_UserInRoleEntity,
		ACL3_AllowDenyEntity,
		ACL3_NodesEntity,
		DACL_AllowDenyFieldEntity,
		DACL_AllowDenyTableEntity,
		DACL_FieldEntity,
		DACL_QuickSetEntity,
		DACL_TableEntity,
		DACL_TableInQuickSetEntity,
		Data_DynCellEntity,
		Data_DynRowEntity,
		Data_ExtCellEntity,
		Data_ExtRowEntity,
		Profile_CodeProfileEntity,
		Profile_GroupByColumnSeqEntity,
		Profile_HiddenColumnEntity,
		Profile_OrderByColumnSeqEntity,
		Profile_ProfileEntity,
		Profile_ReOrderColumnEntity,
		/// <summary>
		/// Schema_ColumnBaseEntity is the value 26. The supertype and its subtypes each get a
		/// separate value, so a factory picks a concrete type by this value, not by hierarchy.
		/// </summary>
		Schema_ColumnBaseEntity,
		Schema_DEColumnEntity,
		Schema_DynTableEntity,
		Schema_ExtTableEntity,
		Schema_FixedColumnEntity,
		Schema_PredefinedDataEntity,
		Schema_TableBaseEntity,
		/// <summary>
		/// Schema_WR_FKDisplayColumnSeqEntity is 33: it is the 34th member counted from
		/// ACL_AllowDenyEntity at 0.
		/// </summary>
		Schema_WR_FKDisplayColumnSeqEntity,
		Schema_WR_TableDefaultDisplayEntity,
		Schema_WR_UniqueColumnEntity,
		/// <summary>
		/// The supertype Schema_WRColumnBaseEntity (36) comes after three of its subtypes (33 to
		/// 35), so position does not follow the hierarchy.
		/// </summary>
		Schema_WRColumnBaseEntity,
		View_SubViewEntity,
		View_ViewEntity,
		View_WR_ColumnEntity,
		View_WR_GroupByColumnSeqEntity,
		View_WR_OrderByColumnSeqEntity,
		/// <summary>
		/// This is the last member, at 42, giving 43 entity kinds. A new kind added here takes 43
		/// and leaves the existing values unchanged.
		/// </summary>
		View_WR_RefColumnChainEntity
	}
	
	#region Custom Enums, Typedefs
	
	#endregion

	/// <summary>Enum definition for the index of the fields in the field index array of ACL3_AllowDenyEntity.</summary>
	public enum ACL3_AllowDenyFieldIndex
	{
		/// <summary>NodeID index in array.</summary>
		NodeID,
		/// <summary>RoleID index in array.</summary>
		RoleID,
		/// <summary>Denied index in array.</summary>
		Denied,
		/// <summary>TimeStamp index in array.</summary>
		TimeStamp,
		/// <summary>Amount of fields in ACL3_AllowDenyEntity. Don't use as an index, can change over time.</summary>
		AmountOfFields
	};

	/// <summary>Enum definition for the index of the fields in the field index array of ACL3_NodesEntity.</summary>
	public enum ACL3_NodesFieldIndex
	{
		/// <summary>ID index in array.</summary>
		ID,
		/// <summary>Name index in array.</summary>
		Name,
		/// <summary>Description index in array.</summary>
		Description,
		/// <summary>ParentID index in array.</summary>
		ParentID,
		/// <summary>RootID index in array.</summary>
		RootID,
		/// <summary>TimeStamp index in array.</summary>
		TimeStamp,
		/// <summary>Amount of fields in ACL3_NodesEntity. Don't use as an index, can change over time.</summary>
		AmountOfFields
	};

	/// <summary>Enum definition for the index of the fields in the field index array of ACL_AllowDenyEntity.</summary>
	public enum ACL_AllowDenyFieldIndex
	{
		/// <summary>NodeId index in array.</summary>
		NodeId,
		/// <summary>PermissionId index in array.</summary>
		PermissionId,
		/// <summary>RoleId index in array.</summary>
		RoleId,
		/// <summary>Denied index in array.</summary>
		Denied,
		/// <summary>TimeStamp index in array.</summary>
		TimeStamp,
		/// <summary>Amount of fields in ACL_AllowDenyEntity. Don't use as an index, can change over time.</summary>
		AmountOfFields
	};

	/// <summary>Enum definition for the index of the fields in the field index array of ACL_DomainEntity.</summary>
	public enum ACL_DomainFieldIndex
	{
		/// <summary>DomainId index in array.</summary>
		DomainId,
		/// <summary>DomainName index in array.</summary>
		DomainName,
		/// <summary>Description index in array.</summary>
		Description,
		/// <summary>DomainNodeId index in array.</summary>
		DomainNodeId,
		/// <summary>TimeStamp index in array.</summary>
		TimeStamp,
		/// <summary>Amount of fields in ACL_DomainEntity. Don't use as an index, can change over time.</summary>
		AmountOfFields
	};

	/// <summary>Enum definition for the index of the fields in the field index array of ACL_NodeEntity.</summary>
	public enum ACL_NodeFieldIndex
	{
		/// <summary>NodeId index in array.</summary>
		NodeId,
		/// <summary>NodeName index in array.</summary>
		NodeName,
		/// <summary>NotInheritPermissions index in array.</summary>
		NotInheritPermissions,
		/// <summary>SupportedPermissions index in array.</summary>
		SupportedPermissions,
		/// <summary>Description index in array.</summary>
		Description,
		/// <summary>ParentNodeId index in array.</summary>
		ParentNodeId,
		/// <summary>TimeStamp index in array.</summary>
		TimeStamp,
		/// <summary>Amount of fields in ACL_NodeEntity. Don't use as an index, can change over time.</summary>
		AmountOfFields
	};

	/// <summary>Enum definition for the index of the fields in the field index array of ACL_PermissionEntity.</summary>
	public enum ACL_PermissionFieldIndex
	{
		/// <summary>PermissionId index in array.</summary>
		PermissionId,
		/// <summary>PermissionName index in array.</summary>
		PermissionName,
		/// <summary>Description index in array.</summary>
		Description,
		/// <summary>TimeStamp index in array.</summary>
		TimeStamp,
		/// <summary>Amount of fields in ACL_PermissionEntity. Don't use as an index, can change over time.</summary>
		AmountOfFields
	};

	/// <summary>Enum definition for the index of the fields in the field index array of ACL_RoleEntity.</summary>
	public enum ACL_RoleFieldIndex
	{
		/// <summary>RoleId index in array.</summary>
		RoleId,
		/// <summary>RoleName index in array.</summary>
		RoleName,
		/// <summary>Description index in array.</summary>
		Description,
		/// <summary>DomainId index in array.</summary>
		DomainId,
		/// <summary>TimeStamp index in array.</summary>
		TimeStamp,
		/// <summary>Amount of fields in ACL_RoleEntity. Don't use as an index, can change over time.</summary>
		AmountOfFields
	};

	/// <summary>Enum definition for the index of the fields in the field index array of ACL_RoleInRoleEntity.</summary>
	public enum ACL_RoleInRoleFieldIndex
	{
		/// <summary>RoleId index in array.</summary>
		RoleId,
		/// <summary>ParentRoleId index in array.</summary>
		ParentRoleId,
		/// <summary>TimeStamp index in array.</summary>
		TimeStamp,
		/// <summary>Amount of fields in ACL_RoleInRoleEntity. Don't use as an index, can change over time.</summary>
		AmountOfFields
	};

	/// <summary>Enum definition for the index of the fields in the field index array of ACL_UserEntity.</summary>
	public enum ACL_UserFieldIndex
	{
		/// <summary>UserId index in array.</summary>
		UserId,
		/// <summary>UserName index in array.</summary>
		UserName,
		/// <summary>DomainUserName index in array.</summary>
		DomainUserName,
		/// <summary>DisplayName index in array.</summary>
		DisplayName,
		/// <summary>Email index in array.</summary>
		Email,
		/// <summary>LastLogInDate index in array.</summary>
		LastLogInDate,
		/// <summary>PasswordHashed index in array.</summary>
		PasswordHashed,
		/// <summary>SecretQuestion index in array.</summary>
		SecretQuestion,
		/// <summary>SecretAnswerHashed index in array.</summary>
		SecretAnswerHashed,
		/// <summary>Disabled index in array.</summary>
		Disabled,
		/// <summary>Description index in array.</summary>
		Description,
		/// <summary>TimeStamp index in array.</summary>
		TimeStamp,
		/// <summary>Amount of fields in ACL_UserEntity. Don't use as an index, can change over time.</summary>
		AmountOfFields
	};

	/// <summary>Enum definition for the index of the fields in the field index array of ACL_UserInRoleEntity.</summary>
	public enum ACL_UserInRoleFieldIndex
	{
		/// <summary>UserId index in array.</summary>
		UserId,
		/// <summary>RoleId index in array.</summary>
		RoleId,
		/// <summary>TimeStamp index in array.</summary>
		TimeStamp,
		/// <summary>Amount of fields in ACL_UserInRoleEntity. Don't use as an index, can change over time.</summary>
		AmountOfFields
	};

	/// <summary>Enum definition for the index of the fields in the field index array of DACL_AllowDenyFieldEntity.</summary>
	public enum DACL_AllowDenyFieldFieldIndex
	{
		/// <summary>RoleId index in array.</summary>
		RoleId,
		/// <summary>FieldId index in array.</summary>
		FieldId,
		/// <summary>CanGet index in array.</summary>
		CanGet,
		/// <summary>CanSet index in array.</summary>
		CanSet,
		/// <summary>CanSetNew index in array.</summary>
		CanSetNew,
		/// <summary>TimeStamp index in array.</summary>
		TimeStamp,
		/// <summary>Amount of fields in DACL_AllowDenyFieldEntity. Don't use as an index, can change over time.</summary>
		AmountOfFields
	};

	/// <summary>Enum definition for the index of the fields in the field index array of DACL_AllowDenyTableEntity.</summary>
	public enum DACL_AllowDenyTableFieldIndex
	{
		/// <summary>RoleId index in array.</summary>
		RoleId,
		/// <summary>TableId index in array.</summary>
		TableId,
		/// <summary>CanRead index in array.</summary>
		CanRead,
		/// <summary>CanCreate index in array.</summary>
		CanCreate,
		/// <summary>CanUpdate index in array.</summary>
		CanUpdate,
		/// <summary>CanDelete index in array.</summary>
		CanDelete,
		/// <summary>DefaultField_CanSet index in array.</summary>
		DefaultField_CanSet,
		/// <summary>DefaultField_CanGet index in array.</summary>
		DefaultField_CanGet,
		/// <summary>DefaultField_CanSetNew index in array.</summary>
		DefaultField_CanSetNew,
		/// <summary>TimeStamp index in array.</summary>
		TimeStamp,
		/// <summary>Amount of fields in DACL_AllowDenyTableEntity. Don't use as an index, can change over time.</summary>
		AmountOfFields
	};

	/// <summary>Enum definition for the index of the fields in the field index array of DACL_FieldEntity.</summary>
	public enum DACL_FieldFieldIndex
	{
		/// <summary>FieldId index in array.</summary>
		FieldId,
		/// <summary>FieldName index in array.</summary>
		FieldName,
		/// <summary>TableId index in array.</summary>
		TableId,
		/// <summary>TimeStamp index in array.</summary>
		TimeStamp,
		/// <summary>Amount of fields in DACL_FieldEntity. Don't use as an index, can change over time.</summary>
		AmountOfFields
	};

	/// <summary>Enum definition for the index of the fields in the field index array of DACL_QuickSetEntity.</summary>
	public enum DACL_QuickSetFieldIndex
	{
		/// <summary>QuickSetId index in array.</summary>
		QuickSetId,
		/// <summary>Description index in array.</summary>
		Description,
		/// <summary>Amount of fields in DACL_QuickSetEntity. Don't use as an index, can change over time.</summary>
		AmountOfFields
	};

	/// <summary>Enum definition for the index of the fields in the field index array of DACL_TableEntity.</summary>
	public enum DACL_TableFieldIndex
	{
		/// <summary>TableId index in array.</summary>
		TableId,
		/// <summary>TableName index in array.</summary>
		TableName,
		/// <summary>DomainId index in array.</summary>
		DomainId,
		/// <summary>TimeStamp index in array.</summary>
		TimeStamp,
		/// <summary>Amount of fields in DACL_TableEntity. Don't use as an index, can change over time.</summary>
		AmountOfFields
	};

	/// <summary>Enum definition for the index of the fields in the field index array of DACL_TableInQuickSetEntity.</summary>
	public enum DACL_TableInQuickSetFieldIndex
	{
		/// <summary>QuickSetId index in array.</summary>
		QuickSetId,
		/// <summary>TableId index in array.</summary>
		TableId,
		/// <summary>Amount of fields in DACL_TableInQuickSetEntity. Don't use as an index, can change over time.</summary>
		AmountOfFields
	};

	/// <summary>Enum definition for the index of the fields in the field index array of Data_DynCellEntity.</summary>
	public enum Data_DynCellFieldIndex
	{
		/// <summary>ID index in array.</summary>
		ID,
		/// <summary>RowID index in array.</summary>
		RowID,
		/// <summary>ColumnID index in array.</summary>
		ColumnID,
		/// <summary>NvarcharNoIndex index in array.</summary>
		NvarcharNoIndex,
		/// <summary>NvarcharIndex index in array.</summary>
		NvarcharIndex,
		/// <summary>Ntext index in array.</summary>
		Ntext,
		/// <summary>IntNoIndex index in array.</summary>
		IntNoIndex,
		/// <summary>IntIndex index in array.</summary>
		IntIndex,
		/// <summary>FloatNoIndex index in array.</summary>
		FloatNoIndex,
		/// <summary>FloatIndex index in array.</summary>
		FloatIndex,
		/// <summary>BitNoIndex index in array.</summary>
		BitNoIndex,
		/// <summary>BitIndex index in array.</summary>
		BitIndex,
		/// <summary>DatetimeNoIndex index in array.</summary>
		DatetimeNoIndex,
		/// <summary>DatetimeIndex index in array.</summary>
		DatetimeIndex,
		/// <summary>Varbinary index in array.</summary>
		Varbinary,
		/// <summary>Amount of fields in Data_DynCellEntity. Don't use as an index, can change over time.</summary>
		AmountOfFields
	};

	/// <summary>Enum definition for the index of the fields in the field index array of Data_DynRowEntity.</summary>
	public enum Data_DynRowFieldIndex
	{
		/// <summary>ID index in array.</summary>
		ID,
		/// <summary>TableID index in array.</summary>
		TableID,
		/// <summary>Amount of fields in Data_DynRowEntity. Don't use as an index, can change over time.</summary>
		AmountOfFields
	};

	/// <summary>Enum definition for the index of the fields in the field index array of Data_ExtCellEntity.</summary>
	public enum Data_ExtCellFieldIndex
	{
		/// <summary>ID index in array.</summary>
		ID,
		/// <summary>RowID index in array.</summary>
		RowID,
		/// <summary>ColumnID index in array.</summary>
		ColumnID,
		/// <summary>NvarcharNoIndex index in array.</summary>
		NvarcharNoIndex,
		/// <summary>NvarcharIndex index in array.</summary>
		NvarcharIndex,
		/// <summary>Ntext index in array.</summary>
		Ntext,
		/// <summary>IntNoIndex index in array.</summary>
		IntNoIndex,
		/// <summary>IntIndex index in array.</summary>
		IntIndex,
		/// <summary>FloatNoIndex index in array.</summary>
		FloatNoIndex,
		/// <summary>FloatIndex index in array.</summary>
		FloatIndex,
		/// <summary>BitNoIndex index in array.</summary>
		BitNoIndex,
		/// <summary>BitIndex index in array.</summary>
		BitIndex,
		/// <summary>DatetimeNoIndex index in array.</summary>
		DatetimeNoIndex,
		/// <summary>DatetimeIndex index in array.</summary>
		DatetimeIndex,
		/// <summary>Varbinary index in array.</summary>
		Varbinary,
		/// <summary>Amount of fields in Data_ExtCellEntity. Don't use as an index, can change over time.</summary>
		AmountOfFields
	};

	/// <summary>Enum definition for the index of the fields in the field index array of Data_ExtRowEntity.</summary>
	public enum Data_ExtRowFieldIndex
	{
		/// <summary>ID index in array.</summary>
		ID,
		/// <summary>TableID index in array.</summary>
		TableID,
		/// <summary>ParentRowID index in array.</summary>
		ParentRowID,
		/// <summary>Amount of fields in Data_ExtRowEntity. Don't use as an index, can change over time.</summary>
		AmountOfFields
	};

	/// <summary>Enum definition for the index of the fields in the field index array of Profile_CodeProfileEntity.</summary>
	public enum Profile_CodeProfileFieldIndex
	{
		/// <summary>ID index in array.</summary>
		ID,
		/// <summary>ViewDotNetType index in array.</summary>
		ViewDotNetType,
		/// <summary>UserName index in array.</summary>
		UserName,
		/// <summary>ProfileName index in array.</summary>
		ProfileName,
		/// <summary>IsDefault index in array.</summary>
		IsDefault,
		/// <summary>Data index in array.</summary>
		Data,
		/// <summary>Amount of fields in Profile_CodeProfileEntity. Don't use as an index, can change over time.</summary>
		AmountOfFields
	};

	/// <summary>Enum definition for the index of the fields in the field index array of Profile_GroupByColumnSeqEntity.</summary>
	public enum Profile_GroupByColumnSeqFieldIndex
	{
		/// <summary>ID index in array.</summary>
		ID,
		/// <summary>ProfileID index in array.</summary>
		ProfileID,
		/// <summary>ViewColumnID index in array.</summary>
		ViewColumnID,
		/// <summary>IsExpanded index in array.</summary>
		IsExpanded,
		/// <summary>Sequence index in array.</summary>
		Sequence,
		/// <summary>Amount of fields in Profile_GroupByColumnSeqEntity. Don't use as an index, can change over time.</summary>
		AmountOfFields
	};

	/// <summary>Enum definition for the index of the fields in the field index array of Profile_HiddenColumnEntity.</summary>
	public enum Profile_HiddenColumnFieldIndex
	{
		/// <summary>ID index in array.</summary>
		ID,
		/// <summary>ProfileID index in array.</summary>
		ProfileID,
		/// <summary>ViewColumnID index in array.</summary>
		ViewColumnID,
		/// <summary>Amount of fields in Profile_HiddenColumnEntity. Don't use as an index, can change over time.</summary>
		AmountOfFields
	};

	/// <summary>Enum definition for the index of the fields in the field index array of Profile_OrderByColumnSeqEntity.</summary>
	public enum Profile_OrderByColumnSeqFieldIndex
	{
		/// <summary>ID index in array.</summary>
		ID,
		/// <summary>ProfileID index in array.</summary>
		ProfileID,
		/// <summary>ViewColumnID index in array.</summary>
		ViewColumnID,
		/// <summary>IsDescending index in array.</summary>
		IsDescending,
		/// <summary>Sequence index in array.</summary>
		Sequence,
		/// <summary>Amount of fields in Profile_OrderByColumnSeqEntity. Don't use as an index, can change over time.</summary>
		AmountOfFields
	};

	/// <summary>Enum definition for the index of the fields in the field index array of Profile_ProfileEntity.</summary>
	public enum Profile_ProfileFieldIndex
	{
		/// <summary>ID index in array.</summary>
		ID,
		/// <summary>UserName index in array.</summary>
		UserName,
		/// <summary>ViewID index in array.</summary>
		ViewID,
		/// <summary>ProfileName index in array.</summary>
		ProfileName,
		/// <summary>Filter index in array.</summary>
		Filter,
		/// <summary>CodeFilter index in array.</summary>
		CodeFilter,
		/// <summary>PagingMode index in array.</summary>
		PagingMode,
		/// <summary>PageSize index in array.</summary>
		PageSize,
		/// <summary>Amount of fields in Profile_ProfileEntity. Don't use as an index, can change over time.</summary>
		AmountOfFields
	};

	/// <summary>Enum definition for the index of the fields in the field index array of Profile_ReOrderColumnEntity.</summary>
	public enum Profile_ReOrderColumnFieldIndex
	{
		/// <summary>ID index in array.</summary>
		ID,
		/// <summary>ProfileID index in array.</summary>
		ProfileID,
		/// <summary>ViewColumnID index in array.</summary>
		ViewColumnID,
		/// <summary>MasterOrder index in array.</summary>
		MasterOrder,
		/// <summary>DetailOrder index in array.</summary>
		DetailOrder,
		/// <summary>Amount of fields in Profile_ReOrderColumnEntity. Don't use as an index, can change over time.</summary>
		AmountOfFields
	};

	/// <summary>Enum definition for the index of the fields in the field index array of Schema_ColumnBaseEntity.</summary>
	public enum Schema_ColumnBaseFieldIndex
	{
		/// <summary>ID index in array.</summary>
		ID,
		/// <summary>ColumnName index in array.</summary>
		ColumnName,
		/// <summary>Description index in array.</summary>
		Description,
		/// <summary>ColumnValidator index in array.</summary>
		ColumnValidator,
		/// <summary>TableID index in array.</summary>
		TableID,
		/// <summary>HiddenByDefault index in array.</summary>
		HiddenByDefault,
		/// <summary>Title index in array.</summary>
		Title,
		/// <summary>Amount of fields in Schema_ColumnBaseEntity. Don't use as an index, can change over time.</summary>
		AmountOfFields
	};

	/// <summary>Enum definition for the index of the fields in the field index array of Schema_DEColumnEntity.</summary>
	public enum Schema_DEColumnFieldIndex
	{
		/// <summary>ID_Schema_ColumnBase index in array.</summary>
		ID_Schema_ColumnBase,
		/// <summary>ColumnName index in array.</summary>
		ColumnName,
		/// <summary>Description index in array.</summary>
		Description,
		/// <summary>ColumnValidator index in array.</summary>
		ColumnValidator,
		/// <summary>TableID index in array.</summary>
		TableID,
		/// <summary>HiddenByDefault index in array.</summary>
		HiddenByDefault,
		/// <summary>Title index in array.</summary>
		Title,
		/// <summary>ID index in array.</summary>
		ID,
		/// <summary>DataType index in array.</summary>
		DataType,
		/// <summary>IsNullable index in array.</summary>
		IsNullable,
		/// <summary>IsIndexed index in array.</summary>
		IsIndexed,
		/// <summary>ColumnType index in array.</summary>
		ColumnType,
		/// <summary>ForeignTableID index in array.</summary>
		ForeignTableID,
		/// <summary>Sequence index in array.</summary>
		Sequence,
		/// <summary>Amount of fields in Schema_DEColumnEntity. Don't use as an index, can change over time.</summary>
		AmountOfFields
	};

	/// <summary>Enum definition for the index of the fields in the field index array of Schema_DynTableEntity.</summary>
	public enum Schema_DynTableFieldIndex
	{
		/// <summary>ID_Schema_TableBase index in array.</summary>
		ID_Schema_TableBase,
		/// <summary>TableName index in array.</summary>
		TableName,
		/// <summary>RowValidator index in array.</summary>
		RowValidator,
		/// <summary>ID index in array.</summary>
		ID,
		/// <summary>Amount of fields in Schema_DynTableEntity. Don't use as an index, can change over time.</summary>
		AmountOfFields
	};

	/// <summary>Enum definition for the index of the fields in the field index array of Schema_ExtTableEntity.</summary>
	public enum Schema_ExtTableFieldIndex
	{
		/// <summary>ID_Schema_TableBase index in array.</summary>
		ID_Schema_TableBase,
		/// <summary>TableName index in array.</summary>
		TableName,
		/// <summary>RowValidator index in array.</summary>
		RowValidator,
		/// <summary>ID index in array.</summary>
		ID,
		/// <summary>TableDotNetType index in array.</summary>
		TableDotNetType,
		/// <summary>Amount of fields in Schema_ExtTableEntity. Don't use as an index, can change over time.</summary>
		AmountOfFields
	};

	/// <summary>Enum definition for the index of the fields in the field index array of Schema_FixedColumnEntity.</summary>
	public enum Schema_FixedColumnFieldIndex
	{
		/// <summary>ID_Schema_ColumnBase index in array.</summary>
		ID_Schema_ColumnBase,
		/// <summary>ColumnName index in array.</summary>
		ColumnName,
		/// <summary>Description index in array.</summary>
		Description,
		/// <summary>ColumnValidator index in array.</summary>
		ColumnValidator,
		/// <summary>TableID index in array.</summary>
		TableID,
		/// <summary>HiddenByDefault index in array.</summary>
		HiddenByDefault,
		/// <summary>Title index in array.</summary>
		Title,
		/// <summary>ID index in array.</summary>
		ID,
		/// <summary>Amount of fields in Schema_FixedColumnEntity. Don't use as an index, can change over time.</summary>
		AmountOfFields
	};

	/// <summary>Enum definition for the index of the fields in the field index array of Schema_PredefinedDataEntity.</summary>
	public enum Schema_PredefinedDataFieldIndex
	{
		/// <summary>ID index in array.</summary>
		ID,
		/// <summary>ColumnID index in array.</summary>
		ColumnID,
		/// <summary>IsDefault index in array.</summary>
		IsDefault,
		/// <summary>Nvarchar index in array.</summary>
		Nvarchar,
		/// <summary>Ntext index in array.</summary>
		Ntext,
		/// <summary>Int index in array.</summary>
		Int,
		/// <summary>Float index in array.</summary>
		Float,
		/// <summary>Bit index in array.</summary>
		Bit,
		/// <summary>Datetime index in array.</summary>
		Datetime,
		/// <summary>Varbinary index in array.</summary>
		Varbinary,
		/// <summary>Amount of fields in Schema_PredefinedDataEntity. Don't use as an index, can change over time.</summary>
		AmountOfFields
	};

	/// <summary>Enum definition for the index of the fields in the field index array of Schema_TableBaseEntity.</summary>
	public enum Schema_TableBaseFieldIndex
	{
		/// <summary>ID index in array.</summary>
		ID,
		/// <summary>TableName index in array.</summary>
		TableName,
		/// <summary>RowValidator index in array.</summary>
		RowValidator,
		/// <summary>Amount of fields in Schema_TableBaseEntity. Don't use as an index, can change over time.</summary>
		AmountOfFields
	};

	/// <summary>Enum definition for the index of the fields in the field index array of Schema_WRColumnBaseEntity.</summary>
	public enum Schema_WRColumnBaseFieldIndex
	{
		/// <summary>ID index in array.</summary>
		ID,
		/// <summary>ColumnID index in array.</summary>
		ColumnID,
		/// <summary>Sequence index in array.</summary>
		Sequence,
		/// <summary>IsFixedColumn index in array.</summary>
		IsFixedColumn,
		/// <summary>Amount of fields in Schema_WRColumnBaseEntity. Don't use as an index, can change over time.</summary>
		AmountOfFields
	};

	/// <summary>Enum definition for the index of the fields in the field index array of Schema_WR_FKDisplayColumnSeqEntity.</summary>
	public enum Schema_WR_FKDisplayColumnSeqFieldIndex
	{
		/// <summary>ID_Schema_WRColumnBase index in array.</summary>
		ID_Schema_WRColumnBase,
		/// <summary>ColumnID index in array.</summary>
		ColumnID,
		/// <summary>Sequence index in array.</summary>
		Sequence,
		/// <summary>IsFixedColumn index in array.</summary>
		IsFixedColumn,
		/// <summary>ID index in array.</summary>
		ID,
		/// <summary>FKColumnID index in array.</summary>
		FKColumnID,
		/// <summary>DisplayTitle index in array.</summary>
		DisplayTitle,
		/// <summary>Amount of fields in Schema_WR_FKDisplayColumnSeqEntity. Don't use as an index, can change over time.</summary>
		AmountOfFields
	};

	/// <summary>Enum definition for the index of the fields in the field index array of Schema_WR_TableDefaultDisplayEntity.</summary>
	public enum Schema_WR_TableDefaultDisplayFieldIndex
	{
		/// <summary>ID_Schema_WRColumnBase index in array.</summary>
		ID_Schema_WRColumnBase,
		/// <summary>ColumnID index in array.</summary>
		ColumnID,
		/// <summary>Sequence index in array.</summary>
		Sequence,
		/// <summary>IsFixedColumn index in array.</summary>
		IsFixedColumn,
		/// <summary>ID index in array.</summary>
		ID,
		/// <summary>DisplayTitle index in array.</summary>
		DisplayTitle,
		/// <summary>Amount of fields in Schema_WR_TableDefaultDisplayEntity. Don't use as an index, can change over time.</summary>
		AmountOfFields
	};

	/// <summary>Enum definition for the index of the fields in the field index array of Schema_WR_UniqueColumnEntity.</summary>
	public enum Schema_WR_UniqueColumnFieldIndex
	{
		/// <summary>ID_Schema_WRColumnBase index in array.</summary>
		ID_Schema_WRColumnBase,
		/// <summary>ColumnID index in array.</summary>
		ColumnID,
		/// <summary>Sequence index in array.</summary>
		Sequence,
		/// <summary>IsFixedColumn index in array.</summary>
		IsFixedColumn,
		/// <summary>ID index in array.</summary>
		ID,
		/// <summary>UniqueGroup index in array.</summary>
		UniqueGroup,
		/// <summary>Amount of fields in Schema_WR_UniqueColumnEntity. Don't use as an index, can change over time.</summary>
		AmountOfFields
	};

	/// <summary>Enum definition for the index of the fields in the field index array of View_SubViewEntity.</summary>
	public enum View_SubViewFieldIndex
	{
		/// <summary>ID index in array.</summary>
		ID,
		/// <summary>ParentViewID index in array.</summary>
		ParentViewID,
		/// <summary>SubViewID index in array.</summary>
		SubViewID,
		/// <summary>Sequence index in array.</summary>
		Sequence,
		/// <summary>IsCollapsed index in array.</summary>
		IsCollapsed,
		/// <summary>SubFKColumnID index in array.</summary>
		SubFKColumnID,
		/// <summary>Amount of fields in View_SubViewEntity. Don't use as an index, can change over time.</summary>
		AmountOfFields
	};

	/// <summary>Enum definition for the index of the fields in the field index array of View_ViewEntity.</summary>
	public enum View_ViewFieldIndex
	{
		/// <summary>ID index in array.</summary>
		ID,
		/// <summary>Name index in array.</summary>
		Name,
		/// <summary>Description index in array.</summary>
		Description,
		/// <summary>TableID index in array.</summary>
		TableID,
		/// <summary>RowServerFilter index in array.</summary>
		RowServerFilter,
		/// <summary>RowClientFilter index in array.</summary>
		RowClientFilter,
		/// <summary>PageSize index in array.</summary>
		PageSize,
		/// <summary>PagingMode index in array.</summary>
		PagingMode,
		/// <summary>IsEditable index in array.</summary>
		IsEditable,
		/// <summary>Amount of fields in View_ViewEntity. Don't use as an index, can change over time.</summary>
		AmountOfFields
	};

	/// <summary>Enum definition for the index of the fields in the field index array of View_WR_ColumnEntity.</summary>
	public enum View_WR_ColumnFieldIndex
	{
		/// <summary>ID_Schema_WRColumnBase index in array.</summary>
		ID_Schema_WRColumnBase,
		/// <summary>ColumnID index in array.</summary>
		ColumnID,
		/// <summary>Sequence index in array.</summary>
		Sequence,
		/// <summary>IsFixedColumn index in array.</summary>
		IsFixedColumn,
		/// <summary>ID index in array.</summary>
		ID,
		/// <summary>ViewID index in array.</summary>
		ViewID,
		/// <summary>ViewColumnType index in array.</summary>
		ViewColumnType,
		/// <summary>Title index in array.</summary>
		Title,
		/// <summary>Formula index in array.</summary>
		Formula,
		/// <summary>ShowInMaster index in array.</summary>
		ShowInMaster,
		/// <summary>MasterOrder index in array.</summary>
		MasterOrder,
		/// <summary>ShowInDetails index in array.</summary>
		ShowInDetails,
		/// <summary>DetailOrder index in array.</summary>
		DetailOrder,
		/// <summary>TotalFunction index in array.</summary>
		TotalFunction,
		/// <summary>HasTotal index in array.</summary>
		HasTotal,
		/// <summary>Amount of fields in View_WR_ColumnEntity. Don't use as an index, can change over time.</summary>
		AmountOfFields
	};

	/// <summary>Enum definition for the index of the fields in the field index array of View_WR_GroupByColumnSeqEntity.</summary>
	public enum View_WR_GroupByColumnSeqFieldIndex
	{
		/// <summary>ID_Schema_WRColumnBase index in array.</summary>
		ID_Schema_WRColumnBase,
		/// <summary>ColumnID index in array.</summary>
		ColumnID,
		/// <summary>Sequence index in array.</summary>
		Sequence,
		/// <summary>IsFixedColumn index in array.</summary>
		IsFixedColumn,
		/// <summary>ID index in array.</summary>
		ID,
		/// <summary>IsExpanded index in array.</summary>
		IsExpanded,
		/// <summary>ViewID index in array.</summary>
		ViewID,
		/// <summary>Amount of fields in View_WR_GroupByColumnSeqEntity. Don't use as an index, can change over time.</summary>
		AmountOfFields
	};

	/// <summary>Enum definition for the index of the fields in the field index array of View_WR_OrderByColumnSeqEntity.</summary>
	public enum View_WR_OrderByColumnSeqFieldIndex
	{
		/// <summary>ID_Schema_WRColumnBase index in array.</summary>
		ID_Schema_WRColumnBase,
		/// <summary>ColumnID index in array.</summary>
		ColumnID,
		/// <summary>Sequence index in array.</summary>
		Sequence,
		/// <summary>IsFixedColumn index in array.</summary>
		IsFixedColumn,
		/// <summary>ID index in array.</summary>
		ID,
		/// <summary>IsDescending index in array.</summary>
		IsDescending,
		/// <summary>ViewID index in array.</summary>
		ViewID,
		/// <summary>Amount of fields in View_WR_OrderByColumnSeqEntity. Don't use as an index, can change over time.</summary>
		AmountOfFields
	};

	/// <summary>Enum definition for the index of the fields in the field index array of View_WR_RefColumnChainEntity.</summary>
	public enum View_WR_RefColumnChainFieldIndex
	{
		/// <summary>ID_Schema_WRColumnBase index in array.</summary>
		ID_Schema_WRColumnBase,
		/// <summary>ColumnID index in array.</summary>
		ColumnID,
		/// <summary>Sequence index in array.</summary>
		Sequence,
		/// <summary>IsFixedColumn index in array.</summary>
		IsFixedColumn,
		/// <summary>ID index in array.</summary>
		ID,
		/// <summary>ViewColumnID index in array.</summary>
		ViewColumnID,
		/// <summary>Amount of fields in View_WR_RefColumnChainEntity. Don't use as an index, can change over time.</summary>
		AmountOfFields
	};
}
namespace ALROREX.Infrastructure.DAL.EntityClasses
{
	/// <summary>Interface for domain classes of the Class Hierarchy: Data_DynCellBase </summary>
	public interface IDataCellBase
	{
		/// <summary> IDataRowBase Row </summary>
		IDataRowBase Row { get; set; }
		/// <summary> ColumnID </summary>
		int ColumnID { get; set; }
		/// <summary> RowID </summary>
		int RowID { get; set; }
		/// <summary> NvarcharNoIndex </summary>
		string NvarcharNoIndex { get; set; }
		/// <summary> NvarcharIndex </summary>
		string NvarcharIndex { get; set; }
		/// <summary> Ntext </summary>
		string Ntext { get; set; }
		/// <summary> IntNoIndex </summary>
		Nullable<int> IntNoIndex { get; set; }
		/// <summary> IntIndex </summary>
		Nullable<int> IntIndex { get; set; }
		/// <summary> FloatNoIndex </summary>
		Nullable<double> FloatNoIndex { get; set; }
		/// <summary> FloatIndex </summary>
		Nullable<double> FloatIndex { get; set; }
		/// <summary> BitNoIndex </summary>
		Nullable<bool> BitNoIndex { get; set; }
		/// <summary> BitIndex </summary>
		Nullable<bool> BitIndex { get; set; }
		/// <summary> DatetimeNoIndex </summary>
		Nullable<System.DateTime> DatetimeNoIndex { get; set; }
		/// <summary> DatetimeIndex </summary>
		Nullable<System.DateTime> DatetimeIndex { get; set; }
		/// <summary> Varbinary </summary>
		byte[] Varbinary { get; set; }
	}
	/// <summary>Interface for domain classes of the Class Hierarchy: Data_DynEntityBase </summary>
	public interface IDataEntityBase
	{
		/// <summary> ID </summary>
		int ID { get; set; }
	}
	/// <summary>Interface for domain classes of the Class Hierarchy: Data_DynRowBase </summary>
	public interface IDataRowBase : IDataEntityBase
	{
		/// <summary> TableID </summary>
		int TableID { get; set; }
		/// <summary> Schema_TableBaseEntity Table </summary>
		Schema_TableBaseEntity Table { get; set; }
	}
	/// <summary>Interface for entity classes, which are being used in 2 separate m:n / m:1-1 relations, 
	/// mapping on the same two tables. 
	/// </summary>
	public interface IEntityFromRelation2
	{
		/// <summary> RelationId1 </summary>
		int RelationId1 { get; set; }
		/// <summary> RelationId2 </summary>
		int RelationId2 { get; set; }
	}
	/// <summary>Interface for entity classes which are being used in 3 separate m:n / m:1-1 relations, 
	/// mapping on 3 times the same table.
	/// </summary>
	public interface IEntityFromRelation3
	{
		/// <summary> RelationId1 </summary>
		int RelationId1 { get; set; }
		/// <summary> RelationId2 </summary>
		int RelationId2 { get; set; }
		/// <summary> RelationId3 </summary>
		int RelationId3 { get; set; }
	}
	/// <summary>Interface for entity classes derived from EntityWithAutoIntPK.</summary>
	public interface IEntityWithAutoIntPK
	{
		/// <summary> The internal unique numeric identifier of the Pk field, which can be assigned by the Framework using the persistence
		/// engine of the underlying store (e.g. identity columns in SQLServer)
		/// </summary>
		int PrimaryId { get; }
	}
}
