using System;
using System.Collections.Generic;
using SD.LLBLGen.Pro.ORMSupportClasses;
using ALROREX.Infrastructure.Module.Utilities;
using ALROREX.Infrastructure.Interface;
using ALROREX.Infrastructure.Interface.Log;
using ALROREX.Infrastructure.ClientServerLib.Services;

namespace ALROREX.Infrastructure.Client.Services
{
    /// <summary>
    /// The central engine of Data Synchronization between client and server
    /// </summary>
    /// <remarks>
    /// <para>Feature Overview:</para>
    /// <para>1. Enable the Client to register any Data to the Server for monitoring their changes and receives notifications then any change be detected by the Server.</para>
    /// <para>2. Enable the Client to receive instructions to update the Data monitored.</para>
    /// </remarks>
    public class LLBL_Central_DataSyncClient
    {
        public static bool DebugEnabled = true;

        private static string ErrorMsg = "LLBL_Central_DataSyncClient error: ";

        private static ulong ChangeRevision = 1;

        private static LLBL_Central_DataSyncClient _Instance;

        private ILLBL_DataSyncService Proxy
        {
            get
            {
                return IC_ModuleController.Proxy;
            }
        }

        public static LLBL_Central_DataSyncClient Instance
        {
            get
            {
                if (_Instance == null)
                    _Instance = new LLBL_Central_DataSyncClient();
                return _Instance;
            }
        }

        #region Client Module Management

        #region Fields

        internal readonly ThreadSafeDictionary<System.Reflection.Module, UInt16> Module_Index_Dictionary = new ThreadSafeDictionary<System.Reflection.Module, UInt16>();

        internal readonly ThreadSafeDictionary<UInt16, System.Reflection.Module> Index_Module_Dictionary = new ThreadSafeDictionary<UInt16, System.Reflection.Module>();

        internal readonly ThreadSafeDictionary<System.Reflection.Module, List<Type>> Module_TableTypesList_Dictionary = new ThreadSafeDictionary<System.Reflection.Module, List<Type>>();


        /// <summary>
        /// Key : ushort - System assigned Unique ID of change request
        /// Value : LLBL_DataSyncRequest - the details of the Request :
        ///     .ModuleIndex - the module of the Data/Table
        ///     .TableTypeIndex - the type of Data/Table
        ///     .ID - the specific row of the DataTable
        /// <para>Stores all the Change Request by Clients</para>
        /// </summary>
        internal readonly ThreadSafeDictionary<UInt16, LLBL_DataSyncRequest_ClientSide> SyncID_DSRC_Dictionary = new ThreadSafeDictionary<ushort, LLBL_DataSyncRequest_ClientSide>();
        #endregion


        /// <summary>
        /// Add a set of reference to a Module 
        /// </summary>
        /// <param name="CommonEntityBaseType"></param>
        /// <returns>The module index assigned by the server</returns>
        public int AddModuleOf(Type CommonEntityBaseType)
        {
            var entityTypes = LLBLHelper.GetEntityList(CommonEntityBaseType);
            var module = CommonEntityBaseType.Module;

            // A module can be registered only once; the check is made before the server is asked
            // for an index.
            if (Index_Module_Dictionary.ContainsValue(module))
                throw new Exception(ErrorMsg + " Module '" + module.Name + "' already exist in List");

            // The index comes from the server, so the same module name maps to the same index the
            // server uses in its requests.
            UInt16 index = Proxy.LLBL_DBSync_GetDBModuleIndex(module.Name);

            // Both directions are kept: module-to-index for registering rows, index-to-module for
            // resolving server notifications.
            Index_Module_Dictionary.Add(index, module);

            Module_Index_Dictionary.Add(module, index);

            Module_TableTypesList_Dictionary.Add(module, entityTypes);

            if (DebugEnabled)
                IC_LogCategories.DataSync.AddLog("DB module '" + module.Name + "' registered."); ;
            return index;
        }

