/*
 * Wraps each database operation in its own short-lived DataContext opened on
 * DataConfigurations.SQLServerAddress. The caller's delegate receives either one Table<TEntity> or
 * the whole context, and the context is disposed when the delegate returns. The Submit variants
 * call SubmitChanges after the delegate, and the Bool variants skip the submit when the delegate
 * returns false. The TransactionScope variants put the delegate and the submit inside one explicit
 * database transaction. The Get, Insert, Update and Delete helpers in the other partials pass
 * their Do... methods to these wrappers. Because the context dies with the call, a delegate must
 * materialize its results (for example with ToArray) before returning.
 */
using System;
using System.Linq.Expressions;
using System.Data.Linq;
using System.ComponentModel;
using System.Data.Linq.Mapping;
using DBMLHelper.Support;
using DBMLHelper.Linq2SQL;
using Shared.DBML;
using System.Runtime.CompilerServices;
using System.Windows;
using CloneHelper;
using StartService;
using ALROREX.Infrastructure.Module.Utilities.DebugUtils;

namespace DBMLHelper
{
    public partial class DataContextHelper
    {
        /// <summary>
        /// Table-scoped delegates get a Table&lt;TEntity&gt; from a context the helper owns, so
        /// they must not keep the table or a deferred query after returning. In the Bool form, a
        /// false result means "do not submit".
        /// </summary>
        public delegate TResult DelegateTableAction<TResult, TEntity>(Table<TEntity> table)
            where TEntity : class, INotifyPropertyChanged, INotifyPropertyChanging;
        public delegate void DelegateSubmitTableAction<TEntity>(Table<TEntity> table)
            where TEntity : class, INotifyPropertyChanged, INotifyPropertyChanging;
        public delegate bool DelegateBoolSubmitTableAction<TEntity>(Table<TEntity> table)
            where TEntity : class, INotifyPropertyChanged, INotifyPropertyChanging;

        /// <summary>
        /// Context-scoped counterparts, for work that spans several tables in one context and, in
        /// the submit forms, one SubmitChanges.
        /// </summary>
        public delegate TResult DelegateContextAction<TResult>(DataContext dc);
        public delegate void DelegateSubmitContextAction(DataContext dc);
        public delegate bool DelegateBoolSubmitContextAction(DataContext dc);

        /// <summary>
        /// The change-set child helpers call this once per inserted child, before the children are
        /// queued, so each child can receive its parent's key.
        /// </summary>
        public delegate void DelegateUpdateForeignKey<TEntity>(TEntity child)
            where TEntity : class, INotifyPropertyChanged, INotifyPropertyChanging;

        public static TResult TableAction<TResult, TEntity>(DelegateTableAction<TResult, TEntity> action)
            where TEntity : class, INotifyPropertyChanged, INotifyPropertyChanging
        {
            using (DataContext dc = new DataContext(DataConfigurations.SQLServerAddress))
            {
                // Only this overload turns off deferred loading, so related entities stay unloaded
                // instead of being fetched lazily after the context is gone. The PrefetchPaths
                // overload leaves deferred loading on.
                dc.DeferredLoadingEnabled = false;
                // Sends the SQL text that LINQ to SQL generates to a DebuggerWriter; every wrapper
                // here sets the same log.
                dc.Log = new DebuggerWriter(0, "Linq");
                return action(dc.GetTable<TEntity>());
            }
        }
        public static TResult TableAction<TResult, TEntity>(DelegateTableAction<TResult, TEntity> action, PrefetchPaths paths)
            where TEntity : class, INotifyPropertyChanged, INotifyPropertyChanging
        {
            using (DataContext dc = new DataContext(DataConfigurations.SQLServerAddress))
            {
                dc.Log = new DebuggerWriter(0, "Linq");
                // LoadOptions must be set before the first query on the context, which is why it
                // happens before the delegate runs; a null paths keeps the default loading.
                if (paths != null) dc.LoadOptions = (DataLoadOptions)paths;
                return action(dc.GetTable<TEntity>());
            }
        }

