/*
 * Queues the inserts, updates and deletes held in a ChangeSet<TEntity> onto a caller's DataContext
 * without submitting them. The caller decides when to call SubmitChanges, for example inside one
 * of the Submit wrappers. Updates are attached as modified. Deletes are first attached unmodified
 * and then marked for deletion, because LINQ to SQL only deletes entities the context tracks. The
 * Childs variants first run a foreign-key delegate on every insert, so children created with a new
 * parent carry its key before they are queued.
 */
using System.Linq.Expressions;
using System.Data.Linq;
using System.ComponentModel;
using System.Data.Linq.Mapping;
using DBMLHelper.Support;
using Shared.DBML;
using System.Runtime.CompilerServices;

namespace DBMLHelper
{
    public partial class DataContextHelper
    {
        public static void DoInsertUpdateDeleteEntitiesUsingChangeSet<TEntity>(DataContext dc,
            ChangeSet<TEntity> changesetChildren)
            where TEntity : class, INotifyPropertyChanged, INotifyPropertyChanging
        {
            Table<TEntity> table = dc.GetTable<TEntity>();
            table.InsertAllOnSubmit<TEntity>(changesetChildren.Inserts);
            // Attaching as modified makes SubmitChanges send an UPDATE covering every mapped
            // column. LINQ to SQL accepts this only when the entity has a version member or no
            // update checks.
            table.AttachAll<TEntity>(changesetChildren.Updates, true);
            // Deletes must be attached before DeleteAllOnSubmit, which throws for entities the
            // context does not track.
            table.AttachAll<TEntity>(changesetChildren.Deletes, false);
            table.DeleteAllOnSubmit<TEntity>(changesetChildren.Deletes);
        }
        public static void DoInsertUpdateEntitiesUsingChangeSet<TEntity>(DataContext dc,
            ChangeSet<TEntity> changesetChildren)
            where TEntity : class, INotifyPropertyChanged, INotifyPropertyChanging
        {
            Table<TEntity> table = dc.GetTable<TEntity>();
            // Deletes are left alone here; DoDeleteEntitiesUsingChangeSet handles them, so calling
            // both on one context matches the combined method.
            table.InsertAllOnSubmit<TEntity>(changesetChildren.Inserts);
            table.AttachAll<TEntity>(changesetChildren.Updates, true);
        }
        public static void DoDeleteEntitiesUsingChangeSet<TEntity>(DataContext dc,
            ChangeSet<TEntity> changesetChildren)
            where TEntity : class, INotifyPropertyChanged, INotifyPropertyChanging
        {
            Table<TEntity> table = dc.GetTable<TEntity>();
            table.AttachAll<TEntity>(changesetChildren.Deletes, false);
            table.DeleteAllOnSubmit<TEntity>(changesetChildren.Deletes);
        }

        public static void DoInsertUpdateDeleteChildsEntitiesUsingChangeSet<TEntity>(DataContext dc,
            ChangeSet<TEntity> changesetChildren, DelegateUpdateForeignKey<TEntity> updateForeignKeyAction4Inserts)
            where TEntity : class, INotifyPropertyChanged, INotifyPropertyChanging
        {
            // Runs before InsertAllOnSubmit so the key values the delegate sets are part of the
            // queued inserts. Updates and Deletes are not passed to the delegate.
            foreach (TEntity child in changesetChildren.Inserts) updateForeignKeyAction4Inserts(child);

            Table<TEntity> table = dc.GetTable<TEntity>();
            table.InsertAllOnSubmit<TEntity>(changesetChildren.Inserts);
            table.AttachAll<TEntity>(changesetChildren.Updates, true);
            table.AttachAll<TEntity>(changesetChildren.Deletes, false);
            table.DeleteAllOnSubmit<TEntity>(changesetChildren.Deletes);
        }
        public static void DoInsertUpdateChildsEntitiesUsingChangeSet<TEntity>(DataContext dc,
            ChangeSet<TEntity> changesetChildren, DelegateUpdateForeignKey<TEntity> updateForeignKeyAction4Inserts)
            where TEntity : class, INotifyPropertyChanged, INotifyPropertyChanging
        {
                foreach (TEntity child in changesetChildren.Inserts) updateForeignKeyAction4Inserts(child);

            Table<TEntity> table = dc.GetTable<TEntity>();
            table.InsertAllOnSubmit<TEntity>(changesetChildren.Inserts);
            table.AttachAll<TEntity>(changesetChildren.Updates, true);
        }
        public static void DoDeleteChildsEntitiesUsingChangeSet<TEntity>(DataContext dc,
            ChangeSet<TEntity> changesetChildren)
            where TEntity : class, INotifyPropertyChanged, INotifyPropertyChanging
        {
            // Same steps as DoDeleteEntitiesUsingChangeSet, since deleting needs no foreign-key
            // delegate.
            Table<TEntity> table = dc.GetTable<TEntity>();
            table.AttachAll<TEntity>(changesetChildren.Deletes, false);
            table.DeleteAllOnSubmit<TEntity>(changesetChildren.Deletes);
        }
    }
}
