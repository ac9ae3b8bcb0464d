using System;
using System.Collections.Generic;
using SD.LLBLGen.Pro.ORMSupportClasses;




using ALROREX.Infrastructure.LogDAL.EntityClasses;
using ALROREX.Infrastructure.LogDAL.HelperClasses;

namespace ALROREX.Infrastructure.LogDAL.FactoryClasses
{
	/// <summary>
	/// General base class for the concrete Factory classes. This class implements a fix set of applicable methods of its abstract
	/// base class.
	/// </summary>
	[Serializable]
	public partial class EntityFactoryBase2 : SD.LLBLGen.Pro.ORMSupportClasses.EntityFactoryCore2
	{
		private string _entityName;
		private EntityType _typeOfEntity;

		/// <summary>CTor</summary>
		/// <param name="entityName">Name of the entity.</param>
		/// <param name="typeOfEntity">Type of the entity.</param>
		public EntityFactoryBase2(string entityName, EntityType typeOfEntity)
		{
			_entityName = entityName;
			_typeOfEntity = typeOfEntity;
		}

		/// <summary>Gets the fields of this entity.</summary>
		/// <returns>IEntityFields2 object</returns>
		public override SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields2 CreateFields()
		{
			// Fields are created from the entity type, not the entity name, so both constructor
			// arguments have to describe the same entity.
			return EntityFieldsFactory.CreateEntityFieldsObject(_typeOfEntity);
		}

		/// <summary>Creates a new entity object using the entityTypeValue passed</summary>
		/// <param name="entityTypeValue">TypeValue of the entity to create. The param has to be converted to an int first</param>
		/// <returns>a new IEntity instance</returns>
		/// <remarks>Used by general Linq query functionality.</remarks>
		public override SD.LLBLGen.Pro.ORMSupportClasses.IEntity2 CreateEntityFromEntityTypeValue(int entityTypeValue)
		{
			// This returns null for a value with no matching EntityType case, because
			// GeneralEntityFactory.Create does.
			return GeneralEntityFactory.Create((EntityType)entityTypeValue);
		}

		/// <summary>
		/// Creates the hierarchy relations for the current entity, when that entity is defined as a subtype in a hierarchy.
		/// The hierarchy relations should be specified in the root-to-leaf order.
		/// </summary>
		/// <param name="objectAlias">Object alias.</param>
		/// <returns>
		/// IRelationCollection instance filled with the relations to navigate from this entity to
		/// root, if the current entity is defined as a sub-type entity in a hierarchy.
		/// </returns>
		public override SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection CreateHierarchyRelations(string objectAlias)
		{
			// The lookup uses the entity name given to the constructor, so that name must match
			// the name the inheritance provider has registered.
			return InheritanceInfoProviderSingleton.GetInstance().GetHierarchyRelations(_entityName, objectAlias);
		}

		/// <summary>
		/// Gets the entity factory for the entity represented by the fieldvalues array passed.If the factory hierarchy represented
		/// by this factory has no factory which represents the entity object's type, this factory will be returned, otherwise the subtype
		/// factory object. One has to pass the field value array because the IEntityFields2 objects inside the entityFields
		/// variable are empty (no fields active).
		/// </summary>
		/// <param name="fieldValues">The field values, in same order as the fields inside the entity fields object.</param>
		/// <param name="entityFieldStartIndexesPerEntity">Collection of start indexes of the entity fields of each type of entity.</param>
		/// <returns>IEntityFactory2 implementing object which can produce the actual entity object as it's represented by the fieldValues array.</returns>
		public override SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory2 GetEntityFactory(object[] fieldValues, Dictionary<string, int> entityFieldStartIndexesPerEntity)
		{
			IEntityFactory2 factoryToUse = (IEntityFactory2)InheritanceInfoProviderSingleton.GetInstance().GetEntityFactory(_entityName, fieldValues, entityFieldStartIndexesPerEntity);
			// If the inheritance provider finds no subtype factory, this factory builds the entity
			// itself.
			if(factoryToUse == null)
			{
				factoryToUse = this;
			}
			return factoryToUse;
		}

