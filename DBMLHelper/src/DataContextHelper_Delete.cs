/*
 * Deletes entities matched by an expression predicate, either one main entity or every match, and
 * raises EntitySaving and EntitySaved around the delete for listeners. The Do... methods only
 * queue deletes on a caller's context. DeleteGenericEntity and DeleteGenericEntities wrap them in
 * BoolSubmitContextAction and SubmitContextAction, which open the context and call SubmitChanges.
 */
using System;
using System.Linq.Expressions;
using System.Linq;
using System.Data.Linq;
using System.ComponentModel;
using System.Data.Linq.Mapping;
using DBMLHelper.Support;
using Shared.DBML;
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace DBMLHelper
{
    public partial class DataContextHelper
    {
        public static bool DoDeleteMainEntity<TEntity>(DataContext dc, Expression<Func<TEntity, bool>> predicate)
            where TEntity : class, INotifyPropertyChanged, INotifyPropertyChanging
        {
            Table<TEntity> table = dc.GetTable<TEntity>();
            // Loads all matches so their count can be checked. Zero matches return false, which
            // makes BoolSubmitContextAction skip SubmitChanges.
            TEntity[] arrEntities = table.Where<TEntity>(predicate).ToArray();
            if (arrEntities.Length == 0) return false;
            // This check runs only in debug builds; in a release build with several matches, only
            // the first one is deleted.
            Debug.Assert(arrEntities.Length == 1);
            table.DeleteOnSubmit(arrEntities[0]);
            return true;
        }
        public static void DoDeleteChildEntities<TEntity>(DataContext dc, Expression<Func<TEntity, bool>> predicate)
             where TEntity : class, INotifyPropertyChanged, INotifyPropertyChanging
        {
            Table<TEntity> table = dc.GetTable<TEntity>();
            TEntity[] arrChildrenEntities = table.Where<TEntity>(predicate).ToArray();
            if (arrChildrenEntities.Length > 0)
                table.DeleteAllOnSubmit<TEntity>(arrChildrenEntities);
        }
        public static void DoDeleteMainEntity<TEntity>(Table<TEntity> table, TEntity entity)
            where TEntity : class, INotifyPropertyChanged, INotifyPropertyChanging
        {
            table.DeleteOnSubmit(entity);
        }
        public static bool DeleteGenericEntity<TEntity>(Expression<Func<TEntity, bool>> predicate)
            where TEntity : class, INotifyPropertyChanged, INotifyPropertyChanging
        {
            // The entity is read in its own context before the delete, so listeners get a separate
            // copy. With no match it is null, and EntitySaving still fires with null.
            TEntity currentEntity = GetGenericEntity(predicate);
            if (EntitySaving != null)
            {
                EntitySaving(null, new EntitySavedEventArgs(Enum_SaveType.Delete, currentEntity, currentEntity));
            }
            bool bResult = BoolSubmitContextAction(dc => DoDeleteMainEntity<TEntity>(dc, predicate));
            if (bResult)
            {
                // EntitySaved fires only when the submit succeeded and an entity was found.
                if (currentEntity != null)
                    if (EntitySaved != null)
                    {
                        EntitySaved(null, new EntitySavedEventArgs(Enum_SaveType.Delete, currentEntity, currentEntity));
                    }
            }
            return bResult;
        }
        public static void DoDeleteGenericEntities<TEntity>(DataContext dc, Expression<Func<TEntity, bool>> predicate)
             where TEntity : class, INotifyPropertyChanged, INotifyPropertyChanging
        {
            Table<TEntity> table = dc.GetTable<TEntity>();
            // Materialized first so the same rows can be handed to the EntitySaving and
            // EntitySaved handlers.
            TEntity[] arrEntities = table.Where<TEntity>(predicate).ToArray();
            if (arrEntities != null)
                foreach (TEntity entity in arrEntities)
                {
                    if (EntitySaving != null)
                    {
                        EntitySaving(null, new EntitySavedEventArgs(Enum_SaveType.Delete, entity, entity));
                    }
                }
            // Runs the predicate a second time; the context's identity tracking maps those rows to
            // the instances already loaded above.
            table.DeleteAllOnSubmit<TEntity>(table.Where<TEntity>(predicate));
            if (arrEntities != null)
                foreach (TEntity entity in arrEntities)
                {
                    // EntitySaved fires here, while the deletes are only queued; SubmitChanges
                    // runs afterwards in the caller.
                    if (EntitySaved != null)
                    {
                        EntitySaved(null, new EntitySavedEventArgs(Enum_SaveType.Delete, entity, entity));
                    }
                }
        }
        public static bool DeleteGenericEntities<TEntity>(
           Expression<Func<TEntity, bool>> predicate)
           where TEntity : class, INotifyPropertyChanged, INotifyPropertyChanging
        {
            return SubmitContextAction(dc => DoDeleteGenericEntities<TEntity>(dc, predicate));
        }
    }
}
