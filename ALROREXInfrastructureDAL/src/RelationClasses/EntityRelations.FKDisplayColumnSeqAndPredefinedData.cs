using System.Collections.Generic;

namespace ALROREX.Infrastructure.DAL.RelationClasses
{
	/// <summary>Implements the relations factory for the entity: Schema_WR_FKDisplayColumnSeq. </summary>
	public class Schema_WR_FKDisplayColumnSeqRelations: Schema_WRColumnBaseRelations
	{
		/// <summary>CTor</summary>
		public Schema_WR_FKDisplayColumnSeqRelations()
		{
		}

		/// <summary>Gets all relations of the Schema_WR_FKDisplayColumnSeqEntity as a list of IEntityRelation objects.</summary>
		/// <remarks>Used by the UnitOfWork and DataAccessAdapter objects for entity-inheritance handling.</remarks>
		public override List<SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation> GetAllRelations()
		{
			// The base list holds the relations this entity inherits from Schema_WRColumnBase,
			// including the ColumnID relation overridden below. Only FKColumnID, which exists on
			// this subtype alone, is added here, so the inheritance handling sees each relation
			// once.
			List<SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation> toReturn = base.GetAllRelations();
			toReturn.Add(this.Schema_ColumnBaseEntityUsingFKColumnID);
			return toReturn;
		}

		/// <summary>Returns a new IEntityRelation object, between Schema_WR_FKDisplayColumnSeqEntity and View_SubViewEntity over the 1:n relation they have, using the relation between the fields:
		/// Schema_WR_FKDisplayColumnSeq.ID - View_SubView.SubFKColumnID
		/// </summary>
		public override SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation View_SubViewEntityUsingSubFKColumnID
		{
			get
			{
				// A new relation object is built on every get, so a caller can change the one it
				// receives without affecting later callers. Here this entity is the PK side, and
				// the flag is true, unlike the m:1 relations below, where it is false.
				SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation relation  = new SD.LLBLGen.Pro.ORMSupportClasses.EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany, "View_SubView_CollectionVia_SubFKColumnID", true);
				// The PK-side field comes first and the FK-side field second. Swapping them would
				// reverse the join direction.
				relation.AddEntityFieldPair(ALROREX.Infrastructure.DAL.HelperClasses.Schema_WR_FKDisplayColumnSeqFields.ID, ALROREX.Infrastructure.DAL.HelperClasses.View_SubViewFields.SubFKColumnID);
				// In each relation of this factory, the second argument is true only for
				// Schema_WR_FKDisplayColumnSeqEntity, this factory's own entity. The other entity
				// always gets false.
				relation.InheritanceInfoPkSideEntity = ALROREX.Infrastructure.DAL.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("Schema_WR_FKDisplayColumnSeqEntity", true);
				relation.InheritanceInfoFkSideEntity = ALROREX.Infrastructure.DAL.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("View_SubViewEntity", false);
				return relation;
			}
		}
		
