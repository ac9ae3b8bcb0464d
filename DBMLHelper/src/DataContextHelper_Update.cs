/*
 * Saves changes to an existing entity by attaching it to a fresh context as modified and
 * submitting. Without force, the caller's instance is attached. With force, the current row is
 * loaded by conditionCompare, the caller's values are copied onto it, and that copy is attached.
 * EntitySaving fires before the null check, and EntitySaved fires only after a successful submit.
 */
using System;
using System.Linq.Expressions;
using System.Data.Linq;
using System.ComponentModel;
using System.Data.Linq.Mapping;
using DBMLHelper.Support;
using Shared.DBML;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using CloneHelper;

namespace DBMLHelper
{
    public partial class DataContextHelper
    {
        public static void DoUpdateGenericEntity<TEntity>(DataContext dc, TEntity entity)
                where TEntity : class, INotifyPropertyChanged, INotifyPropertyChanging
        {
            // Attaching as modified makes SubmitChanges issue an UPDATE of all mapped columns,
            // which LINQ to SQL allows only for entities with a version member or no update
            // checks.
            dc.GetTable<TEntity>().Attach(entity, true);
        }
        public static bool UpdateGenericEntity<TEntity>(TEntity entity)
            where TEntity : class, INotifyPropertyChanged, INotifyPropertyChanging
        {
            return UpdateGenericEntity(entity, false, null);
        }
        public static bool UpdateGenericEntity<TEntity>(TEntity entity, bool force, Expression<Func<TEntity, bool>> conditionCompare)
            where TEntity : class, INotifyPropertyChanged, INotifyPropertyChanging
        {
            return UpdateGenericEntity(entity, force, conditionCompare, string.Empty);
        }
        public static bool UpdateGenericEntity<TEntity>(TEntity entity, bool force, Expression<Func<TEntity, bool>> conditionCompare,
            string sNoticeWhenEnityNotFound)
            where TEntity : class, INotifyPropertyChanged, INotifyPropertyChanging
        {
            TEntity lastest = entity;
            if (force)
            {
                // Runs in its own context and returns null when no row matches, which leads to the
                // Debug.Fail branch below.
                lastest = GetGenericEntity(conditionCompare);
                CloneHelper.CloneHelper.CopyDBMLEntityFields(entity, lastest, false);
            }
            if (EntitySaving != null)
            {
                EntitySaving(null, new EntitySavedEventArgs(Enum_SaveType.Update, lastest, lastest));
            }
            if (lastest == null)
            {
                // Stops debug builds with a message naming the entity type and the caller's
                // notice; release builds just return false.
                Debug.Fail("Dữ liệu hiện bị null." + typeof(TEntity).Name + "\n" + sNoticeWhenEnityNotFound);
                return false;
            }
            else
            {
                bool bResult = SubmitTableAction<TEntity>(table => table.Attach(lastest, true));
                if (bResult)
                {
                    if (EntitySaved != null)
                    {
                        EntitySaved(null, new EntitySavedEventArgs(Enum_SaveType.Update, entity, lastest));
                    }
                    // Copies the saved values back into the caller's object; without force,
                    // lastest and entity are the same object.
                    CloneHelper.CloneHelper.CopyDBMLEntityFields(lastest, entity, false);
                }
                return bResult;
            }
        }
    }
}
