namespace ALROREX.Infrastructure.DAL.RelationClasses {
	using System.Collections.Generic;
	using SD.LLBLGen.Pro.ORMSupportClasses;
	using ALROREX.Infrastructure.DAL;
	using ALROREX.Infrastructure.DAL.FactoryClasses;
	using ALROREX.Infrastructure.DAL.HelperClasses;

	/// <summary>
	/// Implements the relations factory for the entity: DEColumn. 
	/// </summary>
	public class Schema_DEColumnRelations: Schema_ColumnBaseRelations
	{
		/// <summary>CTor</summary>
		public Schema_DEColumnRelations()
		{
		}

		/// <summary>Gets all relations of the Schema_DEColumnEntity as a list of IEntityRelation objects.</summary>
		/// <returns>a list of IEntityRelation objects</returns>
		public override List<IEntityRelation> GetAllRelations()
		{
			// The base list comes first and is extended, so this type's joins are added after
			// those inherited from the column base. The display-sequence, report-column and
			// owning-table relations are not added here because the base list already covers them
			// and the overrides below redefine them for this type.
			List<IEntityRelation> toReturn = base.GetAllRelations();
			toReturn.Add(this.Data_DynCellEntityUsingColumnID);
			toReturn.Add(this.Data_ExtCellEntityUsingColumnID);
			toReturn.Add(this.Schema_PredefinedDataEntityUsingColumnID);
			toReturn.Add(this.Schema_TableBaseEntityUsingForeignTableID);
			return toReturn;
		}

		/// <summary>Returns a new IEntityRelation object, between Schema_DEColumnEntity and Data_DynCellEntity over the 1:n relation they have, using the relation between the fields:
		/// Schema_DEColumn.ID - Data_DynCell.ColumnID
		/// </summary>
		public virtual IEntityRelation Data_DynCellEntityUsingColumnID
		{
			get
			{
				// Each getter builds a new relation object on every read, so callers may modify
				// what they get without affecting other callers. The final true argument marks the
				// start entity of this relation as the primary key side.
				IEntityRelation relation = new EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany, "Data_DynCell_CollectionVia_ColumnID", true);
				// The first field of each pair is always the primary key side. Here that is this
				// column's ID, and the cell's ColumnID refers to it.
				relation.AddEntityFieldPair(ALROREX.Infrastructure.DAL.HelperClasses.Schema_DEColumnFields.ID, ALROREX.Infrastructure.DAL.HelperClasses.Data_DynCellFields.ColumnID);
				// The true flag is passed for this entity and false for the other one, matching
				// which side of the join belongs to this subtype hierarchy.
				relation.InheritanceInfoPkSideEntity = ALROREX.Infrastructure.DAL.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("Schema_DEColumnEntity", true);
				relation.InheritanceInfoFkSideEntity = ALROREX.Infrastructure.DAL.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("Data_DynCellEntity", false);
				return relation;
			}
		}

