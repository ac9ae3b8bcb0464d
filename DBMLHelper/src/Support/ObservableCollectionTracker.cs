/*
 * Wraps an ObservableCollection and records which items are new, deleted, modified or unchanged
 * relative to a baseline snapshot. Collection events keep a PropertyChanged handler attached to
 * each current item, and any property change on a baseline item marks it modified. GetChangeSet
 * derives the four groups by set arithmetic over the baseline, the modified set and the live
 * collection. ClearChangeSet makes the current contents the new baseline. ChangeSet<TEntity> is a
 * serializable form of that result.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Runtime.Serialization;

namespace DBMLHelper.Support
{
	public class ObservableCollectionTracker<T> : ITrackableCollection, ITrackableCollection<T> where T : INotifyPropertyChanged
	{
		private ObservableCollection<T> collection;
		/// <summary>
		/// Baseline: items present at construction or at the last ClearChangeSet, plus items
		/// attached with a non-New status; membership uses the items' own equality.
		/// </summary>
		private readonly HashSet<T> hashOriginal;
		private readonly HashSet<T> hashModified;
		/// <summary>
		/// Items that currently have item_PropertyChanged subscribed, so handlers can be removed
		/// when items leave the collection.
		/// </summary>
		private readonly HashSet<T> hashTracked;
		private EventHandler _ItemChanged;
		public EventHandler ItemChanged
		{
			get { return _ItemChanged; }
			set { _ItemChanged = value; }
		}

		public ObservableCollectionTracker(ObservableCollection<T> collection)
		{
			hashOriginal = new HashSet<T>(collection);
			hashModified = new HashSet<T>();
			hashTracked = new HashSet<T>();
			this.collection = collection;
			collection.CollectionChanged += collection_CollectionChanged;
			// Subscribes to every item already in the collection, because no Add events were
			// raised for them.
			CheckTrackedItems();
		}

		public void ClearChangeSet()
		{
			hashOriginal.Clear();
			hashOriginal.UnionWith(collection);
			hashModified.Clear();
			CheckTrackedItems();
		}

		public ChangeSet GetChangeSet(bool bIncludeUnchanges)
		{
			return new ChangeSet(this, bIncludeUnchanges);
		}

		public EnumItemChangeStatus CheckItemChangeStatus(T item)
		{
			return hashOriginal.Contains(item) ? 
				(hashModified.Contains(item) ? EnumItemChangeStatus.Modified : EnumItemChangeStatus.Original) 
				: EnumItemChangeStatus.New;
		}

		public void Attach(T item, EnumItemChangeStatus status)
		{
			// Adding raises CollectionChanged, which subscribes the item before its status is
			// recorded.
			collection.Add(item);
			if (status != EnumItemChangeStatus.New)
			{
				hashOriginal.Add(item);
				if(status == EnumItemChangeStatus.Modified)
					hashModified.Add(item);
			}			
		}

		public void Detach(T item)
		{
			Debug.Assert(collection.Contains(item));
			collection.Remove(item);
			// Dropping the item from the baseline keeps it out of Deletes.
			hashOriginal.Remove(item);
			hashModified.Remove(item);
		}

		private void collection_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			switch (e.Action)
			{
				case NotifyCollectionChangedAction.Add:
					TrackItems(e.NewItems);
					break;
				case NotifyCollectionChangedAction.Remove:
					UntrackItems(e.OldItems);
					break;
				case NotifyCollectionChangedAction.Replace:
					TrackItems(e.NewItems);
					UntrackItems(e.OldItems);
					break;
				case NotifyCollectionChangedAction.Reset:
					// Reset carries no item lists, so the tracked set is resynchronised by
					// comparing it with the collection.
					CheckTrackedItems();
					break;
			}


		}

		private void CheckTrackedItems()
		{
			// Materialised first because untracking changes hashTracked, which cannot be modified
			// while it is being enumerated.
			var removedItems = hashTracked.Where(item => !collection.Contains(item)).ToArray();
			int c = removedItems.Length;
			for (int ii = 0; ii < c; ii++)
				UntrackItem(removedItems[ii]);

			var addedItems = collection.Where(item => !hashTracked.Contains(item)).ToArray();
			c = addedItems.Length;
			for (int ii = 0; ii < c; ii++)
				TrackItem(addedItems[ii]);
		}

		private void UntrackItems(IList iList)
		{
			foreach (T item in iList)
				UntrackItem(item);
		}

		private void UntrackItem(T item)
		{
			hashTracked.Remove(item);
			item.PropertyChanged -= item_PropertyChanged;
		}

		private void TrackItems(IList iList)
		{
			foreach (T item in iList)
				TrackItem(item);
		}

		private void TrackItem(T item)
		{
			item.PropertyChanged += item_PropertyChanged;
			hashTracked.Add(item);
		}

		void item_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			T item = (T)sender;
			// Only baseline items become Modified, since new items already count as Inserts;
			// ItemChanged fires only on an item's first change after the baseline.
			if (hashOriginal.Contains(item))
				if (hashModified.Add(item) && _ItemChanged != null)
					_ItemChanged(sender, EventArgs.Empty);
		}



		EnumItemChangeStatus ITrackableCollection.CheckItemChangeStatus(object item)
		{
			return CheckItemChangeStatus((T)item);
		}

		public class ChangeSet
		{
			public readonly T[] Deletes;
			public readonly T[] Inserts;
			public readonly T[] Updates;
			public readonly T[] Unchanges;
			public readonly bool IsDirty;

			public ChangeSet(ObservableCollectionTracker<T> list, 	bool bIncludeUnchanges)
			{
				// Example: baseline {A,B}, collection {B,C}, modified {B} gives Deletes {A},
				// Inserts {C}, Updates {B}, Unchanges empty.
				Deletes = list.hashOriginal.Except(list.collection).ToArray();

				Inserts = list.collection.Except(list.hashOriginal).ToArray();


				Updates = list.hashModified.Intersect(list.collection).ToArray();

				// Unchanges stays null when not requested.
				if (bIncludeUnchanges)
					Unchanges = list.collection.Intersect(list.hashOriginal)
								 .Except(list.hashModified).ToArray();

				// Unchanged items never make the set dirty.
				IsDirty = Deletes.Length > 0 ||
						  Inserts.Length > 0 ||
						  Updates.Length > 0;
			}

		}
	}

	/// <summary>
	/// Only the four arrays are serialized; the combined array is rebuilt on demand.
	/// </summary>
	[DataContract]
	public class ChangeSet<TEntity> where TEntity : class, INotifyPropertyChanged, INotifyPropertyChanging
	{
		TEntity[] allbutdeletes;
		[DataMember]
		public TEntity[] Inserts { get; private set; }
		[DataMember]
		public TEntity[] Updates { get; private set; }
		[DataMember]
		public TEntity[] Deletes { get; private set; }
		[DataMember]
		public TEntity[] Unchanges { get; private set; }

		public TEntity[] AllButDeletes
		{
			get
			{
				// Built once and cached; null arrays are skipped, and inserts come first, then
				// updates, then unchanged items.
				if (allbutdeletes == null)
				{
					List<TEntity> lst = new List<TEntity>();
					var i = Inserts;
					var u = Updates;
					var uc = Unchanges;
					if (i != null) lst.AddRange(i);
					if (u != null) lst.AddRange(u);
					if (uc != null) lst.AddRange(uc);
					allbutdeletes = lst.ToArray();
				}
				return allbutdeletes;
			}
		}

		public static implicit operator ChangeSet<TEntity>(ObservableCollectionTracker<TEntity>.ChangeSet source)
		{
			// Shares the source arrays rather than copying them.
			return new ChangeSet<TEntity>() { Inserts = source.Inserts, Updates = source.Updates, Deletes = source.Deletes, Unchanges = source.Unchanges };
		}
	}
}
