// Stand-in for LLBLGen Pro's ORMSupportClasses by Solutions Design, which no package registry here serves: only what this project calls.
using System;
using System.Collections;
using System.Collections.Generic;

namespace SD.LLBLGen.Pro.ORMSupportClasses
{
	/// <summary>One step of a prefetch path: which related entities to fetch along with the parent entities.</summary>
	public interface IPrefetchPathElementCore
	{
		/// <summary>Name of the property of the parent entity the fetched entities are set on.</summary>
		string PropertyName { get; }
		RelationType TypeOfRelation { get; }
		/// <summary>Entity type value of the parent entities.</summary>
		int DestinationEntityType { get; }
		/// <summary>Entity type value of the entities fetched.</summary>
		int ToFetchEntityType { get; }
		int MaxAmountOfItemsToReturn { get; set; }
	}

	/// <summary>One step of an adapter prefetch path.</summary>
	public interface IPrefetchPathElement2 : IPrefetchPathElementCore
	{
		IEntityCollection2 RetrievalCollection { get; }
		IEntityRelation Relation { get; }
		ISortExpression Sorter { get; set; }
		IPredicateExpression Filter { get; set; }
		IRelationCollection FilterRelations { get; set; }
		IEntityFactory2 EntityFactoryToUse { get; set; }
		/// <summary>Path of the steps taken from the fetched entities on.</summary>
		IPrefetchPath2 SubPath { get; }
	}

	/// <summary>One step of an adapter prefetch path.</summary>
	[Serializable]
	public class PrefetchPathElement2 : IPrefetchPathElement2
	{
		private readonly PrefetchPath2 _subPath;

		public PrefetchPathElement2(IEntityCollection2 retrievalCollection, IEntityRelation relation, int destinationEntityType, int toFetchEntityType,
			int maxAmountOfItemsToReturn, ISortExpression sorter, IPredicateExpression filter, IRelationCollection filterRelations,
			IEntityFactory2 entityFactoryToUse, string propertyName, RelationType typeOfRelation)
		{
			if(retrievalCollection == null)
			{
				throw new ArgumentNullException("retrievalCollection");
			}
			if(relation == null)
			{
				throw new ArgumentNullException("relation");
			}
			RetrievalCollection = retrievalCollection;
			Relation = relation;
			DestinationEntityType = destinationEntityType;
			ToFetchEntityType = toFetchEntityType;
			MaxAmountOfItemsToReturn = maxAmountOfItemsToReturn;
			Sorter = sorter;
			Filter = filter;
			FilterRelations = filterRelations;
			EntityFactoryToUse = entityFactoryToUse ?? retrievalCollection.EntityFactoryToUse;
			PropertyName = propertyName;
			TypeOfRelation = typeOfRelation;
			_subPath = new PrefetchPath2(toFetchEntityType);
		}

		public IEntityCollection2 RetrievalCollection { get; private set; }
		public IEntityRelation Relation { get; private set; }
		public int DestinationEntityType { get; private set; }
		public int ToFetchEntityType { get; private set; }
		public int MaxAmountOfItemsToReturn { get; set; }
		public ISortExpression Sorter { get; set; }
		public IPredicateExpression Filter { get; set; }
		public IRelationCollection FilterRelations { get; set; }
		public IEntityFactory2 EntityFactoryToUse { get; set; }
		public string PropertyName { get; private set; }
		public RelationType TypeOfRelation { get; private set; }
		public IPrefetchPath2 SubPath { get { return _subPath; } }
	}

	/// <summary>The related entities to fetch along with entities of the root type.</summary>
	public interface IPrefetchPath2 : IEnumerable
	{
		int RootEntityType { get; }
		IPrefetchPathElement2 Add(IPrefetchPathElement2 elementToAdd);
		int Count { get; }
		IPrefetchPathElement2 this[int index] { get; }
	}

	/// <summary>The related entities to fetch along with entities of the root type.</summary>
	[Serializable]
	public class PrefetchPath2 : IPrefetchPath2
	{
		private readonly List<IPrefetchPathElement2> _elements = new List<IPrefetchPathElement2>();

		public PrefetchPath2(int rootEntityType)
		{
			RootEntityType = rootEntityType;
		}

		public int RootEntityType { get; private set; }

		/// <summary>Adds the step and returns it, so its own sub path can be filled.</summary>
		public IPrefetchPathElement2 Add(IPrefetchPathElement2 elementToAdd)
		{
			if(elementToAdd == null)
			{
				throw new ArgumentNullException("elementToAdd");
			}
			_elements.Add(elementToAdd);
			return elementToAdd;
		}

		public int Count { get { return _elements.Count; } }

		public IPrefetchPathElement2 this[int index] { get { return _elements[index]; } }

		public IEnumerator GetEnumerator()
		{
			return _elements.GetEnumerator();
		}
	}
}
