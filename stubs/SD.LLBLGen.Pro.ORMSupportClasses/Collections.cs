// Stand-in for LLBLGen Pro's ORMSupportClasses by Solutions Design, which no package registry here serves: only what this project calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SD.LLBLGen.Pro.ORMSupportClasses
{
	/// <summary>A collection of adapter entities.</summary>
	public interface IEntityCollection2 : IList
	{
		IEntityFactory2 EntityFactoryToUse { get; set; }
		Context ActiveContext { get; set; }
		/// <summary>A read-only collection refuses additions and removals.</summary>
		new bool IsReadOnly { get; set; }
		/// <summary>Makes the collection the member <paramref name="containingEntityPropertyName"/>'s counterpart of <paramref name="containingEntity"/>:
		/// an entity added to it gets <paramref name="containingEntity"/> set on its property of that name, and loses it when removed.</summary>
		void SetContainingEntityInfo(IEntity2 containingEntity, string containingEntityPropertyName);
		IEntity2 ContainingEntity { get; }
		string ContainingEntityPropertyName { get; }
	}

	/// <summary>A list of items.</summary>
	[Serializable]
	public abstract class CollectionCore<T> : IList<T>, IList
	{
		private List<T> _items = new List<T>();
		private bool _isReadOnly;

		protected CollectionCore()
		{
		}

		protected List<T> Items
		{
			get { return _items; }
			set { _items = value ?? new List<T>(); }
		}

		public bool IsReadOnly
		{
			get { return _isReadOnly; }
			set { _isReadOnly = value; }
		}

		public int Count { get { return _items.Count; } }

		public T this[int index]
		{
			get { return _items[index]; }
			set
			{
				CheckWritable();
				T old = _items[index];
				_items[index] = value;
				OnItemRemoved(old);
				OnItemAdded(value);
			}
		}

		/// <summary>Adds the item; an item the collection holds already is not added again.</summary>
		public void Add(T item)
		{
			Insert(_items.Count, item);
		}

		public void AddRange(IEnumerable<T> items)
		{
			foreach(T item in items)
			{
				Add(item);
			}
		}

		public void Insert(int index, T item)
		{
			CheckWritable();
			if(item == null)
			{
				throw new ArgumentNullException("item");
			}
			if(_items.Contains(item))
			{
				return;
			}
			_items.Insert(index, item);
			OnItemAdded(item);
		}

		public bool Remove(T item)
		{
			CheckWritable();
			if(!_items.Remove(item))
			{
				return false;
			}
			OnItemRemoved(item);
			return true;
		}

		public void RemoveAt(int index)
		{
			Remove(_items[index]);
		}

		public void Clear()
		{
			CheckWritable();
			List<T> removed = new List<T>(_items);
			_items.Clear();
			foreach(T item in removed)
			{
				OnItemRemoved(item);
			}
		}

		public bool Contains(T item)
		{
			return _items.Contains(item);
		}

		public int IndexOf(T item)
		{
			return _items.IndexOf(item);
		}

		public void CopyTo(T[] array, int arrayIndex)
		{
			_items.CopyTo(array, arrayIndex);
		}

		public IEnumerator<T> GetEnumerator()
		{
			return _items.GetEnumerator();
		}

		/// <summary>Removes the item without telling anybody.</summary>
		protected bool RemoveSilently(T item)
		{
			return _items.Remove(item);
		}

		protected virtual void OnItemAdded(T item)
		{
		}

		protected virtual void OnItemRemoved(T item)
		{
		}

		private void CheckWritable()
		{
			if(_isReadOnly)
			{
				throw new NotSupportedException("The collection is read-only.");
			}
		}

		#region IList
		IEnumerator IEnumerable.GetEnumerator()
		{
			return _items.GetEnumerator();
		}

		object IList.this[int index]
		{
			get { return this[index]; }
			set { this[index] = (T)value; }
		}

		int IList.Add(object value)
		{
			Add((T)value);
			return IndexOf((T)value);
		}

		bool IList.Contains(object value)
		{
			return (value is T) && Contains((T)value);
		}

		int IList.IndexOf(object value)
		{
			return (value is T) ? IndexOf((T)value) : -1;
		}

		void IList.Insert(int index, object value)
		{
			Insert(index, (T)value);
		}

		void IList.Remove(object value)
		{
			if(value is T)
			{
				Remove((T)value);
			}
		}

		bool IList.IsFixedSize { get { return false; } }

		void ICollection.CopyTo(Array array, int index)
		{
			((ICollection)_items).CopyTo(array, index);
		}

		bool ICollection.IsSynchronized { get { return false; } }

		object ICollection.SyncRoot { get { return ((ICollection)_items).SyncRoot; } }
		#endregion
	}

	/// <summary>Base of the generated entity collections.</summary>
	[Serializable]
	public abstract class EntityCollectionBase2<TEntity> : CollectionCore<TEntity>, IEntityCollection2, IContainedEntityCollection, ISerializable, IDeserializationCallback
		where TEntity : EntityBase2, IEntity2
	{
		private IEntityFactory2 _entityFactoryToUse;
		private IEntity2 _containingEntity;
		private string _containingEntityPropertyName;
		[NonSerialized]
		private Context _activeContext;
		[NonSerialized]
		private object[] _deserializedItems;

		protected EntityCollectionBase2(IEntityFactory2 entityFactoryToUse)
		{
			_entityFactoryToUse = entityFactoryToUse;
		}

		/// <summary>Collection holding the entities of <paramref name="initialContents"/>, a sequence of TEntity. (Typed object, so that
		/// base(null) in the generated collection binds to the factory constructor.)</summary>
		protected EntityCollectionBase2(object initialContents)
		{
			if(initialContents == null)
			{
				return;
			}
			IEnumerable<TEntity> entities = initialContents as IEnumerable<TEntity>;
			if(entities == null)
			{
				throw new ArgumentException("Expected a sequence of " + typeof(TEntity).Name + ".", "initialContents");
			}
			AddRange(entities);
		}

		protected EntityCollectionBase2(SerializationInfo info, StreamingContext context)
		{
			_entityFactoryToUse = (IEntityFactory2)info.GetValue("_entityFactoryToUse", typeof(IEntityFactory2));
			_containingEntity = (IEntity2)info.GetValue("_containingEntity", typeof(IEntity2));
			_containingEntityPropertyName = info.GetString("_containingEntityPropertyName");
			IsReadOnly = info.GetBoolean("_isReadOnly");
			// the entities may not be complete yet; they are taken over once the whole graph is read
			_deserializedItems = (object[])info.GetValue("_items", typeof(object[]));
		}

		public IEntityFactory2 EntityFactoryToUse
		{
			get { return _entityFactoryToUse; }
			set { _entityFactoryToUse = value; }
		}

		public IEntity2 ContainingEntity { get { return _containingEntity; } }

		/// <summary>When set, the entities removed from this collection are added to it.</summary>
		public IEntityCollection2 RemovedEntitiesTracker { get; set; }

		public string ContainingEntityPropertyName { get { return _containingEntityPropertyName; } }

		public void SetContainingEntityInfo(IEntity2 containingEntity, string containingEntityPropertyName)
		{
			_containingEntity = containingEntity;
			_containingEntityPropertyName = containingEntityPropertyName;
		}

		/// <summary>Context of the collection; setting it passes it on to the entities held.</summary>
		public Context ActiveContext
		{
			get { return _activeContext; }
			set
			{
				if(_activeContext == value)
				{
					return;
				}
				_activeContext = value;
				foreach(TEntity entity in this)
				{
					entity.ActiveContext = value;
				}
			}
		}

		protected override void OnItemAdded(TEntity item)
		{
			if(_activeContext != null)
			{
				item.ActiveContext = _activeContext;
			}
			if(_containingEntity != null)
			{
				item.SetRelatedEntity(_containingEntity, _containingEntityPropertyName);
			}
		}

		protected override void OnItemRemoved(TEntity item)
		{
			TrackRemoval(item);
			if(_containingEntity != null)
			{
				item.UnsetRelatedEntity(_containingEntity, _containingEntityPropertyName, false);
			}
		}

		void IContainedEntityCollection.RemoveWithoutSignal(IEntity2 entity)
		{
			TEntity typed = entity as TEntity;
			if((typed != null) && RemoveSilently(typed))
			{
				TrackRemoval(typed);
			}
		}

		private void TrackRemoval(TEntity item)
		{
			if((RemovedEntitiesTracker != null) && !RemovedEntitiesTracker.Contains(item))
			{
				RemovedEntitiesTracker.Add(item);
			}
		}

		public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			info.AddValue("_entityFactoryToUse", _entityFactoryToUse, typeof(IEntityFactory2));
			info.AddValue("_containingEntity", _containingEntity, typeof(IEntity2));
			info.AddValue("_containingEntityPropertyName", _containingEntityPropertyName);
			info.AddValue("_isReadOnly", IsReadOnly);
			object[] items = new object[Count];
			for(int i = 0; i < Count; i++)
			{
				items[i] = this[i];
			}
			info.AddValue("_items", items, typeof(object[]));
		}

		void IDeserializationCallback.OnDeserialization(object sender)
		{
			if(_deserializedItems == null)
			{
				return;
			}
			List<TEntity> items = new List<TEntity>();
			foreach(object item in _deserializedItems)
			{
				items.Add((TEntity)item);
			}
			Items = items;
			_deserializedItems = null;
		}
	}

	/// <summary>Base of the generated non-generic entity collection.</summary>
	[Serializable]
	public class EntityCollectionNonGeneric : EntityCollectionBase2<EntityBase2>
	{
		public EntityCollectionNonGeneric()
			: base((IEntityFactory2)null)
		{
		}

		public EntityCollectionNonGeneric(IEntityFactory2 entityFactoryToUse)
			: base(entityFactoryToUse)
		{
		}

		protected EntityCollectionNonGeneric(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}