        public static bool BoolSubmitTableAction<TEntity>(DelegateBoolSubmitTableAction<TEntity> action)
            where TEntity : class, INotifyPropertyChanged, INotifyPropertyChanging
        {
            using (DataContext dc = new DataContext(DataConfigurations.SQLServerAddress))
            {
                dc.Log = new DebuggerWriter(0, "Linq");
                try
                {
                    // A false result returns without SubmitChanges, so the queued changes are
                    // discarded with the context.
                    if (!action(dc.GetTable<TEntity>())) return false;
                    dc.SubmitChanges();
                    return true;
                }
                catch
                {
                    // An exception from the delegate or from SubmitChanges is caught and reported
                    // only as false; the exception itself is not passed on.
                    return false;
                }
            }
        }
        public static bool SubmitTableAction<TEntity>(DelegateSubmitTableAction<TEntity> action)
            where TEntity : class, INotifyPropertyChanged, INotifyPropertyChanging
        {
            using (DataContext dc = new DataContext(DataConfigurations.SQLServerAddress))
            {
                dc.Log = new DebuggerWriter(0, "Linq");
                try
                {
                    action(dc.GetTable<TEntity>());
                    dc.SubmitChanges();
                    return true;
                }
                catch (Exception exc)
                {
                    // Unlike the other submit wrappers, this one shows the failure message in a
                    // message box before returning false.
                    System.Windows.MessageBox.Show(exc.Message);
                    return false;
                }
            }
        }

        public static TResult ContextAction<TResult>(DelegateContextAction<TResult> action)
        {
            using (DataContext dc = new DataContext(DataConfigurations.SQLServerAddress))
            {
                dc.Log = new DebuggerWriter(0, "Linq");
                return action(dc);
            }
        }
        public static TResult ContextAction<TResult>(DelegateContextAction<TResult> action, PrefetchPaths paths)
        {
            using (DataContext dc = new DataContext(DataConfigurations.SQLServerAddress))
            {
                dc.Log = new DebuggerWriter(0, "Linq");
                if (paths != null) dc.LoadOptions = (DataLoadOptions)paths;
                return action(dc);
            }
        }

        public static bool BoolSubmitContextAction(DelegateBoolSubmitContextAction action)
        {
            using (DataContext dc = new DataContext(DataConfigurations.SQLServerAddress))
            {
                dc.Log = new DebuggerWriter(0, "Linq");
                try
                {
                    if (!action(dc)) return false;
                    dc.SubmitChanges();
                    return true;
                }
                catch
                {
                    return false;
                }
            }
        }
        public static bool SubmitContextAction(DelegateSubmitContextAction action)
        {
            using (DataContext dc = new DataContext(DataConfigurations.SQLServerAddress))
            {
                dc.Log = new DebuggerWriter(0, "Linq");
                try
                {
                    action(dc);
                    dc.SubmitChanges();
                    return true;
                }
                catch
                {
                    return false;
                }
            }
        }

        public static bool SubmitContextActionInTransactionScope(DelegateSubmitContextAction action)
        {
            using (DataContext dc = new DataContext(DataConfigurations.SQLServerAddress))
            {
                dc.Log = new DebuggerWriter(0, "Linq");
                try
                {
                    // The connection is opened explicitly so that the transaction begun on it
                    // stays in force across the delegate's queries and SubmitChanges.
                    dc.Connection.Open();
                    // Assigning dc.Transaction makes queries and SubmitChanges run on this
                    // transaction. Without it, SubmitChanges would create its own transaction and
                    // the delegate's reads would sit outside it.
                    dc.Transaction = dc.Connection.BeginTransaction();
                    action(dc);
                    dc.SubmitChanges();
                    // Commit is reached only after SubmitChanges succeeds; a failure at any
                    // earlier step jumps to the catch.
                    dc.Transaction.Commit();
                    return true;
                }
                catch
                {
                    // Transaction is still null if opening the connection or beginning the
                    // transaction failed, so a rollback is tried only when a transaction exists.
                    if (dc.Transaction != null)
                        dc.Transaction.Rollback();
                    return false;
                }
                finally
                {
                    // Closes the connection opened above whether the call committed, rolled back
                    // or threw; the using block then disposes the context.
                    if (dc.Connection.State == System.Data.ConnectionState.Open)
                        dc.Connection.Close();
                }
            }
        }
        public static bool BoolSubmitContextActionInTransactionScope(DelegateBoolSubmitContextAction action)
        {
            using (DataContext dc = new DataContext(DataConfigurations.SQLServerAddress))
            {
                dc.Log = new DebuggerWriter(0, "Linq");
                try
                {
                    dc.Connection.Open();
                    dc.Transaction = dc.Connection.BeginTransaction();
                    if (!action(dc))
                    {
                        // A false result rolls back explicitly and skips SubmitChanges, and the
                        // finally block still closes the connection.
                        dc.Transaction.Rollback();
                        return false;
                    }
                    dc.SubmitChanges();
                    dc.Transaction.Commit();
                    return true;
                }
                catch
                {
                    if (dc.Transaction != null)
                        dc.Transaction.Rollback();
                    return false;
                }
                finally
                {
                    if (dc.Connection.State == System.Data.ConnectionState.Open)
                        dc.Connection.Close();
                }
            }
        }
    }
}
