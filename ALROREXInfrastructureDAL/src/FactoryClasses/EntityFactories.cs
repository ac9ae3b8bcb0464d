using System;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace ALROREX.Infrastructure.DAL.FactoryClasses
{
    /// <summary>Factory to create new, empty ACL_AllowDenyEntity objects.</summary>
	[Serializable]
    public class ACL_AllowDenyEntityFactory : EntityFactoryBase2
    {
        /// <summary>Creates a new, empty ACL_AllowDenyEntity object with its own EntityType.</summary>
		public ACL_AllowDenyEntityFactory():base("ACL_AllowDenyEntity", EntityType.ACL_AllowDenyEntity) { }
		
		/// <summary>Creates a new, empty typed ACL_AllowDenyEntity object.</summary>
		/// <returns>A new, empty ACL_AllowDenyEntity object.</returns>
		public override IEntity2 Create()
		{
			// A fresh entity on every call. Nothing is cached or shared between calls, so callers
			// may change the result freely.
			IEntity2 _toReturn = new ALROREX.Infrastructure.DAL.EntityClasses.ACL_AllowDenyEntity();
			return _toReturn;
		}

		/// <summary>Creates a new, empty ACL_AllowDenyEntity object with the EntityFactory directive specified.</summary>
		/// <param name="fields">Fields object which is set as the active field list in the IEntity2 instance returned.</param>
		/// <returns>A new, empty ACL_AllowDenyEntity object.</returns>
		public override IEntity2 Create(IEntityFields2 fields)
		{
			// The caller's fields object becomes the active field list as passed. This overload
			// builds no fields of its own, so the caller must supply fields laid out for
			// ACL_AllowDenyEntity.
			IEntity2 _toReturn = new ALROREX.Infrastructure.DAL.EntityClasses.ACL_AllowDenyEntity(fields);
			return _toReturn;
		}
		
		/// <summary>Creates a new EntityCollection with the EntityFactory directive specified.</summary>
		/// <returns>A new EntityCollection.</returns>
		public override IEntityCollection2 CreateEntityCollection()
		{
			// The collection receives this factory instance, so any entities it creates for itself
			// come from this factory. Passing a factory for another type would mismatch the
			// generic ACL_AllowDenyEntity element type.
			return new ALROREX.Infrastructure.DAL.HelperClasses.EntityCollection<ALROREX.Infrastructure.DAL.EntityClasses.ACL_AllowDenyEntity>(this);
		}
	}

    /// <summary>Factory to create new, empty ACL_DomainEntity objects.</summary>
	[Serializable]
    public class ACL_DomainEntityFactory : EntityFactoryBase2
    {
        /// <summary>Creates a new, empty ACL_DomainEntity object with its own EntityType.</summary>
		public ACL_DomainEntityFactory():base("ACL_DomainEntity", EntityType.ACL_DomainEntity) { }
		
		/// <summary>Creates a new, empty typed ACL_DomainEntity object.</summary>
		/// <returns>A new, empty ACL_DomainEntity object.</returns>
		public override IEntity2 Create()
		{
			// Each call returns a new, independent ACL_DomainEntity typed as IEntity2, so callers
			// cast to reach typed members.
			IEntity2 _toReturn = new ALROREX.Infrastructure.DAL.EntityClasses.ACL_DomainEntity();
			return _toReturn;
		}

		/// <summary>Creates a new, empty ACL_DomainEntity object with the EntityFactory directive specified.</summary>
		/// <param name="fields">Fields object which is set as the active field list in the IEntity2 instance returned.</param>
		/// <returns>A new, empty ACL_DomainEntity object.</returns>
		public override IEntity2 Create(IEntityFields2 fields)
		{
			// The given fields object is handed straight to the entity constructor. Fields meant
			// for a different entity type are not checked here.
			IEntity2 _toReturn = new ALROREX.Infrastructure.DAL.EntityClasses.ACL_DomainEntity(fields);
			return _toReturn;
		}
		
		/// <summary>Creates a new EntityCollection with the EntityFactory directive specified.</summary>
		/// <returns>A new EntityCollection.</returns>
		public override IEntityCollection2 CreateEntityCollection()
		{
			// Passing this factory keeps the collection's element type and its entity creation
			// tied to ACL_DomainEntity. The generic argument and the factory must name the same
			// entity.
			return new ALROREX.Infrastructure.DAL.HelperClasses.EntityCollection<ALROREX.Infrastructure.DAL.EntityClasses.ACL_DomainEntity>(this);
		}
	}

    /// <summary>Factory to create new, empty ACL_NodeEntity objects.</summary>
	[Serializable]
    public class ACL_NodeEntityFactory : EntityFactoryBase2
    {
        /// <summary>Creates a new, empty ACL_NodeEntity object with its own EntityType.</summary>
		public ACL_NodeEntityFactory():base("ACL_NodeEntity", EntityType.ACL_NodeEntity) { }
		
		/// <summary>Creates a new, empty typed ACL_NodeEntity object.</summary>
		/// <returns>A new, empty ACL_NodeEntity object.</returns>
		public override IEntity2 Create()
		{
			// A new ACL_NodeEntity per call. Two calls never return the same object.
			IEntity2 _toReturn = new ALROREX.Infrastructure.DAL.EntityClasses.ACL_NodeEntity();
			return _toReturn;
		}

		/// <summary>Creates a new, empty ACL_NodeEntity object with the EntityFactory directive specified.</summary>
		/// <param name="fields">Fields object which is set as the active field list in the IEntity2 instance returned.</param>
		/// <returns>A new, empty ACL_NodeEntity object.</returns>
		public override IEntity2 Create(IEntityFields2 fields)
		{
			// Uses the supplied field list unchanged. The parameterless overload lets the entity
			// set up its own fields instead.
			IEntity2 _toReturn = new ALROREX.Infrastructure.DAL.EntityClasses.ACL_NodeEntity(fields);
			return _toReturn;
		}
		
		/// <summary>Creates a new EntityCollection with the EntityFactory directive specified.</summary>
		/// <returns>A new EntityCollection.</returns>
		public override IEntityCollection2 CreateEntityCollection()
		{
			// The collection is bound to this factory. Keep the generic type and the factory in
			// step if either is renamed.
			return new ALROREX.Infrastructure.DAL.HelperClasses.EntityCollection<ALROREX.Infrastructure.DAL.EntityClasses.ACL_NodeEntity>(this);
		}
	}

    /// <summary>Factory to create new, empty ACL_PermissionEntity objects.</summary>
	[Serializable]
    public class ACL_PermissionEntityFactory : EntityFactoryBase2
    {
        /// <summary>Creates a new, empty ACL_PermissionEntity object with its own EntityType.</summary>
		public ACL_PermissionEntityFactory():base("ACL_PermissionEntity", EntityType.ACL_PermissionEntity) { }
		
		/// <summary>Creates a new, empty typed ACL_PermissionEntity object.</summary>
		/// <returns>A new, empty ACL_PermissionEntity object.</returns>
		public override IEntity2 Create()
		{
			// Returns a new empty permission entity typed as IEntity2.
			IEntity2 _toReturn = new ALROREX.Infrastructure.DAL.EntityClasses.ACL_PermissionEntity();
			return _toReturn;
		}

		/// <summary>Creates a new, empty ACL_PermissionEntity object with the EntityFactory directive specified.</summary>
		/// <param name="fields">Fields object which is set as the active field list in the IEntity2 instance returned.</param>
		/// <returns>A new, empty ACL_PermissionEntity object.</returns>
		public override IEntity2 Create(IEntityFields2 fields)
		{
			// The caller owns the choice of fields. They must belong to ACL_PermissionEntity for
			// the entity to be consistent.
			IEntity2 _toReturn = new ALROREX.Infrastructure.DAL.EntityClasses.ACL_PermissionEntity(fields);
			return _toReturn;
		}
		
		/// <summary>Creates a new EntityCollection with the EntityFactory directive specified.</summary>
		/// <returns>A new EntityCollection.</returns>
		public override IEntityCollection2 CreateEntityCollection()
		{
			// Typed collection of ACL_PermissionEntity that uses this factory, so items it creates
			// match the element type.
			return new ALROREX.Infrastructure.DAL.HelperClasses.EntityCollection<ALROREX.Infrastructure.DAL.EntityClasses.ACL_PermissionEntity>(this);
		}
	}

    /// <summary>Factory to create new, empty ACL_RoleEntity objects.</summary>
	[Serializable]
    public class ACL_RoleEntityFactory : EntityFactoryBase2
    {
        /// <summary>Creates a new, empty ACL_RoleEntity object with its own EntityType.</summary>
		public ACL_RoleEntityFactory():base("ACL_RoleEntity", EntityType.ACL_RoleEntity) { }
		
		/// <summary>Creates a new, empty typed ACL_RoleEntity object.</summary>
		/// <returns>A new, empty ACL_RoleEntity object.</returns>
		public override IEntity2 Create()
		{
			// A new, unshared ACL_RoleEntity each time.
			IEntity2 _toReturn = new ALROREX.Infrastructure.DAL.EntityClasses.ACL_RoleEntity();
			return _toReturn;
		}

		/// <summary>Creates a new, empty ACL_RoleEntity object with the EntityFactory directive specified.</summary>
		/// <param name="fields">Fields object which is set as the active field list in the IEntity2 instance returned.</param>
		/// <returns>A new, empty ACL_RoleEntity object.</returns>
		public override IEntity2 Create(IEntityFields2 fields)
		{
			// The entity is built around the passed fields object rather than a default field set.
			IEntity2 _toReturn = new ALROREX.Infrastructure.DAL.EntityClasses.ACL_RoleEntity(fields);
			return _toReturn;
		}
		
		/// <summary>Creates a new EntityCollection with the EntityFactory directive specified.</summary>
		/// <returns>A new EntityCollection.</returns>
		public override IEntityCollection2 CreateEntityCollection()
		{
			// The collection uses this factory to create ACL_RoleEntity items. The generic type
			// and the factory must agree.
			return new ALROREX.Infrastructure.DAL.HelperClasses.EntityCollection<ALROREX.Infrastructure.DAL.EntityClasses.ACL_RoleEntity>(this);
		}
	}

    /// <summary>Factory to create new, empty ACL_RoleInRoleEntity objects.</summary>
	[Serializable]
    public class ACL_RoleInRoleEntityFactory : EntityFactoryBase2
    {
        /// <summary>Creates a new, empty ACL_RoleInRoleEntity object with its own EntityType.</summary>
		public ACL_RoleInRoleEntityFactory():base("ACL_RoleInRoleEntity", EntityType.ACL_RoleInRoleEntity) { }
		
		/// <summary>Creates a new, empty typed ACL_RoleInRoleEntity object.</summary>
		/// <returns>A new, empty ACL_RoleInRoleEntity object.</returns>
		public override IEntity2 Create()
		{
			// Each call yields its own empty ACL_RoleInRoleEntity.
			IEntity2 _toReturn = new ALROREX.Infrastructure.DAL.EntityClasses.ACL_RoleInRoleEntity();
			return _toReturn;
		}

		/// <summary>Creates a new, empty ACL_RoleInRoleEntity object with the EntityFactory directive specified.</summary>
		/// <param name="fields">Fields object which is set as the active field list in the IEntity2 instance returned.</param>
		/// <returns>A new, empty ACL_RoleInRoleEntity object.</returns>
		public override IEntity2 Create(IEntityFields2 fields)
		{
			// Fields are used as passed. Callers must supply the ACL_RoleInRoleEntity field
			// layout.
			IEntity2 _toReturn = new ALROREX.Infrastructure.DAL.EntityClasses.ACL_RoleInRoleEntity(fields);
			return _toReturn;
		}
		
		/// <summary>Creates a new EntityCollection with the EntityFactory directive specified.</summary>
		/// <returns>A new EntityCollection.</returns>
		public override IEntityCollection2 CreateEntityCollection()
		{
			// Binds the typed collection to this factory. Mixing in a factory for another entity
			// would break the typed element contract.
			return new ALROREX.Infrastructure.DAL.HelperClasses.EntityCollection<ALROREX.Infrastructure.DAL.EntityClasses.ACL_RoleInRoleEntity>(this);
		}
	}

    /// <summary>Factory to create new, empty ACL_UserEntity objects.</summary>
	[Serializable]
    public class ACL_UserEntityFactory : EntityFactoryBase2
    {
        /// <summary>Creates a new, empty ACL_UserEntity object with its own EntityType.</summary>
		public ACL_UserEntityFactory():base("ACL_UserEntity", EntityType.ACL_UserEntity) { }
		
		/// <summary>Creates a new, empty typed ACL_UserEntity object.</summary>
		/// <returns>A new, empty ACL_UserEntity object.</returns>
		public override IEntity2 Create()
		{
			// A new ACL_UserEntity per call, returned through the IEntity2 interface.
			IEntity2 _toReturn = new ALROREX.Infrastructure.DAL.EntityClasses.ACL_UserEntity();
			return _toReturn;
		}

		/// <summary>Creates a new, empty ACL_UserEntity object with the EntityFactory directive specified.</summary>
		/// <param name="fields">Fields object which is set as the active field list in the IEntity2 instance returned.</param>
		/// <returns>A new, empty ACL_UserEntity object.</returns>
		public override IEntity2 Create(IEntityFields2 fields)
		{
			// The passed fields become the entity's active fields. This overload does no checking
			// or copying of its own.
			IEntity2 _toReturn = new ALROREX.Infrastructure.DAL.EntityClasses.ACL_UserEntity(fields);
			return _toReturn;
		}
		
		/// <summary>Creates a new EntityCollection with the EntityFactory directive specified.</summary>
		/// <returns>A new EntityCollection.</returns>
		public override IEntityCollection2 CreateEntityCollection()
		{
			// The collection holds ACL_UserEntity items and creates new ones through this factory.
			return new ALROREX.Infrastructure.DAL.HelperClasses.EntityCollection<ALROREX.Infrastructure.DAL.EntityClasses.ACL_UserEntity>(this);
		}
	}

    /// <summary>Factory to create new, empty ACL_UserInRoleEntity objects.</summary>
	[Serializable]
    public class ACL_UserInRoleEntityFactory : EntityFactoryBase2
    {
        /// <summary>Creates a new, empty ACL_UserInRoleEntity object with its own EntityType.</summary>
		public ACL_UserInRoleEntityFactory():base("ACL_UserInRoleEntity", EntityType.ACL_UserInRoleEntity) { }
		
		/// <summary>Creates a new, empty typed ACL_UserInRoleEntity object.</summary>
		/// <returns>A new, empty ACL_UserInRoleEntity object.</returns>
		public override IEntity2 Create()
		{
			// Returns a separate empty ACL_UserInRoleEntity on each call.
			IEntity2 _toReturn = new ALROREX.Infrastructure.DAL.EntityClasses.ACL_UserInRoleEntity();
			return _toReturn;
		}

		/// <summary>Creates a new, empty ACL_UserInRoleEntity object with the EntityFactory directive specified.</summary>
		/// <param name="fields">Fields object which is set as the active field list in the IEntity2 instance returned.</param>
		/// <returns>A new, empty ACL_UserInRoleEntity object.</returns>
		public override IEntity2 Create(IEntityFields2 fields)
		{
			// Builds the entity over the caller's fields. Their layout must match
			// ACL_UserInRoleEntity.
			IEntity2 _toReturn = new ALROREX.Infrastructure.DAL.EntityClasses.ACL_UserInRoleEntity(fields);
			return _toReturn;
		}
		
		/// <summary>Creates a new EntityCollection with the EntityFactory directive specified.</summary>
		/// <returns>A new EntityCollection.</returns>
		public override IEntityCollection2 CreateEntityCollection()
		{
			// This factory is handed to the collection so created items are ACL_UserInRoleEntity
			// instances.
			return new ALROREX.Infrastructure.DAL.HelperClasses.EntityCollection<ALROREX.Infrastructure.DAL.EntityClasses.ACL_UserInRoleEntity>(this);
		}
	}

    /// <summary>Factory to create new, empty ACL3_AllowDenyEntity objects.</summary>
	[Serializable]
    public class ACL3_AllowDenyEntityFactory : EntityFactoryBase2
    {
        /// <summary>Creates a new, empty ACL3_AllowDenyEntity object with its own EntityType.</summary>
		public ACL3_AllowDenyEntityFactory():base("ACL3_AllowDenyEntity", EntityType.ACL3_AllowDenyEntity) { }
		
		/// <summary>Creates a new, empty typed ACL3_AllowDenyEntity object.</summary>
		/// <returns>A new, empty ACL3_AllowDenyEntity object.</returns>
		public override IEntity2 Create()
		{
			// A new ACL3_AllowDenyEntity each call. It is a separate type from ACL_AllowDenyEntity
			// and has its own EntityType value.
			IEntity2 _toReturn = new ALROREX.Infrastructure.DAL.EntityClasses.ACL3_AllowDenyEntity();
			return _toReturn;
		}

		/// <summary>Creates a new, empty ACL3_AllowDenyEntity object with the EntityFactory directive specified.</summary>
		/// <param name="fields">Fields object which is set as the active field list in the IEntity2 instance returned.</param>
		/// <returns>A new, empty ACL3_AllowDenyEntity object.</returns>
		public override IEntity2 Create(IEntityFields2 fields)
		{
			// Uses the caller's field list as the entity's active fields.
			IEntity2 _toReturn = new ALROREX.Infrastructure.DAL.EntityClasses.ACL3_AllowDenyEntity(fields);
			return _toReturn;
		}
		
		/// <summary>Creates a new EntityCollection with the EntityFactory directive specified.</summary>
		/// <returns>A new EntityCollection.</returns>
		public override IEntityCollection2 CreateEntityCollection()
		{
			// The typed collection and this factory both name ACL3_AllowDenyEntity. Keep them
			// matched when editing.
			return new ALROREX.Infrastructure.DAL.HelperClasses.EntityCollection<ALROREX.Infrastructure.DAL.EntityClasses.ACL3_AllowDenyEntity>(this);
		}
	}

    /// <summary>Factory to create new, empty ACL3_NodesEntity objects.</summary>
	[Serializable]
    public class ACL3_NodesEntityFactory : EntityFactoryBase2
    {
        /// <summary>Creates a new, empty ACL3_NodesEntity object with its own EntityType.</summary>
		public ACL3_NodesEntityFactory():base("ACL3_NodesEntity", EntityType.ACL3_NodesEntity) { }
		
		/// <summary>Creates a new, empty typed ACL3_NodesEntity object.</summary>
		/// <returns>A new, empty ACL3_NodesEntity object.</returns>
		public override IEntity2 Create()
		{
			// A new, empty ACL3_NodesEntity per call.
			IEntity2 _toReturn = new ALROREX.Infrastructure.DAL.EntityClasses.ACL3_NodesEntity();
			return _toReturn;
		}

		/// <summary>Creates a new, empty ACL3_NodesEntity object with the EntityFactory directive specified.</summary>
		/// <param name="fields">Fields object which is set as the active field list in the IEntity2 instance returned.</param>
		/// <returns>A new, empty ACL3_NodesEntity object.</returns>
		public override IEntity2 Create(IEntityFields2 fields)
		{
			// The caller supplies the fields, which must fit ACL3_NodesEntity.
			IEntity2 _toReturn = new ALROREX.Infrastructure.DAL.EntityClasses.ACL3_NodesEntity(fields);
			return _toReturn;
		}
		
		/// <summary>Creates a new EntityCollection with the EntityFactory directive specified.</summary>
		/// <returns>A new EntityCollection.</returns>
		public override IEntityCollection2 CreateEntityCollection()
		{
			// The collection creates ACL3_NodesEntity items through this factory.
			return new ALROREX.Infrastructure.DAL.HelperClasses.EntityCollection<ALROREX.Infrastructure.DAL.EntityClasses.ACL3_NodesEntity>(this);
		}
	}

    /// <summary>Factory to create new, empty DACL_AllowDenyFieldEntity objects.</summary>
	[Serializable]
    public class DACL_AllowDenyFieldEntityFactory : EntityFactoryBase2
    {
        /// <summary>Creates a new, empty DACL_AllowDenyFieldEntity object with its own EntityType.</summary>
		public DACL_AllowDenyFieldEntityFactory():base("DACL_AllowDenyFieldEntity", EntityType.DACL_AllowDenyFieldEntity) { }
		
		/// <summary>Creates a new, empty typed DACL_AllowDenyFieldEntity object.</summary>
		/// <returns>A new, empty DACL_AllowDenyFieldEntity object.</returns>
		public override IEntity2 Create()
		{
			// Each call creates an independent DACL_AllowDenyFieldEntity.
			IEntity2 _toReturn = new ALROREX.Infrastructure.DAL.EntityClasses.DACL_AllowDenyFieldEntity();
			return _toReturn;
		}

		/// <summary>Creates a new, empty DACL_AllowDenyFieldEntity object with the EntityFactory directive specified.</summary>
		/// <param name="fields">Fields object which is set as the active field list in the IEntity2 instance returned.</param>
		/// <returns>A new, empty DACL_AllowDenyFieldEntity object.</returns>
		public override IEntity2 Create(IEntityFields2 fields)
		{
			// The entity adopts the passed fields as its active field list.
			IEntity2 _toReturn = new ALROREX.Infrastructure.DAL.EntityClasses.DACL_AllowDenyFieldEntity(fields);
			return _toReturn;
		}
		
		/// <summary>Creates a new EntityCollection with the EntityFactory directive specified.</summary>
		/// <returns>A new EntityCollection.</returns>
		public override IEntityCollection2 CreateEntityCollection()
		{
			// Binds a DACL_AllowDenyFieldEntity collection to this factory so the items it creates
			// stay of that type.
			return new ALROREX.Infrastructure.DAL.HelperClasses.EntityCollection<ALROREX.Infrastructure.DAL.EntityClasses.DACL_AllowDenyFieldEntity>(this);
		}
	}

    /// <summary>Factory to create new, empty DACL_AllowDenyTableEntity objects.</summary>
	[Serializable]
    public class DACL_AllowDenyTableEntityFactory : EntityFactoryBase2
    {
        /// <summary>Creates a new, empty DACL_AllowDenyTableEntity object with its own EntityType.</summary>
		public DACL_AllowDenyTableEntityFactory():base("DACL_AllowDenyTableEntity", EntityType.DACL_AllowDenyTableEntity) { }
		
		/// <summary>Creates a new, empty typed DACL_AllowDenyTableEntity object.</summary>
		/// <returns>A new, empty DACL_AllowDenyTableEntity object.</returns>
		public override IEntity2 Create()
		{
			// Returns a fresh empty DACL_AllowDenyTableEntity.
			IEntity2 _toReturn = new ALROREX.Infrastructure.DAL.EntityClasses.DACL_AllowDenyTableEntity();
			return _toReturn;
		}

		/// <summary>Creates a new, empty DACL_AllowDenyTableEntity object with the EntityFactory directive specified.</summary>
		/// <param name="fields">Fields object which is set as the active field list in the IEntity2 instance returned.</param>
		/// <returns>A new, empty DACL_AllowDenyTableEntity object.</returns>
		public override IEntity2 Create(IEntityFields2 fields)
		{
			// Fields are taken as given. They must be the DACL_AllowDenyTableEntity layout.
			IEntity2 _toReturn = new ALROREX.Infrastructure.DAL.EntityClasses.DACL_AllowDenyTableEntity(fields);
			return _toReturn;
		}
		
		/// <summary>Creates a new EntityCollection with the EntityFactory directive specified.</summary>
		/// <returns>A new EntityCollection.</returns>
		public override IEntityCollection2 CreateEntityCollection()
		{
			// The collection for DACL_AllowDenyTableEntity uses this factory for new items.
			return new ALROREX.Infrastructure.DAL.HelperClasses.EntityCollection<ALROREX.Infrastructure.DAL.EntityClasses.DACL_AllowDenyTableEntity>(this);
		}
	}

    /// <summary>Factory to create new, empty DACL_FieldEntity objects.</summary>
	[Serializable]
    public class DACL_FieldEntityFactory : EntityFactoryBase2
    {
        /// <summary>Creates a new, empty DACL_FieldEntity object with its own EntityType.</summary>
		public DACL_FieldEntityFactory():base("DACL_FieldEntity", EntityType.DACL_FieldEntity) { }
		
		/// <summary>Creates a new, empty typed DACL_FieldEntity object.</summary>
		/// <returns>A new, empty DACL_FieldEntity object.</returns>
		public override IEntity2 Create()
		{
			// A new DACL_FieldEntity on every call.
			IEntity2 _toReturn = new ALROREX.Infrastructure.DAL.EntityClasses.DACL_FieldEntity();
			return _toReturn;
		}

		/// <summary>Creates a new, empty DACL_FieldEntity object with the EntityFactory directive specified.</summary>
		/// <param name="fields">Fields object which is set as the active field list in the IEntity2 instance returned.</param>
		/// <returns>A new, empty DACL_FieldEntity object.</returns>
		public override IEntity2 Create(IEntityFields2 fields)
		{
			// Builds the entity over the caller's field list.
			IEntity2 _toReturn = new ALROREX.Infrastructure.DAL.EntityClasses.DACL_FieldEntity(fields);
			return _toReturn;
		}
		
		/// <summary>Creates a new EntityCollection with the EntityFactory directive specified.</summary>
		/// <returns>A new EntityCollection.</returns>
		public override IEntityCollection2 CreateEntityCollection()
		{
			// The typed collection of DACL_FieldEntity creates its items through this factory.
			return new ALROREX.Infrastructure.DAL.HelperClasses.EntityCollection<ALROREX.Infrastructure.DAL.EntityClasses.DACL_FieldEntity>(this);
		}
	}

    /// <summary>Factory to create new, empty DACL_QuickSetEntity objects.</summary>
	[Serializable]
    public class DACL_QuickSetEntityFactory : EntityFactoryBase2
    {
        /// <summary>Creates a new, empty DACL_QuickSetEntity object with its own EntityType.</summary>
		public DACL_QuickSetEntityFactory():base("DACL_QuickSetEntity", EntityType.DACL_QuickSetEntity) { }
		
		/// <summary>Creates a new, empty typed DACL_QuickSetEntity object.</summary>
		/// <returns>A new, empty DACL_QuickSetEntity object.</returns>
		public override IEntity2 Create()
		{
			// Each call returns a separate empty DACL_QuickSetEntity.
			IEntity2 _toReturn = new ALROREX.Infrastructure.DAL.EntityClasses.DACL_QuickSetEntity();
			return _toReturn;
		}

		/// <summary>Creates a new, empty DACL_QuickSetEntity object with the EntityFactory directive specified.</summary>
		/// <param name="fields">Fields object which is set as the active field list in the IEntity2 instance returned.</param>
		/// <returns>A new, empty DACL_QuickSetEntity object.</returns>
		public override IEntity2 Create(IEntityFields2 fields)
		{
			// The passed fields become the active fields of the new entity.
			IEntity2 _toReturn = new ALROREX.Infrastructure.DAL.EntityClasses.DACL_QuickSetEntity(fields);
			return _toReturn;
		}
		
		/// <summary>Creates a new EntityCollection with the EntityFactory directive specified.</summary>
		/// <returns>A new EntityCollection.</returns>
		public override IEntityCollection2 CreateEntityCollection()
		{
			// The collection and this factory must both refer to DACL_QuickSetEntity.
			return new ALROREX.Infrastructure.DAL.HelperClasses.EntityCollection<ALROREX.Infrastructure.DAL.EntityClasses.DACL_QuickSetEntity>(this);
		}
	}

    /// <summary>Factory to create new, empty DACL_TableEntity objects.</summary>
	[Serializable]
    public class DACL_TableEntityFactory : EntityFactoryBase2
    {
        /// <summary>Creates a new, empty DACL_TableEntity object with its own EntityType.</summary>
		public DACL_TableEntityFactory():base("DACL_TableEntity", EntityType.DACL_TableEntity) { }
		
		/// <summary>Creates a new, empty typed DACL_TableEntity object.</summary>
		/// <returns>A new, empty DACL_TableEntity object.</returns>
		public override IEntity2 Create()
		{
			// A new DACL_TableEntity per call.
			IEntity2 _toReturn = new ALROREX.Infrastructure.DAL.EntityClasses.DACL_TableEntity();
			return _toReturn;
		}

		/// <summary>Creates a new, empty DACL_TableEntity object with the EntityFactory directive specified.</summary>
		/// <param name="fields">Fields object which is set as the active field list in the IEntity2 instance returned.</param>
		/// <returns>A new, empty DACL_TableEntity object.</returns>
		public override IEntity2 Create(IEntityFields2 fields)
		{
			// Uses the given fields unchanged. They must match DACL_TableEntity.
			IEntity2 _toReturn = new ALROREX.Infrastructure.DAL.EntityClasses.DACL_TableEntity(fields);
			return _toReturn;
		}
		
		/// <summary>Creates a new EntityCollection with the EntityFactory directive specified.</summary>
		/// <returns>A new EntityCollection.</returns>
		public override IEntityCollection2 CreateEntityCollection()
		{
			// The collection for DACL_TableEntity creates items through this factory.
			return new ALROREX.Infrastructure.DAL.HelperClasses.EntityCollection<ALROREX.Infrastructure.DAL.EntityClasses.DACL_TableEntity>(this);
		}
	}

    /// <summary>Factory to create new, empty DACL_TableInQuickSetEntity objects.</summary>
	[Serializable]
    public class DACL_TableInQuickSetEntityFactory : EntityFactoryBase2
    {
        /// <summary>Creates a new, empty DACL_TableInQuickSetEntity object with its own EntityType.</summary>
		public DACL_TableInQuickSetEntityFactory():base("DACL_TableInQuickSetEntity", EntityType.DACL_TableInQuickSetEntity) { }
		
		/// <summary>Creates a new, empty typed DACL_TableInQuickSetEntity object.</summary>
		/// <returns>A new, empty DACL_TableInQuickSetEntity object.</returns>
		public override IEntity2 Create()
		{
			// Returns a new, empty DACL_TableInQuickSetEntity each time.
			IEntity2 _toReturn = new ALROREX.Infrastructure.DAL.EntityClasses.DACL_TableInQuickSetEntity();
			return _toReturn;
		}

		/// <summary>Creates a new, empty DACL_TableInQuickSetEntity object with the EntityFactory directive specified.</summary>
		/// <param name="fields">Fields object which is set as the active field list in the IEntity2 instance returned.</param>
		/// <returns>A new, empty DACL_TableInQuickSetEntity object.</returns>
		public override IEntity2 Create(IEntityFields2 fields)
		{
			// The entity is constructed over the caller's fields.
			IEntity2 _toReturn = new ALROREX.Infrastructure.DAL.EntityClasses.DACL_TableInQuickSetEntity(fields);
			return _toReturn;
		}
		
		/// <summary>Creates a new EntityCollection with the EntityFactory directive specified.</summary>
		/// <returns>A new EntityCollection.</returns>
		public override IEntityCollection2 CreateEntityCollection()
		{
			// Binds the DACL_TableInQuickSetEntity collection to this factory.
			return new ALROREX.Infrastructure.DAL.HelperClasses.EntityCollection<ALROREX.Infrastructure.DAL.EntityClasses.DACL_TableInQuickSetEntity>(this);
		}
	}

    /// <summary>Factory to create new, empty Data_DynCellEntity objects.</summary>
	[Serializable]
    public class Data_DynCellEntityFactory : EntityFactoryBase2
    {
        /// <summary>Creates a new, empty Data_DynCellEntity object with its own EntityType.</summary>
		public Data_DynCellEntityFactory():base("Data_DynCellEntity", EntityType.Data_DynCellEntity) { }
		
		/// <summary>Creates a new, empty typed Data_DynCellEntity object.</summary>
		/// <returns>A new, empty Data_DynCellEntity object.</returns>
		public override IEntity2 Create()
		{
			// A new Data_DynCellEntity per call, never reused.
			IEntity2 _toReturn = new ALROREX.Infrastructure.DAL.EntityClasses.Data_DynCellEntity();
			return _toReturn;
		}

		/// <summary>Creates a new, empty Data_DynCellEntity object with the EntityFactory directive specified.</summary>
		/// <param name="fields">Fields object which is set as the active field list in the IEntity2 instance returned.</param>
		/// <returns>A new, empty Data_DynCellEntity object.</returns>
		public override IEntity2 Create(IEntityFields2 fields)
		{
			// The passed field list becomes the entity's active fields.
			IEntity2 _toReturn = new ALROREX.Infrastructure.DAL.EntityClasses.Data_DynCellEntity(fields);
			return _toReturn;
		}
		
		/// <summary>Creates a new EntityCollection with the EntityFactory directive specified.</summary>
		/// <returns>A new EntityCollection.</returns>
		public override IEntityCollection2 CreateEntityCollection()
		{
			// The Data_DynCellEntity collection gets this factory so that the items it creates
			// match its element type.
			return new ALROREX.Infrastructure.DAL.HelperClasses.EntityCollection<ALROREX.Infrastructure.DAL.EntityClasses.Data_DynCellEntity>(this);
		}
	}

    /// <summary>Factory to create new, empty Data_DynRowEntity objects.</summary>
	[Serializable]
    public class Data_DynRowEntityFactory : EntityFactoryBase2
    {
        /// <summary>Creates a new, empty Data_DynRowEntity object with its own EntityType.</summary>
		public Data_DynRowEntityFactory():base("Data_DynRowEntity", EntityType.Data_DynRowEntity) { }
		
		/// <summary>Creates a new, empty typed Data_DynRowEntity object.</summary>
		/// <returns>A new, empty Data_DynRowEntity object.</returns>
		public override IEntity2 Create()
		{
			// Returns an independent empty Data_DynRowEntity.
			IEntity2 _toReturn = new ALROREX.Infrastructure.DAL.EntityClasses.Data_DynRowEntity();
			return _toReturn;
		}

		/// <summary>Creates a new, empty Data_DynRowEntity object with the EntityFactory directive specified.</summary>
		/// <param name="fields">Fields object which is set as the active field list in the IEntity2 instance returned.</param>
		/// <returns>A new, empty Data_DynRowEntity object.</returns>
		public override IEntity2 Create(IEntityFields2 fields)
		{
			// The fields are used as passed and must fit Data_DynRowEntity.
			IEntity2 _toReturn = new ALROREX.Infrastructure.DAL.EntityClasses.Data_DynRowEntity(fields);
			return _toReturn;
		}
		
		/// <summary>Creates a new EntityCollection with the EntityFactory directive specified.</summary>
		/// <returns>A new EntityCollection.</returns>
		public override IEntityCollection2 CreateEntityCollection()
		{
			// The collection for Data_DynRowEntity creates its items through this factory.
			return new ALROREX.Infrastructure.DAL.HelperClasses.EntityCollection<ALROREX.Infrastructure.DAL.EntityClasses.Data_DynRowEntity>(this);
		}
	}

    /// <summary>Factory to create new, empty Data_ExtCellEntity objects.</summary>
	[Serializable]
    public class Data_ExtCellEntityFactory : EntityFactoryBase2
    {
        /// <summary>Creates a new, empty Data_ExtCellEntity object with its own EntityType.</summary>
		public Data_ExtCellEntityFactory():base("Data_ExtCellEntity", EntityType.Data_ExtCellEntity) { }
		
		/// <summary>Creates a new, empty typed Data_ExtCellEntity object.</summary>
		/// <returns>A new, empty Data_ExtCellEntity object.</returns>
		public override IEntity2 Create()
		{
			// A new Data_ExtCellEntity each call.
			IEntity2 _toReturn = new ALROREX.Infrastructure.DAL.EntityClasses.Data_ExtCellEntity();
			return _toReturn;
		}

		/// <summary>Creates a new, empty Data_ExtCellEntity object with the EntityFactory directive specified.</summary>
		/// <param name="fields">Fields object which is set as the active field list in the IEntity2 instance returned.</param>
		/// <returns>A new, empty Data_ExtCellEntity object.</returns>
		public override IEntity2 Create(IEntityFields2 fields)
		{
			// Builds the entity on the caller's fields.
			IEntity2 _toReturn = new ALROREX.Infrastructure.DAL.EntityClasses.Data_ExtCellEntity(fields);
			return _toReturn;
		}
		
		/// <summary>Creates a new EntityCollection with the EntityFactory directive specified.</summary>
		/// <returns>A new EntityCollection.</returns>
		public override IEntityCollection2 CreateEntityCollection()
		{
			// The collection and this factory both target Data_ExtCellEntity. Keep them matched.
			return new ALROREX.Infrastructure.DAL.HelperClasses.EntityCollection<ALROREX.Infrastructure.DAL.EntityClasses.Data_ExtCellEntity>(this);
		}
	}

    /// <summary>Factory to create new, empty Data_ExtRowEntity objects.</summary>
	[Serializable]
    public class Data_ExtRowEntityFactory : EntityFactoryBase2
    {
        /// <summary>Creates a new, empty Data_ExtRowEntity object with its own EntityType.</summary>
		public Data_ExtRowEntityFactory():base("Data_ExtRowEntity", EntityType.Data_ExtRowEntity) { }
		
		/// <summary>Creates a new, empty typed Data_ExtRowEntity object.</summary>
		/// <returns>A new, empty Data_ExtRowEntity object.</returns>
		public override IEntity2 Create()
		{
			// Returns a fresh empty Data_ExtRowEntity.
			IEntity2 _toReturn = new ALROREX.Infrastructure.DAL.EntityClasses.Data_ExtRowEntity();
			return _toReturn;
		}

		/// <summary>Creates a new, empty Data_ExtRowEntity object with the EntityFactory directive specified.</summary>
		/// <param name="fields">Fields object which is set as the active field list in the IEntity2 instance returned.</param>
		/// <returns>A new, empty Data_ExtRowEntity object.</returns>
		public override IEntity2 Create(IEntityFields2 fields)
		{
			// The given fields become the active field list of the entity.
			IEntity2 _toReturn = new ALROREX.Infrastructure.DAL.EntityClasses.Data_ExtRowEntity(fields);
			return _toReturn;
		}
		
		/// <summary>Creates a new EntityCollection with the EntityFactory directive specified.</summary>
		/// <returns>A new EntityCollection.</returns>
		public override IEntityCollection2 CreateEntityCollection()
		{
			// The typed Data_ExtRowEntity collection uses this factory for new items.
			return new ALROREX.Infrastructure.DAL.HelperClasses.EntityCollection<ALROREX.Infrastructure.DAL.EntityClasses.Data_ExtRowEntity>(this);
		}
	}

    /// <summary>Factory to create new, empty Profile_CodeProfileEntity objects.</summary>
	[Serializable]
    public class Profile_CodeProfileEntityFactory : EntityFactoryBase2
    {
        /// <summary>Creates a new, empty Profile_CodeProfileEntity object with its own EntityType.</summary>
		public Profile_CodeProfileEntityFactory():base("Profile_CodeProfileEntity", EntityType.Profile_CodeProfileEntity) { }
		
		/// <summary>Creates a new, empty typed Profile_CodeProfileEntity object.</summary>
		/// <returns>A new, empty Profile_CodeProfileEntity object.</returns>
		public override IEntity2 Create()
		{
			// A new, unshared Profile_CodeProfileEntity per call.
			IEntity2 _toReturn = new ALROREX.Infrastructure.DAL.EntityClasses.Profile_CodeProfileEntity();
			return _toReturn;
		}

		/// <summary>Creates a new, empty Profile_CodeProfileEntity object with the EntityFactory directive specified.</summary>
		/// <param name="fields">Fields object which is set as the active field list in the IEntity2 instance returned.</param>
		/// <returns>A new, empty Profile_CodeProfileEntity object.</returns>
		public override IEntity2 Create(IEntityFields2 fields)
		{
			// Uses the caller's fields, which must match Profile_CodeProfileEntity.
			IEntity2 _toReturn = new ALROREX.Infrastructure.DAL.EntityClasses.Profile_CodeProfileEntity(fields);
			return _toReturn;
		}
		
		/// <summary>Creates a new EntityCollection with the EntityFactory directive specified.</summary>
		/// <returns>A new EntityCollection.</returns>
		public override IEntityCollection2 CreateEntityCollection()
		{
			// Binds the Profile_CodeProfileEntity collection to this factory.
			return new ALROREX.Infrastructure.DAL.HelperClasses.EntityCollection<ALROREX.Infrastructure.DAL.EntityClasses.Profile_CodeProfileEntity>(this);
		}
	}

    /// <summary>Factory to create new, empty Profile_GroupByColumnSeqEntity objects.</summary>
	[Serializable]
    public class Profile_GroupByColumnSeqEntityFactory : EntityFactoryBase2
    {
        /// <summary>Creates a new, empty Profile_GroupByColumnSeqEntity object with its own EntityType.</summary>
		public Profile_GroupByColumnSeqEntityFactory():base("Profile_GroupByColumnSeqEntity", EntityType.Profile_GroupByColumnSeqEntity) { }
		
		/// <summary>Creates a new, empty typed Profile_GroupByColumnSeqEntity object.</summary>
		/// <returns>A new, empty Profile_GroupByColumnSeqEntity object.</returns>
		public override IEntity2 Create()
		{
			// Each call returns its own empty Profile_GroupByColumnSeqEntity.
			IEntity2 _toReturn = new ALROREX.Infrastructure.DAL.EntityClasses.Profile_GroupByColumnSeqEntity();
			return _toReturn;
		}

		/// <summary>Creates a new, empty Profile_GroupByColumnSeqEntity object with the EntityFactory directive specified.</summary>
		/// <param name="fields">Fields object which is set as the active field list in the IEntity2 instance returned.</param>
		/// <returns>A new, empty Profile_GroupByColumnSeqEntity object.</returns>
		public override IEntity2 Create(IEntityFields2 fields)
		{
			// The entity adopts the passed fields as given.
			IEntity2 _toReturn = new ALROREX.Infrastructure.DAL.EntityClasses.Profile_GroupByColumnSeqEntity(fields);
			return _toReturn;
		}
		
		/// <summary>Creates a new EntityCollection with the EntityFactory directive specified.</summary>
		/// <returns>A new EntityCollection.</returns>
		public override IEntityCollection2 CreateEntityCollection()
		{
			// The collection creates Profile_GroupByColumnSeqEntity items through this factory.
			return new ALROREX.Infrastructure.DAL.HelperClasses.EntityCollection<ALROREX.Infrastructure.DAL.EntityClasses.Profile_GroupByColumnSeqEntity>(this);
		}
	}

    /// <summary>Factory to create new, empty Profile_HiddenColumnEntity objects.</summary>
	[Serializable]
    public class Profile_HiddenColumnEntityFactory : EntityFactoryBase2
    {
        /// <summary>Creates a new, empty Profile_HiddenColumnEntity object with its own EntityType.</summary>
		public Profile_HiddenColumnEntityFactory():base("Profile_HiddenColumnEntity", EntityType.Profile_HiddenColumnEntity) { }
		
		/// <summary>Creates a new, empty typed Profile_HiddenColumnEntity object.</summary>
		/// <returns>A new, empty Profile_HiddenColumnEntity object.</returns>
		public override IEntity2 Create()
		{
			// A new Profile_HiddenColumnEntity on each call.
			IEntity2 _toReturn = new ALROREX.Infrastructure.DAL.EntityClasses.Profile_HiddenColumnEntity();
			return _toReturn;
		}

		/// <summary>Creates a new, empty Profile_HiddenColumnEntity object with the EntityFactory directive specified.</summary>
		/// <param name="fields">Fields object which is set as the active field list in the IEntity2 instance returned.</param>
		/// <returns>A new, empty Profile_HiddenColumnEntity object.</returns>
		public override IEntity2 Create(IEntityFields2 fields)
		{
			// Builds the entity around the caller's field list.
			IEntity2 _toReturn = new ALROREX.Infrastructure.DAL.EntityClasses.Profile_HiddenColumnEntity(fields);
			return _toReturn;
		}
		
		/// <summary>Creates a new EntityCollection with the EntityFactory directive specified.</summary>
		/// <returns>A new EntityCollection.</returns>
		public override IEntityCollection2 CreateEntityCollection()
		{
			// The Profile_HiddenColumnEntity collection and this factory must name the same type.
			return new ALROREX.Infrastructure.DAL.HelperClasses.EntityCollection<ALROREX.Infrastructure.DAL.EntityClasses.Profile_HiddenColumnEntity>(this);
		}
	}

    /// <summary>Factory to create new, empty Profile_OrderByColumnSeqEntity objects.</summary>
	[Serializable]
    public class Profile_OrderByColumnSeqEntityFactory : EntityFactoryBase2
    {
        /// <summary>Creates a new, empty Profile_OrderByColumnSeqEntity object with its own EntityType.</summary>
		public Profile_OrderByColumnSeqEntityFactory():base("Profile_OrderByColumnSeqEntity", EntityType.Profile_OrderByColumnSeqEntity) { }
		
		/// <summary>Creates a new, empty typed Profile_OrderByColumnSeqEntity object.</summary>
		/// <returns>A new, empty Profile_OrderByColumnSeqEntity object.</returns>
		public override IEntity2 Create()
		{
			// Returns a fresh empty Profile_OrderByColumnSeqEntity.
			IEntity2 _toReturn = new ALROREX.Infrastructure.DAL.EntityClasses.Profile_OrderByColumnSeqEntity();
			return _toReturn;
		}

		/// <summary>Creates a new, empty Profile_OrderByColumnSeqEntity object with the EntityFactory directive specified.</summary>
		/// <param name="fields">Fields object which is set as the active field list in the IEntity2 instance returned.</param>
		/// <returns>A new, empty Profile_OrderByColumnSeqEntity object.</returns>
		public override IEntity2 Create(IEntityFields2 fields)
		{
			// The passed fields become the active fields. They must fit
			// Profile_OrderByColumnSeqEntity.
			IEntity2 _toReturn = new ALROREX.Infrastructure.DAL.EntityClasses.Profile_OrderByColumnSeqEntity(fields);
			return _toReturn;
		}
		
		/// <summary>Creates a new EntityCollection with the EntityFactory directive specified.</summary>
		/// <returns>A new EntityCollection.</returns>
		public override IEntityCollection2 CreateEntityCollection()
		{
			// The typed Profile_OrderByColumnSeqEntity collection uses this factory for its items.
			return new ALROREX.Infrastructure.DAL.HelperClasses.EntityCollection<ALROREX.Infrastructure.DAL.EntityClasses.Profile_OrderByColumnSeqEntity>(this);
		}
	}

    /// <summary>Factory to create new, empty Profile_ProfileEntity objects.</summary>
	[Serializable]
    public class Profile_ProfileEntityFactory : EntityFactoryBase2
    {
        /// <summary>Creates a new, empty Profile_ProfileEntity object with its own EntityType.</summary>
		public Profile_ProfileEntityFactory():base("Profile_ProfileEntity", EntityType.Profile_ProfileEntity) { }
		
		/// <summary>Creates a new, empty typed Profile_ProfileEntity object.</summary>
		/// <returns>A new, empty Profile_ProfileEntity object.</returns>
		public override IEntity2 Create()
		{
			// A new, independent Profile_ProfileEntity per call, typed as IEntity2.
			IEntity2 _toReturn = new ALROREX.Infrastructure.DAL.EntityClasses.Profile_ProfileEntity();
			return _toReturn;
		}

		/// <summary>Creates a new, empty Profile_ProfileEntity object with the EntityFactory directive specified.</summary>
		/// <param name="fields">Fields object which is set as the active field list in the IEntity2 instance returned.</param>
		/// <returns>A new, empty Profile_ProfileEntity object.</returns>
		public override IEntity2 Create(IEntityFields2 fields)
		{
			// Uses the caller's fields unchanged as the entity's active field list.
			IEntity2 _toReturn = new ALROREX.Infrastructure.DAL.EntityClasses.Profile_ProfileEntity(fields);
			return _toReturn;
		}
		
		/// <summary>Creates a new EntityCollection with the EntityFactory directive specified.</summary>
		/// <returns>A new EntityCollection.</returns>
		public override IEntityCollection2 CreateEntityCollection()
		{
			// Binds the Profile_ProfileEntity collection to this factory so created items match
			// the element type.
			return new ALROREX.Infrastructure.DAL.HelperClasses.EntityCollection<ALROREX.Infrastructure.DAL.EntityClasses.Profile_ProfileEntity>(this);
		}
	}
}
