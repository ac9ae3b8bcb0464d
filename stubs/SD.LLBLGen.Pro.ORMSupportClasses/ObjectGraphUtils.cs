// Stand-in for LLBLGen Pro's ORMSupportClasses by Solutions Design, which no package registry here serves: only what this project calls.
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace SD.LLBLGen.Pro.ORMSupportClasses
{
	/// <summary>Walks the graph of an entity and the entities related to it.</summary>
	public class ObjectGraphUtils
	{
		/// <summary>The entity and every entity reachable from it through its related entities and member collections, each once,
		/// an entity always after the entities it depends on.</summary>
		public List<IEntity2> ProduceTopologyOrderedList(IEntity2 entity)
		{
			var ordered = new List<IEntity2>();
			var seen = new HashSet<IEntity2>(new SameEntity());
			Visit(entity, seen, ordered);
			return ordered;
		}

		private sealed class SameEntity : IEqualityComparer<IEntity2>
		{
			public bool Equals(IEntity2 x, IEntity2 y)
			{
				return ReferenceEquals(x, y);
			}

			public int GetHashCode(IEntity2 obj)
			{
				return RuntimeHelpers.GetHashCode(obj);
			}
		}

		private static void Visit(IEntity2 entity, HashSet<IEntity2> seen, List<IEntity2> ordered)
		{
			if((entity == null) || !seen.Add(entity))
			{
				return;
			}
			// The dependent related entities are those this entity depends on (its m:1 PK side), the depending ones those that depend on it.
			foreach(IEntity2 dependedOn in entity.GetDependentRelatedEntities())
			{
				Visit(dependedOn, seen, ordered);
			}
			ordered.Add(entity);
			foreach(IEntity2 depending in entity.GetDependingRelatedEntities())
			{
				Visit(depending, seen, ordered);
			}
			foreach(IEntityCollection2 collection in entity.GetMemberEntityCollections())
			{
				foreach(object member in collection)
				{
					Visit(member as IEntity2, seen, ordered);
				}
			}
		}
	}
}
