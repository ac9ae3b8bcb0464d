// Stand-in for LLBLGen Pro's ORMSupportClasses by Solutions Design, which no package registry here serves: only what this project calls.
using System;
using System.Collections.Generic;

namespace SD.LLBLGen.Pro.ORMSupportClasses
{
	/// <summary>Produces entities of one entity type.</summary>
	public interface IEntityFactoryCore
	{
		string ForEntityName { get; }
	}

	/// <summary>Produces adapter entities of one entity type, their fields and collections.</summary>
	public interface IEntityFactory2 : IEntityFactoryCore
	{
		IEntity2 Create();
		IEntity2 Create(IEntityFields2 fields);
		IEntityFields2 CreateFields();
		/// <summary>Fields of the entity and of all its subtypes.</summary>
		IEntityFields2 CreateHierarchyFields();
		IEntityCollection2 CreateEntityCollection();
		IEntity2 CreateEntityFromEntityTypeValue(int entityTypeValue);
		IRelationCollection CreateHierarchyRelations(string objectAlias);
		IEntityFactory2 GetEntityFactory(object[] fieldValues, Dictionary<string, int> entityFieldStartIndexesPerEntity);
		IPredicateExpression GetEntityTypeFilter(bool negate, string objectAlias);
	}

	/// <summary>Base of the generated entity factories.</summary>
	[Serializable]
	public abstract class EntityFactoryCore2 : IEntityFactory2
	{
		public abstract string ForEntityName { get; }
		public abstract IEntityFields2 CreateFields();

		/// <summary>Overridden by the factory of each entity type, which knows the entity class.</summary>
		public virtual IEntity2 Create()
		{
			throw new NotSupportedException("The factory for " + ForEntityName + " doesn't create entities itself.");
		}

		/// <summary>Overridden by the factory of each entity type, which knows the entity class.</summary>
		public virtual IEntity2 Create(IEntityFields2 fields)
		{
			throw new NotSupportedException("The factory for " + ForEntityName + " doesn't create entities itself.");
		}

		public virtual IEntityCollection2 CreateEntityCollection()
		{
			return new EntityCollectionNonGeneric(this);
		}

		public virtual IEntityFields2 CreateHierarchyFields()
		{
			return CreateFields();
		}

		public virtual IEntity2 CreateEntityFromEntityTypeValue(int entityTypeValue)
		{
			return null;
		}

		public virtual IRelationCollection CreateHierarchyRelations(string objectAlias)
		{
			return new RelationCollection();
		}

		public virtual IEntityFactory2 GetEntityFactory(object[] fieldValues, Dictionary<string, int> entityFieldStartIndexesPerEntity)
		{
			return this;
		}

		public virtual IPredicateExpression GetEntityTypeFilter(bool negate, string objectAlias)
		{
			return null;
		}
	}

	/// <summary>One shared instance per entity factory type.</summary>
	public static class EntityFactoryCache2
	{
		private static readonly Dictionary<Type, IEntityFactory2> _factories = new Dictionary<Type, IEntityFactory2>();

		public static IEntityFactory2 GetEntityFactory(Type factoryType)
		{
			if(factoryType == null)
			{
				throw new ArgumentNullException("factoryType");
			}
			lock(_factories)
			{
				IEntityFactory2 toReturn;
				if(!_factories.TryGetValue(factoryType, out toReturn))
				{
					toReturn = (IEntityFactory2)Activator.CreateInstance(factoryType);
					_factories.Add(factoryType, toReturn);
				}
				return toReturn;
			}
		}
	}

	/// <summary>Creates the elements (factories, resultset fields, dynamic relations) a query over a generated project needs.</summary>
	public interface IElementCreator2
	{
		IEntityFactory2 GetFactory(int entityTypeValue);
		IEntityFactory2 GetFactory(Type typeOfEntity);
		IEntityFields2 CreateResultsetFields(int numberOfFields);
		IDynamicRelation CreateDynamicRelation(DerivedTableDefinition leftOperand);
		IDynamicRelation CreateDynamicRelation(DerivedTableDefinition leftOperand, JoinHint joinType, DerivedTableDefinition rightOperand, IPredicate onClause);
		IDynamicRelation CreateDynamicRelation(DerivedTableDefinition leftOperand, JoinHint joinType, string rightOperandEntityName, string aliasRightOperand, IPredicate onClause);
		IDynamicRelation CreateDynamicRelation(string leftOperandEntityName, JoinHint joinType, string rightOperandEntityName, string aliasLeftOperand, string aliasRightOperand, IPredicate onClause);
		IInheritanceInfoProvider ObtainInheritanceInfoProviderInstance();
	}

	/// <summary>Base of the generated ElementCreator classes.</summary>
	[Serializable]
	public abstract class ElementCreatorBase
	{
		protected abstract IEntityFactoryCore GetFactoryImpl(int entityTypeValue);
		protected abstract IEntityFactoryCore GetFactoryImpl(Type typeOfEntity);
		public abstract IDynamicRelation CreateDynamicRelation(DerivedTableDefinition leftOperand);
		public abstract IDynamicRelation CreateDynamicRelation(DerivedTableDefinition leftOperand, JoinHint joinType, DerivedTableDefinition rightOperand, IPredicate onClause);
		public abstract IDynamicRelation CreateDynamicRelation(DerivedTableDefinition leftOperand, JoinHint joinType, string rightOperandEntityName, string aliasRightOperand, IPredicate onClause);
		public abstract IDynamicRelation CreateDynamicRelation(string leftOperandEntityName, JoinHint joinType, string rightOperandEntityName, string aliasLeftOperand, string aliasRightOperand, IPredicate onClause);
		public abstract IInheritanceInfoProvider ObtainInheritanceInfoProviderInstance();
	}
}
