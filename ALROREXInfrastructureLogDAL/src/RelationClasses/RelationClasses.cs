using System;
using System.Collections.Generic;
using SD.LLBLGen.Pro.ORMSupportClasses;


using ALROREX.Infrastructure.LogDAL.EntityClasses;
using ALROREX.Infrastructure.LogDAL.HelperClasses;
using ALROREX.Infrastructure.LogDAL.FactoryClasses;	

namespace ALROREX.Infrastructure.LogDAL.RelationClasses
{	
	/// <summary>Implements the relations factory for the entity: LogCategory. </summary>
	public class LogCategoryRelations
	{
		/// <summary>CTor</summary>
		public LogCategoryRelations()
		{
		}

		/// <summary>Gets all relations of the LogCategoryEntity as a list of IEntityRelation objects.</summary>
		/// <returns>A list of all relations this entity has, or an empty list in case this entity doesn't have relations.</returns>
		public virtual List<IEntityRelation>  GetAllRelations()
		{
			// A new list is built on every call, so callers may change it without affecting later
			// calls.
			List<IEntityRelation> toReturn = new List<IEntityRelation>();
			toReturn.Add(this.LogEntryEntityUsingLogCategoryID);
			return toReturn;
		}

		/// <summary>Returns the relation object to the LogEntry entity through the relation on the target entity.</summary>
		public virtual IEntityRelation LogEntryEntityUsingLogCategoryID
		{
			get
			{
				// The relation is built anew on each read, so changing the returned object never
				// alters what the next reader gets.
				IEntityRelation toReturn = new EntityRelation(RelationType.OneToMany, "LogEntry", true);
				// The primary key field of LogCategory is paired with the foreign key field of
				// LogEntry, and this pairing becomes the join condition.
				toReturn.AddEntityFieldPair(LogCategoryFields.ID, LogEntryFields.LogCategoryID);
				// The primary key side is looked up with true and the foreign key side with false,
				// so swapping the two flags changes which end is treated as the primary key.
				toReturn.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("LogCategoryEntity", true);				
				toReturn.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("LogEntryEntity", false);
				return toReturn;
			}
		}



		/// <summary>Gets the HierarchyRelation object for a specific sub-type, which can be used to recursively move laterally, downwards, and upwards in the hierarchy.</summary>
		/// <param name="subTypeEntityName">Name of the sub type object's entity name.</param>
		/// <returns>HierarchyRelation object or null if not available</returns>
		public virtual IEntityRelation GetSubTypeRelation(string subTypeEntityName)
		{
			// Neither entity here takes part in an inheritance hierarchy, so there is never a
			// sub-type relation to return.
			return null;
		}

		/// <summary>Gets the HierarchyRelation object to the super type, which can be used to recursively move laterally, downwards, and upwards in the hierarchy.</summary>
		/// <returns>HierarchyRelation object to the super type or null if not available.</returns>
		public virtual IEntityRelation GetSuperTypeRelation()
		{
			// For the same reason there is no super-type relation either.
			return null;
		}
	}

	
	/// <summary>
	/// Implements dynamic relation functionality. This class can be used to create dynamically a relation between two entities which are not typed
	/// in a generated order. Implements IRelation.
	/// </summary>
	[Serializable()]
	public class DynamicRelation : DynamicRelationBase
	{
		#region Class Init
		
		/// <summary>
		/// Ctor, creates a self join relation: a cross product
		/// </summary>
		/// <param name="leftOperand">Entity 1 (left operand)</param>
		public DynamicRelation(SD.LLBLGen.Pro.ORMSupportClasses.DerivedTableDefinition leftOperand) : base()
		{
			// With no right operand and no ON clause, this produces a cross product over the
			// single derived table.
			InitClass(JoinHint.None, string.Empty, string.Empty, null, leftOperand, null);
		}

		/// <summary>
		/// Ctor. Creates a dynamic relation between two derived tables given the PredicateExpression specified in onClause.
		/// </summary>
		/// <param name="leftOperand">Entity 1 (left operand).</param>
		/// <param name="joinType">Type of join.</param>
		/// <param name="rightOperand">Entity 2 (right operand).</param>
		/// <param name="onClause">The on clause.</param>
		public DynamicRelation(SD.LLBLGen.Pro.ORMSupportClasses.DerivedTableDefinition leftOperand, JoinHint joinType, SD.LLBLGen.Pro.ORMSupportClasses.DerivedTableDefinition rightOperand, IPredicate onClause) : base()
		{
			InitClass(joinType, string.Empty, string.Empty, onClause, leftOperand, rightOperand);
		}

		/// <summary>
		/// Ctor. Creates a dynamic relation between two derived tables given the PredicateExpression specified in onClause.
		/// </summary>
		/// <param name="leftOperand">Entity 1 (left operand).</param>
		/// <param name="joinType">Type of join.</param>
		/// <param name="aliasRightOperand">The alias for the right operand.</param>
		/// <param name="onClause">The on clause.</param>
		/// <param name="rightOperand">The right operand.</param>
		public DynamicRelation(SD.LLBLGen.Pro.ORMSupportClasses.DerivedTableDefinition leftOperand, JoinHint joinType, EntityType rightOperand, string aliasRightOperand, IPredicate onClause) : base()
		{
			// The right operand is an empty entity created from the EntityType value.
			// GeneralEntityFactory returns null for an unknown type, and that null is passed on to
			// InitClass as is.
			InitClass(joinType, string.Empty, aliasRightOperand, onClause, leftOperand, GeneralEntityFactory.Create(rightOperand));
		}

		/// <summary>
		/// Ctor. Creates a dynamic relation between the entities given using the onClause as the ON clause. 
		/// </summary>
		/// <param name="leftOperand">Entity 1 (left operand).</param>
		/// <param name="joinType">Type of join.</param>
		/// <param name="rightOperand">Entity 2 (right operand).</param>
		/// <param name="aliasLeftOperand">The alias left operand.</param>
		/// <param name="aliasRightOperand">The alias right operand.</param>
		/// <param name="onClause">The on clause.</param>
		public DynamicRelation(EntityType leftOperand, JoinHint joinType, EntityType rightOperand, string aliasLeftOperand, string aliasRightOperand, IPredicate onClause)
			 : base()
		{
			// Both operands are new empty entities, so only their types and the given aliases
			// affect the join.
			InitClass(joinType, aliasLeftOperand, aliasRightOperand, onClause, GeneralEntityFactory.Create(leftOperand), GeneralEntityFactory.Create(rightOperand));
		}
		#endregion

		/// <summary>
		/// Method which returns the IInheritanceInfoProvider instance for this concrete type.
		/// </summary>
		/// <returns>IInheritanceInfoProvider instance implementation.</returns>
		protected override IInheritanceInfoProvider GetInheritanceProvider()
		{
			// Every dynamic relation shares the same singleton provider, so they all see the same
			// hierarchy information.
			return InheritanceInfoProviderSingleton.GetInstance();
		}	
	}
}