		/// <summary>Returns a new IEntityRelation object, between Schema_WR_FKDisplayColumnSeqEntity and Schema_ColumnBaseEntity over the m:1 relation they have, using the relation between the fields:
		/// Schema_ColumnBase.ID - Schema_WR_FKDisplayColumnSeq.FKColumnID
		/// </summary>
		public virtual SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation Schema_ColumnBaseEntityUsingFKColumnID
		{
			get
			{
				// This is a separate relation from ColumnID_To_Schema_ColumnBase, although both
				// point at Schema_ColumnBase. Its distinct name is what lets both joins coexist in
				// one query.
				SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation relation  = new SD.LLBLGen.Pro.ORMSupportClasses.EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne, "FKColumnID_To_Schema_ColumnBase", false);
				relation.AddEntityFieldPair(ALROREX.Infrastructure.DAL.HelperClasses.Schema_ColumnBaseFields.ID, ALROREX.Infrastructure.DAL.HelperClasses.Schema_WR_FKDisplayColumnSeqFields.FKColumnID);
				relation.InheritanceInfoPkSideEntity = ALROREX.Infrastructure.DAL.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("Schema_ColumnBaseEntity", false);
				relation.InheritanceInfoFkSideEntity = ALROREX.Infrastructure.DAL.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("Schema_WR_FKDisplayColumnSeqEntity", true);
				return relation;
			}
		}

		/// <summary>Returns a new IEntityRelation object, between Schema_WR_FKDisplayColumnSeqEntity and Schema_ColumnBaseEntity over the m:1 relation they have, using the relation between the fields:
		/// Schema_ColumnBase.ID - Schema_WR_FKDisplayColumnSeq.ColumnID
		/// </summary>
		public override SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation Schema_ColumnBaseEntityUsingColumnID
		{
			get
			{
				// This override keeps the inherited ColumnID relation but makes
				// Schema_WR_FKDisplayColumnSeqEntity the FK side, so joins from the subtype
				// resolve to its own inheritance info.
				SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation relation  = new SD.LLBLGen.Pro.ORMSupportClasses.EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne, "ColumnID_To_Schema_ColumnBase", false);
				relation.AddEntityFieldPair(ALROREX.Infrastructure.DAL.HelperClasses.Schema_ColumnBaseFields.ID, ALROREX.Infrastructure.DAL.HelperClasses.Schema_WR_FKDisplayColumnSeqFields.ColumnID);
				relation.InheritanceInfoPkSideEntity = ALROREX.Infrastructure.DAL.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("Schema_ColumnBaseEntity", false);
				relation.InheritanceInfoFkSideEntity = ALROREX.Infrastructure.DAL.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("Schema_WR_FKDisplayColumnSeqEntity", true);
				return relation;
			}
		}

		/// <summary>Returns a new IEntityRelation object, between Schema_WR_FKDisplayColumnSeqEntity and its supertype Schema_WRColumnBaseEntity, using the relation between the fields:
		/// Schema_WRColumnBase.ID - Schema_WR_FKDisplayColumnSeq.ID
		/// </summary>
		internal SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation RelationToSuperTypeSchema_WRColumnBaseEntity
		{
			get
			{
				// No name is given, and the pair maps ID onto ID. The subtype row shares its
				// primary key with its supertype row, which makes the relation one-to-one.
				SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation relation = new SD.LLBLGen.Pro.ORMSupportClasses.EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToOne, false);
				relation.AddEntityFieldPair(ALROREX.Infrastructure.DAL.HelperClasses.Schema_WRColumnBaseFields.ID, ALROREX.Infrastructure.DAL.HelperClasses.Schema_WR_FKDisplayColumnSeqFields.ID);
				// This flag marks the relation as the supertype link rather than an ordinary
				// association. It is only reachable through GetSuperTypeRelation.
				relation.IsHierarchyRelation = true;
				return relation;
			}
		}

		/// <summary>Returns the relation object the entity, to which this relation factory belongs, has with the subtype with the specified name</summary>
		/// <param name="subTypeEntityName">name of direct subtype which is a subtype of the current entity through the relation to return.</param>
		/// <returns>relation which makes the current entity a supertype of the subtype entity with the name specified, or null if not applicable/found</returns>
		public override SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation GetSubTypeRelation(string subTypeEntityName)
		{
			// This entity has no subtypes, so every name, including null, gives null.
			return null;
		}

		/// <summary>Returns the relation object the entity, to which this relation factory belongs, has with its supertype, if applicable.</summary>
		/// <returns>relation which makes the current entity a subtype of its supertype entity or null if not applicable/found</returns>
		public override SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation GetSuperTypeRelation()
		{
			// Each call returns a freshly built relation.
			return this.RelationToSuperTypeSchema_WRColumnBaseEntity;
		}

		#region Included code


		#endregion
	}
	
	/// <summary>Implements the relations factory for the entity: Schema_PredefinedData. </summary>
	public class Schema_PredefinedDataRelations
	{
		/// <summary>CTor</summary>
		public Schema_PredefinedDataRelations()
		{
		}

		/// <summary>Gets all relations of the Schema_PredefinedDataEntity as a list of IEntityRelation objects.</summary>
		/// <remarks>Used by the UnitOfWork and DataAccessAdapter objects for entity-inheritance handling.</remarks>
		public virtual List<SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation> GetAllRelations()
		{
			// This class has no relations base class, so the list holds only its single m:1
			// relation to Schema_DEColumn.
			return new List<SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation>() { this.Schema_DEColumnEntityUsingColumnID};
		}

		/// <summary>Returns a new IEntityRelation object, between Schema_PredefinedDataEntity and Schema_DEColumnEntity over the m:1 relation they have, using the relation between the fields:
		/// Schema_DEColumn.ID - Schema_PredefinedData.ColumnID
		/// </summary>
		public virtual SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation Schema_DEColumnEntityUsingColumnID
		{
			get
			{
				SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation relation  = new SD.LLBLGen.Pro.ORMSupportClasses.EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne, "ColumnID_To_Schema_DEColumn", false);
				relation.AddEntityFieldPair(ALROREX.Infrastructure.DAL.HelperClasses.Schema_DEColumnFields.ID, ALROREX.Infrastructure.DAL.HelperClasses.Schema_PredefinedDataFields.ColumnID);
				relation.InheritanceInfoPkSideEntity = ALROREX.Infrastructure.DAL.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("Schema_DEColumnEntity", false);
				// The entity is not in a hierarchy of its own, yet inheritance info is still
				// requested for it with true, matching the pattern used for the FK-side entity in
				// the other factory.
				relation.InheritanceInfoFkSideEntity = ALROREX.Infrastructure.DAL.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("Schema_PredefinedDataEntity", true);
				return relation;
			}
		}

		/// <summary>Returns the relation object the entity, to which this relation factory belongs, has with the subtype with the specified name</summary>
		/// <param name="subTypeEntityName">name of direct subtype which is a subtype of the current entity through the relation to return.</param>
		/// <returns>relation which makes the current entity a supertype of the subtype entity with the name specified, or null if not applicable/found</returns>
		public virtual SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation GetSubTypeRelation(string subTypeEntityName)
		{
			// The entity has no subtypes, so the result is always null.
			return null;
		}

		/// <summary>Returns the relation object the entity, to which this relation factory belongs, has with its supertype, if applicable.</summary>
		/// <returns>relation which makes the current entity a subtype of its supertype entity or null if not applicable/found</returns>
		public virtual SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation GetSuperTypeRelation()
		{
			// The entity has no supertype. Callers must handle null here.
			return null;
		}
		
		#region Included code

	
		#endregion
	}
}
