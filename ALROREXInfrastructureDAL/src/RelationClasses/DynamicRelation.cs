using System;

using ALROREX.Infrastructure.DAL.FactoryClasses;
using ALROREX.Infrastructure.DAL.HelperClasses;

using SD.LLBLGen.Pro.ORMSupportClasses;



namespace ALROREX.Infrastructure.DAL.RelationClasses
{
	/// <summary>
	/// Represents a relation between 2 EntityType instances.
	/// </summary>
	[Serializable]
	public class DynamicRelation : DynamicRelationBase
	{
		#region Methods

		/// <summary>
		/// CTor. Initializes a new instance of the <see cref="DynamicRelation"/> class with only a left operand.
		/// </summary>
		/// <param name="leftOperand">The left operand.</param>
		public DynamicRelation(DerivedTableDefinition leftOperand)
		{
			// Only a left operand is set, with no join hint, aliases, on clause or right operand,
			// so this relation names a single derived table.
			base.InitClass(JoinHint.None, string.Empty, string.Empty, null, leftOperand, null);
		}
		
		/// <summary>
		/// CTor. Initializes a new instance of the <see cref="DynamicRelation"/> class.
		/// </summary>
		/// <param name="leftOperand">The left operand.</param>
		/// <param name="joinType">Type of the join.</param>
		/// <param name="rightOperand">The right operand.</param>
		/// <param name="onClause">The on clause.</param>
		public DynamicRelation(DerivedTableDefinition leftOperand, JoinHint joinType, DerivedTableDefinition rightOperand, IPredicate onClause)
		{
			// Both sides are derived tables, which carry their own aliases, so the alias arguments
			// are passed empty.
			base.InitClass(joinType, string.Empty, string.Empty, onClause, leftOperand, rightOperand);
		}

		/// <summary>
		/// CTor. Initializes a new instance of the <see cref="DynamicRelation"/> class.
		/// </summary>
		/// <param name="leftOperand">The left operand.</param>
		/// <param name="joinType">Type of the join.</param>
		/// <param name="rightOperand">The right operand.</param>
		/// <param name="aliasRightOperand">The alias right operand.</param>
		/// <param name="onClause">The on clause.</param>
		public DynamicRelation(DerivedTableDefinition leftOperand, JoinHint joinType, EntityType rightOperand, string aliasRightOperand, IPredicate onClause)
		{
			// The entity type is turned into an entity instance through the factory, and the alias
			// is needed to name that entity in the on clause.
			base.InitClass(joinType, string.Empty, aliasRightOperand, onClause, leftOperand, GeneralEntityFactory.Create(rightOperand));
		}

		/// <summary>
		/// CTor. Initializes a new instance of the <see cref="DynamicRelation"/> class.
		/// </summary>
		/// <param name="leftOperand">The left operand.</param>
		/// <param name="joinType">Type of the join.</param>
		/// <param name="rightOperand">The right operand.</param>
		/// <param name="aliasLeftOperand">The alias left operand.</param>
		/// <param name="aliasRightOperand">The alias right operand.</param>
		/// <param name="onClause">The on clause.</param>
		public DynamicRelation(EntityType leftOperand, JoinHint joinType, EntityType rightOperand, string aliasLeftOperand, string aliasRightOperand, IPredicate onClause)
		{
			// Both entity types are instantiated through the factory; the aliases let the same
			// entity type appear on both sides of a self join.
			base.InitClass(joinType, aliasLeftOperand, aliasRightOperand, onClause, GeneralEntityFactory.Create(leftOperand), GeneralEntityFactory.Create(rightOperand));
		}

		/// <summary>
		/// Gets the inheritance info provider instance of the project this adapter instance is located in.
		/// </summary>
		/// <returns>inheritance info provider</returns>
		protected override IInheritanceInfoProvider GetInheritanceProvider()
		{
			// Inheritance info comes from the shared singleton, so this relation resolves
			// hierarchies the same way as the generated relation classes.
			return InheritanceInfoProviderSingleton.GetInstance();
		}

		#endregion
	}
}
