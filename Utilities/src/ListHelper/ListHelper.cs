/*
 * Extension methods that remove every item matching a predicate from a List or an
 * ObservableCollection, scanning in place; both overloads return true on every path.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
//http://stackoverflow.com/questions/31632648/remove-first-element-found-in-a-list-where-the-element-meets-a-conditioon

namespace Utilities.ListHelper
{
    public static class ListHelper
    {
        public static bool RemoveOne<TEntity>(this List<TEntity> list, Func<TEntity, bool> condition)
           where TEntity : class
        {
            Debug.Assert(list != null && condition != null);

            // Debug.Assert acts only in debug builds; in release a null list or condition simply
            // returns true.
            if (list == null || condition == null) return true;
            bool removed=false;            
            // The index advances only when the item is kept, because Remove shifts the next item
            // into slot i. Example: [a,b,a] with condition x==a removes index 0, keeps b, then
            // removes the a now at index 1.
            for (int i = 0; i < list.Count; )
            {
                var item = list[i];
                if (condition(item)){
                    list.Remove(item);
                }
                else i++;
            }
            return !removed;
        }
        public static bool RemoveOne<TEntity>(this ObservableCollection<TEntity> list, Func<TEntity, bool> condition)
            where TEntity : class
        {
            Debug.Assert(list != null && condition != null);

            if (list == null || condition == null) return true;
            bool removed = false;
            for (int i = 0; i < list.Count; )
            {
                var item = list[i];
                if (condition(item))
                {
                    // Each removal on the ObservableCollection raises its own change notification.
                    list.Remove(item);
                }
                else i++;
            }
            return !removed;
        }
    }
}
