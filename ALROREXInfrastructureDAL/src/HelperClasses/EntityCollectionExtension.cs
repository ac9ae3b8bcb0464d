using System.Collections.Generic;
using System.Linq;
using SD.LLBLGen.Pro.ORMSupportClasses;
using ALROREX.Infrastructure.DAL;

namespace ALROREX.Infrastructure.DAL.HelperClasses
{
	/// <summary>Extension class for EntityCollection&lt;TEntity&gt;</summary>
	public static class EntityCollectionExtension
	{
		/// <summary>Creates an EntityCollection object based on a a existing collection. The collection the data is copied from won't be associated.</summary>
		/// <typeparam name="TEntity">The entitytype of the collection</typeparam>
		public static EntityCollection<TEntity> ToEntityCollection<TEntity>(this IList<TEntity> list) where TEntity:EntityBase2
		{
			// If the list already is an EntityCollection, that same instance is returned and not
			// copied, so later changes to the result also change the caller's list.
			EntityCollection<TEntity> toReturn = list as EntityCollection<TEntity>;
			return (toReturn != null) ? toReturn : new EntityCollection<TEntity>(list);
		}

		/// <summary>Creates an EntityCollection object based on an IEnumerable. The excisting collection won't be associated.
		/// Useful for creating collections from Linq queries.</summary>
		/// <typeparam name="TEntity">The entitytype of the collection</typeparam>
		public static EntityCollection<TEntity> ToEntityCollection<TEntity>(this IEnumerable<TEntity> source)  where TEntity:EntityBase2
		{
			EntityCollection<TEntity> toReturn = source as EntityCollection<TEntity>; 
			// ToArray enumerates the source exactly once. For a deferred LINQ sequence, this is
			// where the query actually runs.
			return (toReturn != null) ? toReturn : new EntityCollection<TEntity>(source.ToArray());
		}

		/// <summary>Creates an EntityCollection object based on an IQueryable. The collection the data is copied from won't be associated.
		/// Useful for creating collections from Linq queries.</summary>
		/// <typeparam name="TEntity">The entitytype of the collection</typeparam>
		public static EntityCollection<TEntity> ToEntityCollection<TEntity>(this IQueryable<TEntity> source) where TEntity:EntityBase2
		{
			// ToArray executes the query against its provider here, and the results are copied
			// into a new collection.
			EntityCollection<TEntity> toReturn = source as EntityCollection<TEntity>; 
			return (toReturn != null) ? toReturn : new EntityCollection<TEntity>(source.ToArray());
		}
	}
}
