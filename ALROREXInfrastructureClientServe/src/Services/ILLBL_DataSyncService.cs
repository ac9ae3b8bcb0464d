/*
 * Defines the WCF contract for registering database items for synchronization, keyed by module
 * index, table type index, row ID and sync ID, then unregistering them and looking up a module
 * index by name.
 */
using System.ServiceModel;
using System.Runtime.Serialization;
using ALROREX.Infrastructure.Interface;
using ALROREX.Infrastructure.DAL;

namespace ALROREX.Infrastructure.ClientServerLib.Services
{
    [DataContract]
    public struct LLBL_DataSyncRequest
    {
        [DataMember]
        public byte ModuleIndex;
        [DataMember]
        public ushort TableTypeIndex;
        [DataMember]
        public int ID;
        [DataMember]
        public ushort SyncID;
    }

    [ServiceContract]
    public interface ILLBL_DataSyncService
    {
        /// <summary>
        /// Register and unregister are one-way, so the caller gets no reply or fault back;
        /// unregistering identifies items only by SyncID.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void LLBL_DBSync_RegisterItem(LLBL_DataSyncRequest[] SyncRequests);
        [OperationContract(IsOneWay = true)]
        void LLBL_DBSync_UnRegisterItem(ushort[] SyncIDs);
        [OperationContract]
        ushort LLBL_DBSync_GetDBModuleIndex(string _Name);
    }
}
