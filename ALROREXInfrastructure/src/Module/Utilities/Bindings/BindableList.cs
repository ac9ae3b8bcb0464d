/*
 * A List<T> that also implements IBindingList and raises ListChanged for adds, removes and for
 * property changes of the items it holds. Each add subscribes to the item's PropertyChanged and
 * each removal unsubscribes, so the subscription count follows how many times an item is in the
 * list. The members hide rather than override List<T>, so only calls made through a
 * BindableList<T> reference raise events and keep the subscriptions right. Single changes report
 * the item index; bulk changes raise one Reset.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace ALROREX.Infrastructure.Module.Utilities.Bindings
{
    /// <summary>
    /// INotifyPropertyChanged lets items be watched for ItemChanged; new() lets AddNew build a
    /// blank item.
    /// </summary>
    public class BindableList<T> : List<T>, IBindingList where T : class, INotifyPropertyChanged, new()
    {
     //======================================================
     #region IBindingList Implements
     bool IBindingList.AllowEdit { get { return true; } }
     bool IBindingList.AllowNew { get { return true; } }
     bool IBindingList.AllowRemove { get { return true; } }
     /// <summary>
     /// Sorting, searching and index members throw NotSupportedException; binders should check
     /// SupportsSorting and SupportsSearching, which return false, first.
     /// </summary>
     bool IBindingList.IsSorted { get { throw new NotSupportedException(); } }
     bool IBindingList.SupportsChangeNotification { get { return true; } }
     bool IBindingList.SupportsSearching { get { return false; } }
     bool IBindingList.SupportsSorting { get { return false; } }
     ListSortDirection IBindingList.SortDirection { get { throw new NotSupportedException(); } }
     PropertyDescriptor IBindingList.SortProperty { get { throw new NotSupportedException(); } }

     /// <summary>
     /// Backing delegate for ListChanged; the explicit add/remove accessors store handlers here.
     /// </summary>
     private ListChangedEventHandler onListChanged = null;
     public event ListChangedEventHandler ListChanged
     {
      add { onListChanged += value; }
      remove { onListChanged -= value; }
     }

     void IBindingList.AddIndex(PropertyDescriptor property) { throw new NotSupportedException(); }
     void IBindingList.ApplySort(PropertyDescriptor property, ListSortDirection direction) { throw new NotSupportedException(); }
     int IBindingList.Find(PropertyDescriptor property, object key) { throw new NotSupportedException(); }
     void IBindingList.RemoveIndex(PropertyDescriptor property) { throw new NotSupportedException(); }
     void IBindingList.RemoveSort() { throw new NotSupportedException(); }

     #endregion
     //======================================================

     private ListChangedEventArgs resetEvent = new ListChangedEventArgs(ListChangedType.Reset, -1);

     public BindableList() : base() { }
     /// <summary>
     /// Each initial item is subscribed, but no ListChanged is raised while building.
     /// </summary>
     public BindableList(IEnumerable<T> collection) : base(collection)
     {
      foreach (T item in collection)
      {
       item.PropertyChanged += OnNotifyItemChanged;
      }
     }
     public BindableList(int capacity) : base(capacity) { }

     //======================================================

     public T AddNew()
     { 
      return (T)((IBindingList)this).AddNew();
     }

     public new void Add(T item)
     {
      base.Add(item);
      OnAddItemChanged(item);
      // The item was appended, so its index is Count - 1, e.g. 4 when the list now holds 5 items.
      OnListChanged(new ListChangedEventArgs(ListChangedType.ItemAdded, this.Count - 1));
     }

     public new void AddRange(IEnumerable<T> collection)
     {
      base.AddRange(collection);
      OnAddItemChanged(collection);
      // One Reset (index -1) stands for all the added items instead of one event each.
      OnListChanged(resetEvent);
     }

     public new void Insert(int index, T item)
     {
      // Subscribes before inserting; a bad index then throws from base.Insert with the handler
      // already attached.
      OnAddItemChanged(item);
      base.Insert(index, item);
      OnListChanged(new ListChangedEventArgs(ListChangedType.ItemAdded, index));
     }

     public new void InsertRange(int index, IEnumerable<T> collection)
     {
      OnAddItemChanged(collection);
      base.InsertRange(index, collection);
      OnListChanged(resetEvent);
     }

     public new bool Remove(T item)
     {
      OnRemoveItemChanged(item);
      // The index is taken before removal, since afterwards IndexOf no longer finds this
      // occurrence. An item held twice is subscribed twice, and each removal detaches one
      // subscription.
      int index = this.IndexOf(item);
      bool removed = base.Remove(item);
      if (removed)
       OnListChanged(new ListChangedEventArgs(ListChangedType.ItemDeleted, index));
      return removed;
     }

     public new void RemoveAt(int index)
     {
      // A bad index throws from the indexer before anything is detached or removed.
      OnRemoveItemChanged(this[index]);
      base.RemoveAt(index);
      OnListChanged(new ListChangedEventArgs(ListChangedType.ItemDeleted, index));
     }

     public new void RemoveRange(int index, int count)
     {
      List<T> items = new List<T>();
      // Items are collected first so their handlers can be detached; an out-of-range span throws
      // here before anything changes.
      for (int i = 0; i < count; i++)
      {
       items.Add(this[index + i]);
      }

      OnRemoveItemChanged(items);
      base.RemoveRange(index, count);
      OnListChanged(resetEvent);
     }

     public new int RemoveAll(Predicate<T> match)
     {
      List<T> items = new List<T>();
      // The predicate runs once here and again in base.RemoveAll, so it must give the same answer
      // both times.
      foreach (T item in this)
      {
       if (match(item))
        items.Add(item);
      }
      OnRemoveItemChanged(items);
      int removedCount = base.RemoveAll(match);
      // Reset is raised even when nothing matched and removedCount is 0.
      OnListChanged(resetEvent);
      return removedCount;
     }

     public new void Clear()
     {
      // Detaches every handler before emptying the list, then raises Reset.
      OnRemoveItemChanged(this);
      base.Clear();
      OnListChanged(resetEvent);
     }


     private void OnAddItemChanged(T item)
     {
      item.PropertyChanged += OnNotifyItemChanged;
     }

     private void OnAddItemChanged(IEnumerable<T> collection)
     {
      foreach (T item in collection)
      {
       OnAddItemChanged(item);
      }
     }

     private void OnRemoveItemChanged(T item)
     {
      item.PropertyChanged -= OnNotifyItemChanged;
     }

     private void OnRemoveItemChanged(IEnumerable<T> collection)
     {
      foreach (T item in collection)
      {
       OnRemoveItemChanged(item);
      }
     }

     private void OnNotifyItemChanged(object sender, PropertyChangedEventArgs e)
     {
      OnItemChanged((T)sender);
     }

     protected void OnItemChanged(T item)
     {
      // IndexOf returns the first occurrence, so an item held twice always reports its first
      // position.
      OnListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, this.IndexOf(item)));
     }

     object IBindingList.AddNew()
     {
      // new() must exist for AddNew. Add is called so the item gets subscribed and ItemAdded is
      // raised.
      T newItem = new T();
      this.Add(newItem);
      return newItem;
     }

     /// <summary>
     /// Handlers run synchronously, on the thread that changed the list or the item.
     /// </summary>
     protected virtual void OnListChanged(ListChangedEventArgs ev)
     {
      if (onListChanged != null)
       onListChanged(this, ev);
     }
    }
}
