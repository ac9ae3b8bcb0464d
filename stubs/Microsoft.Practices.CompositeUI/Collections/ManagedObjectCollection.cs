// Stand-in for the Composite UI Application Block by Microsoft patterns & practices, which no package registry here serves: only what this project calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.Practices.CompositeUI.Collections
{
    /// <summary>
    /// Objects held by a WorkItem under string ids, in the order they were added. Adding an
    /// object builds it up in the WorkItem; removing it unwires it.
    /// </summary>
    public class ManagedObjectCollection<TItem> : IEnumerable<KeyValuePair<string, TItem>>
    {
        private readonly WorkItem owner;
        private readonly List<KeyValuePair<string, TItem>> entries = new List<KeyValuePair<string, TItem>>();

        internal ManagedObjectCollection(WorkItem owner)
        {
            this.owner = owner;
        }

        /// <summary>
        /// Adds the object under a new unique id.
        /// </summary>
        public void Add(TItem item)
        {
            Add(item, null);
        }

        public void Add(TItem item, string id)
        {
            if (item == null)
                throw new ArgumentNullException("item");
            if (id == null)
                id = Guid.NewGuid().ToString();
            else if (Contains(id))
                throw new ArgumentException("An object with id '" + id + "' is already in the collection.", "id");
            owner.Attach(item, id);
            entries.Add(new KeyValuePair<string, TItem>(id, item));
        }

        public TTypeToBuild AddNew<TTypeToBuild>() where TTypeToBuild : TItem
        {
            return AddNew<TTypeToBuild>(null);
        }

        /// <summary>
        /// Builds a new object of the type, with its constructor dependencies, and adds it.
        /// </summary>
        public TTypeToBuild AddNew<TTypeToBuild>(string id) where TTypeToBuild : TItem
        {
            return (TTypeToBuild)AddNew(typeof(TTypeToBuild), id);
        }

        internal object AddNew(Type typeToBuild, string id)
        {
            if (id != null && Contains(id))
                throw new ArgumentException("An object with id '" + id + "' is already in the collection.", "id");
            object item = Builder.Create(typeToBuild, owner);
            Add((TItem)item, id);
            return item;
        }

        public bool Contains(string id)
        {
            return entries.Any(e => e.Key == id);
        }

        /// <summary>
        /// The object under the id, or the type's default when there is none.
        /// </summary>
        public TTypeToGet Get<TTypeToGet>(string id) where TTypeToGet : TItem
        {
            foreach (KeyValuePair<string, TItem> entry in entries)
                if (entry.Key == id)
                    return (TTypeToGet)(object)entry.Value;
            return default(TTypeToGet);
        }

        public ICollection<TSearchType> FindByType<TSearchType>() where TSearchType : TItem
        {
            return entries.Select(e => (object)e.Value).OfType<TSearchType>().ToList();
        }

        public ICollection<TItem> FindByType(Type searchType)
        {
            return entries.Select(e => e.Value).Where(v => searchType.IsInstanceOfType(v)).ToList();
        }

        public void Remove(TItem item)
        {
            int index = entries.FindIndex(e => ReferenceEquals(e.Value, item));
            if (index < 0)
                return;
            entries.RemoveAt(index);
            owner.Detach(item);
        }

        public IEnumerator<KeyValuePair<string, TItem>> GetEnumerator()
        {
            return entries.ToList().GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
