using SD.LLBLGen.Pro.ORMSupportClasses;
using ALROREX.Infrastructure.DAL.HelperClasses;

namespace ALROREX.Infrastructure.DAL.RelationClasses
{
	/// <summary>Implements the relations factory for the entity: Schema_WR_UniqueColumn. </summary>
	public class Schema_WR_UniqueColumnRelations : Schema_WRColumnBaseRelations
	{
		/// <summary>CTor</summary>
		public Schema_WR_UniqueColumnRelations()
		{
		}

		/// <summary>Returns the relation object to the supertype Schema_WRColumnBaseEntity.</summary>
		internal IEntityRelation RelationToSuperTypeSchema_WRColumnBaseEntity
		{
			get
			{
				IEntityRelation relation = new EntityRelation(RelationType.OneToOne, false);
				relation.AddEntityFieldPair(Schema_WRColumnBaseFields.ID, Schema_WR_UniqueColumnFields.ID);
				relation.IsHierarchyRelation = true;
				return relation;
			}
		}

		/// <summary>Returns the relation object to the supertype of this entity.</summary>
		/// <returns>relation to the supertype</returns>
		public override IEntityRelation GetSuperTypeRelation()
		{
			return this.RelationToSuperTypeSchema_WRColumnBaseEntity;
		}
	}
}
