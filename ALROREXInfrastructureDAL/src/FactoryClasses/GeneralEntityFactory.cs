namespace ALROREX.Infrastructure.DAL.FactoryClasses
{
	using System;
	using System.Collections.Generic;

	using SD.LLBLGen.Pro.ORMSupportClasses;
	using ALROREX.Infrastructure.DAL;
	using ALROREX.Infrastructure.DAL.HelperClasses;
	using ALROREX.Infrastructure.DAL.RelationClasses;

	/// <summary>Class which is used as the general entity factory. Produces all types of entities. Obsolete, use the individual entity factories instead.</summary>
	[Serializable()]
	public class GeneralEntityFactory
	{
		/// <summary>Creates a new IEntity2 object with the entityname passed in</summary>
		/// <param name="entityTypeToCreate">Name of the entity.</param>
		/// <returns>IEntity object with the type specified.</returns>		
		public static IEntity2 Create(EntityType entityTypeToCreate)
		{
			IEntityFactory2 factory = null;
			switch(entityTypeToCreate)
			{
				case EntityType.ACL_AllowDenyEntity:
					factory = new ACL_AllowDenyEntityFactory();
					break;
				case EntityType.ACL_DomainEntity:
					factory = new ACL_DomainEntityFactory();
					break;
				case EntityType.ACL_NodeEntity:
					factory = new ACL_NodeEntityFactory();
					break;
				case EntityType.ACL_PermissionEntity:
					factory = new ACL_PermissionEntityFactory();
					break;
				case EntityType.ACL_RoleEntity:
					factory = new ACL_RoleEntityFactory();
					break;
				case EntityType.ACL_RoleInRoleEntity:
					factory = new ACL_RoleInRoleEntityFactory();
					break;
				case EntityType.ACL_UserEntity:
					factory = new ACL_UserEntityFactory();
					break;
				case EntityType.ACL_UserInRoleEntity:
					factory = new ACL_UserInRoleEntityFactory();
					break;
				case EntityType.ACL3_AllowDenyEntity:
					factory = new ACL3_AllowDenyEntityFactory();
					break;
				case EntityType.ACL3_NodesEntity:
					factory = new ACL3_NodesEntityFactory();
					break;
				case EntityType.DACL_AllowDenyFieldEntity:
					factory = new DACL_AllowDenyFieldEntityFactory();
					break;
				case EntityType.DACL_AllowDenyTableEntity:
					factory = new DACL_AllowDenyTableEntityFactory();
					break;
				case EntityType.DACL_FieldEntity:
					factory = new DACL_FieldEntityFactory();
					break;
				case EntityType.DACL_QuickSetEntity:
					factory = new DACL_QuickSetEntityFactory();
					break;
				case EntityType.DACL_TableEntity:
					factory = new DACL_TableEntityFactory();
					break;
				case EntityType.DACL_TableInQuickSetEntity:
					factory = new DACL_TableInQuickSetEntityFactory();
					break;
				case EntityType.Data_DynCellEntity:
					factory = new Data_DynCellEntityFactory();
					break;
				case EntityType.Data_DynRowEntity:
					factory = new Data_DynRowEntityFactory();
					break;
				case EntityType.Data_ExtCellEntity:
					factory = new Data_ExtCellEntityFactory();
					break;
				case EntityType.Data_ExtRowEntity:
					factory = new Data_ExtRowEntityFactory();
					break;
				case EntityType.Profile_CodeProfileEntity:
					factory = new Profile_CodeProfileEntityFactory();
					break;
				case EntityType.Profile_GroupByColumnSeqEntity:
					factory = new Profile_GroupByColumnSeqEntityFactory();
					break;
				case EntityType.Profile_HiddenColumnEntity:
					factory = new Profile_HiddenColumnEntityFactory();
					break;
				case EntityType.Profile_OrderByColumnSeqEntity:
					factory = new Profile_OrderByColumnSeqEntityFactory();
					break;
				case EntityType.Profile_ProfileEntity:
					factory = new Profile_ProfileEntityFactory();
					break;
				case EntityType.Profile_ReOrderColumnEntity:
					factory = new Profile_ReOrderColumnEntityFactory();
					break;
				case EntityType.Schema_ColumnBaseEntity:
					factory = new Schema_ColumnBaseEntityFactory();
					break;
				case EntityType.Schema_DEColumnEntity:
					factory = new Schema_DEColumnEntityFactory();
					break;
				case EntityType.Schema_DynTableEntity:
					factory = new Schema_DynTableEntityFactory();
					break;
				case EntityType.Schema_ExtTableEntity:
					factory = new Schema_ExtTableEntityFactory();
					break;
				case EntityType.Schema_FixedColumnEntity:
					factory = new Schema_FixedColumnEntityFactory();
					break;
				case EntityType.Schema_PredefinedDataEntity:
					factory = new Schema_PredefinedDataEntityFactory();
					break;
				case EntityType.Schema_TableBaseEntity:
					factory = new Schema_TableBaseEntityFactory();
					break;
				case EntityType.Schema_WR_FKDisplayColumnSeqEntity:
					factory = new Schema_WR_FKDisplayColumnSeqEntityFactory();
					break;
				case EntityType.Schema_WR_TableDefaultDisplayEntity:
					factory = new Schema_WR_TableDefaultDisplayEntityFactory();
					break;
				case EntityType.Schema_WR_UniqueColumnEntity:
					factory = new Schema_WR_UniqueColumnEntityFactory();
					break;
				case EntityType.Schema_WRColumnBaseEntity:
					factory = new Schema_WRColumnBaseEntityFactory();
					break;
				case EntityType.View_SubViewEntity:
					factory = new View_SubViewEntityFactory();
					break;
				case EntityType.View_ViewEntity:
					factory = new View_ViewEntityFactory();
					break;
				case EntityType.View_WR_ColumnEntity:
					factory = new View_WR_ColumnEntityFactory();
					break;
				case EntityType.View_WR_GroupByColumnSeqEntity:
					factory = new View_WR_GroupByColumnSeqEntityFactory();
					break;
				case EntityType.View_WR_OrderByColumnSeqEntity:
					factory = new View_WR_OrderByColumnSeqEntityFactory();
					break;
				case EntityType.View_WR_RefColumnChainEntity:
					factory = new View_WR_RefColumnChainEntityFactory();
					break;

				default:
					break;
			}
			IEntity2 toReturn = null;
			if(factory!=null)
			{
				toReturn = factory.Create();
			}
			return toReturn;
		}
	}	

#if !CF

	/// <summary>
	/// Provides factory methods for entity factories for all available entitytypes
	/// </summary>
	[Serializable()]
	public static class EntityFactoryFactory 

    {
        private static Dictionary<Type, IEntityFactory2> _factoryPerType;

        /// <summary>
        /// Initializes the <see cref="EntityFactoryFactory" /> class. Inits the entity factories available
        /// </summary>
        static EntityFactoryFactory()
        {
            _factoryPerType = new Dictionary<Type, IEntityFactory2>();
            Array entityTypeEnumValues = Enum.GetValues(typeof(EntityType));
            foreach (int entityTypeValue in entityTypeEnumValues)
            {
                var element = GeneralEntityFactory.Create((EntityType)entityTypeValue);
                _factoryPerType.Add(element.GetType(), element.GetEntityFactory());
            }
        }

        /// <summary>
        /// retrieves the factory for the entity described by typeOfEntity
        /// </summary>
        /// <param name="typeOfEntity">Type of entity.</param>
        /// <returns>requested entity factory</returns>
        public static IEntityFactory2 GetFactory(Type typeOfEntity)
        {
            IEntityFactory2 toReturn = null;
            _factoryPerType.TryGetValue(typeOfEntity, out toReturn);

            return toReturn;
        }

        /// <summary>
        /// retrieves the factory for the entity described by typeOfEntity
        /// </summary>
        /// <param name="typeOfEntity"> The type of entity.</param>
        /// <returns>requested entity factory</returns>
        public static IEntityFactory2 GetFactory(EntityType typeOfEntity)
        {
            return GetFactory(GeneralEntityFactory.Create(typeOfEntity).GetType());
        }
    }

#endif

	/// <summary>Element creator for creating the factory objects</summary>
	public class ElementCreator : ElementCreatorBase, IElementCreator2
	{
		#region Methods

		/// <summary> Gets the factory of the entity with the EntityType specified</summary>
		/// <param name="entityTypeValue">The value of the entitytype enum which represents the entity for which to retrieve the factory</param>
		/// <returns>Factory to produce entities of the type specified.</returns>
		public IEntityFactory2 GetFactory(int entityTypeValue)
		{
			return (IEntityFactory2)this.GetFactoryImpl(entityTypeValue);
		}


		/// <summary>
		/// Gets the factory of the entity of the entity type represented by type. Type has to be of type IEntity.
		/// </summary>
		/// <param name="typeOfEntity">The type of entity.</param>
		/// <returns>
		/// Factory to produce entities of the type specified.
		/// </returns>
		/// <exception cref="ArgumentException">The type doesn't represent an entitytype</exception>
		public IEntityFactory2 GetFactory(Type typeOfEntity)
		{
			return (IEntityFactory2)this.GetFactoryImpl(typeOfEntity);
		}

		/// <summary>Creates an empty IEntityFields implementing object.</summary>
		/// <param name="numberOfFields">The number of fields for the resultset</param>
		/// <returns>Empty ResultsetFields object</returns>
		public IEntityFields2 CreateResultsetFields(int numberOfFields)
		{
			return new ResultsetFields(numberOfFields);
		}

		/// <summary>Creates a new DynamicRelation object which doesn't contain a JoinHint and onclause.</summary>
		/// <param name="leftOperand">Derived table definition for the left operand of a resultset table definition.</param>
		/// <returns>Empty DynamicRelation object.</returns>
		public override IDynamicRelation CreateDynamicRelation(DerivedTableDefinition leftOperand)
		{
			return new DynamicRelation(leftOperand);
		}

		/// <summary>Creates a new DynamicRelation object which contains a JoinHint and a onclause, but no alias for the right operand. The operands are Derived table definitions.</summary>
		/// <param name="leftOperand">Derived table definition for the left operand of a resultset table definition.</param>
		/// <param name="joinType">Join type.</param>
		/// <param name="rightOperand">Derived table definition for the right operand of a resultset table definition.</param>
		/// <param name="onClause">Join clause.</param>
		/// <returns>Empty DynamicRelation object.</returns>
		public override IDynamicRelation CreateDynamicRelation(DerivedTableDefinition leftOperand, JoinHint joinType, DerivedTableDefinition rightOperand, IPredicate onClause)
		{
			return new DynamicRelation(leftOperand, joinType, rightOperand, onClause);
		}

		/// <summary>Creates a new DynamicRelation object which contains a JoinHint, an alias for the right operand and an onclause. The left operand is a derived table defintion.</summary>
		/// <param name="leftOperand">Derived table definition for the left operand of a resultset table definition.</param>
		/// <param name="joinType">Join type.</param>
		/// <param name="rightOperandEntityName">Name of the right operand entity.</param>
		/// <param name="aliasRightOperand">Alias of the right operand.</param>
		/// <param name="onClause">Join clause.</param>
		/// <returns>Empty DynamicRelation object.</returns>
		public override IDynamicRelation CreateDynamicRelation(DerivedTableDefinition leftOperand, JoinHint joinType, string rightOperandEntityName, string aliasRightOperand, IPredicate onClause)
		{
			return new DynamicRelation(leftOperand, joinType, (EntityType)Enum.Parse(typeof(EntityType), rightOperandEntityName), aliasRightOperand, onClause);
		}

		/// <summary>Creates a new DynamicRelation object which contains a JoinHint, aliases for both operands (both aren't derived tables) and an onclause.</summary>
		/// <param name="leftOperandEntityName">Name of the left operand entity.</param>
		/// <param name="joinType">Join type.</param>
		/// <param name="rightOperandEntityName">Name of the right operand entity.</param>
		/// <param name="aliasLeftOperand">Alias of the left operand.</param>
		/// <param name="aliasRightOperand">Alias of the right operand.</param>
		/// <param name="onClause">Join clause.</param>
		/// <returns>Empty DynamicRelation object.</returns>
		public override IDynamicRelation CreateDynamicRelation(string leftOperandEntityName, JoinHint joinType, string rightOperandEntityName, string aliasLeftOperand, string aliasRightOperand, IPredicate onClause)
		{
			return new DynamicRelation((EntityType)Enum.Parse(typeof(EntityType), leftOperandEntityName), joinType, (EntityType)Enum.Parse(typeof(EntityType), rightOperandEntityName), aliasLeftOperand, aliasRightOperand, onClause);
		}

		/// <summary>Creates a new IInheritanceInfoProvider instance.</summary>
		/// <returns>Empty InheritanceInfoProvider instance</returns>
		public override IInheritanceInfoProvider ObtainInheritanceInfoProviderInstance()
		{
			return ALROREX.Infrastructure.DAL.HelperClasses.InheritanceInfoProviderSingleton.GetInstance();
		}

		/// <summary>Retrieves a specific entity factory object specified by the entityTypeValue. Method used by EntityFactoryCache2.</summary>
		/// <param name="entityTypeValue">The value of the entitytype enum which represents the entity for which to retrieve the factory</param>
		/// <returns>Factory object</returns>
		protected override IEntityFactoryCore GetFactoryImpl(int entityTypeValue)
		{
			return ALROREX.Infrastructure.DAL.FactoryClasses.EntityFactoryFactory.GetFactory((ALROREX.Infrastructure.DAL.EntityType)entityTypeValue);
		}

		/// <summary>Retrieves a specific entity factory object specified by the typeOfEntity. Method used by EntityFactoryCache2.</summary>
		/// <param name="typeOfEntity">Type of entity for which to retrieve the factory</param>
		/// <returns>Factory object</returns>
		protected override IEntityFactoryCore GetFactoryImpl(Type typeOfEntity)
		{
			return ALROREX.Infrastructure.DAL.FactoryClasses.EntityFactoryFactory.GetFactory(typeOfEntity);
		}

		#endregion
	}
}