        /// <summary>
        /// Remove a set of reference to a Module 
        /// </summary>
        /// <param name="CommonEntityBaseType"></param>
        public void RemoveModuleOf(Type CommonEntityBaseType)
        {
            var module = CommonEntityBaseType.Module;
            // Removing a module that was never added is a no-op. Requests already registered for
            // it are left in place.
            if (!Index_Module_Dictionary.ContainsValue(module))
                return;
			UInt16 index = Module_Index_Dictionary[module];
            Index_Module_Dictionary.Remove(index);
            Module_Index_Dictionary.Remove(module);
            Module_TableTypesList_Dictionary.Remove(module);
            if (DebugEnabled)
                IC_LogCategories.DataSync.AddLog("DB module '" + module.Name + "' un-registered.");
        }
        #endregion

        #region Client's Variables

        private ushort UniqueIndexPointer = 0;
        private object LockObj = new object();
        #endregion

        #region Client's Business Logic

        /// <summary>
        /// Find an unique ID for a Req. The ID will be used at the server end to update DataNotifier
        /// </summary>
        /// <returns></returns>
        private UInt16 GetUniqueIndex()
        {
            // Sync IDs wrap within 1..65535; 0 is never returned because the pointer is
            // incremented before each check. A full dictionary (all 65535 IDs in use) would make
            // this loop spin forever.
            for (; ; )
            {
                UniqueIndexPointer++;
                if (!SyncID_DSRC_Dictionary.ContainsKey(UniqueIndexPointer))
                {
                    break;
                }
                // Reset only after the ID at MaxValue was found taken, so the next increment
                // resumes at 1 instead of overflowing.
                if (UniqueIndexPointer == UInt16.MaxValue)
                    UniqueIndexPointer = 0;
            }
            return UniqueIndexPointer;
        }

        private LLBL_DataSyncRequest_ClientSide NewDSRC(object _Owner, string _Identity, int _ModuleIndex, int _TableTypeIndex, int _ID, ILLBL_DataSyncHandler _UpdateAction)
        {
            return NewDSRC(_Owner, _Identity, _ModuleIndex, _TableTypeIndex, _ID, _UpdateAction, GetUniqueIndex());
        }
        private LLBL_DataSyncRequest_ClientSide NewDSRC(object _Owner, string _Identity, int _ModuleIndex, int _TableTypeIndex, int _ID, ILLBL_DataSyncHandler _UpdateAction,UInt16 SyncID)
        {
            var dsrc = new LLBL_DataSyncRequest_ClientSide();
            dsrc.ModuleIndex = (byte)_ModuleIndex;
            dsrc.TableTypeIndex = (ushort)_TableTypeIndex;
            dsrc.ID = _ID;
            dsrc.SyncID = SyncID;
            var dict = new ThreadSafeDictionary<string, ILLBL_DataSyncHandler>();
            dict.Add(_Identity, _UpdateAction);
            dsrc.Owner_Identity_Handler_Dictionary.Add(_Owner, dict);
            return dsrc;
        }

