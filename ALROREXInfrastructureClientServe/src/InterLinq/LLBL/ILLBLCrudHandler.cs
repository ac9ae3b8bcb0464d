/*
 * Declares the contract for reading LLBL entities as IQueryable tables and for saving, deleting
 * and changing them, singly or as EntityCollections. Transactions can be driven by hand, with
 * StartTransaction returning a ClientTransaction that is then passed to CommitTransaction or
 * RollbackTransaction. They can also be run in one call through either RunTransaction overload.
 * Plain Save and SaveList overloads report success as a bool, while the refetching overloads
 * return CrudEntityResult or CrudEntityListResult wrappers. The expression-based RunTransaction
 * receives lambdas over this handler and an ICrudStore, so a batch of operations arrives as
 * expression trees rather than as direct calls.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using SD.LLBLGen.Pro.ORMSupportClasses;
using ALROREX.Infrastructure.DAL.HelperClasses;
using ALROREX.Infrastructure.ClientServerLib.InterLinq.Crud;
using ALROREX.Infrastructure.ClientServerLib.InterLinq.ALROREX;
using ALROREX.Infrastructure.ClientServerLib.LLBL;

namespace ALROREX.Infrastructure.ClientServerLib.InterLinq.LLBL
{
    /// <summary>
    /// Table access and CRUD operations on LLBL entities
    /// </summary>
    public interface ILLBLCrudHandler
    {
        /// <summary>
        /// Takes a root CrudBlockBase plus any number of store keys, and returns one object array
        /// rather than a typed result, so callers must cast its elements.
        /// </summary>
        object[] RunTransaction(CrudBlockBase blockRoot, params string[] arrsGetFromStore);
        ClientTransaction StartTransaction();
        /// <summary>
        /// Commit and rollback both take the ClientTransaction obtained from StartTransaction and
        /// hand a ClientTransaction back instead of returning void.
        /// </summary>
        ClientTransaction CommitTransaction(ClientTransaction transaction);
        ClientTransaction RollbackTransaction(ClientTransaction transaction);
        bool RunTransaction(params Expression<Func<ILLBLCrudHandler, ICrudStore, bool>>[] expCruds);

        /// <summary>
        /// The Table overloads shape the query by an exclude/include field list, a prefetch path,
        /// both of these, or an LLBLGetTableRequest; the parameterless overload further down takes
        /// none of them.
        /// </summary>
        IQueryable<TEntity> Table<TEntity>(ExcludeIncludeFieldsList<TEntity> excludeincludefields)
            where TEntity : EntityBase2;
        IQueryable<TEntity> Table<TEntity>(PrefetchPath2<TEntity> prefetchpath)
            where TEntity : EntityBase2;
        IQueryable<TEntity> Table<TEntity>(PrefetchPath2<TEntity> prefetchpath, ExcludeIncludeFieldsList<TEntity> excludeincludefields)
            where TEntity : EntityBase2;
        IQueryable<TEntity> Table<TEntity>(LLBLGetTableRequest<TEntity> request)
            where TEntity : EntityBase2;

        /// <summary>
        /// Every save overload requires new(), so entity types need a public parameterless
        /// constructor; the Delete and DeleteList overloads drop that constraint.
        /// </summary>
        bool Save<TEntity>(TEntity entity)
            where TEntity : EntityBase2, new();
        bool Save<TEntity>(TEntity entity, bool bRecusive)
            where TEntity : EntityBase2, new();
        CrudEntityResult<TEntity> SaveAndRefetch<TEntity>(TEntity entity)
            where TEntity : EntityBase2, new();
        CrudEntityResult<TEntity> Save<TEntity>(TEntity entity, bool bRecusive, bool bRefetch)
            where TEntity : EntityBase2, new();
        bool Delete<TEntity>(TEntity entity)
            where TEntity : EntityBase2;

        bool SaveList<TEntity>(EntityCollection<TEntity> entities)
            where TEntity : EntityBase2, new();
        bool SaveList<TEntity>(EntityCollection<TEntity> entities, bool bRecusive)
            where TEntity : EntityBase2, new();
        CrudEntityListResult<TEntity> SaveAndRefetchList<TEntity>(EntityCollection<TEntity> entities)
            where TEntity : EntityBase2, new();
        /// <summary>
        /// Entities to delete can be chosen by an IQueryable, by a predicate expression, or by an
        /// explicit collection.
        /// </summary>
        bool DeleteList<TEntity>(IQueryable<TEntity> query)
            where TEntity : EntityBase2;
        bool DeleteList<TEntity>(Expression<Func<TEntity, bool>> expressionFilter)
            where TEntity : EntityBase2;
        CrudEntityListResult<TEntity> SaveList<TEntity>(EntityCollection<TEntity> entities, bool bRecusive, bool bRefetch)
            where TEntity : EntityBase2, new();
        bool DeleteList<TEntity>(EntityCollection<TEntity> entities)
            where TEntity : EntityBase2;

        IQueryable<TEntity> Table<TEntity>()
            where TEntity : EntityBase2;

        /// <summary>
        /// One expression selects the property and the other computes its new value from the
        /// entity, both typed TResult, and the entity comes back in a CrudEntityResult;
        /// SetListProperty applies the same pair across a collection.
        /// </summary>
        CrudEntityResult<TEntity> SetProperty<TEntity, TResult>(TEntity entity, Expression<Func<TEntity, TResult>> expSelectProperty, Expression<Func<TEntity, TResult>> expNewValue)
            where TEntity : EntityBase2, new();
        CrudEntityListResult<TEntity> SetListProperty<TEntity, TResult>(EntityCollection<TEntity> entities, Expression<Func<TEntity, TResult>> expSelectProperty, Expression<Func<TEntity, TResult>> expNewValue)
            where TEntity : EntityBase2, new();
    }
}
