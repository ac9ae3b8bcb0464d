/*
 * Copies CustomerPayment records to the server database, driven by Log4SyncServer entries.
 * CommitData picks a path from the log's action type. Deletes go to CommitDataDelete. Other
 * actions read the client record by SyncCode, make sure its Build is on the server through
 * RepairData, then update or insert the server row and submit. CheckSyncCode is a separate pass
 * that renames duplicate SyncCodes on the server so each row can be matched to its own logs.
 * Errors are reported through CommitData2ServerEngineNotifier and end in a null result instead of
 * being rethrown.
 */
using System;
using System.Linq;
using CommitData2Server.Data;
using WelviNix;
using System.Data.Linq;




namespace CommitData2Server.CommitDatas
{
    public class CustomerPaymentCommit : EntityCommitStatic
    {
        //CheckSyncCode
        public static void CheckSyncCode()
        {
            try
            {
                using (POS2ServerDataContext dc = new POS2ServerDataContext(DBMLHelper.DataConfigurations.SQLServerAddress))
                {
                    var syncList = from s in dc.CustomerPayments
                                   select s.SyncCode;
                    // Keeps only SyncCodes held by more than one row, so three rows sharing "A"
                    // give one item with Count 3.
                    var syncsDoubles = (from c in syncList
                                        group c by c into g
                                        where g.Count() > 1
                                        select new SyncCodeCheckItem() { SyncCode = g.Key, Count = g.Count() }).ToArray();
                    if (syncsDoubles != null && syncsDoubles.Length > 0)
                    {
                        foreach (var sync in syncsDoubles)
                        {
                            // Ordering by CustomerPaymentId fixes the suffix order: for rows with
                            // ids 5 and 9 and code "A", the suffixes would be "A_1" and "A_2".
                            var buidSync = dc.CustomerPayments.Where(c => c.SyncCode == sync.SyncCode).OrderBy(d => d.CustomerPaymentId).ToArray();
                            int i = 1;
                            foreach (var buildDetail in buidSync)
                            {
                                var logs = dc.Log4SyncServers.Where(l => l.SyncCode == sync.SyncCode && l.ObjectId == buildDetail.CustomerPaymentId).ToArray();
                                // All is true on an empty array, so the length check below is
                                // still needed; a row is renamed only when it has logs and none of
                                // them has Status true.
                                if (logs.All(l=>!l.Status))
                                {
                                    if (logs != null && logs.Length > 0)
                                    {
                                        buildDetail.SyncCode = buildDetail.SyncCode + "_" + i.ToString();
                                        foreach (var log in logs)
                                        {
                                            // The logs take the new code so lookups by SyncCode
                                            // still pair them with this row, and they are marked
                                            // not done.
                                            log.SyncCode = buildDetail.SyncCode;
                                            log.Status = false;
                                        }
                                        dc.SubmitChanges();
                                    }
                                }
                                // The counter advances for every row, renamed or not, so the
                                // suffixes can have gaps.
                                i++;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception ends the whole pass, and changes already submitted for earlier
                // rows stay in place.
                CommitData2ServerEngineNotifier.SetStatusError(ex.Message);
            }
        }

        /// <summary>
        /// Commits the payment's Build first and points the payment at the server BuildId; a false
        /// result makes CommitData give up on this payment.
        /// </summary>
        private static bool RepairData(CustomerPayment CustomerPayment, POS2ServerDataContext dc, Log4SyncServer log)
        {

            var buildInServerNew = BuildCommit.CommitData(dc, CustomerPayment.BuildId, true);
            if (buildInServerNew == null) return false;

            var bu = dc.Builds.FirstOrDefault(b => b.BuildId == buildInServerNew.BuildId);
            if (bu == null)
            {
                return false;
            }

            if (bu != null)
            {
                CustomerPayment.BuildId = bu.BuildId;
            }

            return true;
        }
        private static bool CommitDataDelete_EnsureDeleted(Log4SyncServer log)
        {
            // True only when the client source no longer holds a row with this SyncCode.
            return!DBMLHelper.DataContextHelper.CheckExistData<CustomerPayment>(c => c.SyncCode == log.SyncCode);
        }
        private static CustomerPayment CommitDataDelete(POS2ServerDataContext dc, Log4SyncServer log)
        {
            if (!CommitDataDelete_EnsureDeleted(log))
            {
                CommitData2ServerEngineNotifier.SetStatusError("Dữ liệu CustomerPayment chưa bị xóa");
                return null;
            }
            try
            {
                var existObj = dc.CustomerPayments.FirstOrDefault(l=>l.SyncCode == log.SyncCode);
                if (existObj != null)
                {
                    dc.CustomerPayments.DeleteOnSubmit(existObj);
                    dc.SubmitChanges();
                }
                else
                {
                    // With no server row, null is returned so the log is tried again, until it has
                    // been sent 50 times; after that a note is added and a fixed entity is
                    // returned in place of a deleted row.
                    if (log.NumOfSendServer < 50) return null;
                    EntityCommitHelper.AdddNote(log, "Not Found On Server");
                    dc.SubmitChanges();
                    return EntityCommitHelper.Delete_ThinkItSucc_CustomerPaymentEntity;
                }
                return existObj;

            }
            catch (Exception ex)
            {
                CommitData2ServerEngineNotifier.SetStatusError(ex.Message);
                return null;
            }

        }


        public static CustomerPayment CommitData(POS2ServerDataContext dc, Log4SyncServer log)
        {
            if (log.ActionType == (int)DBMLHelper.Enum_SaveType.Delete) return CommitDataDelete(dc, log);

            try
            {

                var clientData = DBMLHelper.DataContextHelper.GetGenericEntity<CustomerPayment>(b => b.SyncCode == log.SyncCode);
                if (clientData != null)
                {
                    if (!RepairData(clientData, dc, log)) return null;

                    var exitData = dc.CustomerPayments.FirstOrDefault(b => b.SyncCode == log.SyncCode);

                    //update
                    if (exitData != null)
                    {
                        // CustomerPaymentId and BuildId are excluded, so the existing server row
                        // keeps its own key and build link.
                        CloneHelper.CloneHelper.CopyDBMLEntityFields<CustomerPayment>(clientData,exitData,false,new string[] { "CustomerPaymentId","BuildId"});
                    }
                    else //insert
                    {
                        // The row inserted is the object CloneWithSerializer returns, not
                        // clientData itself.
                        dc.CustomerPayments.InsertOnSubmit(CloneHelper.CloneHelper.CloneWithSerializer(clientData));
                    }
                    //save All
                    dc.SubmitChanges();

                    // An update returns the server row, and an insert returns the client object.
                    return exitData == null ? clientData : exitData;
                }
            }
            catch (Exception ex)
            {
                CommitData2ServerEngineNotifier.SetStatusError(ex.Message);
            }

            // Null is returned both when the client record is missing and after an error.
            return null;

        }


    }
}
