using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using DBMLHelper;
using SuperMarkNetworkShared;
using SuperMartConfig;
using WelviNix;

namespace SuperMarkNetworkServer
{
    /// <summary>
    /// Server-to-shop half of the sync on the server program. Every record saved here whose kind
    /// travels to the shops (ISyncData.IsSyncServer2Client) gets one pending Log4SyncClient row
    /// per registered shop that did not make it, and the server hosts ISuperMartNetworkData at
    /// http://{ServerAddress}:{ServerPort}/SuperMart, the address the shops' client calls.
    /// </summary>
    public static class SyncData2Client
    {
        static ServiceHost host;

        /// <summary>
        /// Does nothing unless this is the server program; a second call keeps the first host.
        /// </summary>
        public static void StartSyncData()
        {
            if (!Config.Instance.IsServer) return;
            if (host != null) return;

            DataContextHelper.EntitySaved += DataContextHelper_EntitySaved;
            try
            {
                host = OpenHost(new SuperMartNetworkData(), Config.Instance.ServerAddress, Config.Instance.ServerPort);
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(string.Format("Không mở được dịch vụ đồng bộ tại {0}:{1}\n{2}",
                    Config.Instance.ServerAddress, Config.Instance.ServerPort, ex.Message));
            }
        }

        /// <summary>
        /// Hosts the service at http://{serverAddress}:{serverPort}/SuperMart with the binding the
        /// shops use (BasicHttpBinding, messages up to 1 MB).
        /// </summary>
        public static ServiceHost OpenHost(ISuperMartNetworkData service, string serverAddress, int serverPort)
        {
            ServiceHost serviceHost = new ServiceHost(service, new Uri(string.Format(
                "http://{0}:{1}/SuperMart",
                serverAddress,
                serverPort)));
            BasicHttpBinding binding = new BasicHttpBinding();
            binding.MaxReceivedMessageSize = (Int64)Math.Pow(2, 20);
            serviceHost.AddServiceEndpoint(typeof(ISuperMartNetworkData), binding, string.Empty);
            serviceHost.Open();
            return serviceHost;
        }

        static void DataContextHelper_EntitySaved(object sender, EntitySavedEventArgs e)
        {
            if (Config.Instance.NoAddLog4Sync) return;
            ISyncData syncData = SyncDataHelper.GetSyncData(e.Entity);
            if (syncData == null || !syncData.IsSyncServer2Client) return;

            string[] clientCodes = DataContextHelper.GetGenericEntitiesWithExp<Client>(c => c.IsActive)
                .Select(c => c.ClientCode).ToArray();
            foreach (Log4SyncClient log in CreateLog4SyncClients(syncData, e, clientCodes))
                DataContextHelper.InsertGenericEntity<Log4SyncClient>(log);
        }

        /// <summary>
        /// The pending logs of one save: one per shop except the shop that made the record
        /// (IsNotMyClientCode), none when the kind stays on the server. An update is logged from
        /// the stored row (NewEntity), whose id is the server's; ObjectUniqueOld and
        /// ObjectUniqueNew keep the business key before and after. A detail whose document can't
        /// be found is logged with RefObjectNotFound.
        /// </summary>
        public static List<Log4SyncClient> CreateLog4SyncClients(ISyncData syncData, EntitySavedEventArgs e, string[] clientCodes)
        {
            List<Log4SyncClient> logs = new List<Log4SyncClient>();
            if (syncData == null || !syncData.IsSyncServer2Client) return logs;
            object entity = e.SaveType == Enum_SaveType.Delete ? e.OldEntity : e.NewEntity;

            foreach (string clientCode in clientCodes)
            {
                if (!syncData.IsNotMyClientCode(entity, clientCode)) continue;

                Log4SyncClient log = new Log4SyncClient()
                {
                    ObjectId = syncData.GetId(entity),
                    ObjectType = (int)syncData.Enum_Entity,
                    ObjectUniqueOld = syncData.GetUnique(e.OldEntity),
                    ObjectUniqueNew = syncData.GetUnique(e.NewEntity),
                    ObjectDescription = syncData.GetDisplay(entity),
                    ActionType = (int)e.SaveType,
                    ClientCode = clientCode,
                    ActionDate = DateTime.Now,
                    Status = false,
                    NumOfSendClient = 0,
                    SyncCode = syncData.GetSyncCode(entity)
                };
                if (!syncData.SetSyncRef(entity, log))
                    SuperMartNetworkData.AddReasonFail(log, Enum_Log4SyncClientFail.RefObjectNotFound);
                SyncDataHelper.SetUser4Log4SyncClient(log);
                logs.Add(log);
            }
            return logs;
        }
    }
}
