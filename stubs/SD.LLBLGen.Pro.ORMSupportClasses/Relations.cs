// Stand-in for LLBLGen Pro's ORMSupportClasses by Solutions Design, which no package registry here serves: only what this project calls.
using System;
using System.Collections;
using System.Collections.Generic;

namespace SD.LLBLGen.Pro.ORMSupportClasses
{
	/// <summary>A join between two elements of a query.</summary>
	public interface IRelation
	{
		JoinHint HintForJoins { get; set; }
	}

	/// <summary>A relation between two entities over pairs of primary key / foreign key fields.</summary>
	public interface IEntityRelation : IRelation
	{
		RelationType TypeOfRelation { get; }
		/// <summary>Name of the property of the start entity which holds the related entity (or entities).</summary>
		string MappedFieldName { get; }
		bool StartEntityIsPkSide { get; }
		bool IsHierarchyRelation { get; set; }
		IInheritanceInfo InheritanceInfoPkSideEntity { get; set; }
		IInheritanceInfo InheritanceInfoFkSideEntity { get; set; }
		string AliasStartEntity { get; set; }
		string AliasEndEntity { get; set; }
		int AmountFields { get; }
		void AddEntityFieldPair(IEntityFieldCore primaryKeyField, IEntityFieldCore foreignKeyField);
		void AddEntityFieldPair<TField>(TField primaryKeyField, TField foreignKeyField) where TField : IEntityFieldCore;
		/// <summary>Sets the aliases under which the start and end entity stand in the query.</summary>
		void SetAliases(string aliasStartEntity, string aliasEndEntity);
		IEntityFieldCore GetPKEntityFieldCore(int index);
		IEntityFieldCore GetFKEntityFieldCore(int index);
	}

	/// <summary>A relation between two entities over pairs of primary key / foreign key fields.</summary>
	[Serializable]
	public class EntityRelation : IEntityRelation
	{
		private readonly List<IEntityFieldCore> _pkFields = new List<IEntityFieldCore>();
		private readonly List<IEntityFieldCore> _fkFields = new List<IEntityFieldCore>();

		public EntityRelation(RelationType typeOfRelation, bool startEntityIsPkSide)
			: this(typeOfRelation, string.Empty, startEntityIsPkSide)
		{
		}

		public EntityRelation(RelationType typeOfRelation, string mappedFieldName, bool startEntityIsPkSide)
		{
			TypeOfRelation = typeOfRelation;
			MappedFieldName = mappedFieldName;
			StartEntityIsPkSide = startEntityIsPkSide;
		}

		public RelationType TypeOfRelation { get; private set; }
		public string MappedFieldName { get; private set; }
		public bool StartEntityIsPkSide { get; private set; }
		public bool IsHierarchyRelation { get; set; }
		public IInheritanceInfo InheritanceInfoPkSideEntity { get; set; }
		public IInheritanceInfo InheritanceInfoFkSideEntity { get; set; }
		public string AliasStartEntity { get; set; }
		public string AliasEndEntity { get; set; }
		public JoinHint HintForJoins { get; set; }
		public int AmountFields { get { return _pkFields.Count; } }

		public void AddEntityFieldPair(IEntityFieldCore primaryKeyField, IEntityFieldCore foreignKeyField)
		{
			if((primaryKeyField == null) || (foreignKeyField == null))
			{
				throw new ArgumentNullException((primaryKeyField == null) ? "primaryKeyField" : "foreignKeyField");
			}
			_pkFields.Add(primaryKeyField);
			_fkFields.Add(foreignKeyField);
		}

		public void AddEntityFieldPair<TField>(TField primaryKeyField, TField foreignKeyField) where TField : IEntityFieldCore
		{
			AddEntityFieldPair((IEntityFieldCore)primaryKeyField, (IEntityFieldCore)foreignKeyField);
		}