		/// <summary>
		/// Gets the inheritance filter, which filters on TypeColumn = typevalue of the current factory
		/// </summary>
		/// <param name="negate">Flag to produce a NOT equal expression</param>
		/// <param name="objectAlias">The alias of the object in the query</param>
		/// <returns>
		/// IPredicateExpression instance with the filter expression in it
		/// or null in case GetInheritanceFilter() is not supported or inheritance is not used.</returns>
		public override SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression GetEntityTypeFilter(bool negate, string objectAlias)
		{
			// This may return null, for example when inheritance is not used for this entity.
			return InheritanceInfoProviderSingleton.GetInstance().GetEntityTypeFilter(this.ForEntityName, objectAlias, negate);
		}
		#region Class Property Declarations
		/// <summary>Gets the name of the entity this factory is for</summary>
		public override string ForEntityName
		{
			get { return _entityName;}
		}
		#endregion
	}

	/// <summary>Factory class for the creation of LogCategoryEntity objects.</summary>
	[Serializable]
	public partial class LogCategoryEntityFactory : EntityFactoryBase2
	{
		/// <summary>CTor</summary>
		public LogCategoryEntityFactory() : base("LogCategoryEntity", EntityType.LogCategoryEntity)
		{ 
		}
		
		/// <summary>Creates a new, empty LogCategoryEntity object.</summary>
		/// <returns>A new, empty LogCategoryEntity object.</returns>
		public override SD.LLBLGen.Pro.ORMSupportClasses.IEntity2 Create()
		{
			IEntity2 toReturn = new LogCategoryEntity();
			return toReturn;
		}

		/// <summary>Creates a new LogCategoryEntity object using an existing IEntityFields object.</summary>
		/// <param name="fields">IEntityFields object to use for the new LogCategoryEntity object.</param>
		/// <returns>A new LogCategoryEntity object.</returns>
		public override SD.LLBLGen.Pro.ORMSupportClasses.IEntity2 Create(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields2 fields)
		{
			IEntity2 toReturn = new LogCategoryEntity(fields);
			return toReturn;
		}

		/// <summary>Creates a new EntityCollection with the LogCategoryEntity as base class for the collection.</summary>
		/// <returns>A new, empty EntityCollection object for LogCategoryEntity.</returns>
		public override SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection2 CreateEntityCollection()
		{
			return new EntityCollection<LogCategoryEntity>(this);
		}
	}

	/// <summary>Factory class for the creation of LogEntryEntity objects.</summary>
	[Serializable]
	public partial class LogEntryEntityFactory : EntityFactoryBase2
	{
		/// <summary>CTor</summary>
		public LogEntryEntityFactory() : base("LogEntryEntity", EntityType.LogEntryEntity)
		{ 
		}
		
		/// <summary>Creates a new, empty LogEntryEntity object.</summary>
		/// <returns>A new, empty LogEntryEntity object.</returns>
		public override SD.LLBLGen.Pro.ORMSupportClasses.IEntity2 Create()
		{
			IEntity2 toReturn = new LogEntryEntity();
			return toReturn;
		}

		/// <summary>Creates a new LogEntryEntity object using an existing IEntityFields object.</summary>
		/// <param name="fields">IEntityFields object to use for the new LogEntryEntity object.</param>
		/// <returns>A new LogEntryEntity object.</returns>
		public override SD.LLBLGen.Pro.ORMSupportClasses.IEntity2 Create(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields2 fields)
		{
			IEntity2 toReturn = new LogEntryEntity(fields);
			return toReturn;
		}

		/// <summary>Creates a new EntityCollection with the LogEntryEntity as base class for the collection.</summary>
		/// <returns>A new, empty EntityCollection object for LogEntryEntity.</returns>
		public override SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection2 CreateEntityCollection()
		{
			return new EntityCollection<LogEntryEntity>(this);
		}
	}

	/// <summary>Factory to create new, empty entity objects based on the entity type specified. Uses the entity specific factory objects.</summary>
	[Serializable]
	public class GeneralEntityFactory
	{
		/// <summary>Creates a new, empty entity object of the type specified</summary>
		/// <param name="entityTypeToCreate">The entity type to create.</param>
		/// <returns>A new, empty entity object, or null if the type is unknown.</returns>
		public static IEntity2 Create(EntityType entityTypeToCreate)
		{
			IEntityFactory2 factoryToUse = null;
			switch(entityTypeToCreate)
			{
				case EntityType.LogCategoryEntity:
					// A new factory is created on each call. Types with no case here leave
					// factoryToUse null.
					factoryToUse = new LogCategoryEntityFactory();
					break;
				case EntityType.LogEntryEntity:
					factoryToUse = new LogEntryEntityFactory();
					break;
			}
			IEntity2 toReturn = null;
			if(factoryToUse != null)
			{
				// An unknown entity type skips this step and returns null instead of throwing.
				toReturn = factoryToUse.Create();
			}
			return toReturn;
		}
	}

