/*
 * Loads and saves a table of LLBLGen entities through a remote LINQ service described by a stored
 * request. Every use of the proxy calls the supplied factory again rather than caching a proxy.
 * Saving first deletes the entities that the collection tracked as removed and then saves and
 * refetches the rest. Both steps must succeed for the result to count as a success.
 */
using System;
using System.Diagnostics;
using System.Linq;
using SD.LLBLGen.Pro.ORMSupportClasses;
using ALROREX.Infrastructure.Client.InterLinq.LLBLGen;
using ALROREX.Infrastructure.ClientServerLib.InterLinq.LLBL;
using ALROREX.Infrastructure.ClientServerLib.LLBL;
using ALROREX.Infrastructure.DAL.EntityClasses;
using ALROREX.Infrastructure.DAL.HelperClasses;

namespace ALROREX.Infrastructure.Module.Utilities.PolarUnit.SimpleMasterPolar{
    public class SimpleMaster_EntityHandlerBase<TEntity> where TEntity : ALROREXCommonEntityBase, new() {

        public SimpleMaster_EntityHandlerBase(Func<ILLBLGenLinqService> getProxy,LLBLGetTableRequest<TEntity> request){
            GetProxy = getProxy;
            Request = request;
        }
        public LLBLGetTableRequest<TEntity> Request{get;protected set;}
        private Func<ILLBLGenLinqService> GetProxy{get;set;}
        /// <summary>
        /// Calls GetProxy on every access, so LoadData and each step of SaveData fetch the proxy
        /// anew.
        /// </summary>
        protected virtual ILLBLGenLinqService proxy{
            get {return GetProxy();}
        }
        public EntityCollection<TEntity> LoadData() {
            // Debug.Assert runs only in debug builds; in release a null proxy throws at the call
            // below.
            Debug.Assert(proxy != null);
            return proxy.GetTable(Request).ToEntityCollection<TEntity>();
        }
        public SaveResult<TEntity> SaveData(EntityCollection<TEntity> data) {
            Debug.Assert(data != null);
            SaveResult<TEntity> result = null;
            try {
                // Entities removed from the collection are no longer in it, so they are read from
                // its removal tracker and deleted explicitly.
                TEntity[] entity_Removed = ((EntityCollectionBase2<TEntity>)data).RemovedEntitiesTracker.Cast<TEntity>().ToArray();
                bool flag_deleteSucceed = proxy.DeleteList(entity_Removed);
                // This save still runs when the delete reported failure; the failure only shows in
                // the combined flag.
                var d = proxy.SaveAndRefetchList(data);
                result = new SaveResult<TEntity>(d.result,d.bSuccess && flag_deleteSucceed);
                return result;
            }catch (Exception e) {
                Debug.Write(e.Message);
                result = new SaveResult<TEntity>(null, false);
                return result;
            }
        }
    }

    public class SimpleMaster_EntityHandler<TEntity> : SimpleMaster_EntityHandlerBase<TEntity> where TEntity : ALROREXCommonEntityBase, new(){
        /// <summary>
        /// The parent's GetProxy becomes the proxy factory, so each proxy access goes through the
        /// parent.
        /// </summary>
        public SimpleMaster_EntityHandler(SimpleMaster_Polar<TEntity> parent,LLBLGetTableRequest<TEntity> request):base(parent.GetProxy, request) {
            Parent = parent;
        }
        public SimpleMaster_Polar<TEntity> Parent {
            get;
            private set;
        }
    }

    /// <summary>
    /// Pairs the refetched collection with the overall success flag; both are fixed at
    /// construction.
    /// </summary>
    public class SaveResult<TEntity> where TEntity : ALROREXCommonEntityBase, new(){
        public SaveResult(EntityCollection<TEntity> data,bool succeed){
            Data=data;
            Succeed=succeed;
        }
        public EntityCollection<TEntity> Data{get;private set;}
        public bool Succeed{get;private set;}
    }
}
