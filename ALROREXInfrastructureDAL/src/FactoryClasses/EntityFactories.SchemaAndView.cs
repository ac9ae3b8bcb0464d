using System;
using ALROREX.Infrastructure.DAL.HelperClasses;
using ALROREX.Infrastructure.DAL.EntityClasses;
using ALROREX.Infrastructure.DAL.FactoryClasses;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace ALROREX.Infrastructure.DAL.FactoryClasses
{			
	/// <summary>Factory Class to produce new entity objects of type Profile_ReOrderColumnEntity</summary>
	[System.Serializable]
	public class Profile_ReOrderColumnEntityFactory : EntityFactoryBase2
	{
		/// <summary>CTor</summary>
		public Profile_ReOrderColumnEntityFactory()
            : base("Profile_ReOrderColumnEntity", ALROREX.Infrastructure.DAL.EntityType.Profile_ReOrderColumnEntity)
		{
		}
        
		/// <summary>returns a new, empty DAOEntity object.</summary>
		/// <returns>new, empty IEntity object</returns>
		public override IEntity2 Create()
		{
			IEntity2 toReturn = new Profile_ReOrderColumnEntity();
			return toReturn;
		}

#if !CF
		/// <summary>returns a new DAOEntity object which uses the passed in IEntityFields2 object</summary>
		/// <param name="fields">IEntityFields2 object to use in the entity</param>
		/// <returns>new IEntity2 object</returns>
		public override IEntity2 Create(IEntityFields2 fields)
		{
			IEntity2 toReturn = new Profile_ReOrderColumnEntity(fields);
			return toReturn;
		}
#endif

		/// <summary>returns a new, empty strong typed EntityCollection which is bound to this factory.</summary>
		public override IEntityCollection2 CreateEntityCollection()
		{
			return new EntityCollection<Profile_ReOrderColumnEntity>(this);
		}
	}

	/// <summary>Factory Class to produce new entity objects of type Schema_ColumnBaseEntity</summary>
	[System.Serializable]
	public class Schema_ColumnBaseEntityFactory : EntityFactoryBase2
	{
		/// <summary>CTor</summary>
		public Schema_ColumnBaseEntityFactory()
            : base("Schema_ColumnBaseEntity", ALROREX.Infrastructure.DAL.EntityType.Schema_ColumnBaseEntity)
		{
		}
        
		/// <summary>returns a new, empty DAOEntity object.</summary>
		/// <returns>new, empty IEntity object</returns>
		public override IEntity2 Create()
		{
			IEntity2 toReturn = new Schema_ColumnBaseEntity();
			return toReturn;
		}

#if !CF
		/// <summary>returns a new DAOEntity object which uses the passed in IEntityFields2 object</summary>
		/// <param name="fields">IEntityFields2 object to use in the entity</param>
		/// <returns>new IEntity2 object</returns>
		public override IEntity2 Create(IEntityFields2 fields)
		{
			IEntity2 toReturn = new Schema_ColumnBaseEntity(fields);
			return toReturn;
		}
#endif

		/// <summary>returns a new, empty strong typed EntityCollection which is bound to this factory.</summary>
		public override IEntityCollection2 CreateEntityCollection()
		{
			return new EntityCollection<Schema_ColumnBaseEntity>(this);
		}

#if !CF
		/// <summary>Creates a new IEntityFields instance which has the same type as the entities which are produced by this factory.
		/// A hierarchical type is requested and the entity is part of a type hierarchy. The EntityFields object should then also support the hierarchy type, which is the case here.</summary>
		/// <returns>The IEntityFields instance created</returns>
		public override IEntityFields2 CreateHierarchyFields()
		{
			return new EntityFields2(InheritanceInfoProviderSingleton.GetInstance().GetHierarchyFields("Schema_ColumnBaseEntity"), InheritanceInfoProviderSingleton.GetInstance(), null);
		}
#endif
    }

	/// <summary>Factory Class to produce new entity objects of type Schema_DEColumnEntity</summary>
	[System.Serializable]
	public class Schema_DEColumnEntityFactory : EntityFactoryBase2
	{
		/// <summary>CTor</summary>
		public Schema_DEColumnEntityFactory()
            : base("Schema_DEColumnEntity", ALROREX.Infrastructure.DAL.EntityType.Schema_DEColumnEntity)
		{
		}
        
		/// <summary>returns a new, empty DAOEntity object.</summary>
		/// <returns>new, empty IEntity object</returns>
		public override IEntity2 Create()
		{
			IEntity2 toReturn = new Schema_DEColumnEntity();
			return toReturn;
		}

#if !CF
		/// <summary>returns a new DAOEntity object which uses the passed in IEntityFields2 object</summary>
		/// <param name="fields">IEntityFields2 object to use in the entity</param>
		/// <returns>new IEntity2 object</returns>
		public override IEntity2 Create(IEntityFields2 fields)
		{
			IEntity2 toReturn = new Schema_DEColumnEntity(fields);
			return toReturn;
		}
#endif

		/// <summary>returns a new, empty strong typed EntityCollection which is bound to this factory.</summary>
		public override IEntityCollection2 CreateEntityCollection()
		{
			return new EntityCollection<Schema_DEColumnEntity>(this);
		}

#if !CF
		/// <summary>Creates a new IEntityFields instance which has the same type as the entities which are produced by this factory.
		/// A hierarchical type is requested and the entity is part of a type hierarchy. The EntityFields object should then also support the hierarchy type, which is the case here.</summary>
		/// <returns>The IEntityFields instance created</returns>
		public override IEntityFields2 CreateHierarchyFields()
		{
			return new EntityFields2(InheritanceInfoProviderSingleton.GetInstance().GetHierarchyFields("Schema_DEColumnEntity"), InheritanceInfoProviderSingleton.GetInstance(), null);
		}
#endif
    }

	/// <summary>Factory Class to produce new entity objects of type Schema_DynTableEntity</summary>
	[System.Serializable]
	public class Schema_DynTableEntityFactory : EntityFactoryBase2
	{
		/// <summary>CTor</summary>
		public Schema_DynTableEntityFactory()
            : base("Schema_DynTableEntity", ALROREX.Infrastructure.DAL.EntityType.Schema_DynTableEntity)
		{
		}
        
		/// <summary>returns a new, empty DAOEntity object.</summary>
		/// <returns>new, empty IEntity object</returns>
		public override IEntity2 Create()
		{
			IEntity2 toReturn = new Schema_DynTableEntity();
			return toReturn;
		}

#if !CF
		/// <summary>returns a new DAOEntity object which uses the passed in IEntityFields2 object</summary>
		/// <param name="fields">IEntityFields2 object to use in the entity</param>
		/// <returns>new IEntity2 object</returns>
		public override IEntity2 Create(IEntityFields2 fields)
		{
			IEntity2 toReturn = new Schema_DynTableEntity(fields);
			return toReturn;
		}
#endif

		/// <summary>returns a new, empty strong typed EntityCollection which is bound to this factory.</summary>
		public override IEntityCollection2 CreateEntityCollection()
		{
			return new EntityCollection<Schema_DynTableEntity>(this);
		}

#if !CF
		/// <summary>Creates a new IEntityFields instance which has the same type as the entities which are produced by this factory.
		/// A hierarchical type is requested and the entity is part of a type hierarchy. The EntityFields object should then also support the hierarchy type, which is the case here.</summary>
		/// <returns>The IEntityFields instance created</returns>
		public override IEntityFields2 CreateHierarchyFields()
		{
			return new EntityFields2(InheritanceInfoProviderSingleton.GetInstance().GetHierarchyFields("Schema_DynTableEntity"), InheritanceInfoProviderSingleton.GetInstance(), null);
		}
#endif
    }

	/// <summary>Factory Class to produce new entity objects of type Schema_ExtTableEntity</summary>
	[System.Serializable]
	public class Schema_ExtTableEntityFactory : EntityFactoryBase2
	{
		/// <summary>CTor</summary>
		public Schema_ExtTableEntityFactory()
            : base("Schema_ExtTableEntity", ALROREX.Infrastructure.DAL.EntityType.Schema_ExtTableEntity)
		{
		}
        
		/// <summary>returns a new, empty DAOEntity object.</summary>
		/// <returns>new, empty IEntity object</returns>
		public override IEntity2 Create()
		{
			IEntity2 toReturn = new Schema_ExtTableEntity();
			return toReturn;
		}

#if !CF
		/// <summary>returns a new DAOEntity object which uses the passed in IEntityFields2 object</summary>
		/// <param name="fields">IEntityFields2 object to use in the entity</param>
		/// <returns>new IEntity2 object</returns>
		public override IEntity2 Create(IEntityFields2 fields)
		{
			IEntity2 toReturn = new Schema_ExtTableEntity(fields);
			return toReturn;
		}
#endif

		/// <summary>returns a new, empty strong typed EntityCollection which is bound to this factory.</summary>
		public override IEntityCollection2 CreateEntityCollection()
		{
			return new EntityCollection<Schema_ExtTableEntity>(this);
		}

#if !CF
		/// <summary>Creates a new IEntityFields instance which has the same type as the entities which are produced by this factory.
		/// A hierarchical type is requested and the entity is part of a type hierarchy. The EntityFields object should then also support the hierarchy type, which is the case here.</summary>
		/// <returns>The IEntityFields instance created</returns>
		public override IEntityFields2 CreateHierarchyFields()
		{
			return new EntityFields2(InheritanceInfoProviderSingleton.GetInstance().GetHierarchyFields("Schema_ExtTableEntity"), InheritanceInfoProviderSingleton.GetInstance(), null);
		}
#endif
    }

	/// <summary>Factory Class to produce new entity objects of type Schema_FixedColumnEntity</summary>
	[System.Serializable]
	public class Schema_FixedColumnEntityFactory : EntityFactoryBase2
	{
		/// <summary>CTor</summary>
		public Schema_FixedColumnEntityFactory()
            : base("Schema_FixedColumnEntity", ALROREX.Infrastructure.DAL.EntityType.Schema_FixedColumnEntity)
		{
		}
        
		/// <summary>returns a new, empty DAOEntity object.</summary>
		/// <returns>new, empty IEntity object</returns>
		public override IEntity2 Create()
		{
			IEntity2 toReturn = new Schema_FixedColumnEntity();
			return toReturn;
		}

#if !CF
		/// <summary>returns a new DAOEntity object which uses the passed in IEntityFields2 object</summary>
		/// <param name="fields">IEntityFields2 object to use in the entity</param>
		/// <returns>new IEntity2 object</returns>
		public override IEntity2 Create(IEntityFields2 fields)
		{
			IEntity2 toReturn = new Schema_FixedColumnEntity(fields);
			return toReturn;
		}
#endif

		/// <summary>returns a new, empty strong typed EntityCollection which is bound to this factory.</summary>
		public override IEntityCollection2 CreateEntityCollection()
		{
			return new EntityCollection<Schema_FixedColumnEntity>(this);
		}

#if !CF
		/// <summary>Creates a new IEntityFields instance which has the same type as the entities which are produced by this factory.
		/// A hierarchical type is requested and the entity is part of a type hierarchy. The EntityFields object should then also support the hierarchy type, which is the case here.</summary>
		/// <returns>The IEntityFields instance created</returns>
		public override IEntityFields2 CreateHierarchyFields()
		{
			return new EntityFields2(InheritanceInfoProviderSingleton.GetInstance().GetHierarchyFields("Schema_FixedColumnEntity"), InheritanceInfoProviderSingleton.GetInstance(), null);
		}
#endif
    }

	/// <summary>Factory Class to produce new entity objects of type Schema_PredefinedDataEntity</summary>
	[System.Serializable]
	public class Schema_PredefinedDataEntityFactory : EntityFactoryBase2
	{
		/// <summary>CTor</summary>
		public Schema_PredefinedDataEntityFactory()
            : base("Schema_PredefinedDataEntity", ALROREX.Infrastructure.DAL.EntityType.Schema_PredefinedDataEntity)
		{
		}
        
		/// <summary>returns a new, empty DAOEntity object.</summary>
		/// <returns>new, empty IEntity object</returns>
		public override IEntity2 Create()
		{
			IEntity2 toReturn = new Schema_PredefinedDataEntity();
			return toReturn;
		}

#if !CF
		/// <summary>returns a new DAOEntity object which uses the passed in IEntityFields2 object</summary>
		/// <param name="fields">IEntityFields2 object to use in the entity</param>
		/// <returns>new IEntity2 object</returns>
		public override IEntity2 Create(IEntityFields2 fields)
		{
			IEntity2 toReturn = new Schema_PredefinedDataEntity(fields);
			return toReturn;
		}
#endif

		/// <summary>returns a new, empty strong typed EntityCollection which is bound to this factory.</summary>
		public override IEntityCollection2 CreateEntityCollection()
		{
			return new EntityCollection<Schema_PredefinedDataEntity>(this);
		}
	}

	/// <summary>Factory Class to produce new entity objects of type Schema_TableBaseEntity</summary>
	[System.Serializable]
	public class Schema_TableBaseEntityFactory : EntityFactoryBase2
	{
		/// <summary>CTor</summary>
		public Schema_TableBaseEntityFactory()
            : base("Schema_TableBaseEntity", ALROREX.Infrastructure.DAL.EntityType.Schema_TableBaseEntity)
		{
		}
        
		/// <summary>returns a new, empty DAOEntity object.</summary>
		/// <returns>new, empty IEntity object</returns>
		public override IEntity2 Create()
		{
			IEntity2 toReturn = new Schema_TableBaseEntity();
			return toReturn;
		}

#if !CF
		/// <summary>returns a new DAOEntity object which uses the passed in IEntityFields2 object</summary>
		/// <param name="fields">IEntityFields2 object to use in the entity</param>
		/// <returns>new IEntity2 object</returns>
		public override IEntity2 Create(IEntityFields2 fields)
		{
			IEntity2 toReturn = new Schema_TableBaseEntity(fields);
			return toReturn;
		}
#endif

		/// <summary>returns a new, empty strong typed EntityCollection which is bound to this factory.</summary>
		public override IEntityCollection2 CreateEntityCollection()
		{
			return new EntityCollection<Schema_TableBaseEntity>(this);
		}

#if !CF
		/// <summary>Creates a new IEntityFields instance which has the same type as the entities which are produced by this factory.
		/// A hierarchical type is requested and the entity is part of a type hierarchy. The EntityFields object should then also support the hierarchy type, which is the case here.</summary>
		/// <returns>The IEntityFields instance created</returns>
		public override IEntityFields2 CreateHierarchyFields()
		{
			return new EntityFields2(InheritanceInfoProviderSingleton.GetInstance().GetHierarchyFields("Schema_TableBaseEntity"), InheritanceInfoProviderSingleton.GetInstance(), null);
		}
#endif
    }

	/// <summary>Factory Class to produce new entity objects of type Schema_WR_FKDisplayColumnSeqEntity</summary>
	[System.Serializable]
	public class Schema_WR_FKDisplayColumnSeqEntityFactory : EntityFactoryBase2
	{
		/// <summary>CTor</summary>
		public Schema_WR_FKDisplayColumnSeqEntityFactory()
            : base("Schema_WR_FKDisplayColumnSeqEntity", ALROREX.Infrastructure.DAL.EntityType.Schema_WR_FKDisplayColumnSeqEntity)
		{
		}
        
		/// <summary>returns a new, empty DAOEntity object.</summary>
		/// <returns>new, empty IEntity object</returns>
		public override IEntity2 Create()
		{
			IEntity2 toReturn = new Schema_WR_FKDisplayColumnSeqEntity();
			return toReturn;
		}

#if !CF
		/// <summary>returns a new DAOEntity object which uses the passed in IEntityFields2 object</summary>
		/// <param name="fields">IEntityFields2 object to use in the entity</param>
		/// <returns>new IEntity2 object</returns>
		public override IEntity2 Create(IEntityFields2 fields)
		{
			IEntity2 toReturn = new Schema_WR_FKDisplayColumnSeqEntity(fields);
			return toReturn;
		}
#endif

		/// <summary>returns a new, empty strong typed EntityCollection which is bound to this factory.</summary>
		public override IEntityCollection2 CreateEntityCollection()
		{
			return new EntityCollection<Schema_WR_FKDisplayColumnSeqEntity>(this);
		}

#if !CF
		/// <summary>Creates a new IEntityFields instance which has the same type as the entities which are produced by this factory.
		/// A hierarchical type is requested and the entity is part of a type hierarchy. The EntityFields object should then also support the hierarchy type, which is the case here.</summary>
		/// <returns>The IEntityFields instance created</returns>
		public override IEntityFields2 CreateHierarchyFields()
		{
			return new EntityFields2(InheritanceInfoProviderSingleton.GetInstance().GetHierarchyFields("Schema_WR_FKDisplayColumnSeqEntity"), InheritanceInfoProviderSingleton.GetInstance(), null);
		}
#endif
    }

	/// <summary>Factory Class to produce new entity objects of type Schema_WR_TableDefaultDisplayEntity</summary>
	[System.Serializable]
	public class Schema_WR_TableDefaultDisplayEntityFactory : EntityFactoryBase2
	{
		/// <summary>CTor</summary>
		public Schema_WR_TableDefaultDisplayEntityFactory()
            : base("Schema_WR_TableDefaultDisplayEntity", ALROREX.Infrastructure.DAL.EntityType.Schema_WR_TableDefaultDisplayEntity)
		{
		}
        
		/// <summary>returns a new, empty DAOEntity object.</summary>
		/// <returns>new, empty IEntity object</returns>
		public override IEntity2 Create()
		{
			IEntity2 toReturn = new Schema_WR_TableDefaultDisplayEntity();
			return toReturn;
		}

#if !CF
		/// <summary>returns a new DAOEntity object which uses the passed in IEntityFields2 object</summary>
		/// <param name="fields">IEntityFields2 object to use in the entity</param>
		/// <returns>new IEntity2 object</returns>
		public override IEntity2 Create(IEntityFields2 fields)
		{
			IEntity2 toReturn = new Schema_WR_TableDefaultDisplayEntity(fields);
			return toReturn;
		}
#endif

		/// <summary>returns a new, empty strong typed EntityCollection which is bound to this factory.</summary>
		public override IEntityCollection2 CreateEntityCollection()
		{
			return new EntityCollection<Schema_WR_TableDefaultDisplayEntity>(this);
		}

#if !CF
		/// <summary>Creates a new IEntityFields instance which has the same type as the entities which are produced by this factory.
		/// A hierarchical type is requested and the entity is part of a type hierarchy. The EntityFields object should then also support the hierarchy type, which is the case here.</summary>
		/// <returns>The IEntityFields instance created</returns>
		public override IEntityFields2 CreateHierarchyFields()
		{
			return new EntityFields2(InheritanceInfoProviderSingleton.GetInstance().GetHierarchyFields("Schema_WR_TableDefaultDisplayEntity"), InheritanceInfoProviderSingleton.GetInstance(), null);
		}
#endif
    }

	/// <summary>Factory Class to produce new entity objects of type Schema_WR_UniqueColumnEntity</summary>
	[System.Serializable]
	public class Schema_WR_UniqueColumnEntityFactory : EntityFactoryBase2
	{
		/// <summary>CTor</summary>
		public Schema_WR_UniqueColumnEntityFactory()
            : base("Schema_WR_UniqueColumnEntity", ALROREX.Infrastructure.DAL.EntityType.Schema_WR_UniqueColumnEntity)
		{
		}
        
		/// <summary>returns a new, empty DAOEntity object.</summary>
		/// <returns>new, empty IEntity object</returns>
		public override IEntity2 Create()
		{
			IEntity2 toReturn = new Schema_WR_UniqueColumnEntity();
			return toReturn;
		}

#if !CF
		/// <summary>returns a new DAOEntity object which uses the passed in IEntityFields2 object</summary>
		/// <param name="fields">IEntityFields2 object to use in the entity</param>
		/// <returns>new IEntity2 object</returns>
		public override IEntity2 Create(IEntityFields2 fields)
		{
			IEntity2 toReturn = new Schema_WR_UniqueColumnEntity(fields);
			return toReturn;
		}
#endif

		/// <summary>returns a new, empty strong typed EntityCollection which is bound to this factory.</summary>
		public override IEntityCollection2 CreateEntityCollection()
		{
			return new EntityCollection<Schema_WR_UniqueColumnEntity>(this);
		}

#if !CF
		/// <summary>Creates a new IEntityFields instance which has the same type as the entities which are produced by this factory.
		/// A hierarchical type is requested and the entity is part of a type hierarchy. The EntityFields object should then also support the hierarchy type, which is the case here.</summary>
		/// <returns>The IEntityFields instance created</returns>
		public override IEntityFields2 CreateHierarchyFields()
		{
			return new EntityFields2(InheritanceInfoProviderSingleton.GetInstance().GetHierarchyFields("Schema_WR_UniqueColumnEntity"), InheritanceInfoProviderSingleton.GetInstance(), null);
		}
#endif
    }

	/// <summary>Factory Class to produce new entity objects of type Schema_WRColumnBaseEntity</summary>
	[System.Serializable]
	public class Schema_WRColumnBaseEntityFactory : EntityFactoryBase2
	{
		/// <summary>CTor</summary>
		public Schema_WRColumnBaseEntityFactory()
            : base("Schema_WRColumnBaseEntity", ALROREX.Infrastructure.DAL.EntityType.Schema_WRColumnBaseEntity)
		{
		}
        
		/// <summary>returns a new, empty DAOEntity object.</summary>
		/// <returns>new, empty IEntity object</returns>
		public override IEntity2 Create()
		{
			IEntity2 toReturn = new Schema_WRColumnBaseEntity();
			return toReturn;
		}

#if !CF
		/// <summary>returns a new DAOEntity object which uses the passed in IEntityFields2 object</summary>
		/// <param name="fields">IEntityFields2 object to use in the entity</param>
		/// <returns>new IEntity2 object</returns>
		public override IEntity2 Create(IEntityFields2 fields)
		{
			IEntity2 toReturn = new Schema_WRColumnBaseEntity(fields);
			return toReturn;
		}
#endif

		/// <summary>returns a new, empty strong typed EntityCollection which is bound to this factory.</summary>
		public override IEntityCollection2 CreateEntityCollection()
		{
			return new EntityCollection<Schema_WRColumnBaseEntity>(this);
		}

#if !CF
		/// <summary>Creates a new IEntityFields instance which has the same type as the entities which are produced by this factory.
		/// A hierarchical type is requested and the entity is part of a type hierarchy. The EntityFields object should then also support the hierarchy type, which is the case here.</summary>
		/// <returns>The IEntityFields instance created</returns>
		public override IEntityFields2 CreateHierarchyFields()
		{
			return new EntityFields2(InheritanceInfoProviderSingleton.GetInstance().GetHierarchyFields("Schema_WRColumnBaseEntity"), InheritanceInfoProviderSingleton.GetInstance(), null);
		}
#endif
    }

	/// <summary>Factory Class to produce new entity objects of type View_SubViewEntity</summary>
	[System.Serializable]
	public class View_SubViewEntityFactory : EntityFactoryBase2
	{
		/// <summary>CTor</summary>
		public View_SubViewEntityFactory()
            : base("View_SubViewEntity", ALROREX.Infrastructure.DAL.EntityType.View_SubViewEntity)
		{
		}
        
		/// <summary>returns a new, empty DAOEntity object.</summary>
		/// <returns>new, empty IEntity object</returns>
		public override IEntity2 Create()
		{
			IEntity2 toReturn = new View_SubViewEntity();
			return toReturn;
		}

#if !CF
		/// <summary>returns a new DAOEntity object which uses the passed in IEntityFields2 object</summary>
		/// <param name="fields">IEntityFields2 object to use in the entity</param>
		/// <returns>new IEntity2 object</returns>
		public override IEntity2 Create(IEntityFields2 fields)
		{
			IEntity2 toReturn = new View_SubViewEntity(fields);
			return toReturn;
		}
#endif

		/// <summary>returns a new, empty strong typed EntityCollection which is bound to this factory.</summary>
		public override IEntityCollection2 CreateEntityCollection()
		{
			return new EntityCollection<View_SubViewEntity>(this);
		}
	}

	/// <summary>Factory Class to produce new entity objects of type View_ViewEntity</summary>
	[System.Serializable]
	public class View_ViewEntityFactory : EntityFactoryBase2
	{
		/// <summary>CTor</summary>
		public View_ViewEntityFactory()
            : base("View_ViewEntity", ALROREX.Infrastructure.DAL.EntityType.View_ViewEntity)
		{
		}
        
		/// <summary>returns a new, empty DAOEntity object.</summary>
		/// <returns>new, empty IEntity object</returns>
		public override IEntity2 Create()
		{
			IEntity2 toReturn = new View_ViewEntity();
			return toReturn;
		}

#if !CF
		/// <summary>returns a new DAOEntity object which uses the passed in IEntityFields2 object</summary>
		/// <param name="fields">IEntityFields2 object to use in the entity</param>
		/// <returns>new IEntity2 object</returns>
		public override IEntity2 Create(IEntityFields2 fields)
		{
			IEntity2 toReturn = new View_ViewEntity(fields);
			return toReturn;
		}
#endif

		/// <summary>returns a new, empty strong typed EntityCollection which is bound to this factory.</summary>
		public override IEntityCollection2 CreateEntityCollection()
		{
			return new EntityCollection<View_ViewEntity>(this);
		}
	}

	/// <summary>Factory Class to produce new entity objects of type View_WR_ColumnEntity</summary>
	[System.Serializable]
	public class View_WR_ColumnEntityFactory : EntityFactoryBase2
	{
		/// <summary>CTor</summary>
		public View_WR_ColumnEntityFactory()
            : base("View_WR_ColumnEntity", ALROREX.Infrastructure.DAL.EntityType.View_WR_ColumnEntity)
		{
		}
        
		/// <summary>returns a new, empty DAOEntity object.</summary>
		/// <returns>new, empty IEntity object</returns>
		public override IEntity2 Create()
		{
			IEntity2 toReturn = new View_WR_ColumnEntity();
			return toReturn;
		}

#if !CF
		/// <summary>returns a new DAOEntity object which uses the passed in IEntityFields2 object</summary>
		/// <param name="fields">IEntityFields2 object to use in the entity</param>
		/// <returns>new IEntity2 object</returns>
		public override IEntity2 Create(IEntityFields2 fields)
		{
			IEntity2 toReturn = new View_WR_ColumnEntity(fields);
			return toReturn;
		}
#endif

		/// <summary>returns a new, empty strong typed EntityCollection which is bound to this factory.</summary>
		public override IEntityCollection2 CreateEntityCollection()
		{
			return new EntityCollection<View_WR_ColumnEntity>(this);
		}

#if !CF
		/// <summary>Creates a new IEntityFields instance which has the same type as the entities which are produced by this factory.
		/// A hierarchical type is requested and the entity is part of a type hierarchy. The EntityFields object should then also support the hierarchy type, which is the case here.</summary>
		/// <returns>The IEntityFields instance created</returns>
		public override IEntityFields2 CreateHierarchyFields()
		{
			return new EntityFields2(InheritanceInfoProviderSingleton.GetInstance().GetHierarchyFields("View_WR_ColumnEntity"), InheritanceInfoProviderSingleton.GetInstance(), null);
		}
#endif
    }

	/// <summary>Factory Class to produce new entity objects of type View_WR_GroupByColumnSeqEntity</summary>
	[System.Serializable]
	public class View_WR_GroupByColumnSeqEntityFactory : EntityFactoryBase2
	{
		/// <summary>CTor</summary>
		public View_WR_GroupByColumnSeqEntityFactory()
            : base("View_WR_GroupByColumnSeqEntity", ALROREX.Infrastructure.DAL.EntityType.View_WR_GroupByColumnSeqEntity)
		{
		}
        
		/// <summary>returns a new, empty DAOEntity object.</summary>
		/// <returns>new, empty IEntity object</returns>
		public override IEntity2 Create()
		{
			IEntity2 toReturn = new View_WR_GroupByColumnSeqEntity();
			return toReturn;
		}

#if !CF
		/// <summary>returns a new DAOEntity object which uses the passed in IEntityFields2 object</summary>
		/// <param name="fields">IEntityFields2 object to use in the entity</param>
		/// <returns>new IEntity2 object</returns>
		public override IEntity2 Create(IEntityFields2 fields)
		{
			IEntity2 toReturn = new View_WR_GroupByColumnSeqEntity(fields);
			return toReturn;
		}
#endif

		/// <summary>returns a new, empty strong typed EntityCollection which is bound to this factory.</summary>
		public override IEntityCollection2 CreateEntityCollection()
		{
			return new EntityCollection<View_WR_GroupByColumnSeqEntity>(this);
		}

#if !CF
		/// <summary>Creates a new IEntityFields instance which has the same type as the entities which are produced by this factory.
		/// A hierarchical type is requested and the entity is part of a type hierarchy. The EntityFields object should then also support the hierarchy type, which is the case here.</summary>
		/// <returns>The IEntityFields instance created</returns>
		public override IEntityFields2 CreateHierarchyFields()
		{
			return new EntityFields2(InheritanceInfoProviderSingleton.GetInstance().GetHierarchyFields("View_WR_GroupByColumnSeqEntity"), InheritanceInfoProviderSingleton.GetInstance(), null);
		}
#endif
    }

	/// <summary>Factory Class to produce new entity objects of type View_WR_OrderByColumnSeqEntity</summary>
	[System.Serializable]
	public class View_WR_OrderByColumnSeqEntityFactory : EntityFactoryBase2
	{
		/// <summary>CTor</summary>
		public View_WR_OrderByColumnSeqEntityFactory()
            : base("View_WR_OrderByColumnSeqEntity", ALROREX.Infrastructure.DAL.EntityType.View_WR_OrderByColumnSeqEntity)
		{
		}
        
		/// <summary>returns a new, empty DAOEntity object.</summary>
		/// <returns>new, empty IEntity object</returns>
		public override IEntity2 Create()
		{
			IEntity2 toReturn = new View_WR_OrderByColumnSeqEntity();
			return toReturn;
		}

#if !CF
		/// <summary>returns a new DAOEntity object which uses the passed in IEntityFields2 object</summary>
		/// <param name="fields">IEntityFields2 object to use in the entity</param>
		/// <returns>new IEntity2 object</returns>
		public override IEntity2 Create(IEntityFields2 fields)
		{
			IEntity2 toReturn = new View_WR_OrderByColumnSeqEntity(fields);
			return toReturn;
		}
#endif

		/// <summary>returns a new, empty strong typed EntityCollection which is bound to this factory.</summary>
		public override IEntityCollection2 CreateEntityCollection()
		{
			return new EntityCollection<View_WR_OrderByColumnSeqEntity>(this);
		}

#if !CF
		/// <summary>Creates a new IEntityFields instance which has the same type as the entities which are produced by this factory.
		/// A hierarchical type is requested and the entity is part of a type hierarchy. The EntityFields object should then also support the hierarchy type, which is the case here.</summary>
		/// <returns>The IEntityFields instance created</returns>
		public override IEntityFields2 CreateHierarchyFields()
		{
			return new EntityFields2(InheritanceInfoProviderSingleton.GetInstance().GetHierarchyFields("View_WR_OrderByColumnSeqEntity"), InheritanceInfoProviderSingleton.GetInstance(), null);
		}
#endif
    }

	/// <summary>Factory Class to produce new entity objects of type View_WR_RefColumnChainEntity</summary>
	[System.Serializable]
	public class View_WR_RefColumnChainEntityFactory : EntityFactoryBase2
	{
		/// <summary>CTor</summary>
		public View_WR_RefColumnChainEntityFactory()
            : base("View_WR_RefColumnChainEntity", ALROREX.Infrastructure.DAL.EntityType.View_WR_RefColumnChainEntity)
		{
		}
        
		/// <summary>returns a new, empty DAOEntity object.</summary>
		/// <returns>new, empty IEntity object</returns>
		public override IEntity2 Create()
		{
			IEntity2 toReturn = new View_WR_RefColumnChainEntity();
			return toReturn;
		}

#if !CF
		/// <summary>returns a new DAOEntity object which uses the passed in IEntityFields2 object</summary>
		/// <param name="fields">IEntityFields2 object to use in the entity</param>
		/// <returns>new IEntity2 object</returns>
		public override IEntity2 Create(IEntityFields2 fields)
		{
			IEntity2 toReturn = new View_WR_RefColumnChainEntity(fields);
			return toReturn;
		}
#endif

		/// <summary>returns a new, empty strong typed EntityCollection which is bound to this factory.</summary>
		public override IEntityCollection2 CreateEntityCollection()
		{
			return new EntityCollection<View_WR_RefColumnChainEntity>(this);
		}

#if !CF
		/// <summary>Creates a new IEntityFields instance which has the same type as the entities which are produced by this factory.
		/// A hierarchical type is requested and the entity is part of a type hierarchy. The EntityFields object should then also support the hierarchy type, which is the case here.</summary>
		/// <returns>The IEntityFields instance created</returns>
		public override IEntityFields2 CreateHierarchyFields()
		{
			return new EntityFields2(InheritanceInfoProviderSingleton.GetInstance().GetHierarchyFields("View_WR_RefColumnChainEntity"), InheritanceInfoProviderSingleton.GetInstance(), null);
		}
#endif
    }
}