		/// <summary>Returns a new IEntityRelation object, between Schema_DEColumnEntity and Data_ExtCellEntity over the 1:n relation they have, using the relation between the fields:
		/// Schema_DEColumn.ID - Data_ExtCell.ColumnID
		/// </summary>
		public virtual IEntityRelation Data_ExtCellEntityUsingColumnID
		{
			get
			{
				IEntityRelation relation = new EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany, "Data_ExtCell_CollectionVia_ColumnID", true);
				relation.AddEntityFieldPair(ALROREX.Infrastructure.DAL.HelperClasses.Schema_DEColumnFields.ID, ALROREX.Infrastructure.DAL.HelperClasses.Data_ExtCellFields.ColumnID);
				relation.InheritanceInfoPkSideEntity = ALROREX.Infrastructure.DAL.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("Schema_DEColumnEntity", true);
				relation.InheritanceInfoFkSideEntity = ALROREX.Infrastructure.DAL.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("Data_ExtCellEntity", false);
				return relation;
			}
		}

		/// <summary>Returns a new IEntityRelation object, between Schema_DEColumnEntity and Schema_PredefinedDataEntity over the 1:n relation they have, using the relation between the fields:
		/// Schema_DEColumn.ID - Schema_PredefinedData.ColumnID
		/// </summary>
		public virtual IEntityRelation Schema_PredefinedDataEntityUsingColumnID
		{
			get
			{
				IEntityRelation relation = new EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany, "Schema_PredefinedData_CollectionVia_ColumnID", true);
				relation.AddEntityFieldPair(ALROREX.Infrastructure.DAL.HelperClasses.Schema_DEColumnFields.ID, ALROREX.Infrastructure.DAL.HelperClasses.Schema_PredefinedDataFields.ColumnID);
				relation.InheritanceInfoPkSideEntity = ALROREX.Infrastructure.DAL.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("Schema_DEColumnEntity", true);
				relation.InheritanceInfoFkSideEntity = ALROREX.Infrastructure.DAL.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("Schema_PredefinedDataEntity", false);
				return relation;
			}
		}

		/// <summary>Returns a new IEntityRelation object, between Schema_DEColumnEntity and Schema_WR_FKDisplayColumnSeqEntity over the 1:n relation they have, using the relation between the fields:
		/// Schema_DEColumn.ID - Schema_WR_FKDisplayColumnSeq.FKColumnID
		/// </summary>
		public override IEntityRelation Schema_WR_FKDisplayColumnSeqEntityUsingFKColumnID
		{
			get
			{
				// This override narrows the inherited display-sequence relation so that the
				// primary key side is this subtype's ID field rather than the base column's field.
				IEntityRelation relation = new EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany, "Schema_WR_FKDisplayColumnSeq_CollectionVia_FKColumnID", true);
				relation.AddEntityFieldPair(ALROREX.Infrastructure.DAL.HelperClasses.Schema_DEColumnFields.ID, ALROREX.Infrastructure.DAL.HelperClasses.Schema_WR_FKDisplayColumnSeqFields.FKColumnID);
				relation.InheritanceInfoPkSideEntity = ALROREX.Infrastructure.DAL.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("Schema_DEColumnEntity", true);
				relation.InheritanceInfoFkSideEntity = ALROREX.Infrastructure.DAL.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("Schema_WR_FKDisplayColumnSeqEntity", false);
				return relation;
			}
		}

		/// <summary>Returns a new IEntityRelation object, between Schema_DEColumnEntity and Schema_WRColumnBaseEntity over the 1:n relation they have, using the relation between the fields:
		/// Schema_DEColumn.ID - Schema_WRColumnBase.ColumnID
		/// </summary>
		public override IEntityRelation Schema_WRColumnBaseEntityUsingColumnID
		{
			get
			{
				// This override narrows the inherited report-column relation so that it joins
				// through this subtype's ID.
				IEntityRelation relation = new EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany, "Schema_WRColumnBase_CollectionVia_ColumnID", true);
				relation.AddEntityFieldPair(ALROREX.Infrastructure.DAL.HelperClasses.Schema_DEColumnFields.ID, ALROREX.Infrastructure.DAL.HelperClasses.Schema_WRColumnBaseFields.ColumnID);
				relation.InheritanceInfoPkSideEntity = ALROREX.Infrastructure.DAL.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("Schema_DEColumnEntity", true);
				relation.InheritanceInfoFkSideEntity = ALROREX.Infrastructure.DAL.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("Schema_WRColumnBaseEntity", false);
				return relation;
			}
		}

		/// <summary>Returns a new IEntityRelation object, between Schema_DEColumnEntity and Schema_TableBaseEntity over the m:1 relation they have, using the relation between the fields:
		/// Schema_DEColumn.ForeignTableID - Schema_TableBase.ID
		/// </summary>
		public virtual IEntityRelation Schema_TableBaseEntityUsingForeignTableID
		{
			get
			{
				// This is a many-to-one relation, so false marks the start entity as the foreign
				// key side. Its name is unique so it can be told apart from the owning-table
				// relation below, which points at the same target entity.
				IEntityRelation relation = new EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne, "ForeignTableID_To_Schema_TableBase", false);
				// The pair order is reversed compared with the one-to-many relations: the table's
				// ID is the primary key side, and ForeignTableID is the field that refers to it.
				relation.AddEntityFieldPair(ALROREX.Infrastructure.DAL.HelperClasses.Schema_TableBaseFields.ID, ALROREX.Infrastructure.DAL.HelperClasses.Schema_DEColumnFields.ForeignTableID);
				relation.InheritanceInfoPkSideEntity = ALROREX.Infrastructure.DAL.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("Schema_TableBaseEntity", false);
				// The inheritance flags are swapped as well, because this entity now sits on the
				// foreign key side.
				relation.InheritanceInfoFkSideEntity = ALROREX.Infrastructure.DAL.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("Schema_DEColumnEntity", true);
				return relation;
			}
		}
		
		/// <summary>Returns a new IEntityRelation object, between Schema_DEColumnEntity and Schema_TableBaseEntity over the m:1 relation they have, using the relation between the fields:
		/// Schema_DEColumn.TableID - Schema_TableBase.ID
		/// </summary>
		public override IEntityRelation Schema_TableBaseEntityUsingTableID
		{
			get
			{
				// This relation and the ForeignTableID relation target the same entity type. Only
				// the field and the relation name distinguish them, so both must stay distinct for
				// the two joins to be aliased separately.
				IEntityRelation relation = new EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne, "TableID_To_Schema_TableBase", false);
				relation.AddEntityFieldPair(ALROREX.Infrastructure.DAL.HelperClasses.Schema_TableBaseFields.ID, ALROREX.Infrastructure.DAL.HelperClasses.Schema_DEColumnFields.TableID);
				relation.InheritanceInfoPkSideEntity = ALROREX.Infrastructure.DAL.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("Schema_TableBaseEntity", false);
				relation.InheritanceInfoFkSideEntity = ALROREX.Infrastructure.DAL.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("Schema_DEColumnEntity", true);
				return relation;
			}
		}

		/// <summary>Returns a new IEntityRelation object, between Schema_DEColumnEntity and Schema_ColumnBaseEntity over the type specific relation they have, using the relation between the fields:
		/// Schema_DEColumn.ID - Schema_ColumnBase.ID
		/// Details: This is a mapping on a subType/superType relation. In the database this relation between the entity tables
		/// is implemented using foreign keys, which might not reflect the actual logic. LLBLGen Pro uses these mappings in
		/// its runtime framework e.g. when prefetch path is used and subtypes are involved.
		/// </summary>
		/// <returns>Releation which represents the link between a subtype and its supertype.</returns>
		internal IEntityRelation RelationToSuperTypeSchema_ColumnBaseEntity
		{
			get
			{
				// This is a one-to-one relation with no name, linking a subtype row to its
				// supertype row by a shared ID. It is not part of GetAllRelations and is only
				// reached through GetSuperTypeRelation.
				IEntityRelation relation = new EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToOne, false);
				// The supertype's ID is the primary key side, and this entity's ID must equal it,
				// so both rows share one key value.
				relation.AddEntityFieldPair(ALROREX.Infrastructure.DAL.HelperClasses.Schema_ColumnBaseFields.ID, ALROREX.Infrastructure.DAL.HelperClasses.Schema_DEColumnFields.ID);
				// This flag marks the join as a subtype-to-supertype link rather than a navigable
				// relation.
				relation.IsHierarchyRelation = true;
				return relation;
			}
		}

		/// <summary>Returns the subTypeEntityName specific IEntityRelation object if available. Must return a valid relation object, which represents the
		/// relation between the entity for which the factory was constructed and the subtype passed in.</summary>
		/// <param name="subTypeEntityName">Name of the sub type entity name.</param>
		/// <returns>valid IEntityRelation object if available, otherwise null</returns>
		public override IEntityRelation GetSubTypeRelation(string subTypeEntityName)
		{
			// This returns null for every name, which reports that no subtype relation is defined
			// from this entity.
			return null;
		}

		/// <summary>Returns a valid supertype relation, if available. If a supertype is available for this entity, this method must return the relation
		/// to the supertype. If not available, it must return an empty relation.</summary>
		/// <returns>valid supertype relation if available, an empty relation otherwise</returns>
		public override IEntityRelation GetSuperTypeRelation()
		{
			// A new hierarchy relation is built on every call, so inheritance handling always
			// receives a fresh object.
			return this.RelationToSuperTypeSchema_ColumnBaseEntity;
		}

	}

	/// <summary>Static class which is used for providing relationship instances which are re-used internally for syncing</summary>
	internal static class StaticSchema_DEColumnRelations
	{
		internal static readonly SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation Schema_TableBaseEntityUsingForeignTableIDStatic = new Schema_DEColumnRelations().Schema_TableBaseEntityUsingForeignTableID;
	}
}
