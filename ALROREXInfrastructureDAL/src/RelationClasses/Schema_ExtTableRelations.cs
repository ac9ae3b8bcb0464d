using System.Collections.Generic;
using SD.LLBLGen.Pro.ORMSupportClasses;
using ALROREX.Infrastructure.DAL;
using ALROREX.Infrastructure.DAL.FactoryClasses;
using ALROREX.Infrastructure.DAL.HelperClasses;
using SD.LLBLGen.Pro.LinqSupportClasses;

namespace ALROREX.Infrastructure.DAL.RelationClasses
{
	/// <summary>Implements the relations factory for the entity: Schema_ExtTable. </summary>
	public class Schema_ExtTableRelations : Schema_TableBaseRelations
	{
		/// <summary>CTor</summary>
		public Schema_ExtTableRelations()
		{
		}

		/// <summary>Gets all relations of the Schema_ExtTableEntity as a list of IEntityRelation objects.</summary>
		/// <returns>List of IEntityRelation objects</returns>
		public override List<IEntityRelation> GetAllRelations()
		{
			// Starts from the supertype's list so inherited relations stay included, then adds the
			// one relation only this subtype defines.
			List<IEntityRelation> toReturn = base.GetAllRelations();
			toReturn.Add(this.Data_ExtRowEntityUsingTableID);
			return toReturn;
		}
		
		/// <summary>Returns a new IEntityRelation object, between Schema_ExtTableEntity and Data_ExtRowEntity over the 1:n relation they have, using the relation between the fields: Schema_ExtTable.ID - Data_ExtRow.TableID</summary>
		public virtual IEntityRelation Data_ExtRowEntityUsingTableID
		{
			get
			{
				// Each call builds a new relation object, so changes made to a returned relation
				// do not affect later calls.
				IEntityRelation relation = new EntityRelation(global::SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany, "Data_ExtRow_CollectionVia_TableID", true);
				relation.AddEntityFieldPair(Schema_ExtTableFields.ID, Data_ExtRowFields.TableID);
				// The primary-key side is looked up with true and the foreign-key side with false;
				// both sides use the same flags in every relation below.
				relation.InheritanceInfoPkSideEntity = global::ALROREX.Infrastructure.DAL.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("Schema_ExtTableEntity", true);
				relation.InheritanceInfoFkSideEntity = global::ALROREX.Infrastructure.DAL.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("Data_ExtRowEntity", false);
				return relation;				
			}
		}

		/// <summary>Returns a new IEntityRelation object, between Schema_ExtTableEntity and Schema_ColumnBaseEntity over the 1:n relation they have, using the relation between the fields: Schema_ExtTable.ID - Schema_ColumnBase.TableID</summary>
		public override IEntityRelation Schema_ColumnBaseEntityUsingTableID
		{
			get
			{
				// Overrides the base relation so the primary-key side is this subtype's ID field
				// rather than the supertype's, keeping the same relation name.
				IEntityRelation relation = new EntityRelation(global::SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany, "Schema_ColumnBase_CollectionVia_TableID", true);
				relation.AddEntityFieldPair(Schema_ExtTableFields.ID, Schema_ColumnBaseFields.TableID);
				relation.InheritanceInfoPkSideEntity = global::ALROREX.Infrastructure.DAL.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("Schema_ExtTableEntity", true);
				relation.InheritanceInfoFkSideEntity = global::ALROREX.Infrastructure.DAL.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("Schema_ColumnBaseEntity", false);
				return relation;				
			}
		}

		/// <summary>Returns a new IEntityRelation object, between Schema_ExtTableEntity and Schema_DEColumnEntity over the 1:n relation they have, using the relation between the fields: Schema_ExtTable.ID - Schema_DEColumn.ForeignTableID</summary>
		public override IEntityRelation Schema_DEColumnEntityUsingForeignTableID
		{
			get
			{
				IEntityRelation relation = new EntityRelation(global::SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany, "Schema_DEColumn_CollectionVia_ForeignTableID", true);
				relation.AddEntityFieldPair(Schema_ExtTableFields.ID, Schema_DEColumnFields.ForeignTableID);
				relation.InheritanceInfoPkSideEntity = global::ALROREX.Infrastructure.DAL.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("Schema_ExtTableEntity", true);
				relation.InheritanceInfoFkSideEntity = global::ALROREX.Infrastructure.DAL.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("Schema_DEColumnEntity", false);
				return relation;				
			}
		}

		/// <summary>Returns a new IEntityRelation object, between Schema_ExtTableEntity and View_ViewEntity over the 1:n relation they have, using the relation between the fields: Schema_ExtTable.ID - View_View.TableID</summary>
		public override IEntityRelation View_ViewEntityUsingTableID
		{
			get
			{
				IEntityRelation relation = new EntityRelation(global::SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany, "View_View_CollectionVia_TableID", true);
				relation.AddEntityFieldPair(Schema_ExtTableFields.ID, View_ViewFields.TableID);
				relation.InheritanceInfoPkSideEntity = global::ALROREX.Infrastructure.DAL.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("Schema_ExtTableEntity", true);
				relation.InheritanceInfoFkSideEntity = global::ALROREX.Infrastructure.DAL.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("View_ViewEntity", false);
				return relation;				
			}
		}
		
		/// <summary>Returns a new IEntityRelation object, between Schema_ExtTableEntity and Schema_TableBaseEntity over the 1:1 (hierarchy) relation they have, using the relation between the fields: Schema_ExtTable.ID - Schema_TableBase.ID</summary>
		internal IEntityRelation RelationToSuperTypeSchema_TableBaseEntity
		{
			get
			{
				// The supertype side is the primary-key side here, so the field pair below is
				// given as Schema_TableBase.ID first and Schema_ExtTable.ID second, the reverse
				// order of the other relations in this class.
				IEntityRelation relation = new EntityRelation(global::SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToOne, false);
				relation.AddEntityFieldPair(Schema_TableBaseFields.ID, Schema_ExtTableFields.ID);
				// Marks this as the inheritance link between the subtype's and supertype's rows
				// that share the same ID, not as a navigable relation with a field name, which is
				// why no name is given to the constructor.
				relation.IsHierarchyRelation = true;
				return relation;
			}
		}

		/// <summary>Returns the relation object the entity, to which this relation factory belongs, has with the subtype with the specified name</summary>
		/// <param name="subTypeEntityName">name of direct subtype which is a subtype of the current entity through the relation to return.</param>
		/// <returns>relation which makes the current entity a supertype of the subtype entity with the name specified, or null if not applicable/found</returns>
		public override IEntityRelation GetSubTypeRelation(string subTypeEntityName)
		{
			// No entity is a subtype of Schema_ExtTable, so there is never a subtype relation to
			// return for any name.
			return null;
		}

		/// <summary>Returns the relation object the entity, to which this relation factory belongs, has with its supertype, if applicable.</summary>
		/// <returns>relation which makes the current entity a subtype of its supertype entity or null if not applicable/found</returns>
		public override IEntityRelation GetSuperTypeRelation()
		{
			// Gives the mapper the join to Schema_TableBase so the inherited fields can be fetched
			// and saved together with this entity's own.
			return this.RelationToSuperTypeSchema_TableBaseEntity;
		}
	}
}
