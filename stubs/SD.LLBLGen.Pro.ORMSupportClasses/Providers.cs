// Stand-in for LLBLGen Pro's ORMSupportClasses by Solutions Design, which no package registry here serves: only what this project calls.
using System;
using System.Collections.Generic;
using System.Linq;

namespace SD.LLBLGen.Pro.ORMSupportClasses
{
	/// <summary>Holds the field descriptions of all entities of a generated project.</summary>
	public interface IFieldInfoProvider
	{
		IFieldInfo GetFieldInfo(string elementName, int fieldIndex);
		IFieldInfo GetFieldInfo(string elementName, string elementFieldName);
		/// <summary>New fields object for the entity; null when the entity is unknown.</summary>
		IEntityFields2 GetEntityFields(IInheritanceInfoProvider inheritanceInfoProvider, string elementName);
		/// <summary>New field objects for the entity, supertype fields first; null when the entity is unknown.</summary>
		IEntityFieldCore[] GetEntityFieldsArray(string elementName);
	}

	/// <summary>Base of the generated FieldInfoProviderCore classes.</summary>
	public abstract class FieldInfoProviderBase : IFieldInfoProvider
	{
		private Dictionary<string, List<FieldInfo>> _ownFieldInfos;
		private Dictionary<string, IFieldInfo[]> _elementFieldInfos;

		protected void InitClass(int amountOfElements)
		{
			_ownFieldInfos = new Dictionary<string, List<FieldInfo>>(amountOfElements);
			_elementFieldInfos = new Dictionary<string, IFieldInfo[]>(amountOfElements);
		}

		/// <summary>Registers a field that entity <paramref name="elementName"/> declares itself.</summary>
		protected void AddElementFieldInfo(string elementName, string elementFieldName, Type dataType, bool isPrimaryKey, bool isForeignKey,
			bool isReadOnly, bool isNullable, int fieldIndex, int maxLength, byte scale, byte precision)
		{
			List<FieldInfo> infos;
			if(!_ownFieldInfos.TryGetValue(elementName, out infos))
			{
				infos = new List<FieldInfo>();
				_ownFieldInfos.Add(elementName, infos);
			}
			infos.Add(new FieldInfo(elementName, elementFieldName, dataType, isPrimaryKey, isForeignKey, isReadOnly, isNullable, fieldIndex, maxLength, scale, precision));
		}

		/// <summary>Builds, per entity, its full field list: the fields of its supertypes (root first) and then its own, each at its field index.</summary>
		protected void ConstructElementFieldStructures(IInheritanceInfoProvider inheritanceInfoProvider)
		{
			foreach(string elementName in _ownFieldInfos.Keys)
			{
				List<string> chain = new List<string>();
				string current = elementName;
				while(!string.IsNullOrEmpty(current) && !chain.Contains(current))
				{
					chain.Insert(0, current);
					IInheritanceInfo info = (inheritanceInfoProvider == null) ? null : inheritanceInfoProvider.GetInheritanceInfo(current, false);
					current = (info == null) ? null : info.SuperTypeEntityName;
				}
				List<FieldInfo> all = new List<FieldInfo>();
				foreach(string name in chain)
				{
					List<FieldInfo> own;
					if(_ownFieldInfos.TryGetValue(name, out own))
					{
						all.AddRange(own.Select(f => (name == elementName) ? f : f.ForActualContainer(elementName)));
					}
				}
				IFieldInfo[] structure = new IFieldInfo[all.Count == 0 ? 0 : all.Max(f => f.FieldIndex) + 1];
				foreach(FieldInfo f in all)
				{
					structure[f.FieldIndex] = f;
				}
				_elementFieldInfos[elementName] = structure;
			}
		}

		public IFieldInfo GetFieldInfo(string elementName, int fieldIndex)
		{
			IFieldInfo[] infos;
			if(!_elementFieldInfos.TryGetValue(elementName, out infos) || (fieldIndex < 0) || (fieldIndex >= infos.Length))
			{
				return null;
			}
			return infos[fieldIndex];
		}

		public IFieldInfo GetFieldInfo(string elementName, string elementFieldName)
		{
			IFieldInfo[] infos;
			if(!_elementFieldInfos.TryGetValue(elementName, out infos))
			{
				return null;
			}
			// a subtype's own field wins over a supertype field of the same name
			return infos.LastOrDefault(f => (f != null) && (f.Name == elementFieldName));
		}

		public IEntityFields2 GetEntityFields(IInheritanceInfoProvider inheritanceInfoProvider, string elementName)
		{
			IEntityFieldCore[] fields = GetEntityFieldsArray(elementName);
			return (fields == null) ? null : new EntityFields2(fields, inheritanceInfoProvider, null);
		}