		public void SetAliases(string aliasStartEntity, string aliasEndEntity)
		{
			AliasStartEntity = aliasStartEntity;
			AliasEndEntity = aliasEndEntity;
		}

		public IEntityFieldCore GetPKEntityFieldCore(int index)
		{
			return _pkFields[index];
		}

		public IEntityFieldCore GetFKEntityFieldCore(int index)
		{
			return _fkFields[index];
		}
	}

	/// <summary>A list of relations (joins).</summary>
	public interface IRelationCollection : IEnumerable
	{
		int Add(IRelation relationToAdd);
		int Add(IEntityRelation relationToAdd, string aliasStartEntity, string aliasEndEntity, JoinHint hint);
		void AddRange(IEnumerable relationsToAdd);
		int Count { get; }
		IRelation this[int index] { get; }
	}

	/// <summary>A list of relations (joins).</summary>
	[Serializable]
	public class RelationCollection : IRelationCollection
	{
		private readonly List<IRelation> _relations = new List<IRelation>();

		public RelationCollection()
		{
		}

		public int Add(IRelation relationToAdd)
		{
			if(relationToAdd == null)
			{
				throw new ArgumentNullException("relationToAdd");
			}
			_relations.Add(relationToAdd);
			return _relations.Count - 1;
		}

		/// <summary>Adds the relation with the aliases under which its start and end entity stand in the query.</summary>
		public int Add(IEntityRelation relationToAdd, string aliasStartEntity, string aliasEndEntity, JoinHint hint)
		{
			if(relationToAdd == null)
			{
				throw new ArgumentNullException("relationToAdd");
			}
			relationToAdd.SetAliases(aliasStartEntity, aliasEndEntity);
			relationToAdd.HintForJoins = hint;
			return Add((IRelation)relationToAdd);
		}

		public void AddRange(IEnumerable relationsToAdd)
		{
			foreach(IRelation relation in relationsToAdd)
			{
				Add(relation);
			}
		}

		public int Count { get { return _relations.Count; } }

		/// <summary>The relation at the index; the relations of an entity are entity relations.</summary>
		public IEntityRelation this[int index] { get { return (IEntityRelation)_relations[index]; } }

		IRelation IRelationCollection.this[int index] { get { return _relations[index]; } }

		public IEnumerator GetEnumerator()
		{
			return _relations.GetEnumerator();
		}
	}

	/// <summary>A derived table (sub query) used as operand of a dynamic relation; queries are not part of this stand-in.</summary>
	[Serializable]
	public class DerivedTableDefinition
	{
	}

	/// <summary>A relation built at run time between two entities or derived tables.</summary>
	public interface IDynamicRelation : IRelation
	{
		object LeftOperand { get; }
		object RightOperand { get; }
		string AliasLeftOperand { get; }
		string AliasRightOperand { get; }
		IPredicate OnClause { get; }
	}

	/// <summary>Base of the generated DynamicRelation classes.</summary>
	[Serializable]
	public abstract class DynamicRelationBase : IDynamicRelation
	{
		protected DynamicRelationBase()
		{
		}

		/// <summary>Sets up the relation; an operand is a DerivedTableDefinition or an entity.</summary>
		protected void InitClass(JoinHint joinType, string aliasLeftOperand, string aliasRightOperand, IPredicate onClause, object leftOperand, object rightOperand)
		{
			HintForJoins = joinType;
			AliasLeftOperand = aliasLeftOperand;
			AliasRightOperand = aliasRightOperand;
			OnClause = onClause;
			LeftOperand = leftOperand;
			RightOperand = rightOperand;
		}

		protected abstract IInheritanceInfoProvider GetInheritanceProvider();

		public JoinHint HintForJoins { get; set; }
		public object LeftOperand { get; private set; }
		public object RightOperand { get; private set; }
		public string AliasLeftOperand { get; private set; }
		public string AliasRightOperand { get; private set; }
		public IPredicate OnClause { get; private set; }
	}
}
