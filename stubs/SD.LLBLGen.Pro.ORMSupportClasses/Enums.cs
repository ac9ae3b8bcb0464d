// Stand-in for LLBLGen Pro's ORMSupportClasses by Solutions Design, which no package registry here serves: only what this project calls.
namespace SD.LLBLGen.Pro.ORMSupportClasses
{
	/// <summary>Operator of a field/value comparison.</summary>
	public enum ComparisonOperator
	{
		Equal,
		NotEqual,
	}

	/// <summary>Kind of a relation between two entities.</summary>
	public enum RelationType
	{
		OneToOne,
		OneToMany,
		ManyToOne,
		ManyToMany,
	}

	/// <summary>Join hint of a relation.</summary>
	public enum JoinHint
	{
		None,
	}

	/// <summary>Inheritance mapping an entity takes part in.</summary>
	public enum InheritanceHierarchyType
	{
		None,
		TargetPerEntity,
		TargetPerEntityHierarchy,
	}

	/// <summary>How entities write themselves when serialized.</summary>
	public enum SerializationOptimization
	{
		None,
		Fast,
		All,
	}

	/// <summary>Kind of concurrency predicate asked for.</summary>
	public enum ConcurrencyPredicateType
	{
		Save,
		Delete,
	}
}