		public IEntityFieldCore[] GetEntityFieldsArray(string elementName)
		{
			IFieldInfo[] infos;
			if(!_elementFieldInfos.TryGetValue(elementName, out infos))
			{
				return null;
			}
			return infos.Select(i => (IEntityFieldCore)new EntityField2(i)).ToArray();
		}
	}

	/// <summary>The relations class of an entity in an inheritance hierarchy.</summary>
	public interface IRelationFactory
	{
		/// <summary>Relation to the subtype given, null when it is no direct subtype.</summary>
		IEntityRelation GetSubTypeRelation(string subTypeEntityName);
		/// <summary>Relation to the supertype, null for a root.</summary>
		IEntityRelation GetSuperTypeRelation();
	}

	/// <summary>Place of an entity in an inheritance hierarchy.</summary>
	public interface IInheritanceInfo
	{
		string EntityName { get; }
		/// <summary>Name of the direct supertype, null for a root.</summary>
		string SuperTypeEntityName { get; }
		string RootEntityName { get; }
		InheritanceHierarchyType HierarchyType { get; }
		IEntityFactory2 EntityFactory { get; }
	}

	/// <summary>Holds the inheritance hierarchies of a generated project.</summary>
	public interface IInheritanceInfoProvider
	{
		/// <summary>Inheritance info of the entity, null when it is in no hierarchy.</summary>
		IInheritanceInfo GetInheritanceInfo(string entityName, bool forStartEntity);
		bool CheckIfIsSubTypeOf(string entityName, string superTypeEntityName);
		/// <summary>Fields of the entity and of all its subtypes.</summary>
		IEntityFieldCore[] GetHierarchyFields(string entityName);
		/// <summary>Relations from the root of the entity's hierarchy down to the entity.</summary>
		IRelationCollection GetHierarchyRelations(string entityName, string objectAlias);
		/// <summary>Factory of the most specific subtype whose key values are present in the row; null when there is none.</summary>
		IEntityFactory2 GetEntityFactory(string entityName, object[] fieldValues, Dictionary<string, int> entityFieldStartIndexesPerEntity);
		/// <summary>Filter which keeps the rows of the entity's type (or, negated, the others); null when the entity is in no hierarchy.</summary>
		IPredicateExpression GetEntityTypeFilter(string entityName, string objectAlias, bool negate);
		IPredicateExpression GetEntityTypeFilter(string entityName, bool negate);
		IEntityFieldCore[] GetEntityFields(string entityName);
	}

	/// <summary>Base of the generated InheritanceInfoProviderCore classes.</summary>
	public abstract class InheritanceInfoProviderBase : IInheritanceInfoProvider
	{
		private sealed class EntityInfo : IInheritanceInfo
		{
			public string EntityName { get; set; }
			public string SuperTypeEntityName { get; set; }
			public string RootEntityName { get; set; }
			public InheritanceHierarchyType HierarchyType { get; set; }
			public IEntityFactory2 EntityFactory { get; set; }
			public IRelationFactory RelationFactory { get; set; }
			public int[] PkFieldIndexes { get; set; }
			public List<string> SubTypeEntityNames { get; } = new List<string>();
		}

		private readonly Dictionary<string, EntityInfo> _entityInfos = new Dictionary<string, EntityInfo>();

		/// <summary>Registers an entity with its supertype (empty for a root), its relations factory, its entity factory and the
		/// indexes, within its own fields, of its primary key fields.</summary>
		protected void AddEntityInfo(string entityName, string superTypeEntityName, IRelationFactory relationFactory, IEntityFactory2 entityFactory, int[] pkFieldIndexes)
		{
			_entityInfos[entityName] = new EntityInfo
			{
				EntityName = entityName,
				SuperTypeEntityName = string.IsNullOrEmpty(superTypeEntityName) ? null : superTypeEntityName,
				RelationFactory = relationFactory,
				EntityFactory = entityFactory,
				PkFieldIndexes = pkFieldIndexes ?? new int[0],
				HierarchyType = InheritanceHierarchyType.TargetPerEntity,
			};
		}

		/// <summary>Links the registered entities: subtypes and roots.</summary>
		protected void BuildHierarchyInfoStore()
		{
			foreach(EntityInfo info in _entityInfos.Values)
			{
				info.SubTypeEntityNames.Clear();
			}
			foreach(EntityInfo info in _entityInfos.Values)
			{
				EntityInfo super;
				if((info.SuperTypeEntityName != null) && _entityInfos.TryGetValue(info.SuperTypeEntityName, out super))
				{
					super.SubTypeEntityNames.Add(info.EntityName);
				}
				EntityInfo root = info;
				while((root.SuperTypeEntityName != null) && _entityInfos.ContainsKey(root.SuperTypeEntityName))
				{
					root = _entityInfos[root.SuperTypeEntityName];
				}
				info.RootEntityName = root.EntityName;
			}
		}

