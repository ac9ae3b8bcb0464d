/*
 * Provides create, load, save and delete operations for one LLBLGen entity type, backed by a
 * remote service. Each operation is a Func property that is filled with a default the first time
 * it is read, and any of them can be replaced through its setter. The defaults call GenericCRUD
 * with a service obtained from the Proxy factory on every call. Single-entity loads use a request
 * built from the list filter, and the default loads and deletes depend on a primary key name that
 * is either supplied or found with LLBLHelper.GetIntPrimaryKeyName.
 */
using System;

using System.Diagnostics;
using System.Reflection;

using SD.LLBLGen.Pro.ORMSupportClasses;

using ALROREX.Infrastructure.ClientServerLib.LLBL;
using ALROREX.Infrastructure.ClientServerLib.InterLinq.LLBL;

using ALROREX.Infrastructure.ClientServerLib.InterLinq.Crud;
using ALROREX.Infrastructure.Client.Services;

using ALROREX.Infrastructure.Interface;
using ALROREX.Infrastructure.Client;

namespace ALROREX.Infrastructure.Module.Utilities.PolarUnit
{
    /// <summary>
    /// Stateless handler wo wraps the creation 0 settings 1 delelete 2 read list and read details calls
    /// 
    /// loadEntity: from the list to the complete 
    /// </summary>
    /// <typeparam name="TEntity"></typeparam>
    public class AutomatedLLBLGen_EntityHandler<TEntity> : ILLBLGen_EntityHandler<TEntity>
                                                                where TEntity : EntityBase2, new()
    {
        /// <summary>
        /// May remain null when no name is passed and the lookup returns null; the default load and
        /// delete delegates then fail their Debug.Assert, which is only checked in DEBUG builds.
        /// </summary>
        private string _PrimaryKeyName;
        public string PrimaryKeyName
        {
            get { return _PrimaryKeyName; }
            protected set { _PrimaryKeyName = value; }
        }

        /// <summary>
        /// Resolved once in the constructor so LoadEntity can read the key from an entity by
        /// reflection; null when PrimaryKeyName is null or names no public instance property of
        /// TEntity.
        /// </summary>
        private readonly PropertyInfo piPrimaryKeyName;

        /// <summary>
        /// Invoked inside each default operation, so every call gets its service from the factory
        /// at that moment instead of holding one service for the handler's lifetime.
        /// </summary>
        private Func<ILLBLGenLinqService> _Proxy;
        public Func<ILLBLGenLinqService> Proxy
        {
            get { return _Proxy; }
            private set { _Proxy = value; }
        }

        private LLBLGetTableRequest<TEntity> _RequestFilter;
        public LLBLGetTableRequest<TEntity> RequestFilter 
        {
            get { return _RequestFilter; }
            private set { _RequestFilter = value; }
        }
        /// <summary>
        /// A new request is built on every read, carrying over ExcludeIncludeFields, Extension,
        /// Filter and PrefetchPath from the list request, so a single-entity load uses the same
        /// fields, filter and prefetch path as the list.
        /// </summary>
        private LLBLGetTableRequest<TEntity> RequestFilter4GetDetail
        {
            get 
            {
                // With no list request configured, detail loads pass null as the request to
                // GenericCRUD.LoadEntity.
                if (RequestFilter == null)
                    return null;

                LLBLGetTableRequest<TEntity> newRequestFilter = new LLBLGetTableRequest<TEntity>();
                newRequestFilter.ExcludeIncludeFields = RequestFilter.ExcludeIncludeFields;
                newRequestFilter.Extension = RequestFilter.Extension;
                newRequestFilter.Filter = RequestFilter.Filter;
                newRequestFilter.PrefetchPath = RequestFilter.PrefetchPath;

                return newRequestFilter; 
            }
        }

        #region set
        private Func<TEntity> _NewEntity = null;
        private Func<int, TEntity> _LoadEntityById = null;
        private Func<TEntity, TEntity> _LoadEntity = null;

        private Func<TEntity, CrudEntityResult<TEntity>> _SaveEntity = null;
       
        #endregion

        #region c'tor
        public AutomatedLLBLGen_EntityHandler(Func<ILLBLGenLinqService> Proxy, string PrimaryKey, LLBLGetTableRequest<TEntity> RequestFilter)
        {
            PrimaryKeyName = PrimaryKey;
            // Passing null asks for the entity's single int primary key to be found automatically.
            if (PrimaryKeyName == null)
                PrimaryKeyName = LLBLHelper.GetIntPrimaryKeyName<TEntity>();

            // Type.GetProperty returns null when no public instance property matches, leaving
            // piPrimaryKeyName null.
            piPrimaryKeyName = PrimaryKeyName != null ? typeof(TEntity).GetProperty(PrimaryKeyName, BindingFlags.Public | BindingFlags.Instance) : null;

            this.Proxy = Proxy;
            this.RequestFilter = RequestFilter;
        }
        #endregion
        #region properties

        #region create
        public Func<TEntity> NewEntity
        {
            get
            {
                // The default is created once and cached; a delegate assigned through the setter
                // takes its place.
                if (_NewEntity == null)
                    _NewEntity = () =>
                    {
                        return new TEntity();
                    };
                
                return _NewEntity;
            }
            set { _NewEntity = value; }
        }
        #endregion

        public Func<int, TEntity> LoadEntityById
        {
            get
            {
                if (_LoadEntityById == null)
                {
                    // The assert runs once, when the default is first built, not on each call.
                    Debug.Assert(PrimaryKeyName != null, "LoadEntity default can not support non standard table (single int primary key)");

                    _LoadEntityById = (ID) =>
                    {
                        // Builds a fresh detail request and calls Proxy() on every invocation.
                        return GenericCRUD.LoadEntity<TEntity>(Proxy(), RequestFilter4GetDetail, PrimaryKeyName, ID);
                    };
                }

                return _LoadEntityById;
            }
            set { _LoadEntityById = value; }
        }

        public Func<TEntity, TEntity> LoadEntity
        {
            get
            {
                if (_LoadEntity == null)
                {
                    Debug.Assert(piPrimaryKeyName != null, "LoadEntity default can not support non standard table (single int primary key)");

                    _LoadEntity = (PartialLoadedEntity) =>
                    {
                        // Reads the key from the partly loaded list entity and unboxes it as int;
                        // for a list row whose key is 42, the full entity with key 42 is then
                        // fetched using the detail request.
                        int ID = (int)piPrimaryKeyName.GetValue(PartialLoadedEntity, null);
                        return GenericCRUD.LoadEntity<TEntity>(Proxy(), RequestFilter4GetDetail, PrimaryKeyName, ID); // das Getdetail
                    };
                }

                return _LoadEntity;
            }
            set { _LoadEntity = value; }
        }

        #region Update
        public Func<TEntity, CrudEntityResult<TEntity>> SaveEntity
        {
            get
            {
                // Lazily built like the other defaults; it passes the entity straight to
                // GenericCRUD.SaveEntity with a new proxy.
                if (_SaveEntity == null)
                    _SaveEntity = (Entity) =>
                    {
                        // Der Server liefert ein refetch des saveden Entities entsprechend der Parameterdefinition, sonst null
                        return GenericCRUD.SaveEntity<TEntity>(Proxy(), Entity);
                    };

                return _SaveEntity;
            }
            set { _SaveEntity = value; }
        }
        #endregion

        #region delete
        public Func<int, bool> DeleteEntityById
        {
            get
            {
                if (_DeleteEntityById == null)
                    _DeleteEntityById = (ID) =>
                    {
                        // Unlike the other defaults, this assert sits inside the lambda, so it is
                        // checked on every delete call.
                        Debug.Assert(PrimaryKeyName != null, "LoadEntity default can not support non standard table (single int primary key)");

                        return GenericCRUD.DeleteEntity<TEntity>(Proxy(), ID, PrimaryKeyName);
                    };

                return _DeleteEntityById;
            }
            set { _DeleteEntityById = value; }
        }
        private Func<int, bool> _DeleteEntityById;

        public Func<TEntity, bool> DeleteEntity
        {
            get
            {
                if (_DeleteEntity == null)
                {
                    Debug.Assert(PrimaryKeyName != null, "LoadEntity default can not support non standard table (single int primary key)");

                    _DeleteEntity = (Entity) =>
                    {
                        // Passes the entity itself rather than an ID, together with the key name.
                        return GenericCRUD.DeleteEntity<TEntity>(Proxy(), Entity, PrimaryKeyName);
                    };
                }
                return _DeleteEntity;
            }
            set { _DeleteEntity = value; }
        }
        private Func<TEntity, bool> _DeleteEntity;
        #endregion
        #endregion
    }
}
