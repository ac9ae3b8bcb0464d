using System;
using System.Collections.Generic;
using SD.LLBLGen.Pro.ORMSupportClasses;
using ALROREX.Infrastructure.DAL;
using ALROREX.Infrastructure.DAL.FactoryClasses;
using ALROREX.Infrastructure.DAL.HelperClasses;
using ALROREX.Infrastructure.DAL.RelationClasses;
using ALROREX.Infrastructure.DAL.EntityClasses;

namespace ALROREX.Infrastructure.DAL.FactoryClasses
{
    /// <summary>Base Factory class for creating individual Entity objects. </summary>
    /// <remarks>Base Factory is used in the codebase for static factory implementation purposes which creates single instances of the factory and one instance of an EntityFields IEntityFields implementation.</remarks>
    [Serializable]
    public class EntityFactoryBase2 : EntityFactoryCore2
    {
        /// <summary>The type name of the entity the factory is for</summary>
        private string _entityName;
	    /// <summary>
	    /// The type value chooses which field set is created. The entity name is used for hierarchy
	    /// lookups by name.
	    /// </summary>
	    private EntityType _typeOfEntity;
        /// <summary>CTor</summary>
        /// <param name="entityName">Name of the entity.</param>
		/// <param name="typeOfEntity">Type of entity.</param>
        public EntityFactoryBase2(string entityName, EntityType typeOfEntity)
        {
			_entityName = entityName;
		    _typeOfEntity = typeOfEntity;
        }

        /// <summary>CreateFields template method of EntityFactory implementation class. Override this method to create your own IEntityFields object (factory) and return it.</summary>
        /// <returns>With the core framework issued EntityFields object.</returns>
        public override IEntityFields2 CreateFields()
        {
            return EntityFieldsFactory.CreateEntityFieldsObject(_typeOfEntity);
        }

        /// <summary>CreateEntityFromEntityTypeValue template method of EntityFactory implementation class. Override this method to create the entityfactory per type case you build an inheritance structure in your dbms schema.</summary>
        /// <param name="entityTypeValue">The entity type value.</param>
        /// <returns>The entity factory to use in the query for the entity which these entityFields are made for.</returns>
        public override IEntity2 CreateEntityFromEntityTypeValue(int entityTypeValue)
        {
			// Rows of a hierarchy are turned into entities through their discriminator value, so a
			// fetch can return subtype instances.
			return GeneralEntityFactory.Create((EntityType)entityTypeValue);
        }

        /// <summary>Creates the hierarchy relations for the entity this factory is for.</summary>
        /// <param name="objectAlias">The object alias to use for the elements in the relations.</param>
        /// <returns>The relations which make up the inheritance hierarchy of the entity.</returns>
        public override IRelationCollection CreateHierarchyRelations(string objectAlias)
        {
            return InheritanceInfoProviderSingleton.GetInstance().GetHierarchyRelations(_entityName, objectAlias);
        }

        /// <summary>Gets the IEntityFactory2 instance of the target entity by using the fieldValues passed in. The entity factory returned will produce the type of entity required based on the field values in the FieldValues array, by using the targetPerEntity hierarchy and its TypeFilterValue's defined in this hierarchy.</summary>
        /// <param name="fieldValues">The field values to use as the type discriminator values.</param>
        /// <param name="entityFieldStartIndexesPerEntity">A dictionary with the entity name of every entity in the hierarchy of this entity instance, with __as the TypeName argument. This dictionary is resolved into startFieldIndex per entity name and is used to retrieve the field values from the fieldValues array.</param>
        /// <returns>the entity factory which builds the required entity instantiated.</returns>
        public override IEntityFactory2 GetEntityFactory(object[] fieldValues, Dictionary<string, int> entityFieldStartIndexesPerEntity)
        {
            // When the field values match no subtype in the hierarchy, this factory itself is used
            // and the base entity type is created.
            return InheritanceInfoProviderSingleton.GetInstance().GetEntityFactory(_entityName, fieldValues, entityFieldStartIndexesPerEntity) ?? (IEntityFactory2)this;
        }

        /// <summary>returns a predicate expression which filters on this entity</summary>
        /// <returns>a predicate expression to apply as a filter in a query</returns>
        public override IPredicateExpression GetEntityTypeFilter(bool negate, string objectAlias)
        {
            // The filter goes through ForEntityName, so a subclass that overrides that name also
            // changes the filter.
            return InheritanceInfoProviderSingleton.GetInstance().GetEntityTypeFilter(ForEntityName, objectAlias, negate);
        }

         /// <summary>Returns the type name for which this entity factory is.</summary>
        /// <value>type name</value>
        public override string ForEntityName
        {
            get { return _entityName; }
        }
    }
}