		public abstract IEntityFieldCore[] GetEntityFields(string entityName);

		public IInheritanceInfo GetInheritanceInfo(string entityName, bool forStartEntity)
		{
			EntityInfo info;
			if(!_entityInfos.TryGetValue(entityName, out info) || ((info.SuperTypeEntityName == null) && (info.SubTypeEntityNames.Count == 0)))
			{
				return null;
			}
			return info;
		}

		public bool CheckIfIsSubTypeOf(string entityName, string superTypeEntityName)
		{
			EntityInfo info;
			string current = entityName;
			while(_entityInfos.TryGetValue(current, out info) && (info.SuperTypeEntityName != null))
			{
				if(info.SuperTypeEntityName == superTypeEntityName)
				{
					return true;
				}
				current = info.SuperTypeEntityName;
			}
			return false;
		}

		public IEntityFieldCore[] GetHierarchyFields(string entityName)
		{
			List<IEntityFieldCore> toReturn = new List<IEntityFieldCore>(GetEntityFields(entityName) ?? new IEntityFieldCore[0]);
			foreach(string subType in GetAllSubTypes(entityName))
			{
				IEntityFieldCore[] subFields = GetEntityFields(subType) ?? new IEntityFieldCore[0];
				toReturn.AddRange(subFields.Where(f => f.ContainingObjectName == subType));
			}
			return toReturn.ToArray();
		}

		public IRelationCollection GetHierarchyRelations(string entityName, string objectAlias)
		{
			RelationCollection toReturn = new RelationCollection();
			List<IEntityRelation> upwards = new List<IEntityRelation>();
			EntityInfo info;
			string current = entityName;
			while(_entityInfos.TryGetValue(current, out info) && (info.SuperTypeEntityName != null))
			{
				IEntityRelation relation = (info.RelationFactory == null) ? null : info.RelationFactory.GetSuperTypeRelation();
				if(relation != null)
				{
					upwards.Add(relation);
				}
				current = info.SuperTypeEntityName;
			}
			upwards.Reverse();
			foreach(IEntityRelation relation in upwards)
			{
				toReturn.Add(relation);
			}
			return toReturn;
		}

		public IEntityFactory2 GetEntityFactory(string entityName, object[] fieldValues, Dictionary<string, int> entityFieldStartIndexesPerEntity)
		{
			if((fieldValues == null) || (entityFieldStartIndexesPerEntity == null))
			{
				return null;
			}
			IEntityFactory2 toReturn = null;
			int bestDepth = -1;
			foreach(string subType in GetAllSubTypes(entityName))
			{
				EntityInfo info = _entityInfos[subType];
				int start;
				if(!entityFieldStartIndexesPerEntity.TryGetValue(subType, out start) || (info.PkFieldIndexes.Length == 0))
				{
					continue;
				}
				bool present = info.PkFieldIndexes.All(i => (start + i < fieldValues.Length) && (fieldValues[start + i] != null) && !(fieldValues[start + i] is DBNull));
				int depth = Depth(subType);
				if(present && (depth > bestDepth))
				{
					bestDepth = depth;
					toReturn = info.EntityFactory;
				}
			}
			return toReturn;
		}

		public IPredicateExpression GetEntityTypeFilter(string entityName, string objectAlias, bool negate)
		{
			if(GetInheritanceInfo(entityName, false) == null)
			{
				return null;
			}
			IEntityFieldCore[] fields = GetEntityFields(entityName) ?? new IEntityFieldCore[0];
			PredicateExpression toReturn = new PredicateExpression();
			foreach(IEntityFieldCore pk in fields.Where(f => f.IsPrimaryKey && (f.ContainingObjectName == entityName)))
			{
				toReturn.Add(new FieldCompareValuePredicate((IEntityField2)pk, null, negate ? ComparisonOperator.Equal : ComparisonOperator.NotEqual, null));
			}
			return toReturn;
		}

		public IPredicateExpression GetEntityTypeFilter(string entityName, bool negate)
		{
			return GetEntityTypeFilter(entityName, null, negate);
		}

		private IEnumerable<string> GetAllSubTypes(string entityName)
		{
			EntityInfo info;
			if(!_entityInfos.TryGetValue(entityName, out info))
			{
				yield break;
			}
			foreach(string subType in info.SubTypeEntityNames)
			{
				yield return subType;
				foreach(string deeper in GetAllSubTypes(subType))
				{
					yield return deeper;
				}
			}
		}

		private int Depth(string entityName)
		{
			int depth = 0;
			EntityInfo info;
			while(_entityInfos.TryGetValue(entityName, out info) && (info.SuperTypeEntityName != null))
			{
				depth++;
				entityName = info.SuperTypeEntityName;
			}
			return depth;
		}
	}
}
