/*
 * Client-side handlers for data-sync notices. LLBL_DataSyncNotifier passes each notice to a
 * delegate and drops the revision. LLBL_DataSyncUpdater registers an entity with a
 * ModuleDataWarehouse, and on a notice it asks the warehouse to refresh that row, calling back
 * only when the row changed. LLBL_DataSyncRequest_ClientSide holds compact module and table
 * indexes, resolves them through LLBL_Central_DataSyncClient, and converts itself to
 * LLBL_DataSyncRequest.
 */
using System;
using ALROREX.Infrastructure.ClientServer;
using System.Xml.Serialization;
using SD.LLBLGen.Pro.ORMSupportClasses;
using ALROREX.Infrastructure.Interface;
using System.ServiceModel;
using ALROREX.Infrastructure.Library;
using ALROREX.Infrastructure.ClientServerLib.Services;
using System.Reflection;

namespace ALROREX.Infrastructure.Client.Services
{
    public delegate void DActionDataSyncNotifier(object sender, Type TableType, int ID);

    public class LLBL_DataSyncNotifier : ILLBL_DataSyncHandler
    {
        DActionDataSyncNotifier NotifyAction;
        public LLBL_DataSyncNotifier(DActionDataSyncNotifier _NotifyAction)
        {
            NotifyAction = _NotifyAction;
        }

        /// <summary>
        /// NoticeRevision is not passed on, so the delegate cannot tell an old notice from a new
        /// one.
        /// </summary>
        public void Notify(object sender, Type TableType, int ID, ulong NoticeRevision)
        {
            NotifyAction(sender, TableType, ID);
        }

    }

    public class LLBL_DataSyncUpdater : ILLBL_DataSyncHandler
    {

        ModuleDataWarehouse DataWarehouse;
        DActionOnDataUpdated OnUpdateAction;
        public LLBL_DataSyncUpdater(ModuleDataWarehouse _DataWarehouse, ref object EntityToMonitor, DActionOnDataUpdated _OnUpdateAction)
        {
            DataWarehouse = _DataWarehouse;
            OnUpdateAction = _OnUpdateAction;
            // The entity is registered here at construction, before any Notify can reach this
            // handler.
            DataWarehouse.RegisterTableRow(ref EntityToMonitor, true);
        }
        public void Notify(object sender, Type TableType, int ID, ulong NoticeRevision)
        {
            if (DataWarehouse != null)
            {
                object UpdatedEntity;
                // The callback runs only when the warehouse reports a change. The updated object
                // is cast to EntityBase2.
                bool DataUpdated = DataWarehouse.UpdateRowFromServer(TableType, ID, NoticeRevision, out UpdatedEntity);
                if (DataUpdated)
                    OnUpdateAction(this, (EntityBase2)UpdatedEntity);
            }
        }
    }

    public class LLBL_DataSyncRequest_ClientSide
    {

        public Byte ModuleIndex;
        public UInt16 TableTypeIndex;
        public int ID;
        public UInt16 SyncID;

        public Type TableType
        {
            get 
            {
                // The lookup takes two steps. ModuleIndex picks a Module, and TableTypeIndex then
                // picks a position in that module's table-type list. For example, ModuleIndex 0
                // with TableTypeIndex 3 gives the fourth type registered for the first module.
                System.Reflection.Module TableModule = LLBL_Central_DataSyncClient.Instance.Index_Module_Dictionary[ModuleIndex];
                return LLBL_Central_DataSyncClient.Instance.Module_TableTypesList_Dictionary[TableModule][TableTypeIndex];
            }
        }

        public LLBL_DataSyncRequest ConvertTo_LLBL_DataSyncRequest()
        {
            // Only the four index fields are copied. Owner_Identity_Handler_Dictionary is not
            // carried over.
            return new LLBL_DataSyncRequest()
            {
                ModuleIndex = this.ModuleIndex,
                ID = this.ID,
                TableTypeIndex = this.TableTypeIndex,
                SyncID = this.SyncID,
            };
        }




        /// <summary>
        /// This maps each owner object to its handlers, keyed by a string. Each request object has
        /// its own instance.
        /// </summary>
        public readonly ThreadSafeDictionary<object, ThreadSafeDictionary<string, ILLBL_DataSyncHandler>> Owner_Identity_Handler_Dictionary =
            new ThreadSafeDictionary<object, ThreadSafeDictionary<string, ILLBL_DataSyncHandler>>();



    }
}