        /// <summary>
        /// Check if a Owner/Identity combination has been registered 
        /// </summary>
        /// <param name="_Owner"></param>
        /// <param name="_Identity"></param>
        /// <returns></returns>
        public bool DataSyncHandlerExist(Object _Owner, string _Identity)
        {
            foreach (var kv in SyncID_DSRC_Dictionary)
            {
                var dsrc = kv.Value;
                ThreadSafeDictionary<string, ILLBL_DataSyncHandler> dict;

                if (dsrc.Owner_Identity_Handler_Dictionary.TryGetValue(_Owner, out dict))
                {
                    if (dict.ContainsKey(_Identity))
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// !!!!! DO NOT USE THIS METHOD !!!!!
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="_Owner"></param>
        /// <param name="Data"></param>
        /// <param name="_Identity"></param>
        /// <param name="_UpdateAction"></param>
        public void RegisterDataNotifier<T>(Object _Owner,out T Data, string _Identity, ILLBL_DataSyncHandler _UpdateAction) where T : EntityBase2
        {
            Data = null;
        }

        public void RegisterDataUpdater<T>(Object _Owner, ref T _TableRow, string _Identity,bool ReplaceOldHandler,ModuleDataWarehouse Warehouse,DActionOnDataUpdated _OnUpdatedAction) where T : EntityBase2
        {
            if (!ReplaceOldHandler)
            {//If handler with the same ID has been registered, just exit the process.
                if (DataSyncHandlerExist(_Owner, _Identity))
                    return;
            }

            // Boxed into a local so the updater receives a ref to an object variable;
            // reassignments inside the updater reach x, not the caller's _TableRow.
            object x = _TableRow;
            ILLBL_DataSyncHandler _UpdateAction = new LLBL_DataSyncUpdater(Warehouse, ref x, _OnUpdatedAction);
            RegisterDataSyncHandler(_Owner, _TableRow, _Identity, true, _UpdateAction);
        }

        public void RegisterDataUpdater<T>(object _Owner, ref List<T> _TableRow, string _Identity, bool ReplaceOldHandler, ModuleDataWarehouse Warehouse, DActionOnDataUpdated _OnUpdatedAction) where T : EntityBase2
        {
            //If handler with the same ID has been registered, just exit the process.
            if (!ReplaceOldHandler)
            {
                if (DataSyncHandlerExist(_Owner, _Identity))
                    return;
            }

            // Each list item gets its own Identity suffix "-List_1", "-List_2", ...; e.g. Identity
            // "Grid" with three rows gives "Grid-List_1" to "Grid-List_3". The duplicate check
            // above looks only at the bare Identity, which these never equal.
            int i = 0;
            object x, y;
            foreach (T item in _TableRow)
            {
                x = item;
                y = x;
                i++;
                ILLBL_DataSyncHandler _UpdateAction = new LLBL_DataSyncUpdater(Warehouse, ref y, _OnUpdatedAction);
                RegisterDataSyncHandler(_Owner, y as EntityBase2, _Identity + "-List_" + i, true, _UpdateAction);
            }
        }

        public void RegisterDataNotifier(Object _Owner, EntityBase2 _TableRow, string _Identity, bool ReplaceOldHandler,DActionDataSyncNotifier _NotifyAction)
        {
            if (!ReplaceOldHandler)
            {//If handler with the same ID has been registered, just exit the process.
                if (DataSyncHandlerExist(_Owner, _Identity))
                    return;
            }
            ILLBL_DataSyncHandler _UpdateAction = new LLBL_DataSyncNotifier(_NotifyAction);
            RegisterDataSyncHandler(_Owner, _TableRow, _Identity, true, _UpdateAction);
        }

        public void RegisterDataSyncHandler(Object _Owner, EntityBase2 _TableRow, string _Identity, bool ReplaceOldHandler, ILLBL_DataSyncHandler DataSyncHandler)
        {
            if (!ReplaceOldHandler)
            {//If handler with the same ID has been registered, just exit the process.
                if (DataSyncHandlerExist(_Owner, _Identity))
                    return;
            }

            #region DataSyncRequest Create Process

            // The request is keyed by module index, table-type index and this integer key, so two
            // entity objects with the same key share one server registration.
            int ID = LLBLHelper.GetIntPrimaryKeyValue(_TableRow);

            LLBL_DataSyncRequest_ClientSide newReq = null, toBeRemoved = null;

            var moduleType = _TableRow.GetType();
            var module = moduleType.Module;
            // Throws KeyNotFoundException when AddModuleOf was not called for the entity's module
            // first.
            int ModuleIndex = Module_Index_Dictionary[module];

            var TableTypes = Module_TableTypesList_Dictionary[module];

            // Position of the row's type in the module's entity list; this index is what goes to
            // the server, so both sides rely on the list keeping the same order. Yields -1 when
            // the type is not in the list.
            int TableTypeIndex = TableTypes.FindIndex(delegate(Type type) { if (type == moduleType) return true; else return false; });

            bool registered = false;//Flag to indicate add a new request or not

            foreach (var kv in SyncID_DSRC_Dictionary)
            {
                var dsrc = kv.Value;
                ThreadSafeDictionary<string, ILLBL_DataSyncHandler> dict;

                dsrc.Owner_Identity_Handler_Dictionary.TryGetValue(_Owner, out dict);
                if (dict != null)
                {
                    if (dict.ContainsKey(_Identity))
                    {
                        // Same Owner/Identity already watching another row: detach it from the old
                        // request, and build a new request for the new row.
                        if (dsrc.ModuleIndex != ModuleIndex || dsrc.TableTypeIndex != TableTypeIndex || dsrc.ID != ID)  //The Request has a different TableRow
                        {
                            dict.Remove(_Identity);
                            if (dict.Count == 0)
                            {
                                dsrc.Owner_Identity_Handler_Dictionary.Remove(_Owner);
                                if (dsrc.Owner_Identity_Handler_Dictionary.Count == 0)
                                    toBeRemoved = dsrc;
                            }
                            // When the old request has lost its last owner, its SyncID is reused
                            // for the new request, so the freed ID carries over instead of a fresh
                            // one being taken.
                            if (toBeRemoved != null)
                                newReq = NewDSRC(_Owner, _Identity, ModuleIndex, TableTypeIndex, ID, DataSyncHandler, dsrc.SyncID);
                            else
                                newReq = NewDSRC(_Owner, _Identity, ModuleIndex, TableTypeIndex, ID, DataSyncHandler);
                            if (DebugEnabled)
                                IC_LogCategories.DataSync.AddLog(LLBLHelper.StringPresentation(newReq.TableType, newReq.ID) + " from '" + _Owner.GetType().Name + "' - '" + _Identity + "'  registered to DataSync"
                                    , "DataSyncHandler's Identities(" + _Identity + ") for Owner(" + _Owner.GetType().Name + ") exists,but currently monitoring different data item (" + LLBLHelper.StringPresentation(dsrc.TableType, dsrc.ID) + "). So we remove the old UpdateAction, add new DSRC."
                                    , LogEntryPriority.Normal);
                        }
                        else
                        {
                            ILLBL_DataSyncHandler currentAction;
                            dict.TryGetValue(_Identity, out currentAction);
                            String ExtraDebug = "UpdateAction is the same, so nothing changed.";
                            if (currentAction != DataSyncHandler)
                            {
                                dict.Remove(_Identity);
                                dict.Add(_Identity, DataSyncHandler);
                                ExtraDebug = "New UpdateAction replaces the old one.";
                            }
                            registered = true;
                            if (DebugEnabled)
                                IC_LogCategories.DataSync.AddLog(LLBLHelper.StringPresentation(dsrc.TableType, dsrc.ID) + " from '" + _Owner.GetType().Name + "' - '" + _Identity + "'  registered to DataSync"
                                    , "DataSyncHandler's Identities(" + _Identity + ") for Owner(" + _Owner.GetType().Name + ") exists,and currently monitoring the same data item." + ExtraDebug
                                    , LogEntryPriority.Normal);
                        }
                        // An Owner/Identity pair lives in at most one request, so the search stops
                        // at the first match.
                        break;
                    }
                    else//Same Owner,different Name
                    {
                        // A different Identity of this owner already watches the same row: attach
                        // the handler to that request and send nothing to the server.
                        if (dsrc.ModuleIndex == ModuleIndex && dsrc.TableTypeIndex == TableTypeIndex && dsrc.ID == ID)//New Name, but monitor the same table
                        {
                            dict.Add(_Identity, DataSyncHandler);
                            registered = true;
                            if (DebugEnabled)
                                IC_LogCategories.DataSync.AddLog(LLBLHelper.StringPresentation(dsrc.TableType, dsrc.ID) + " from' " + _Owner.GetType().Name + "' - '" + _Identity + "'  registered to DataSync"
                                    , "DataSyncHandler's Identities(" + _Identity + ") for Owner(" + _Owner.GetType().Name + ") does not exist,but some other Owners are currently monitoring the same data item. So we add the new UpdateAction to the current list."
                                    , LogEntryPriority.Normal);
                            break;
                        }
                    }
                }
            }

            // Removal happens after the loop because the dictionary is being enumerated above. It
            // is only local; the server is told nothing here, and when the SyncID was reused the
            // new request is registered under it just below.
            if (toBeRemoved != null)//No Owners are monitoring it, so remove it from the local Dictionary
            {
                SyncID_DSRC_Dictionary.Remove(toBeRemoved.SyncID);
            }

            // Reached when no existing request already covered this row for this owner, including
            // when an old one was replaced above.
            if (!registered)//Request on this TableRow for this Owner/Identity pair has not been registered
            {
                if (newReq == null)
                    newReq = NewDSRC(_Owner, _Identity, ModuleIndex, TableTypeIndex, ID, DataSyncHandler);

                // Stored locally before the server call, so if the call throws the local entry
                // stays without a server registration.
                SyncID_DSRC_Dictionary.Add(newReq.SyncID, newReq);//Regist it to LOCAL storage
                //Register the request to the Server
                var req = newReq.ConvertTo_LLBL_DataSyncRequest();
                var reqarr = new LLBL_DataSyncRequest[] { req };
                Proxy.LLBL_DBSync_RegisterItem(reqarr);
            }

            #endregion DataSyncRequest Create Process
        }

        /// <summary>
        /// Removes only this Owner/Identity; a request is dropped on client and server once no
        /// owner is left on it.
        /// </summary>
        private void RequestServerToRemoveDataNotifier(object _Owner, string _Identity)
        {
            var reqs_to_remove = new List<UInt16>();

            foreach (var kv in SyncID_DSRC_Dictionary)
            {
                var dsrc = kv.Value;
                ThreadSafeDictionary<string, ILLBL_DataSyncHandler> dict;
                
                dsrc.Owner_Identity_Handler_Dictionary.TryGetValue(_Owner, out dict);
                
                if (dict != null)
                {
                    if (dict.ContainsKey(_Identity))
                    {
                        dict.Remove(_Identity);
                        if(dict.Count==0)
                        {
                            dsrc.Owner_Identity_Handler_Dictionary.Remove(_Owner);
                            if(dsrc.Owner_Identity_Handler_Dictionary.Count==0)
                                reqs_to_remove.Add(dsrc.SyncID);
                        }
                    }
                }
            }

            // Dropping happens after the loop because DropDataNotifier removes from the dictionary
            // being enumerated.
            foreach (var syncID in reqs_to_remove)
            {
                DropDataNotifier(syncID);
            }
        }
        /// <summary>
        /// Remove the Request with the given ID in the Server.
        /// </summary>
        /// <param name="SyncID">The unique ID for the Request</param>
        private void RequestServerToRemoveDataNotifier(UInt16 SyncID)
        {
            UInt16[] array = new UInt16[1] { SyncID };
            Proxy.LLBL_DBSync_UnRegisterItem(array);
        }

        /// <summary>
        /// Remove all the registered Changed-Notifiers for a specific Owner
        /// </summary>
        /// <param name="_Owner"></param>
        public void RequestServerToRemoveDataNotifier(Object _Owner)
        {
            List<UInt16> lstToBeRemoved = new List<UInt16>();
            
            foreach (var kv in SyncID_DSRC_Dictionary)
            {
                var dsrc = kv.Value;
                // Every Identity this owner holds on a request goes at once; other owners on the
                // same request keep it alive.
                if (dsrc.Owner_Identity_Handler_Dictionary.ContainsKey(_Owner))
                {
                    dsrc.Owner_Identity_Handler_Dictionary.Remove(_Owner);
                    if (dsrc.Owner_Identity_Handler_Dictionary.Count == 0)
                        lstToBeRemoved.Add(dsrc.SyncID);
                }
            }
            
            foreach(ushort syncID in lstToBeRemoved)
            {
                DropDataNotifier(syncID);
            }
        }
        /// <summary>
        /// Local removal only: the server already dropped the ID, so no unregister call is sent
        /// back.
        /// </summary>
        public void ServerRequestToRemoveDataNotifier(ushort SyncID)
        {
            SyncID_DSRC_Dictionary.Remove(SyncID);
        }
        //We do NOT tell the Listeners about this update! OK? OK.
        private void DropDataNotifier(UInt16 SyncID)
        {
            LLBL_DataSyncRequest_ClientSide dsrc;
            SyncID_DSRC_Dictionary.TryGetValue(SyncID, out dsrc);
            // The server is asked first; if that call throws, the local entry stays.
            RequestServerToRemoveDataNotifier(SyncID);
            SyncID_DSRC_Dictionary.Remove(SyncID);
            if (DebugEnabled && dsrc != null)
                IC_LogCategories.DataSync.AddLog("Remove " + LLBLHelper.StringPresentation(dsrc.TableType, dsrc.ID) + " from Client and Server DataSyncStorage", LogEntryPriority.Normal);
        }

        /// <summary>
        /// Pass the Server's data-changed notification on to every handler registered for the given IDs
        /// </summary>
        /// <param name="SyncIDs"></param>
        public void ServerDataChangedNotify(UInt16[] SyncIDs)
        {
            using (IC_LogCategories.DataSync.AddLogBlock("Received DataSync-DataChanged notification from Server (" + SyncIDs.Length + " IDs)", LogEntryPriority.BelowNormal))
            {
                // One revision number per server notification batch, shared by every handler
                // called for it; handlers can use it to tell batches apart. The lock keeps two
                // concurrent batches from getting the same number.
                ulong ChangeRev;
                lock (LockObj)
                {
                    ChangeRev = ChangeRevision;
                    ChangeRevision++;
                }
                LLBL_DataSyncRequest_ClientSide req = null;
                //There may be several version to Notify. The UpdateAction will sort out the version issue.
                foreach (UInt16 SyncID in SyncIDs)
                {
                    if (SyncID_DSRC_Dictionary.TryGetValue(SyncID, out req))
                    {
                        // A SyncID whose module was unregistered since it was registered is logged
                        // and skipped before req.TableType looks it up; the rest of the batch still runs.
                        System.Reflection.Module module;
                        List<Type> listTableTypes;
                        if (!Index_Module_Dictionary.TryGetValue((UInt16)req.ModuleIndex, out module) || !Module_TableTypesList_Dictionary.TryGetValue(module, out listTableTypes))
                        {
                            IC_LogCategories.DataSync.AddLog("Error: module of SyncID " + SyncID + " is not registered", LogEntryPriority.Low);
                            continue;
                        }
                        using (IC_LogCategories.DataSync.AddLogBlock("Processing SyncID " + (SyncID) + " - " + LLBLHelper.StringPresentation(req.TableType, req.ID), LogEntryPriority.Normal))
                        {
                            Type TableType = listTableTypes[req.TableTypeIndex];
                            #region Mimic the INotifyCollectionChanged Scheme
                            //dictionary outer loop identifies the connection level 
                            foreach (var ownerdict in req.Owner_Identity_Handler_Dictionary)
                            {
                                var OwnerName = ownerdict.Key.GetType().Name;
                                var dict = ownerdict.Value;
                                //the inner loop gets the actual connections and calls the associated action
                                foreach (var kv in dict)
                                {
                                    IC_LogCategories.DataSync.AddLog("Notifying '" + OwnerName + "' - '" + kv.Key + "'", LogEntryPriority.Normal);
                                    // Handlers run synchronously on the calling thread, in
                                    // dictionary order; an exception from one skips the remaining
                                    // handlers and IDs.
                                    kv.Value.Notify(
                                        this,
                                        TableType,
                                        req.ID,
                                        ChangeRev);
                                }
                            }
                            #endregion  
                        }
                    }
                    else
                    {
                        // Unknown IDs, e.g. ones dropped locally while the server message was in
                        // flight, are logged and skipped.
                        IC_LogCategories.DataSync.AddLog("Error: SyncID " + SyncID + " not found in SyncID_DSRC_Dictionary"
                            , LogEntryPriority.Low);
                    }
                }
            }
        }
        #endregion
    }
}
