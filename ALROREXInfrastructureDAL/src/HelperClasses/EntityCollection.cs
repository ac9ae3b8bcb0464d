using System;
using SD.LLBLGen.Pro.ORMSupportClasses;
using System.Collections;
using System.Runtime.Serialization;
using System.Collections.Generic;

namespace ALROREX.Infrastructure.DAL.HelperClasses
{
	/// <summary>
	/// Collection base class for EntityCollection classes which are not fetching typed entities.
	/// </summary>
	[Serializable]
	public class EntityCollection : EntityCollectionNonGeneric
	{
		/// <summary>
		/// CTor
		/// </summary>
		public EntityCollection() : base()
		{
		}

		/// <summary>
		/// CTor
		/// </summary>
		/// <param name="entityFactoryToUse">The entity factory to use.</param>
		public EntityCollection(IEntityFactory2 entityFactoryToUse) : base(entityFactoryToUse)
		{
		}
		
		/// <summary>
		/// CTor. Used when deserializing an entity collection.
		/// </summary>
		protected EntityCollection(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
	
	/// <summary>
	/// Collection class for typed entity collections, using state objects.
	/// </summary>
	[Serializable]
	public class EntityCollection<TEntity> : EntityCollectionBase2<TEntity>
		where TEntity : SD.LLBLGen.Pro.ORMSupportClasses.EntityBase2, SD.LLBLGen.Pro.ORMSupportClasses.IEntity2
	{
		#region Class Constructors
		/// <summary>
		/// CTor
		/// </summary>
		public EntityCollection() : base((IEntityFactory2)null)
		{
		}
		
		/// <summary>
		/// CTor
		/// </summary>
		/// <param name="entityFactoryToUse">The entity factory to use.</param>
		public EntityCollection(IEntityFactory2 entityFactoryToUse) : base(entityFactoryToUse)
		{
		}
		
		/// <summary>
		/// Constructor which sets the initial contents.
		/// </summary>
		/// <param name="initialContents">The initial contents of this collection.</param>
		public EntityCollection(IList<TEntity> initialContents) : base(initialContents)
		{
		}
		
		/// <summary>
		/// CTor. Used when deserializing an entity collection.
		/// </summary>
		protected EntityCollection(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
		#endregion

		#region Class Extensions from Templates

		/// <summary>
		/// Allow implicit conversion of Entity collections to simple arrays
		/// </summary>
		/// <param name="src">Entity collection</param>
		public static implicit operator TEntity[](EntityCollection<TEntity> src)
		{
			// The copy is shallow: the array holds the same entity instances, so changing an
			// entity through the array changes it in the collection, while adding or removing
			// array slots does not touch the collection.
			int n = src.Count;
			TEntity[] to = new TEntity[n];
			for (int i = 0; i < n; i++) to[i] = src[i];
			return to;
		}
		
		/// <summary>
		/// Allow implicit conversion of Entity collections to simple Lists
		/// </summary>
		/// <param name="src">Entity collection</param>
		public static implicit operator List<TEntity>(EntityCollection<TEntity> src)
		{
			// Like the array conversion, this copies references only, and a null source throws
			// when Count is read.
			int n = src.Count;
			// The list is created with capacity equal to the entity count, so the adds below never
			// grow it; an empty collection gives an empty list.
			List<TEntity> to = new List<TEntity>(n);
			for (int i = 0; i < n; i++) to.Add(src[i]);
			return to;
		}

		/// <summary>
		/// Allow implicit conversion of Lists to entity Collections
		/// </summary>
		/// <param name="list">List TEntity</param>
		/// <returns>Entity Collection as List</returns>
		public static implicit operator EntityCollection<TEntity>(List<TEntity> list)
		{
			// The list is handed to the constructor that sets the initial contents; a null list is
			// passed on unchanged, with no check here.
			return new EntityCollection<TEntity>(list);
		}

		/// <summary>
		/// Create a collection to track removed entities. If a collection already exists, no new collection is created, unless bIgnoreIfAlreadyExists is set to false.
		/// </summary>
		/// <param name="bIgnoreIfAlreadyExist">if true, tracker won't be recreated if there is already a tracker.</param>
		public void CreateRemovedEntitiesTracker(bool bIgnoreIfAlreadyExist)
		{
			if((!bIgnoreIfAlreadyExist) || (base.RemovedEntitiesTracker==null))
			{
				// Passing false always replaces the tracker with a new empty collection, so
				// entities the previous tracker held are no longer tracked by this collection.
				base.RemovedEntitiesTracker = new EntityCollection<TEntity>();
			}
		}
		
		/// <summary>
		/// Create a collection to track removed entities. If a collection already exists, no new collection is created.
		/// </summary>
		public void CreateRemovedEntitiesTracker()
		{
			// Passing true keeps an existing tracker and its contents, and creates one only when
			// none is set yet.
			CreateRemovedEntitiesTracker(true);
		}
		#endregion
	}


}
