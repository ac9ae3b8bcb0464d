/*
 * Runs a background loop that pushes pending sync-log records for builds, build details and
 * customer payments to a server database. StartEngine launches a thread that runs Process. Process
 * waits on a shared AutoResetEvent until SignalEngine fires or the configured timeout passes, then
 * calls CommitData. StopEngine clears the run flag and wakes the thread so the loop can end.
 * CommitData checks whether syncing is allowed, prepares sync codes, trims old finished logs,
 * loads unfinished logs and hands each to the commit class for its type. Each log it handles is
 * written back through UpdateLog on a background task, and errors are reported through
 * CommitData2ServerEngineNotifier.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Net;
using System.Threading;
using System.Data.SqlClient;
using ServerConfigInfo;
using CommitData2Server.Data;
using WelviNix;
using DBMLHelper;
using Shared;
using ThreadHelper;
using FileFolder;
using System.Linq.Expressions;
using CommitData2Server.CommitDatas;
using ObjectTypes = SuperMarkNetworkShared.Enum_EntityType;

namespace CommitData2Server
{
    public class CommitData2ServerEngine
    {
        private static Thread thread;
        /// <summary>
        /// Loop condition for Process; StopEngine clears it and StartEngine sets it again.
        /// </summary>
        private static bool bProcessEngine = true;
        /// <summary>
        /// Auto-reset, so each Set releases one wait and then rearms; a Set while no wait is
        /// pending makes the next wait return at once.
        /// </summary>
        private static AutoResetEvent are = new AutoResetEvent(false);
        /// <summary>
        /// Read from configuration on every wait, so a changed setting applies from the next cycle;
        /// a setting of 30 gives a poll every 30 seconds.
        /// </summary>
        static TimeSpan timeOut { get { return TimeSpan.FromSeconds(SuperMartConfig.Config.Instance.GetDataFromServerEngineTimeSecond); } }

        private static bool IsWorking = false;
        /// <summary>
        /// Becomes true once the first unfinished-log query returns, and nothing here resets it;
        /// until then, failures in the outer catch also get the configuration message and a log
        /// file.
        /// </summary>
        private static bool Activated = false;
        /// <summary>
        /// Serialises the background writes queued by UpdateLog so only one runs at a time.
        /// </summary>
        private static object UpdateLogLock = new object();
        /// <summary>
        /// When true, errors from UpdateLog and from the outer CommitData catch are not shown
        /// through the notifier.
        /// </summary>
        public static bool Network_NotRaiseMessgeWhenCannotConnect = false;
        /// <summary>
        /// Each call creates and starts a new background thread, which does not keep the process
        /// alive; the result is always true.
        /// </summary>
        public static bool StartEngine()
        {
            bProcessEngine = true;
            thread = new Thread(new ThreadStart(Process));
            thread.IsBackground = true;
            thread.Start();
            return true;
        }

        /// <summary>
        /// Wakes Process early so a cycle runs now instead of after the timeout.
        /// </summary>
        public static void SignalEngine()
        {
            are.Set();
        }

        /// <summary>
        /// Returns without waiting: a cycle already inside CommitData finishes before the loop sees
        /// the cleared flag. If StartEngine was never called, nothing is signalled.
        /// </summary>
        public static bool StopEngine()
        {
            if (thread != null)
            {
                bProcessEngine = false;
                are.Set();
            }
            return true;
        }

        public static void Process()
        {
            while (bProcessEngine)
            {
                // The result is ignored, so a timeout and a signal both lead to a cycle.
                are.WaitOne(timeOut, false);
                if (!IsWorking)
                {
                    IsWorking = true;
                    CommitData();
                    IsWorking = false;
                }
            }
        }

        /// <summary>
        /// Returns before the write happens, so CommitData moves on to the next log while earlier
        /// updates are still queued.
        /// </summary>
        private static void UpdateLog(Log4SyncServer log)
        {
            Runner.RunInBackground(() =>
                {
                    lock (UpdateLogLock)
                    {
                        try
                        {
                            // Saves the log row matched by Id, including the Status, Note and
                            // NumOfSendServer changes made in CommitData.
                            DataContextHelper.UpdateGenericEntity(log, true, l => l.Id == log.Id);
                        }
                        catch (Exception ex)
                        {
                            if (!Network_NotRaiseMessgeWhenCannotConnect)
                                CommitData2ServerEngineNotifier.SetStatusError(ex);
                        }
                    }
                });
        }

        /// <summary>
        /// Gets the host name and joins its addresses, minus IPv6 link-local ones, each followed by
        /// a comma, so two addresses give "A,B,". If a lookup throws, the values assigned so far
        /// remain, starting from empty strings.
        /// </summary>
        private static void GetIPAndName(out string sCompuerName, out string sIP)
        {
            sCompuerName = sIP = string.Empty;
            try
            {
                sCompuerName = Dns.GetHostName();
                var addresses = Dns.GetHostEntry(sCompuerName).AddressList.Where(i => !i.IsIPv6LinkLocal);
                if (addresses != null)
                {
                    StringBuilder sb = new StringBuilder();
                    foreach (var address in addresses)
                    {
                        sb.Append(address.ToString());
                        sb.Append(",");
                    }
                    sIP = sb.ToString();
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Runs the sync-code check of the three supported commit types, in this order, before any
        /// logs are read.
        /// </summary>
        private static void CheckSyncCode()
        {
            BuildCommit.CheckSyncCode();
            BuildDetailCommit.CheckSyncCode();
            CustomerPaymentCommit.CheckSyncCode();
        }

        /// <summary>
        /// Removes successful logs (Status true) whose ActionDate is three or more months before
        /// now. Errors are swallowed, so a cleanup failure does not stop the cycle.
        /// </summary>
        private static void DeleteLog()
        {
            try
            {
                // Connects through DataConfigurations.SQLServerAddress, not the connection string
                // CommitData uses for its own context.
                using (POS2ServerDataContext context = new POS2ServerDataContext((DataConfigurations.SQLServerAddress)))
                {
                    DateTime date = DateTime.Now.AddMonths(-3);
                    var entities = context.Log4SyncServers.Where(c => c.Status == true && c.ActionDate <= date);
                    context.Log4SyncServers.DeleteAllOnSubmit(entities);
                    context.SubmitChanges();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// When true, extra diagnostics go to the notifier: the fetched count and each per-log
        /// exception message.
        /// </summary>
        private static bool bShowMsg4test = false;
        private static void CommitData()
        {
            List<Log4SyncServer> logSucs = new List<Log4SyncServer>();
            try
            {
                // This one context is passed to every commit class during the cycle and is
                // disposed when the cycle ends.
                using (POS2ServerDataContext context = new POS2ServerDataContext(ServerConfig.Instance.connectionString))
                {
                    string sErr = CheckCanSyncDataHelper.CanSync();
                    // A non-empty string is the reason syncing is blocked, and the cycle stops
                    // here.
                    if (!string.IsNullOrEmpty(sErr))
                    {
                        CommitData2ServerEngineNotifier.SetStatusError(sErr);
                        return;
                    }
                    CheckSyncCode();
                    DeleteLog();
                    // Only logs of these three object types are fetched.
                    int[] typeSupports =
                    new List<int>()
                    {
                        (int)ObjectTypes.Build
                        ,(int)ObjectTypes.BuildDetail
                        ,(int)ObjectTypes.CustomerPayment
                    }.ToArray();
                    // Status false marks a log not yet sent; ToArray fixes the result, so the loop
                    // works on a snapshot.
                    Log4SyncServer[] entities =
                        DataContextHelper.GetGenericEntitiesWithExp<Log4SyncServer>(
                       l => l.Status == false && typeSupports.Contains(l.ObjectType))
                       .ToArray();
                    if (bShowMsg4test)
                        CommitData2ServerEngineNotifier.SetStatusError("Đã lay được dư liệu " + entities.Length);
                    Activated = true;
                    if (entities != null)
                    {
                        // An empty result is reported as a status message, and the loop below does
                        // nothing.
                        if (entities.Length == 0)
                        {
                            CommitData2ServerEngineNotifier.SetStatusError("Không có dữ liệu cần truyền");
                        }
                        foreach (var log in entities)
                        {
                            try
                            {
                                bool commitSuccess = false;
                                // Counts attempts; the new count is stored only when a later
                                // UpdateLog call runs for this log.
                                log.NumOfSendServer += 1;
                                // A Delete or UpdateIgnore log is closed as done, without
                                // contacting the server, when an InsertBeforeUpdate log exists for
                                // the same object. The match is by SyncCode when that log has one,
                                // otherwise by ObjectId plus ObjectType. For example, a delete
                                // with SyncCode "X" is closed if an InsertBeforeUpdate log also
                                // has SyncCode "X".
                                if (log.ActionType == (int)Enum_SaveType.Delete ||
                                    log.ActionType == (int)LogTypes.UpdateIgnore)
                                {
                                    if (
                                        DataContextHelper.CheckExistData<Log4SyncServer>(l =>
                                            l.ActionType == (int) LogTypes.InsertBeforeUpdate
                                            &&
                                            (
                                                (l.SyncCode != string.Empty && l.SyncCode == log.SyncCode)
                                                ||
                                                (l.SyncCode == string.Empty && l.ObjectId == log.ObjectId
                                                 && l.ObjectType == log.ObjectType)
                                            )
                                            )
                                        )
                                    {
                                        logSucs.Add(log);
                                        log.Status = true;
                                        UpdateLog(log);
                                        continue;
                                    }
                                }
                                switch (log.ObjectType)
                                {
                                    case (int)ObjectTypes.Build:
                                        // Each commit class signals success by returning a
                                        // non-null result.
                                        commitSuccess = (BuildCommit.CommitData(context, log) != null);
                                        break;
                                    case (int)ObjectTypes.BuildDetail:
                                        // A detail with no parent reference code is not sent:
                                        // commitSuccess stays false and the log takes the failure
                                        // branch.
                                        if (!string.IsNullOrEmpty(log.RefSyncCode))
                                            commitSuccess = (BuildDetailCommit.CommitData(context, log) != null);
                                        break;
                                    case (int)ObjectTypes.CustomerPayment:
                                        commitSuccess = (CustomerPaymentCommit.CommitData(context, log) != null);
                                        break;
                                    default:
                                        CommitData2ServerEngineNotifier.SetStatusError(string.Format("Chưa hỗ trợ loại {0} {1}", log.ObjectType, log.SyncCode));
                                        break;
                                }
                                if (commitSuccess)
                                {
                                    logSucs.Add(log);
                                    log.Status = true;
                                    log.Note = "Đã truyền";
                                    UpdateLog(log);
                                }
                                else
                                {
                                    // A failed log keeps Status false, so the next cycle retries
                                    // it, while its note and attempt count are still saved.
                                    logSucs.Add(log);
                                    EntityCommitHelper.AdddNote(log, "Không truyền về được");
                                    UpdateLog(log);
                                }
                            }
                            catch (Exception ex)
                            {
                                // An exception for one log is written to a timestamped file under
                                // the app's CommitData2Server folder, and the loop continues; this
                                // log gets no UpdateLog call.
                                if (bShowMsg4test)
                                    CommitData2ServerEngineNotifier.SetStatusError(ex.Message);
                                string msg = "Không thể truyền dữ liệu trực tiếp. Xin liện hệ với Admin để đổi lại cấu hình\nClientCode:"
                                    + SuperMartConfig.Config.Instance.ClientCode
                                    + "\n" + ex.Message;

                                try
                                {
                                    string sDir = System.IO.Path.Combine(AppInfo.AppDirectory, "CommitData2Server");
                                    FolderHelper.EnsureExistFolder(sDir);
                                    // The name is local time down to the second (14 digits), so
                                    // two failures in the same second share one file name.
                                    string sFile = System.IO.Path.Combine(sDir, DateTime.Now.ToString("yyyyMMddHHmmss"));
                                    FileTextHelper.WriteFile_String_FisrtLine(sFile, msg);
                                }
                                catch
                                {
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Reached for failures outside the per-log handler, such as in the sync-code check
                // or the log query. Before the first successful fetch, the failure is shown
                // (unless suppressed) and written to a file; after that, it appears only in test
                // mode.
                if (!CommitData2ServerEngine.Activated)
                {
                    string msg = "Không thể truyền dữ liệu trực tiếp. Xin liện hệ với Admin để đổi lại cấu hình\nClientCode:"
                        + SuperMartConfig.Config.Instance.ClientCode
                        + "\n" + ex.Message;
                    if (!CommitData2ServerEngine.Network_NotRaiseMessgeWhenCannotConnect)
                        CommitData2ServerEngineNotifier.SetStatusError(msg);
                    try
                    {
                        string sDir = System.IO.Path.Combine(AppInfo.AppDirectory, "CommitData2Server");
                        FolderHelper.EnsureExistFolder(sDir);
                        string sFile = System.IO.Path.Combine(sDir, DateTime.Now.ToString("yyyyMMddHHmmss"));
                        FileTextHelper.WriteFile_String_FisrtLine(sFile, msg);
                    }
                    catch
                    {
                    }
                }
                if (bShowMsg4test)
                    CommitData2ServerEngineNotifier.SetStatusError(ex.Message);
            }
        }
    }
}
