/*
 * Replaces one element of a list with a new object at the same position. The overloads find the
 * element in three ways: by comparing each entry with the new object, by a predicate, or by the
 * old reference itself. Each removes the found element and inserts the new one at that index.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Utilities.Enumerable
{
    public static class ListHelper
    {
        public static void UpdateList<TEntity>(List<TEntity> listTEntities, TEntity newEntity,
            Func<TEntity, TEntity, bool> funcCompare) where TEntity : class
        {
            System.Diagnostics.Debug.Assert(listTEntities != null && newEntity != null && funcCompare != null);

            foreach (var entity in listTEntities)
            {
                // Returning right after the swap ends the foreach before the changed list can move
                // the enumerator on. Only the first match is replaced, and no match leaves the
                // list unchanged.
                if (funcCompare(entity, newEntity))
                {
                    int nIndex = listTEntities.IndexOf(entity);
                    listTEntities.Remove(entity);
                    listTEntities.Insert(nIndex, newEntity);
                    return;
                }
            }
        }

        public static void UpdateList<TEntity>(List<TEntity> listTEntities, TEntity newEntity, 
            Func<TEntity, bool> funcFindEntity) where TEntity : class
        {
            System.Diagnostics.Debug.Assert(listTEntities != null && newEntity != null && funcFindEntity != null);

            // Only the first entry that matches the predicate is replaced.
            TEntity foundEntity = listTEntities.Where(funcFindEntity).FirstOrDefault();
            System.Diagnostics.Debug.Assert(foundEntity != null);

            int nIndex = listTEntities.IndexOf(foundEntity);
            listTEntities.Remove(foundEntity);
            listTEntities.Insert(nIndex, newEntity);
        }

        public static void UpdateList<TEntity>(List<TEntity> listTEntities, TEntity oldEntity, TEntity newEntity) where TEntity : class
        {
            System.Diagnostics.Debug.Assert(listTEntities != null && oldEntity != null && newEntity != null);

            System.Diagnostics.Debug.Assert(oldEntity != null);

            int nIndex = listTEntities.IndexOf(oldEntity);
            listTEntities.Remove(oldEntity);
            listTEntities.Insert(nIndex, newEntity);
        }
    }
}
