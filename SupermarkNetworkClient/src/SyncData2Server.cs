using System;
using System.Linq;
using System.Threading;
using DBMLHelper;
using SuperMarkNetworkShared;
using SuperMartConfig;
using WelviNix;

namespace SupermarkNetworkClient
{
    /// <summary>
    /// Shop-to-server half of the sync on a shop machine. Every record this shop saves whose kind
    /// travels to the server (ISyncData.IsSyncClient2Server) and that it made itself
    /// (IsMyClientCode) gets a pending Log4SyncServer row; a background pass sends the pending rows
    /// with their records through SendEnityClient2Server and closes those the server took.
    /// </summary>
    public static class SyncData2Server
    {
        static Thread thread;
        static AutoResetEvent are = new AutoResetEvent(false);
        static bool IsWorking = false;

        /// <summary>
        /// Read on every wait, in seconds, like the pull of GetDataCategoryEngine.
        /// </summary>
        private static TimeSpan timeOut
        {
            get { return TimeSpan.FromSeconds(Config.Instance.Time2GetDataFromServer); }
        }

        /// <summary>
        /// Does nothing on the server program (IsClient forced off) or when syncing is off; a
        /// second call keeps the first subscription and thread.
        /// </summary>
        public static void StartSyncData()
        {
            if (!Config.Instance.IsClient || !Config.Instance.CanSyncData) return;
            if (thread != null) return;

            DataContextHelper.EntitySaved += DataContextHelper_EntitySaved;
            thread = new Thread(Process);
            thread.IsBackground = true;
            thread.Start();
        }

        static void DataContextHelper_EntitySaved(object sender, EntitySavedEventArgs e)
        {
            if (Config.Instance.NoAddLog4Sync) return;
            Log4SyncServer log = CreateLog4SyncServer(SyncDataHelper.GetSyncData(e.Entity), e, Config.Instance.ClientCode);
            if (log == null) return;
            DataContextHelper.InsertGenericEntity<Log4SyncServer>(log);
            // Send2ServerOnline sends at once instead of at the next pass.
            if (Config.Instance.Send2ServerOnline) are.Set();
        }

        /// <summary>
        /// The pending log for one save, or null when the record does not go to the server: its
        /// kind stays on the shop, or it came from the server or another shop (its ClientCode is
        /// not myClientCode). An update is logged from the stored row (NewEntity), whose id is the
        /// local one.
        /// </summary>
        public static Log4SyncServer CreateLog4SyncServer(ISyncData syncData, EntitySavedEventArgs e, string myClientCode)
        {
            if (syncData == null || !syncData.IsSyncClient2Server) return null;
            object entity = e.SaveType == Enum_SaveType.Delete ? e.OldEntity : e.NewEntity;
            if (syncData.IsNotMyClientCode(entity, myClientCode)) return null;

            Log4SyncServer log = new Log4SyncServer()
            {
                ObjectId = syncData.GetId(entity),
                ObjectType = (int)syncData.Enum_Entity,
                ActionType = (int)e.SaveType,
                ActionDate = DateTime.Now,
                Status = false,
                NumOfSendServer = 0,
                SyncCode = syncData.GetSyncCode(entity),
                Note = syncData.GetDisplay(entity)
            };
            // A detail names its document by the document's sync code (RefSyncCode).
            syncData.SetSyncRef(entity, log);
            SyncDataHelper.SetUser4Log4SyncServer(log);
            return log;
        }

        static void Process()
        {
            while (true)
            {
                are.WaitOne(timeOut, false);
                if (IsWorking) continue;
                IsWorking = true;
                try
                {
                    SendData();
                }
                catch (Exception ex)
                {
                    // The server could not be reached; the logs stay pending for the next pass.
                    Services.NetworkStatus = false;
                    Console.WriteLine(ex.Message);
                }
                IsWorking = false;
            }
        }

        static void SendData()
        {
            Log4SyncServer[] logs = DataContextHelper.GetGenericEntitiesWithExp<Log4SyncServer>(l => l.Status == false)
                .OrderBy(l => l.Id).ToArray();
            foreach (Log4SyncServer log in logs)
            {
                bool changed = SendLog(log, logs,
                    e => SyncDataHelper.GetSyncData((Enum_EntityType)e.Log.ObjectType).Set4EnityClient2Server(e),
                    e => Services.Proxy.SendEnityClient2Server(Config.Instance.ClientCode, e));
                Services.NetworkStatus = true;
                if (changed)
                    DataContextHelper.UpdateGenericEntity<Log4SyncServer>(log, true, l => l.Id == log.Id);
            }
        }

        /// <summary>
        /// Sends one pending log with its record and tells whether the log changed. An add or
        /// update whose record has a later pending delete is not sent: its log closes. One whose
        /// record is gone waits for that delete log. A delete travels as the log alone. The log
        /// closes when the server took the record; NumOfSendServer counts the tries.
        /// </summary>
        public static bool SendLog(Log4SyncServer log, Log4SyncServer[] pending, Func<EnityClient2Server, bool> set4Enity, Func<EnityClient2Server, bool> send)
        {
            EnityClient2Server entity = new EnityClient2Server() { Log = log };
            if (log.ActionType != (int)Enum_SaveType.Delete)
            {
                if (pending.Any(l => l.Id > log.Id && l.ObjectType == log.ObjectType && l.ObjectId == log.ObjectId
                    && l.ActionType == (int)Enum_SaveType.Delete))
                {
                    log.Status = true;
                    return true;
                }
                if (!set4Enity(entity)) return false;
            }
            log.NumOfSendServer += 1;
            log.Status = send(entity);
            return true;
        }
    }
}
