/*
 * Runs a background loop that takes this client's pending Log4SyncClients entries from the server
 * database and fetches each entity through a getter chosen by its object type. StartEngine starts
 * the thread; Process waits on a shared auto-reset event or a timeout, then runs GetData unless a
 * pass is already marked running. GetData picks one batch, marks each entry done or still pending
 * and counts the try, then copies those fields onto freshly loaded rows in a second data context
 * and signals the event. StopEngine clears the loop flag and wakes the thread. Errors are reported
 * through GetDataFromServerEngineNotifier.
 */
using System;
using SuperMarkNetworkShared.Data;
using WelviNix;
using SuperMarkNetworkShared;
using System.Threading;
using System.Linq;
using System.Collections.Generic;
using ThreadHelper;
using Shared;
using SuperMartConfig;
using DBMLHelper;
using ObjectType = SuperMarkNetworkShared.Enum_EntityType;

namespace GetDataFromServer
{
    public class GetDataFromServerEngine
    {
        /// <summary>
        /// Held as an int so the LINQ filters compare it directly with the integer ObjectType
        /// column.
        /// </summary>
        private const int MaterialShelfObjectType = (int)ObjectType.MaterialShelf;
        /// <summary>
        /// Loop flag for Process; StartEngine sets it and StopEngine clears it.
        /// </summary>
        private static bool bProcessEngine = true;
        /// <summary>
        /// Auto-reset, so each Set releases one WaitOne and then clears itself; SignalEngine and
        /// StopEngine share it.
        /// </summary>
        private static AutoResetEvent are = new AutoResetEvent(false);
        private static Thread thread;
        private static bool IsWorking = false;
        /// <summary>
        /// Read from Config on every wait, so a changed setting takes effect at the next wait.
        /// </summary>
        private static TimeSpan timeOut {
            get { return TimeSpan.FromSeconds( Config.Instance.GetDataFromServerEngineTimeSecond); }
        }
        /// <summary>
        /// Becomes true once the first batch query in GetData succeeds and is never reset here.
        /// After that, outer failures in GetData are no longer reported or written to a file.
        /// </summary>
        private static bool Activated = false;
        public static bool StartEngine()
        {
            bProcessEngine = true;
            thread = new Thread(Process);
            thread.IsBackground = true;
            thread.Start();
            return true;
        }
        /// <summary>
        /// Wakes Process early. GetData calls this at the end of a pass, so the next pass begins
        /// without waiting for the timeout.
        /// </summary>
        public static void SignalEngine()
        {
            are.Set();
        }
        /// <summary>
        /// When thread is null (never started), nothing happens and true is still returned.
        /// </summary>
        public static bool StopEngine()
        {
            if (thread != null)
            {
                // Process checks this flag only after a pass. The Set below therefore causes one
                // more GetData run before the loop ends.
                bProcessEngine = false;
                are.Set();
            }
            return true;
        }
        /// <summary>
        /// When true, the outer failure in GetData is not raised as a status message, but the error
        /// file is still written.
        /// </summary>
        public static bool Network_NotRaiseMessgeWhenCannotConnect = false;
        public static void Process()
        {
            while (bProcessEngine)
            {
                // The return value is ignored, so a signal and a timeout both lead to a pass.
                are.WaitOne(timeOut, false);
                // Skips GetData while a pass is marked running; the flag is cleared after the pass
                // even when GetData throws, because the catch sits inside.
                if (!IsWorking)
                {
                    IsWorking = true;
                    try
                    {
                        GetData();
                    }
                    catch (Exception ex)
                    {
                        GetDataFromServerEngineNotifier.SetStatusError( ex.Message);
                    }
                    IsWorking = false;
                }
            }
        }
        private static void GetData()
        {
            //dữ liệu trả về cho mỗi đợt
            var sendBack = new { Log4SyncClients = new List<Log4SyncClient>() };
            try
            {
                using (WelviNixCategoryDataContext db = new WelviNixCategoryDataContext(ServerConfigInfo.ServerConfig.Instance.connectionString))
                {
                    // A non-empty reason stops the pass here. This return also skips SignalEngine
                    // at the end, so the next pass waits for the full timeout.
                    var reasonNotSync = ServerConfigInfo.CheckCanSyncDataHelper.CanSync();
                    if (!string.IsNullOrEmpty(reasonNotSync))
                    {
                        GetDataFromServerEngineNotifier.SetStatusError(reasonNotSync);
                        return;
                    }

                    // Other kinds are fetched first, at most 44 per pass, the least tried first
                    // (NumOfSendClient), so entries that keep failing do not hold back newer ones;
                    // material-shelf entries (ObjectType.MaterialShelf), at most 100 per pass,
                    // wait until every other pending entry has been tried, and then go when they
                    // have been tried fewer times. This ordering holds back the shelf links until
                    // the other kinds have had their turn.
                    Log4SyncClient[] logs = db.Log4SyncClients.Where(l=>
                        l.Status == false 
                        && l.ClientCode == Config.Instance.ClientCode 
                        && l.ObjectType != MaterialShelfObjectType
                        ).OrderBy(l => l.NumOfSendClient).ThenBy(l => l.Id).Take(44).ToArray();
                    Activated = true;
                    // Because the batch is sorted by tries, logs[0].NumOfSendClient > 0 means
                    // every pending non-shelf entry has been tried at least once.
                    if (logs == null || logs.Length == 0 || logs[0].NumOfSendClient > 0)
                    {
                        var shelfLogs = db.Log4SyncClients.Where(l=> 
                            l.Status == false 
                            && l.ClientCode == Config.Instance.ClientCode 
                            && l.ObjectType == MaterialShelfObjectType
                            ).OrderBy(l => l.NumOfSendClient).ThenBy(l => l.Id).Take(100).ToArray();
                        // Example: if the lowest non-shelf try count is 2 and the lowest shelf
                        // count is 1, the shelf batch replaces the other batch for this pass. If
                        // both are 2, the non-shelf batch stays.
                        if (logs == null || logs.Length == 0 || (shelfLogs.Length > 0 && shelfLogs[0].NumOfSendClient < logs[0].NumOfSendClient))
                            logs = shelfLogs;
                    }
                    if (logs != null)
                    {
                        if (logs.Length == 0)
                        {
                            // The foreach below then does nothing, and sendBack stays empty.
                            GetDataFromServerEngineNotifier.SetStatusError("Không có dữ liệu cần truyền");
                        }
                        foreach (Log4SyncClient log in logs)
                        {
                            try
                            {
                                /*
                                 * 0 Ghi nhận đồng bộ khi khách hàng nhấn nút Đồng bộ (Cả hai chiều)
                                 * 1 Gửi cho SuperMart khi SuperMart gửi lệnh
                                 * 2 Truyền cho khách hàng khi SuperMart biết có cập nhật 
                                 */
                                bool get = false;
                                // Counted before any outcome, so entries that are skipped, fail or
                                // throw inside the switch all move behind entries that have been
                                // tried less.
                                log.NumOfSendClient += 1;
                                if (log.ActionType == (int)ActionType.Auto || log.ActionType == (int)ActionType.Manual)
                                {
                                    // Looks for an Insert-type entry with the same non-empty
                                    // SyncCode, or with an empty SyncCode and the same ObjectId
                                    // and ObjectType. This query has no client or status filter.
                                    // When one exists, this entry is closed without fetching.
                                    if (db.Log4SyncClients.Any(l => l.ActionType==(int)Enum_SaveType.Insert &&
                                        ((l.SyncCode != string.Empty && l.SyncCode == log.SyncCode) ||
                                        (l.SyncCode == string.Empty && l.ObjectId == log.ObjectId && l.ObjectType == log.ObjectType))))
                                    {
                                        sendBack.Log4SyncClients.Add(log);
                                        log.Status = true;
                                        // RecordNotSave is appended to any existing reason without
                                        // a separator.
                                        if (string.IsNullOrEmpty(log.ReasonFail)) log.ReasonFail = Enum_Log4SyncClientFail.RecordNotSave.ToString();
                                        else
                                            log.ReasonFail += Enum_Log4SyncClientFail.RecordNotSave.ToString();
                                        continue;//bỏ qua bản ghi đồng bộ hóa
                                    }
                                }
                                try
                                {
                                    // Each getter receives the open context and this entry. Any
                                    // non-null result counts as a successful fetch.
                                    switch ((ObjectType)log.ObjectType)
                                    {
                                        case ObjectType.Counter:
                                            get = GetDataFromServer.GetDatas.CounterGet.GetData(db, log) != null;
                                            break;
                                        case ObjectType.CardType:
                                            get = GetDataFromServer.GetDatas.CardTypeGet.GetData(db,log) != null;
                                            break;
                                        case ObjectType.CustomerCard:
                                            get = GetDataFromServer.GetDatas.CustomerCardGet.GetData(db,log) != null;
                                            break;
                                            case ObjectType.CusFriendly:
                                            get = GetDataFromServer.GetDatas.CusFriendlyGet.GetData(db,log) != null;
                                            break;
                                        case ObjectType.MaterialCodeEquivalent:
                                            get = GetDataFromServer.GetDatas.MaterialCodeEquivalentsGet.GetData(db, log) != null;
                                            break;
                                        case ObjectType.MaterialSupplier:
                                            get = GetDataFromServer.GetDatas.MaterialSuppliersGet.GetData(db, log) != null;
                                            break;


                                        case ObjectType.TradeGood:
                                            get = GetDataFromServer.GetDatas.TradeGoodsGet.GetData(db, log) != null;
                                            break;
                                        case ObjectType.TypeGood:
                                            get = GetDataFromServer.GetDatas.TypeGoodsGet.GetData(db, log) != null;
                                            break;
                                        case ObjectType.GrpMaterial:
                                            get = GetDataFromServer.GetDatas.GrpMaterialGet.GetData(db, log) != null;
                                            break;
                                        case ObjectType.Unit:
                                            get = GetDataFromServer.GetDatas.UnitGet.GetData(db, log) != null;
                                            break;
                                        case ObjectType.Material:
                                            get = GetDataFromServer.GetDatas.MaterialGet.GetData(db, log) != null;
                                            break;
                                        case ObjectType.Company:
                                            get = GetDataFromServer.GetDatas.CompanyGet.GetData(db, log) != null;
                                            break;
                                        case ObjectType.Branch:
                                            get = GetDataFromServer.GetDatas.BranchGet.GetData(db, log) != null;
                                            break;
                                        case ObjectType.Stock:
                                            get = GetDataFromServer.GetDatas.StockGet.GetData(db, log) != null;
                                            break;
                                        case ObjectType.LoginUserList:
                                            get = GetDataFromServer.GetDatas.LoginUserListGet.GetData(db, log) != null;
                                            break;
                                        case ObjectType.Supplier:
                                            get = GetDataFromServer.GetDatas.SupplierGet.GetData(db, log) != null;
                                            break;
                                        case ObjectType.DisCountOnItem:
                                            get = GetDataFromServer.GetDatas.DisCountOnItemGet.GetData(db, log) != null;
                                            break;
                                        case ObjectType.Promotion:
                                            get = GetDataFromServer.GetDatas.PromotionGet.GetData(db, log) != null;
                                            break;
                                        case ObjectType.PromotionDetail:
                                            get = GetDataFromServer.GetDatas.PromotionDetailGet.GetData(db, log) != null;
                                            break;
                                        case ObjectType.DisCountOnBuild:
                                            get = GetDataFromServer.GetDatas.DisCountOnBuildGet.GetData(db, log) != null;
                                            break;
                                        case ObjectType.MaterialPrice4Branch:
                                            get = GetDataFromServer.GetDatas.MaterialPrice4BranchGet.GetData(db, log) != null;
                                            break;
                                        case ObjectType.DisCountOnBuildByTotalMoney:
                                            get = GetDataFromServer.GetDatas.DisCountOnBuildByTotalMoneyGet.GetData(db, log) != null;
                                            break;
                                        case ObjectType.Shelf:
                                            get = GetDataFromServer.GetDatas.ShelfGet.GetData(db, log) != null;
                                            break;
                                        case ObjectType.MaterialShelf:
                                            get = GetDataFromServer.GetDatas.MaterialShelfGet.GetData(db, log) != null;
                                            break;
                                        // An unsupported kind only reports an error; the entry
                                        // stays pending and is fetched again once the entries
                                        // tried fewer times have had their turn.
                                        default:
                                            GetDataFromServerEngineNotifier.SetStatusError(string.Format("Chưa hỗ trợ loại {0} {1}", log.ObjectType,log.SyncCode));
                                            break;
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // A failure here leaves get false, so the entry is written
                                    // back as still pending, with its try count raised.
                                    GetDataFromServerEngineNotifier.SetStatusError(ex.Message);
                                }
                                // Both branches add the entry to sendBack. Only Status differs, so
                                // every entry that reaches this point is written back with its
                                // raised count.
                                if (get)
                                {
                                    sendBack.Log4SyncClients.Add(log);
                                    log.Status = true;
                                }
                                else
                                {
                                    sendBack.Log4SyncClients.Add(log);
                                    log.Status = false;
                                }
                            }
                            catch (Exception ex)
                            {
                                // Reached when the earlier steps throw, for example the Insert
                                // check query. The entry was then not added to sendBack, so its
                                // increased count is not written back.
                                GetDataFromServerEngineNotifier.SetStatusError(ex.Message);
                            }
                        }
                        
                    }
                }
            }
            catch (Exception ex)
            {
                // Only failures before the first successful batch query are reported here. Later
                // failures of this block are dropped silently.
                if (!Activated)
                {
                    var s = "Không thể lấy dữ liệu trực tiếp. Xin liện hệ với Admin để đổi lại cấu hình\n" +
                        "ClientCode:" + Config.Instance.ClientCode + "\n" +
                        ex.Message;
                    if (!Network_NotRaiseMessgeWhenCannotConnect)
                        GetDataFromServerEngineNotifier.SetStatusError(s);
                    try
                    {
                        // Writes the message to a file named by the current time, down to the
                        // second, in a GetDataFromServerEngine folder under the app directory. Two
                        // failures in the same second reuse one name. Errors while writing are
                        // swallowed.
                        var path = System.IO.Path.Combine(FileFolder.AppInfo.AppDirectory,nameof(GetDataFromServerEngine));
                        FileFolder.FolderHelper.EnsureExistFolder(path);
                        path = System.IO.Path.Combine(path, DateTime.Now.ToString("yyyyMMddHHmmss"));
                        FileFolder.FileTextHelper.WriteFile_String_FisrtLine(path, s);
                    }
                    catch { }
                }
            }
            #region update data
            try
            {
                // A separate context reloads the rows by Id and copies the four fields from the
                // entries of the first pass. Only these fields are saved here.
                using (WelviNixCategoryDataContext db = new WelviNixCategoryDataContext(ServerConfigInfo.ServerConfig.Instance.connectionString))
                {
                    // The Id list is built from sendBack on the client side, and Contains on it is
                    // sent to the database as an IN filter. An empty sendBack simply matches no
                    // rows.
                    var logs4Sync = db.Log4SyncClients.Where(l => sendBack.Log4SyncClients.Select(l2 => l2.Id).Contains(l.Id)).ToArray();
                    foreach (var log in logs4Sync)
                    {
                        // Each reloaded row matches exactly one sendBack entry, because each log
                        // is added to sendBack at most once per pass.
                        var log2 = sendBack.Log4SyncClients.First(l => l.Id == log.Id);
                        log.NumOfSendClient = log2.NumOfSendClient;
                        log.Status = log2.Status;
                        log.ObjectRefFail = log2.ObjectRefFail;
                        log.ReasonFail = log2.ReasonFail;
                    }
                    db.SubmitChanges();
                }
            }
            catch
            {
            }
            #endregion
            // Reached after every pass that does not stop at the CanSync check, so passes run back
            // to back even when nothing is pending.
            SignalEngine();
        }
    }
}