	/// <summary>Central class for the retrieval of entity factories.</summary>
	[Serializable]
	public static partial class EntityFactoryFactory
	{
		private static Dictionary<Type, IEntityFactory2> _factoryPerType = new Dictionary<Type, IEntityFactory2>();

		static EntityFactoryFactory()
		{
			// The static constructor builds one entry for every EntityType value. If any value has
			// no case in GeneralEntityFactory, dummyEntity is null, GetType throws, and the type
			// initializer fails. Two values that map to the same entity class would make Add throw
			// on the duplicate key.
			foreach(int i in Enum.GetValues(typeof(EntityType)))
			{
				IEntity2 dummyEntity = GeneralEntityFactory.Create((EntityType)i);
				// Entries are keyed by the runtime class of the entity, which is why
				// GetFactory(Type) needs the exact entity class and not a base type.
				_factoryPerType.Add(dummyEntity.GetType(), dummyEntity.GetEntityFactory());
			}
		}
		
		/// <summary>Gets the factory of the entity with the entityname passed in.</summary>
		/// <param name="typeOfEntity">An instance of the entity to get the factory for.</param>
		/// <returns>Requested IEntity2 factory instance, or NULL if not found</returns>
		public static IEntityFactory2 GetFactory(Type typeOfEntity)
		{
			IEntityFactory2 toReturn = null;
			// TryGetValue leaves toReturn null for a type that is not in the map, so this method
			// never throws for a missing type.
			_factoryPerType.TryGetValue(typeOfEntity, out toReturn);
			return toReturn;
		}

		/// <summary>Gets the factory of the entity with the LLBLGen Pro type EntityType specified</summary>
		/// <param name="typeOfEntity">The type of entity to get the factory for.</param>
		/// <returns>the requested EntityFactory or an empty reference if not found.</returns>
		public static IEntityFactory2 GetFactory(EntityType typeOfEntity)
		{
			// A throwaway entity is created only to get its class. An unknown EntityType makes
			// Create return null, and the GetType call then throws.
			return GetFactory(GeneralEntityFactory.Create(typeOfEntity).GetType());
		}
	}
	
	/// <summary>Element creation class for creating IEntityFactory2 objects based on an string (ActualTypeName) or an enum of type EntityType. Also implements element creation specific methods.</summary>
	public partial class ElementCreator : ElementCreatorBase, IElementCreator2
	{
		/// <summary>
		/// Gets the factory of the entity with the entityname passed in and of the actual entity inside the field values passed into this method
		/// </summary>
		/// <param name="entityTypeValue">The entity name.</param>
		/// <returns></returns>
		public IEntityFactory2 GetFactory(int entityTypeValue)
		{
			return (IEntityFactory2) GetFactoryImpl(entityTypeValue);
		}

		/// <summary>Gets the factory of the entity with the entityname passed in.</summary>
		/// <param name="typeOfEntity">An instance of the entity to get the factory for.</param>
		/// <returns></returns>
		public IEntityFactory2 GetFactory(Type typeOfEntity)
		{
			return (IEntityFactory2) GetFactoryImpl(typeOfEntity);
		}

		/// <summary>Creates an IEntityFields implementing object for use in e.g. IRetrievalQuery objects, with the number of fields passed in.</summary>
		/// <param name="numberOfFields">The number of fields required.</param>
		/// <returns>An empty IEntityFields implementing object, ready for use by the llblgen pro runtime framework.</returns>
		public IEntityFields2 CreateResultsetFields(int numberOfFields)
		{
			// The resultset reserves this many slots. They stay null until filled, and UsedFields
			// counts only the filled ones.
			return new ResultsetFields(numberOfFields);
		}
		
		/// <summary>Creates an DynamicRelation instance.</summary>
		/// <param name="leftOperand">Derived table definition to join as left operand.</param>
		/// <returns></returns>
		public override IDynamicRelation CreateDynamicRelation(DerivedTableDefinition leftOperand)
		{
			return new RelationClasses.DynamicRelation(leftOperand);
		}

