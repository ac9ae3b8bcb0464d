using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using DBMLHelper;
using SuperMarkNetworkShared;
using WelviNix;

namespace SuperMarkNetworkServer
{
    /// <summary>
    /// The server side of ISuperMartNetworkData, hosted by SyncData2Client. Shops pull the records
    /// their Log4SyncClient rows name and confirm each one they applied; they push their own
    /// documents one at a time with the Log4SyncServer row that names them. Rows and records are
    /// read and kept through an ISuperMartServerData, the shop database by default.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
    public class SuperMartNetworkData : ISuperMartNetworkData
    {
        ISuperMartServerData Data;

        public SuperMartNetworkData()
            : this(new SuperMartServerData())
        {
        }

        public SuperMartNetworkData(ISuperMartServerData data)
        {
            Data = data;
        }

        #region ISuperMartNetworkData Members

        public bool LoginServer(string sUserName, string sPassword)
        {
            return Data.CheckUser(sUserName, sPassword) || Data.CheckUser(sUserName, SuperMartSecurity.MD5Hash.getMd5Hash(sPassword));
        }

        public bool CheckClient(string ClientCode)
        {
            return Data.CheckClient(ClientCode);
        }

        /// <summary>
        /// A shop confirms one record it applied; an unknown id changes nothing.
        /// </summary>
        public void UpdateLog4SyncClient(long LogId, bool status)
        {
            Log4SyncClient log = Data.GetLog4SyncClient(LogId);
            if (log == null) return;
            log.Status = status;
            Data.SaveLog4SyncClient(log);
        }

        /// <summary>
        /// At most Const.NumOfActionPerLine pending records of one kind for one shop, oldest first.
        /// An add or update whose record has a later pending delete is closed unsent
        /// (HasALogDelete); one whose record can't be read is held back and tried again on the
        /// next call (EntityNotFound). A delete travels as the log alone. NumOfSendClient counts
        /// the sends; the shop closes the log with UpdateLog4SyncClient.
        /// </summary>
        public EnityServer2Client[] GetEnityServer2Clients(string ClientCode, Enum_EntityType entityType)
        {
            Log4SyncClient[] logs = Data.GetLog4SyncClients(ClientCode, (int)entityType);
            List<EnityServer2Client> enities = new List<EnityServer2Client>();
            foreach (Log4SyncClient log in logs)
            {
                if (enities.Count >= Const.NumOfActionPerLine) break;

                EnityServer2Client enity = new EnityServer2Client() { Log = log };
                if (log.ActionType != (int)Enum_SaveType.Delete)
                {
                    if (logs.Any(l => l.Id > log.Id && l.ObjectId == log.ObjectId && l.ActionType == (int)Enum_SaveType.Delete))
                    {
                        log.Status = true;
                        AddReasonFail(log, Enum_Log4SyncClientFail.HasALogDelete);
                        Data.SaveLog4SyncClient(log);
                        continue;
                    }
                    if (!Data.SetEnityServer2Client(enity))
                    {
                        AddReasonFail(log, Enum_Log4SyncClientFail.EntityNotFound);
                        Data.SaveLog4SyncClient(log);
                        continue;
                    }
                }
                log.NumOfSendClient += 1;
                Data.SaveLog4SyncClient(log);
                enities.Add(enity);
            }
            return enities.ToArray();
        }

        /// <summary>
        /// Applies one record from a registered shop; false leaves the shop's log pending.
        /// </summary>
        public bool SendEnityClient2Server(string ClientCode, EnityClient2Server entities)
        {
            if (entities == null || entities.Log == null) return false;
            if (!Data.CheckClient(ClientCode)) return false;
            return Data.ApplyEnityClient2Server(entities);
        }

        public WelviNix.Data.sp_GetNhapXuatTonResult[] GetReportData_Inventory(DateTime? datefrom, DateTime? dateTo,
            long? nStockId, long? nGrpMaterialId, long? nTypeMaterialId, long? nTradeMaterial, string sMaterialCode, long? nSupplierId)
        {
            return Data.GetReportData_Inventory(datefrom, dateTo, nStockId, nGrpMaterialId, nTypeMaterialId, nTradeMaterial, sMaterialCode, nSupplierId);
        }

        #endregion

        /// <summary>
        /// Appends the reason unless ReasonFail already ends with it, so a log retried many times
        /// names each reason once in a row (the way GetDataFromServer records its reasons).
        /// </summary>
        public static void AddReasonFail(Log4SyncClient log, Enum_Log4SyncClientFail fail)
        {
            string reason = fail.ToString();
            if (string.IsNullOrEmpty(log.ReasonFail))
                log.ReasonFail = reason;
            else if (!log.ReasonFail.EndsWith(reason))
                log.ReasonFail = log.ReasonFail + reason;
        }
    }
}
