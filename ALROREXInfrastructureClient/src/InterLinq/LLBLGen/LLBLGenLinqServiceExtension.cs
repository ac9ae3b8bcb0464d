/*
 * Lets callers query and change LLBLGen entities through an ILLBLGenLinqService proxy. Each
 * GetTable, Crud and transaction overload ends in GetClientQueryHandler, which builds a fresh
 * LLBLClientInterLinqQueryHandler for that one call. The handler wraps the proxy's LLBLGen_Get and
 * LLBLGen_Crud operations and any transaction the proxy carries. The WE variants pass true for
 * throwException and the plain variants pass false. RunClientTransaction starts a server
 * transaction, runs the caller's action against an executor, and commits only if the action
 * returns without throwing.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.ServiceModel;
using System.Diagnostics;
using ALROREX.Infrastructure.ClientServerLib.LLBL;
using ALROREX.Infrastructure.ClientServerLib.InterLinq.ALROREX;
using ALROREX.Infrastructure.ClientServerLib.InterLinq.Crud;
using ALROREX.Infrastructure.ClientServerLib.InterLinq.LLBL;
using ALROREX.Infrastructure.ClientServerLib.InterLinq.LLBLGen;
using ALROREX.Infrastructure.Client.InterLinq.LLBL;
using SD.LLBLGen.Pro.ORMSupportClasses;
using ALROREX.Infrastructure.Client.InterLinq.LocalExpression;
using ALROREX.Infrastructure.DAL.HelperClasses;

namespace ALROREX.Infrastructure.Client.InterLinq.LLBLGen
{
    /// <summary>
    /// Extension methods that run LINQ queries, CRUD calls and transactions
    /// through an ILLBLGenLinqService proxy.
    /// </summary>
    [DebuggerStepThrough]
    public static class LLBLGenLinqServiceExtension
    {
        /// <summary>
        /// A new handler is built on every call, so no query state is kept between calls. If the
        /// proxy also implements ISupportClientTransaction, its current Transaction goes to the
        /// remote proxy; otherwise null is passed.
        /// </summary>
        private static LLBLClientInterLinqQueryHandler GetClientQueryHandler(this ILLBLGenLinqService Proxy)
        {
            ISupportClientTransaction SupportClientTransaction = Proxy as ISupportClientTransaction;
            LLBLClientQueryRemoteHandlerProxy Remote = new LLBLClientQueryRemoteHandlerProxy(SupportClientTransaction != null ? SupportClientTransaction.Transaction : null, Proxy.LLBLGen_Get, Proxy.LLBLGen_Crud);
            return new LLBLClientInterLinqQueryHandler(Remote);
        }

        public static IQueryable<TEntity> GetTable<TEntity>(this ILLBLGenLinqService Proxy)
            where TEntity : EntityBase2
        {
            // The cast selects the LLBLGetTableRequest overload. A bare null would be ambiguous,
            // because the PrefetchPath2 and ExcludeIncludeFieldsList overloads also take reference
            // types.
            return Proxy.GetTable<TEntity>((LLBLGetTableRequest<TEntity>)null);
        }

        public static IQueryable<TEntity> GetTableWE<TEntity>(this ILLBLGenLinqService Proxy)
            where TEntity : EntityBase2
        {
            return Proxy.GetTable<TEntity>(true, (LLBLGetTableRequest<TEntity>)null);
        }

        /// <summary>
        /// This overload and the ones below it only pack their arguments into a new
        /// LLBLGetTableRequest and leave the other request members unset.
        /// </summary>
        public static IQueryable<TEntity> GetTable<TEntity>(this ILLBLGenLinqService Proxy, PrefetchPath2<TEntity> prefetchPath)
            where TEntity : EntityBase2
        {
            return Proxy.GetTable<TEntity>(new LLBLGetTableRequest<TEntity>() { PrefetchPath = prefetchPath });
        }

        public static IQueryable<TEntity> GetTableWE<TEntity>(this ILLBLGenLinqService Proxy, PrefetchPath2<TEntity> prefetchPath)
            where TEntity : EntityBase2
        {
            return Proxy.GetTableWE<TEntity>(new LLBLGetTableRequest<TEntity>() { PrefetchPath = prefetchPath });
        }

        public static IQueryable<TEntity> GetTable<TEntity>(this ILLBLGenLinqService Proxy, PrefetchPath2<TEntity> prefetchPath, ExcludeIncludeFieldsList<TEntity> excludeincludefields)
            where TEntity : EntityBase2
        {
            return Proxy.GetTable<TEntity>(new LLBLGetTableRequest<TEntity>() { PrefetchPath = prefetchPath, ExcludeIncludeFields = excludeincludefields });
        }

        public static IQueryable<TEntity> GetTableWE<TEntity>(this ILLBLGenLinqService Proxy, PrefetchPath2<TEntity> prefetchPath, ExcludeIncludeFieldsList<TEntity> excludeincludefields)
            where TEntity : EntityBase2
        {
            return Proxy.GetTableWE<TEntity>(new LLBLGetTableRequest<TEntity>() { PrefetchPath = prefetchPath, ExcludeIncludeFields = excludeincludefields });
        }

        public static IQueryable<TEntity> GetTable<TEntity>(this ILLBLGenLinqService Proxy, ExcludeIncludeFieldsList<TEntity> excludeincludefields)
            where TEntity : EntityBase2
        {
            return Proxy.GetTable<TEntity>(new LLBLGetTableRequest<TEntity>() { ExcludeIncludeFields = excludeincludefields });
        }

        public static IQueryable<TEntity> GetTableWE<TEntity>(this ILLBLGenLinqService Proxy, ExcludeIncludeFieldsList<TEntity> excludeincludefields)
            where TEntity : EntityBase2
        {
            return Proxy.GetTableWE<TEntity>(new LLBLGetTableRequest<TEntity>() { ExcludeIncludeFields = excludeincludefields });
        }

        public static IQueryable<TEntity> GetTable<TEntity>(this ILLBLGenLinqService Proxy, LLBLGetTableRequest<TEntity> request)
            where TEntity : EntityBase2
        {
            // Every GetTable and GetTableWE path ends in the bool overload below, where false or
            // true becomes throwException.
            return Proxy.GetTable<TEntity>(false, request);
        }

        public static IQueryable<TEntity> GetTableWE<TEntity>(this ILLBLGenLinqService Proxy, LLBLGetTableRequest<TEntity> request)
            where TEntity : EntityBase2
        {
            return Proxy.GetTable<TEntity>(true, request);
        }
        
        public static IQueryable<TEntity> GetTable<TEntity>(this ILLBLGenLinqService Proxy, bool throwException, LLBLGetTableRequest<TEntity> request)
            where TEntity : EntityBase2
        {
            // The handler returns an IQueryable, so operators the caller adds afterwards, such as
            // Where, build on this query.
            return Proxy.GetClientQueryHandler().GetTable<TEntity>(throwException, request);
        }

        //====================
        //CURD
        //====================
        public static TResult Crud<TResult>(this ILLBLGenLinqService Proxy, Expression<Func<ILLBLCrudHandler, TResult>> expression)
        {
            return Proxy.Crud<TResult>(false, expression);
        }
        
        public static TResult CrudWE<TResult>(this ILLBLGenLinqService Proxy, Expression<Func<ILLBLCrudHandler, TResult>> expression)
        {
            return Proxy.Crud<TResult>(true, expression);
        }

        /// <summary>
        /// The lambda is passed as an expression tree, not a compiled delegate, so the handler
        /// receives its structure.
        /// </summary>
        public static TResult Crud<TResult>(this ILLBLGenLinqService Proxy, bool throwException, Expression<Func<ILLBLCrudHandler, TResult>> expression)
        {
            return Proxy.GetClientQueryHandler().Crud<TResult>(throwException, expression);
        }
        


        /// <summary>
        /// Deletes the given entities in one call; true when the server reports them deleted.
        /// </summary>
        public static bool DeleteList<TEntity>(this ILLBLGenLinqService Proxy, TEntity[] entities)
            where TEntity : EntityBase2
        {
            // The array is wrapped in an EntityCollection so ToLocal can be applied to it inside
            // the expression.
            EntityCollection<TEntity> collection = new EntityCollection<TEntity>(entities);
            // This goes through the non-WE Crud path, with throwException false.
            return Proxy.Crud(crud => crud.DeleteList(collection.ToLocal()));
        }

        /// <summary>
        /// Saves the collection and returns it as the server stored it.
        /// </summary>
        public static CrudEntityListResult<TEntity> SaveAndRefetchList<TEntity>(this ILLBLGenLinqService Proxy, EntityCollection<TEntity> entities)
            where TEntity : EntityBase2, new()
        {
            return Proxy.Crud(crud => crud.SaveAndRefetchList(entities.ToLocal()));
        }

        //-------------------------------------------------------
        // RunTransaction
        //-------------------------------------------------------
        public static bool RunTransaction(this ILLBLGenLinqService Proxy, params Expression<Func<ILLBLCrudHandler, ICrudStore, bool>>[] expCruds)
        {
            LLBLCrudBlock block = new LLBLCrudBlock(expCruds);
            // A non-null object[] from RunTransaction counts as success. A null result gives
            // false, and any values the transaction produced are discarded.
            return Proxy.Crud<object[]>(crud => crud.RunTransaction(block)) != null;
        }

        public static object[] RunTransaction(this ILLBLGenLinqService Proxy, CrudBlockBase crudBlock, params string[] arrsGetFromStores)
        {
            // arrsGetFromStores is passed through unchanged, and the object[] result, which may be
            // null, is returned as it is.
            return Proxy.Crud<object[]>(crud => crud.RunTransaction(crudBlock, arrsGetFromStores));
        }

        //-----
        public static bool RunTransactionWE(this ILLBLGenLinqService Proxy, params Expression<Func<ILLBLCrudHandler, ICrudStore, bool>>[] expCruds)
        {
            LLBLCrudBlock block = new LLBLCrudBlock(expCruds);
            // This matches the non-WE RunTransaction except that it goes through CrudWE, so
            // throwException is true.
            return Proxy.CrudWE<object[]>(crud => crud.RunTransaction(block)) != null;
        }

        public static object[] RunTransactionWE(this ILLBLGenLinqService Proxy, CrudBlockBase crudBlock, params string[] arrsGetFromStores)
        {
            return Proxy.CrudWE<object[]>(crud => crud.RunTransaction(crudBlock, arrsGetFromStores));
        }

        public static bool RunClientTransaction(this ILLBLGenLinqService Proxy, Action<LLBLClientTransactionExecutor> actionTransaction)
        {
            // This call is outside the try, so an exception while starting the transaction
            // propagates to the caller and no executor is disposed.
            LLBLClientTransactionExecutor p = Proxy.StartClientTransaction();
            try
            {
                // If the action throws, CommitTransaction is skipped, and the catch turns the
                // exception into a false result.
                actionTransaction(p);
                p.CommitTransaction();
                return true;
            }
            catch
            {
                // An exception from the action or from CommitTransaction is swallowed here.
                // AutoCommit is cleared before the finally block disposes the executor.
                p.AutoCommit = false;
                return false;
            }
            finally
            {
                // Dispose runs on both paths: after a successful commit, or after AutoCommit has
                // been cleared on failure.
                p.Dispose();
            }
        }

        private static LLBLClientTransactionExecutor StartClientTransaction(this ILLBLGenLinqService Proxy)
        {
            // In debug builds only, this checks that Proxy does not itself implement
            // ISupportClientTransaction.
            Debug.Assert(!(Proxy is ISupportClientTransaction));
            // The executor is built from the plain proxy and from the value that the non-throwing
            // Crud path returns for StartTransaction.
            return new LLBLClientTransactionExecutor(Proxy, Proxy.Crud(crud => crud.StartTransaction()));
        }
    }
}
