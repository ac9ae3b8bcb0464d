// Stand-in for LLBLGen Pro's ORMSupportClasses by Solutions Design, which no package registry here serves: only what this project calls.
using System;
using System.Collections;
using System.Collections.Generic;

namespace SD.LLBLGen.Pro.ORMSupportClasses
{
	/// <summary>A filter element.</summary>
	public interface IPredicate
	{
		bool Negate { get; set; }
	}

	/// <summary>Base of the filter elements.</summary>
	[Serializable]
	public abstract class Predicate : IPredicate
	{
		public bool Negate { get; set; }
	}

	/// <summary>Compares a field with a value: Field Operator Value.</summary>
	[Serializable]
	public class FieldCompareValuePredicate : Predicate
	{
		/// <summary>Compares the field with the value the field holds now.</summary>
		public FieldCompareValuePredicate(IEntityFieldCore field, IFieldPersistenceInfo persistenceInfo, ComparisonOperator comparisonOperator)
			: this(field, persistenceInfo, comparisonOperator, (field == null) ? null : field.CurrentValue, null)
		{
		}

		public FieldCompareValuePredicate(IEntityFieldCore field, IFieldPersistenceInfo persistenceInfo, ComparisonOperator comparisonOperator, object value)
			: this(field, persistenceInfo, comparisonOperator, value, null)
		{
		}

		/// <summary>Compares the field of the entity known in the query under <paramref name="objectAlias"/>.</summary>
		public FieldCompareValuePredicate(IEntityFieldCore field, IFieldPersistenceInfo persistenceInfo, ComparisonOperator comparisonOperator, object value, string objectAlias)
		{
			if(field == null)
			{
				throw new ArgumentNullException("field");
			}
			Field = field;
			PersistenceInfo = persistenceInfo;
			Operator = comparisonOperator;
			Value = value;
			ObjectAlias = objectAlias;
		}

		public IEntityFieldCore Field { get; private set; }
		public IFieldPersistenceInfo PersistenceInfo { get; private set; }
		public ComparisonOperator Operator { get; set; }
		public object Value { get; set; }
		public string ObjectAlias { get; set; }
	}

	/// <summary>How a predicate joins the ones before it in an expression.</summary>
	public enum PredicateExpressionOperator
	{
		And,
		Or,
	}

	/// <summary>A predicate of an expression with the operator that joins it to the ones before it.</summary>
	[Serializable]
	public class PredicateExpressionElement
	{
		public PredicateExpressionElement(PredicateExpressionOperator operatorToUse, IPredicate contents)
		{
			Operator = operatorToUse;
			Contents = contents;
		}

		public PredicateExpressionOperator Operator { get; private set; }
		public IPredicate Contents { get; private set; }
	}

	/// <summary>A list of predicates joined by AND / OR.</summary>
	public interface IPredicateExpression : IPredicate, IEnumerable
	{
		/// <summary>Adds with AND.</summary>
		IPredicateExpression Add(IPredicate predicateToAdd);
		IPredicateExpression AddWithAnd(IPredicate predicateToAdd);
		IPredicateExpression AddWithOr(IPredicate predicateToAdd);
		int Count { get; }
		PredicateExpressionElement this[int index] { get; }
	}

	/// <summary>A list of predicates joined by AND / OR.</summary>
	[Serializable]
	public class PredicateExpression : Predicate, IPredicateExpression
	{
		private readonly List<PredicateExpressionElement> _elements = new List<PredicateExpressionElement>();

		public PredicateExpression()
		{
		}

		public PredicateExpression(IPredicate predicate)
		{
			Add(predicate);
		}

		public IPredicateExpression Add(IPredicate predicateToAdd)
		{
			return AddWithAnd(predicateToAdd);
		}

		public IPredicateExpression AddWithAnd(IPredicate predicateToAdd)
		{
			return AddElement(PredicateExpressionOperator.And, predicateToAdd);
		}

		public IPredicateExpression AddWithOr(IPredicate predicateToAdd)
		{
			return AddElement(PredicateExpressionOperator.Or, predicateToAdd);
		}

		private IPredicateExpression AddElement(PredicateExpressionOperator operatorToUse, IPredicate predicateToAdd)
		{
			if(predicateToAdd == null)
			{
				throw new ArgumentNullException("predicateToAdd");
			}
			_elements.Add(new PredicateExpressionElement(operatorToUse, predicateToAdd));
			return this;
		}

		public int Count { get { return _elements.Count; } }

		public PredicateExpressionElement this[int index] { get { return _elements[index]; } }

		public IEnumerator GetEnumerator()
		{
			return _elements.GetEnumerator();
		}
	}

	/// <summary>A filter together with the relations it needs.</summary>
	public interface IRelationPredicateBucket
	{
		IPredicateExpression PredicateExpression { get; }
		IRelationCollection Relations { get; }
	}

	/// <summary>A filter together with the relations it needs.</summary>
	[Serializable]
	public class RelationPredicateBucket : IRelationPredicateBucket
	{
		private readonly PredicateExpression _predicateExpression = new PredicateExpression();
		private readonly RelationCollection _relations = new RelationCollection();

		public RelationPredicateBucket()
		{
		}

		public RelationPredicateBucket(IPredicate filter)
		{
			_predicateExpression.Add(filter);
		}

		public IPredicateExpression PredicateExpression { get { return _predicateExpression; } }
		public IRelationCollection Relations { get { return _relations; } }
	}

	/// <summary>Sorting of a fetch.</summary>
	public interface ISortExpression
	{
	}
}
