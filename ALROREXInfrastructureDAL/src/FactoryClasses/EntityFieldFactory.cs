namespace ALROREX.Infrastructure.DAL.FactoryClasses
{
	/// <summary>Factory to create IEntityField2 instances.</summary>
	public class EntityFieldFactory
	{
		/// <summary>Private CTor, no instances needed</summary>
		private EntityFieldFactory() 
		{
		}

		/// <summary>Creates a new IEntityField2 object with the information for the field specified</summary>
		/// <param name="fieldIndex">Index in fieldinfo array of the object which represents the meta-data of the field to create.</param>
		/// <returns>Newly created IEntityField2 object</returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.IEntityField2 Create(ACL_AllowDenyFieldIndex fieldIndex)
		{
			// The string must match the name this entity is registered under in
			// FieldInfoProviderSingleton; the enum value cast to int is the position in that
			// entity's field info array, so the enum's member order must match the registered
			// field order.
			return new SD.LLBLGen.Pro.ORMSupportClasses.EntityField2(ALROREX.Infrastructure.DAL.HelperClasses.FieldInfoProviderSingleton.GetInstance().GetFieldInfo("ACL_AllowDenyEntity", (int)fieldIndex));
		}

		/// <summary>Creates a new IEntityField2 object with the information for the field specified</summary>
		/// <param name="fieldIndex">Index in fieldinfo array of the object which represents the meta-data of the field to create.</param>
		/// <returns>Newly created IEntityField2 object</returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.IEntityField2 Create(ACL_DomainFieldIndex fieldIndex)
		{
			// Each call builds a new EntityField2 around the looked-up field info, so callers get
			// their own field object for each use. The name "ACL_DomainEntity" must match the
			// registered entity name exactly.
			return new SD.LLBLGen.Pro.ORMSupportClasses.EntityField2(ALROREX.Infrastructure.DAL.HelperClasses.FieldInfoProviderSingleton.GetInstance().GetFieldInfo("ACL_DomainEntity", (int)fieldIndex));
		}

		/// <summary>Creates a new IEntityField2 object with the information for the field specified</summary>
		/// <param name="fieldIndex">Index in fieldinfo array of the object which represents the meta-data of the field to create.</param>
		/// <returns>Newly created IEntityField2 object</returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.IEntityField2 Create(ACL_NodeFieldIndex fieldIndex)
		{
			// Lookup is by entity name plus enum position; if ACL_NodeFieldIndex is reordered
			// without changing the registered field order, this returns metadata for a different
			// column.
			return new SD.LLBLGen.Pro.ORMSupportClasses.EntityField2(ALROREX.Infrastructure.DAL.HelperClasses.FieldInfoProviderSingleton.GetInstance().GetFieldInfo("ACL_NodeEntity", (int)fieldIndex));
		}

		/// <summary>Creates a new IEntityField2 object with the information for the field specified</summary>
		/// <param name="fieldIndex">Index in fieldinfo array of the object which represents the meta-data of the field to create.</param>
		/// <returns>Newly created IEntityField2 object</returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.IEntityField2 Create(ACL_PermissionFieldIndex fieldIndex)
		{
			// The cast to int drops type safety: the index must stay within the field count
			// registered for "ACL_PermissionEntity", so only members of ACL_PermissionFieldIndex
			// should be passed.
			return new SD.LLBLGen.Pro.ORMSupportClasses.EntityField2(ALROREX.Infrastructure.DAL.HelperClasses.FieldInfoProviderSingleton.GetInstance().GetFieldInfo("ACL_PermissionEntity", (int)fieldIndex));
		}

		/// <summary>Creates a new IEntityField2 object with the information for the field specified</summary>
		/// <param name="fieldIndex">Index in fieldinfo array of the object which represents the meta-data of the field to create.</param>
		/// <returns>Newly created IEntityField2 object</returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.IEntityField2 Create(ACL_RoleFieldIndex fieldIndex)
		{
			// The overload is chosen by the enum type, so passing an ACL_RoleFieldIndex can only
			// read the "ACL_RoleEntity" metadata and never another entity's fields.
			return new SD.LLBLGen.Pro.ORMSupportClasses.EntityField2(ALROREX.Infrastructure.DAL.HelperClasses.FieldInfoProviderSingleton.GetInstance().GetFieldInfo("ACL_RoleEntity", (int)fieldIndex));
		}

		/// <summary>Creates a new IEntityField2 object with the information for the field specified</summary>
		/// <param name="fieldIndex">Index in fieldinfo array of the object which represents the meta-data of the field to create.</param>
		/// <returns>Newly created IEntityField2 object</returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.IEntityField2 Create(ACL_RoleInRoleFieldIndex fieldIndex)
		{
			// "ACL_RoleInRoleEntity" has to be spelled exactly as registered in the field info
			// provider; the overload only ties the enum type to that name.
			return new SD.LLBLGen.Pro.ORMSupportClasses.EntityField2(ALROREX.Infrastructure.DAL.HelperClasses.FieldInfoProviderSingleton.GetInstance().GetFieldInfo("ACL_RoleInRoleEntity", (int)fieldIndex));
		}

		/// <summary>Creates a new IEntityField2 object with the information for the field specified</summary>
		/// <param name="fieldIndex">Index in fieldinfo array of the object which represents the meta-data of the field to create.</param>
		/// <returns>Newly created IEntityField2 object</returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.IEntityField2 Create(ACL_UserFieldIndex fieldIndex)
		{
			// A new field object is created for each call, so settings a caller puts on it stay
			// with that one caller.
			return new SD.LLBLGen.Pro.ORMSupportClasses.EntityField2(ALROREX.Infrastructure.DAL.HelperClasses.FieldInfoProviderSingleton.GetInstance().GetFieldInfo("ACL_UserEntity", (int)fieldIndex));
		}

		/// <summary>Creates a new IEntityField2 object with the information for the field specified</summary>
		/// <param name="fieldIndex">Index in fieldinfo array of the object which represents the meta-data of the field to create.</param>
		/// <returns>Newly created IEntityField2 object</returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.IEntityField2 Create(ACL_UserInRoleFieldIndex fieldIndex)
		{
			// The enum position is used as the array index for "ACL_UserInRoleEntity", so the enum
			// and the registered field list must keep the same order and count.
			return new SD.LLBLGen.Pro.ORMSupportClasses.EntityField2(ALROREX.Infrastructure.DAL.HelperClasses.FieldInfoProviderSingleton.GetInstance().GetFieldInfo("ACL_UserInRoleEntity", (int)fieldIndex));
		}

		/// <summary>Creates a new IEntityField2 object with the information for the field specified</summary>
		/// <param name="fieldIndex">Index in fieldinfo array of the object which represents the meta-data of the field to create.</param>
		/// <returns>Newly created IEntityField2 object</returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.IEntityField2 Create(ACL3_AllowDenyFieldIndex fieldIndex)
		{
			// The ACL3_ entities are registered under their own names; "ACL3_AllowDenyEntity" is
			// looked up on its own and does not reach the fields of "ACL_AllowDenyEntity".
			return new SD.LLBLGen.Pro.ORMSupportClasses.EntityField2(ALROREX.Infrastructure.DAL.HelperClasses.FieldInfoProviderSingleton.GetInstance().GetFieldInfo("ACL3_AllowDenyEntity", (int)fieldIndex));
		}

		/// <summary>Creates a new IEntityField2 object with the information for the field specified</summary>
		/// <param name="fieldIndex">Index in fieldinfo array of the object which represents the meta-data of the field to create.</param>
		/// <returns>Newly created IEntityField2 object</returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.IEntityField2 Create(ACL3_NodesFieldIndex fieldIndex)
		{
			// The entity name here is plural ("ACL3_NodesEntity"), unlike "ACL_NodeEntity" above;
			// the string must match the registered name as written.
			return new SD.LLBLGen.Pro.ORMSupportClasses.EntityField2(ALROREX.Infrastructure.DAL.HelperClasses.FieldInfoProviderSingleton.GetInstance().GetFieldInfo("ACL3_NodesEntity", (int)fieldIndex));
		}

		/// <summary>Creates a new IEntityField2 object with the information for the field specified</summary>
		/// <param name="fieldIndex">Index in fieldinfo array of the object which represents the meta-data of the field to create.</param>
		/// <returns>Newly created IEntityField2 object</returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.IEntityField2 Create(DACL_AllowDenyFieldFieldIndex fieldIndex)
		{
			// The index comes from DACL_AllowDenyFieldFieldIndex, whose doubled "Field" follows
			// from the entity name "DACL_AllowDenyFieldEntity"; both must stay in step if either
			// is renamed.
			return new SD.LLBLGen.Pro.ORMSupportClasses.EntityField2(ALROREX.Infrastructure.DAL.HelperClasses.FieldInfoProviderSingleton.GetInstance().GetFieldInfo("DACL_AllowDenyFieldEntity", (int)fieldIndex));
		}

		/// <summary>Creates a new IEntityField2 object with the information for the field specified</summary>
		/// <param name="fieldIndex">Index in fieldinfo array of the object which represents the meta-data of the field to create.</param>
		/// <returns>Newly created IEntityField2 object</returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.IEntityField2 Create(DACL_AllowDenyTableFieldIndex fieldIndex)
		{
			// Reordering the members of DACL_AllowDenyTableFieldIndex changes which column each
			// value resolves to here.
			return new SD.LLBLGen.Pro.ORMSupportClasses.EntityField2(ALROREX.Infrastructure.DAL.HelperClasses.FieldInfoProviderSingleton.GetInstance().GetFieldInfo("DACL_AllowDenyTableEntity", (int)fieldIndex));
		}

		/// <summary>Creates a new IEntityField2 object with the information for the field specified</summary>
		/// <param name="fieldIndex">Index in fieldinfo array of the object which represents the meta-data of the field to create.</param>
		/// <returns>Newly created IEntityField2 object</returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.IEntityField2 Create(DACL_FieldFieldIndex fieldIndex)
		{
			// "DACL_FieldEntity" is looked up by name at each call, so renaming the entity without
			// updating this string only fails at run time, inside the provider.
			return new SD.LLBLGen.Pro.ORMSupportClasses.EntityField2(ALROREX.Infrastructure.DAL.HelperClasses.FieldInfoProviderSingleton.GetInstance().GetFieldInfo("DACL_FieldEntity", (int)fieldIndex));
		}

		/// <summary>Creates a new IEntityField2 object with the information for the field specified</summary>
		/// <param name="fieldIndex">Index in fieldinfo array of the object which represents the meta-data of the field to create.</param>
		/// <returns>Newly created IEntityField2 object</returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.IEntityField2 Create(DACL_QuickSetFieldIndex fieldIndex)
		{
			// The lookup goes through the shared provider instance returned by GetInstance(); this
			// method only wraps the returned field info in a new field object.
			return new SD.LLBLGen.Pro.ORMSupportClasses.EntityField2(ALROREX.Infrastructure.DAL.HelperClasses.FieldInfoProviderSingleton.GetInstance().GetFieldInfo("DACL_QuickSetEntity", (int)fieldIndex));
		}

		/// <summary>Creates a new IEntityField2 object with the information for the field specified</summary>
		/// <param name="fieldIndex">Index in fieldinfo array of the object which represents the meta-data of the field to create.</param>
		/// <returns>Newly created IEntityField2 object</returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.IEntityField2 Create(DACL_TableFieldIndex fieldIndex)
		{
			// The enum type decides which overload runs, so a DACL_TableFieldIndex value always
			// reads "DACL_TableEntity" metadata.
			return new SD.LLBLGen.Pro.ORMSupportClasses.EntityField2(ALROREX.Infrastructure.DAL.HelperClasses.FieldInfoProviderSingleton.GetInstance().GetFieldInfo("DACL_TableEntity", (int)fieldIndex));
		}

		/// <summary>Creates a new IEntityField2 object with the information for the field specified</summary>
		/// <param name="fieldIndex">Index in fieldinfo array of the object which represents the meta-data of the field to create.</param>
		/// <returns>Newly created IEntityField2 object</returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.IEntityField2 Create(DACL_TableInQuickSetFieldIndex fieldIndex)
		{
			// The position of a DACL_TableInQuickSetFieldIndex member must match the field order
			// registered for "DACL_TableInQuickSetEntity".
			return new SD.LLBLGen.Pro.ORMSupportClasses.EntityField2(ALROREX.Infrastructure.DAL.HelperClasses.FieldInfoProviderSingleton.GetInstance().GetFieldInfo("DACL_TableInQuickSetEntity", (int)fieldIndex));
		}

		/// <summary>Creates a new IEntityField2 object with the information for the field specified</summary>
		/// <param name="fieldIndex">Index in fieldinfo array of the object which represents the meta-data of the field to create.</param>
		/// <returns>Newly created IEntityField2 object</returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.IEntityField2 Create(Data_DynCellFieldIndex fieldIndex)
		{
			// The name string and the enum type must describe the same entity; a mismatch compiles
			// but yields the wrong column's metadata.
			return new SD.LLBLGen.Pro.ORMSupportClasses.EntityField2(ALROREX.Infrastructure.DAL.HelperClasses.FieldInfoProviderSingleton.GetInstance().GetFieldInfo("Data_DynCellEntity", (int)fieldIndex));
		}

		/// <summary>Creates a new IEntityField2 object with the information for the field specified</summary>
		/// <param name="fieldIndex">Index in fieldinfo array of the object which represents the meta-data of the field to create.</param>
		/// <returns>Newly created IEntityField2 object</returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.IEntityField2 Create(Data_DynRowFieldIndex fieldIndex)
		{
			// The cast index is only valid for "Data_DynRowEntity"; values outside its registered
			// field count cannot be resolved.
			return new SD.LLBLGen.Pro.ORMSupportClasses.EntityField2(ALROREX.Infrastructure.DAL.HelperClasses.FieldInfoProviderSingleton.GetInstance().GetFieldInfo("Data_DynRowEntity", (int)fieldIndex));
		}

		/// <summary>Creates a new IEntityField2 object with the information for the field specified</summary>
		/// <param name="fieldIndex">Index in fieldinfo array of the object which represents the meta-data of the field to create.</param>
		/// <returns>Newly created IEntityField2 object</returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.IEntityField2 Create(Data_ExtCellFieldIndex fieldIndex)
		{
			// "Data_ExtCellEntity" has its own registration and field order, separate from the Dyn
			// cell entity above.
			return new SD.LLBLGen.Pro.ORMSupportClasses.EntityField2(ALROREX.Infrastructure.DAL.HelperClasses.FieldInfoProviderSingleton.GetInstance().GetFieldInfo("Data_ExtCellEntity", (int)fieldIndex));
		}

		/// <summary>Creates a new IEntityField2 object with the information for the field specified</summary>
		/// <param name="fieldIndex">Index in fieldinfo array of the object which represents the meta-data of the field to create.</param>
		/// <returns>Newly created IEntityField2 object</returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.IEntityField2 Create(Data_ExtRowFieldIndex fieldIndex)
		{
			// The enum position selects the field of "Data_ExtRowEntity"; adding fields means
			// keeping the enum and the registration in the same order.
			return new SD.LLBLGen.Pro.ORMSupportClasses.EntityField2(ALROREX.Infrastructure.DAL.HelperClasses.FieldInfoProviderSingleton.GetInstance().GetFieldInfo("Data_ExtRowEntity", (int)fieldIndex));
		}

		/// <summary>Creates a new IEntityField2 object with the information for the field specified</summary>
		/// <param name="fieldIndex">Index in fieldinfo array of the object which represents the meta-data of the field to create.</param>
		/// <returns>Newly created IEntityField2 object</returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.IEntityField2 Create(Profile_CodeProfileFieldIndex fieldIndex)
		{
			// The lookup is by registered name, so this string has to change along with any rename
			// of Profile_CodeProfile.
			return new SD.LLBLGen.Pro.ORMSupportClasses.EntityField2(ALROREX.Infrastructure.DAL.HelperClasses.FieldInfoProviderSingleton.GetInstance().GetFieldInfo("Profile_CodeProfileEntity", (int)fieldIndex));
		}

		/// <summary>Creates a new IEntityField2 object with the information for the field specified</summary>
		/// <param name="fieldIndex">Index in fieldinfo array of the object which represents the meta-data of the field to create.</param>
		/// <returns>Newly created IEntityField2 object</returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.IEntityField2 Create(Profile_GroupByColumnSeqFieldIndex fieldIndex)
		{
			// The index is read as a position in the field info array of
			// "Profile_GroupByColumnSeqEntity", which is separate from
			// "View_WR_GroupByColumnSeqEntity" further down.
			return new SD.LLBLGen.Pro.ORMSupportClasses.EntityField2(ALROREX.Infrastructure.DAL.HelperClasses.FieldInfoProviderSingleton.GetInstance().GetFieldInfo("Profile_GroupByColumnSeqEntity", (int)fieldIndex));
		}

		/// <summary>Creates a new IEntityField2 object with the information for the field specified</summary>
		/// <param name="fieldIndex">Index in fieldinfo array of the object which represents the meta-data of the field to create.</param>
		/// <returns>Newly created IEntityField2 object</returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.IEntityField2 Create(Profile_HiddenColumnFieldIndex fieldIndex)
		{
			// A new field object is returned on every call; the shared metadata is only read from
			// the provider.
			return new SD.LLBLGen.Pro.ORMSupportClasses.EntityField2(ALROREX.Infrastructure.DAL.HelperClasses.FieldInfoProviderSingleton.GetInstance().GetFieldInfo("Profile_HiddenColumnEntity", (int)fieldIndex));
		}

		/// <summary>Creates a new IEntityField2 object with the information for the field specified</summary>
		/// <param name="fieldIndex">Index in fieldinfo array of the object which represents the meta-data of the field to create.</param>
		/// <returns>Newly created IEntityField2 object</returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.IEntityField2 Create(Profile_OrderByColumnSeqFieldIndex fieldIndex)
		{
			// The field order of "Profile_OrderByColumnSeqEntity" and of
			// Profile_OrderByColumnSeqFieldIndex must stay aligned for this cast to pick the
			// intended column.
			return new SD.LLBLGen.Pro.ORMSupportClasses.EntityField2(ALROREX.Infrastructure.DAL.HelperClasses.FieldInfoProviderSingleton.GetInstance().GetFieldInfo("Profile_OrderByColumnSeqEntity", (int)fieldIndex));
		}

		/// <summary>Creates a new IEntityField2 object with the information for the field specified</summary>
		/// <param name="fieldIndex">Index in fieldinfo array of the object which represents the meta-data of the field to create.</param>
		/// <returns>Newly created IEntityField2 object</returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.IEntityField2 Create(Profile_ProfileFieldIndex fieldIndex)
		{
			// "Profile_ProfileEntity" must match the registered name exactly, including the
			// doubled "Profile".
			return new SD.LLBLGen.Pro.ORMSupportClasses.EntityField2(ALROREX.Infrastructure.DAL.HelperClasses.FieldInfoProviderSingleton.GetInstance().GetFieldInfo("Profile_ProfileEntity", (int)fieldIndex));
		}

		/// <summary>Creates a new IEntityField2 object with the information for the field specified</summary>
		/// <param name="fieldIndex">Index in fieldinfo array of the object which represents the meta-data of the field to create.</param>
		/// <returns>Newly created IEntityField2 object</returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.IEntityField2 Create(Profile_ReOrderColumnFieldIndex fieldIndex)
		{
			// Only members of Profile_ReOrderColumnFieldIndex should be passed; a cast integer
			// outside its range indexes past the registered fields.
			return new SD.LLBLGen.Pro.ORMSupportClasses.EntityField2(ALROREX.Infrastructure.DAL.HelperClasses.FieldInfoProviderSingleton.GetInstance().GetFieldInfo("Profile_ReOrderColumnEntity", (int)fieldIndex));
		}

		/// <summary>Creates a new IEntityField2 object with the information for the field specified</summary>
		/// <param name="fieldIndex">Index in fieldinfo array of the object which represents the meta-data of the field to create.</param>
		/// <returns>Newly created IEntityField2 object</returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.IEntityField2 Create(Schema_ColumnBaseFieldIndex fieldIndex)
		{
			// Schema_ColumnBase fields are looked up under their own entity name; a subtype's
			// fields come through that subtype's own overload.
			return new SD.LLBLGen.Pro.ORMSupportClasses.EntityField2(ALROREX.Infrastructure.DAL.HelperClasses.FieldInfoProviderSingleton.GetInstance().GetFieldInfo("Schema_ColumnBaseEntity", (int)fieldIndex));
		}

		/// <summary>Creates a new IEntityField2 object with the information for the field specified</summary>
		/// <param name="fieldIndex">Index in fieldinfo array of the object which represents the meta-data of the field to create.</param>
		/// <returns>Newly created IEntityField2 object</returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.IEntityField2 Create(Schema_DEColumnFieldIndex fieldIndex)
		{
			// The enum value is the array position for "Schema_DEColumnEntity"; reordering either
			// side changes the mapping without a compile error.
			return new SD.LLBLGen.Pro.ORMSupportClasses.EntityField2(ALROREX.Infrastructure.DAL.HelperClasses.FieldInfoProviderSingleton.GetInstance().GetFieldInfo("Schema_DEColumnEntity", (int)fieldIndex));
		}

		/// <summary>Creates a new IEntityField2 object with the information for the field specified</summary>
		/// <param name="fieldIndex">Index in fieldinfo array of the object which represents the meta-data of the field to create.</param>
		/// <returns>Newly created IEntityField2 object</returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.IEntityField2 Create(Schema_DynTableFieldIndex fieldIndex)
		{
			// "Schema_DynTableEntity" is resolved by name at each call, so this string must stay
			// in step with the registration.
			return new SD.LLBLGen.Pro.ORMSupportClasses.EntityField2(ALROREX.Infrastructure.DAL.HelperClasses.FieldInfoProviderSingleton.GetInstance().GetFieldInfo("Schema_DynTableEntity", (int)fieldIndex));
		}

		/// <summary>Creates a new IEntityField2 object with the information for the field specified</summary>
		/// <param name="fieldIndex">Index in fieldinfo array of the object which represents the meta-data of the field to create.</param>
		/// <returns>Newly created IEntityField2 object</returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.IEntityField2 Create(Schema_ExtTableFieldIndex fieldIndex)
		{
			// The index selects a field of "Schema_ExtTableEntity" only, separate from the Dyn
			// table metadata.
			return new SD.LLBLGen.Pro.ORMSupportClasses.EntityField2(ALROREX.Infrastructure.DAL.HelperClasses.FieldInfoProviderSingleton.GetInstance().GetFieldInfo("Schema_ExtTableEntity", (int)fieldIndex));
		}

		/// <summary>Creates a new IEntityField2 object with the information for the field specified</summary>
		/// <param name="fieldIndex">Index in fieldinfo array of the object which represents the meta-data of the field to create.</param>
		/// <returns>Newly created IEntityField2 object</returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.IEntityField2 Create(Schema_FixedColumnFieldIndex fieldIndex)
		{
			// Fields of "Schema_FixedColumnEntity" are addressed by enum position, so the enum
			// must list them in registration order.
			return new SD.LLBLGen.Pro.ORMSupportClasses.EntityField2(ALROREX.Infrastructure.DAL.HelperClasses.FieldInfoProviderSingleton.GetInstance().GetFieldInfo("Schema_FixedColumnEntity", (int)fieldIndex));
		}

		/// <summary>Creates a new IEntityField2 object with the information for the field specified</summary>
		/// <param name="fieldIndex">Index in fieldinfo array of the object which represents the meta-data of the field to create.</param>
		/// <returns>Newly created IEntityField2 object</returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.IEntityField2 Create(Schema_PredefinedDataFieldIndex fieldIndex)
		{
			// "Schema_PredefinedDataEntity" must be registered with at least as many fields as
			// Schema_PredefinedDataFieldIndex has members.
			return new SD.LLBLGen.Pro.ORMSupportClasses.EntityField2(ALROREX.Infrastructure.DAL.HelperClasses.FieldInfoProviderSingleton.GetInstance().GetFieldInfo("Schema_PredefinedDataEntity", (int)fieldIndex));
		}

		/// <summary>Creates a new IEntityField2 object with the information for the field specified</summary>
		/// <param name="fieldIndex">Index in fieldinfo array of the object which represents the meta-data of the field to create.</param>
		/// <returns>Newly created IEntityField2 object</returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.IEntityField2 Create(Schema_TableBaseFieldIndex fieldIndex)
		{
			// The name selects the table base entity's own field list; the cast int is its
			// position there.
			return new SD.LLBLGen.Pro.ORMSupportClasses.EntityField2(ALROREX.Infrastructure.DAL.HelperClasses.FieldInfoProviderSingleton.GetInstance().GetFieldInfo("Schema_TableBaseEntity", (int)fieldIndex));
		}

		/// <summary>Creates a new IEntityField2 object with the information for the field specified</summary>
		/// <param name="fieldIndex">Index in fieldinfo array of the object which represents the meta-data of the field to create.</param>
		/// <returns>Newly created IEntityField2 object</returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.IEntityField2 Create(Schema_WR_FKDisplayColumnSeqFieldIndex fieldIndex)
		{
			// This name is the registration key for the FK display column sequence; it must match
			// character for character, including the underscores.
			return new SD.LLBLGen.Pro.ORMSupportClasses.EntityField2(ALROREX.Infrastructure.DAL.HelperClasses.FieldInfoProviderSingleton.GetInstance().GetFieldInfo("Schema_WR_FKDisplayColumnSeqEntity", (int)fieldIndex));
		}

		/// <summary>Creates a new IEntityField2 object with the information for the field specified</summary>
		/// <param name="fieldIndex">Index in fieldinfo array of the object which represents the meta-data of the field to create.</param>
		/// <returns>Newly created IEntityField2 object</returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.IEntityField2 Create(Schema_WR_TableDefaultDisplayFieldIndex fieldIndex)
		{
			// The enum order of Schema_WR_TableDefaultDisplayFieldIndex must match the registered
			// field order of this entity.
			return new SD.LLBLGen.Pro.ORMSupportClasses.EntityField2(ALROREX.Infrastructure.DAL.HelperClasses.FieldInfoProviderSingleton.GetInstance().GetFieldInfo("Schema_WR_TableDefaultDisplayEntity", (int)fieldIndex));
		}

		/// <summary>Creates a new IEntityField2 object with the information for the field specified</summary>
		/// <param name="fieldIndex">Index in fieldinfo array of the object which represents the meta-data of the field to create.</param>
		/// <returns>Newly created IEntityField2 object</returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.IEntityField2 Create(Schema_WR_UniqueColumnFieldIndex fieldIndex)
		{
			// A new field object is built each time around the metadata found under
			// "Schema_WR_UniqueColumnEntity".
			return new SD.LLBLGen.Pro.ORMSupportClasses.EntityField2(ALROREX.Infrastructure.DAL.HelperClasses.FieldInfoProviderSingleton.GetInstance().GetFieldInfo("Schema_WR_UniqueColumnEntity", (int)fieldIndex));
		}

		/// <summary>Creates a new IEntityField2 object with the information for the field specified</summary>
		/// <param name="fieldIndex">Index in fieldinfo array of the object which represents the meta-data of the field to create.</param>
		/// <returns>Newly created IEntityField2 object</returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.IEntityField2 Create(Schema_WRColumnBaseFieldIndex fieldIndex)
		{
			// Schema_WRColumnBase is the supertype used by View_WR_GroupByColumnSeqRelations; its
			// fields come from this name, not from the subtype's.
			return new SD.LLBLGen.Pro.ORMSupportClasses.EntityField2(ALROREX.Infrastructure.DAL.HelperClasses.FieldInfoProviderSingleton.GetInstance().GetFieldInfo("Schema_WRColumnBaseEntity", (int)fieldIndex));
		}

		/// <summary>Creates a new IEntityField2 object with the information for the field specified</summary>
		/// <param name="fieldIndex">Index in fieldinfo array of the object which represents the meta-data of the field to create.</param>
		/// <returns>Newly created IEntityField2 object</returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.IEntityField2 Create(View_SubViewFieldIndex fieldIndex)
		{
			// The index selects a field of "View_SubViewEntity", the FK side of the SubFKColumnID
			// relation in the relations class.
			return new SD.LLBLGen.Pro.ORMSupportClasses.EntityField2(ALROREX.Infrastructure.DAL.HelperClasses.FieldInfoProviderSingleton.GetInstance().GetFieldInfo("View_SubViewEntity", (int)fieldIndex));
		}

		/// <summary>Creates a new IEntityField2 object with the information for the field specified</summary>
		/// <param name="fieldIndex">Index in fieldinfo array of the object which represents the meta-data of the field to create.</param>
		/// <returns>Newly created IEntityField2 object</returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.IEntityField2 Create(View_ViewFieldIndex fieldIndex)
		{
			// "View_ViewEntity" is the PK side of the ViewID relation; its ID field is looked up
			// here by enum position.
			return new SD.LLBLGen.Pro.ORMSupportClasses.EntityField2(ALROREX.Infrastructure.DAL.HelperClasses.FieldInfoProviderSingleton.GetInstance().GetFieldInfo("View_ViewEntity", (int)fieldIndex));
		}

		/// <summary>Creates a new IEntityField2 object with the information for the field specified</summary>
		/// <param name="fieldIndex">Index in fieldinfo array of the object which represents the meta-data of the field to create.</param>
		/// <returns>Newly created IEntityField2 object</returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.IEntityField2 Create(View_WR_ColumnFieldIndex fieldIndex)
		{
			// The enum position must match the field order registered for "View_WR_ColumnEntity".
			return new SD.LLBLGen.Pro.ORMSupportClasses.EntityField2(ALROREX.Infrastructure.DAL.HelperClasses.FieldInfoProviderSingleton.GetInstance().GetFieldInfo("View_WR_ColumnEntity", (int)fieldIndex));
		}

		/// <summary>Creates a new IEntityField2 object with the information for the field specified</summary>
		/// <param name="fieldIndex">Index in fieldinfo array of the object which represents the meta-data of the field to create.</param>
		/// <returns>Newly created IEntityField2 object</returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.IEntityField2 Create(View_WR_GroupByColumnSeqFieldIndex fieldIndex)
		{
			// The fields of View_WR_GroupByColumnSeq are looked up under its own name; inherited
			// supertype fields follow whatever is registered for this name.
			return new SD.LLBLGen.Pro.ORMSupportClasses.EntityField2(ALROREX.Infrastructure.DAL.HelperClasses.FieldInfoProviderSingleton.GetInstance().GetFieldInfo("View_WR_GroupByColumnSeqEntity", (int)fieldIndex));
		}

		/// <summary>Creates a new IEntityField2 object with the information for the field specified</summary>
		/// <param name="fieldIndex">Index in fieldinfo array of the object which represents the meta-data of the field to create.</param>
		/// <returns>Newly created IEntityField2 object</returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.IEntityField2 Create(View_WR_OrderByColumnSeqFieldIndex fieldIndex)
		{
			// The index is only meaningful for "View_WR_OrderByColumnSeqEntity"; reordering its
			// enum changes which column each value resolves to.
			return new SD.LLBLGen.Pro.ORMSupportClasses.EntityField2(ALROREX.Infrastructure.DAL.HelperClasses.FieldInfoProviderSingleton.GetInstance().GetFieldInfo("View_WR_OrderByColumnSeqEntity", (int)fieldIndex));
		}

		/// <summary>Creates a new IEntityField2 object with the information for the field specified</summary>
		/// <param name="fieldIndex">Index in fieldinfo array of the object which represents the meta-data of the field to create.</param>
		/// <returns>Newly created IEntityField2 object</returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.IEntityField2 Create(View_WR_RefColumnChainFieldIndex fieldIndex)
		{
			// The name must stay exactly "View_WR_RefColumnChainEntity", as registered in the
			// provider.
			return new SD.LLBLGen.Pro.ORMSupportClasses.EntityField2(ALROREX.Infrastructure.DAL.HelperClasses.FieldInfoProviderSingleton.GetInstance().GetFieldInfo("View_WR_RefColumnChainEntity", (int)fieldIndex));
		}
		
		/// <summary>Creates a new IEntityField2 object with the information for the field specified</summary>
		/// <param name="objectName">The name of the object.</param>
		/// <param name="fieldName">The name of the field to get the fieldinfo object for.</param>
		/// <returns>Newly created IEntityField2 object</returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.IEntityField2 Create(string objectName, string fieldName)
		{
			// This overload has no compile-time check: both strings must match registered names
			// exactly, and nothing here handles an unknown name; what happens then depends on the
			// provider.
			return new SD.LLBLGen.Pro.ORMSupportClasses.EntityField2(ALROREX.Infrastructure.DAL.HelperClasses.FieldInfoProviderSingleton.GetInstance().GetFieldInfo(objectName, fieldName));
		}
	}
}