		/// <summary>Creates an DynamicRelation instance.</summary>
		/// <param name="leftOperand">Derived table definition to join as left operand.</param>
		/// <param name="joinType">Join type for the join between the passed in entity and the entity defined by this factory</param>
		/// <param name="rightOperand">Derived table definition to join as right operand.</param>
		/// <param name="onClause">On clause for the relation created.</param>
		/// <returns></returns>
		public override IDynamicRelation CreateDynamicRelation(DerivedTableDefinition leftOperand, JoinHint joinType, DerivedTableDefinition rightOperand, IPredicate onClause)
		{
			return new RelationClasses.DynamicRelation(leftOperand, joinType, rightOperand, onClause);
		}
				
		/// <summary>Creates an DynamicRelation instance.</summary>
		/// <param name="leftOperand">Derived table definition to join as left operand.</param>
		/// <param name="joinType">Join type for the join between the passed in entity and the entity defined by this factory</param>
		/// <param name="rightOperandEntityName">Name of the entity in the right operand. Has to be convertable to LLBLGen Pro type EntityType. </param>
		/// <param name="aliasRightOperand">The alias given to the right operand (the entity, specified by the entityName param).</param>
		/// <param name="onClause">On clause for the relation created.</param>
		/// <returns></returns>
		public override IDynamicRelation CreateDynamicRelation(DerivedTableDefinition leftOperand, JoinHint joinType, string rightOperandEntityName, string aliasRightOperand, IPredicate onClause)
		{
			// Parsing is case-sensitive because ignoreCase is false, and a name that is not an
			// EntityType member makes Enum.Parse throw.
			return new RelationClasses.DynamicRelation(leftOperand, joinType, (EntityType)Enum.Parse(typeof(EntityType), rightOperandEntityName, false), aliasRightOperand, onClause);
		}
				
		/// <summary>Creates an DynamicRelation instance.</summary>
		/// <param name="leftOperandEntityName">Name of the left operand entity. Has to be convertable to LLBLGen Pro type EntityType </param>
		/// <param name="joinType">Join type for the join between the passed in entity and the entity defined by this factory</param>
		/// <param name="rightOperandEntityName">Name of the entity in the right operand. Has to be convertable to LLBLGen Pro type EntityType. </param>
		/// <param name="aliasLeftOperand">The alias given to the left operand (the entity, specified by the entityName param).</param>
		/// <param name="aliasRightOperand">The alias given to the right operand (the entity, specified by the entityName param).</param>
		/// <param name="onClause">On clause for the relation created.</param>
		/// <returns></returns>
		public override IDynamicRelation CreateDynamicRelation(string leftOperandEntityName, JoinHint joinType, string rightOperandEntityName, string aliasLeftOperand, string aliasRightOperand, IPredicate onClause)
		{
			// Both names are parsed case-sensitively, and an unknown name on either side throws
			// before the relation is built.
			return new RelationClasses.DynamicRelation((EntityType)Enum.Parse(typeof(EntityType), leftOperandEntityName, false), joinType, (EntityType)Enum.Parse(typeof(EntityType), rightOperandEntityName, false), aliasLeftOperand, aliasRightOperand, onClause);
		}
				
		/// <summary>Obtains the IInheritanceProvider instance to use for IHierarchyInfoProvider elements.</summary>
		/// <returns>IInheritanceInfoProvider implementation instance to use.</returns>
		public override IInheritanceInfoProvider ObtainInheritanceInfoProviderInstance()
		{
			return InheritanceInfoProviderSingleton.GetInstance();
		}
		
		/// <summary>Gets the entity factory of the entity with the index value as an integer</summary>
		/// <param name="entityTypeValue">The enum value containing the type of the entity for which to get the Factory instance.</param>
		/// <returns></returns>
		/// <remarks>Is used by the fieldvalue array based constructor of the datareaderExtractor object</remarks>
		protected override IEntityFactoryCore GetFactoryImpl(int entityTypeValue)
		{
			// The int is cast to EntityType, so an undefined value reaches
			// GeneralEntityFactory.Create, which returns null, and the GetType call then throws.
			return EntityFactoryFactory.GetFactory((EntityType)entityTypeValue);
		}

		/// <summary>Gets the entity factory of the entity with the entityname passed in.</summary>
		/// <param name="typeOfEntity">An instance of the entity to get the factory for.</param>
		/// <returns></returns>
		protected override IEntityFactoryCore GetFactoryImpl(Type typeOfEntity)
		{
			// This returns null for any type that is not an exact key in the factory map.
			return EntityFactoryFactory.GetFactory(typeOfEntity);
		}
	}
}
