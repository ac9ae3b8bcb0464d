/*
 * Queues a new entity on a fresh context and submits it, raising EntitySaving before the submit
 * and EntitySaved after a successful one. Failures come back as false after SubmitTableAction has
 * shown the error.
 */
using System.Linq.Expressions;
using System.Data.Linq;
using System.ComponentModel;
using System.Data.Linq.Mapping;
using DBMLHelper.Support;
using Shared.DBML;
using System.Runtime.CompilerServices;
using CloneHelper;

namespace DBMLHelper
{
    public partial class DataContextHelper
    {
        public static void DoInsertGenericEntity<TEntity>(DataContext dc, TEntity entity)
            where TEntity : class, INotifyPropertyChanged, INotifyPropertyChanging
        {
            dc.GetTable<TEntity>().InsertOnSubmit(entity);
        }
        public static bool InsertGenericEntity<TEntity>(TEntity entity)
            where TEntity : class, INotifyPropertyChanged, INotifyPropertyChanging
        {
            EntityHelper.EnsureNotInvalidNull(entity);
            if (EntitySaving != null)
            {
                EntitySaving(null, new EntitySavedEventArgs(Enum_SaveType.Insert, entity, entity));
            }
            // EntitySaved is skipped when the submit fails.
            bool bResult = SubmitTableAction<TEntity>(table => table.InsertOnSubmit(entity));
            if (bResult)
            {
                if (EntitySaved != null)
                {
                    EntitySaved(null, new EntitySavedEventArgs(Enum_SaveType.Insert, entity, entity));
                }
            }
            return bResult;
        }
        public static bool InsertGenericEntity<TEntity>(TEntity entity, bool force)
            where TEntity : class, INotifyPropertyChanged, INotifyPropertyChanging, new()
        {
            EntityHelper.EnsureNotInvalidNull(entity);
            // The overload with force inserts a fresh copy instead, so the caller's instance is
            // never handed to the context.
            TEntity lastest = new TEntity();
            CloneHelper.CloneHelper.CopyDBMLEntityFields(entity, lastest);
            if (EntitySaving != null)
            {
                EntitySaving(null, new EntitySavedEventArgs(Enum_SaveType.Insert, lastest, lastest));
            }
            bool bResult = SubmitTableAction<TEntity>(table => table.InsertOnSubmit(lastest));
            if (bResult)
            {
                // Copies the submitted copy's values back into the caller's entity, including any
                // the database filled in during the insert, such as a key it generated.
                CloneHelper.CloneHelper.CopyDBMLEntityFields(lastest, entity);
                if (EntitySaved != null)
                {
                    EntitySaved(null, new EntitySavedEventArgs(Enum_SaveType.Insert, lastest, lastest));
                }
            }
            return bResult;
        }
    }
}
