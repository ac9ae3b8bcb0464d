/*
 * Runs a background loop that repeatedly pulls pending change records from the server for each
 * enabled category and applies them to the local data store. StartEngine creates the thread that
 * runs Process. SignalEngine wakes it early, and StopEngine clears the loop flag and wakes it so
 * it can exit. These methods share static state: the run flag, the AutoResetEvent and IsWorking.
 * Each pass calls GetData, which fetches batches per category and dispatches each record by its
 * logged object type to SyncDataHelper. It acknowledges each record that is applied and records
 * the outcome in the category status and Services.NetworkStatus.
 */
using System;
using System.Linq;
using System.Threading;
using System.Windows;
using DBMLHelper;
using SuperMarkNetworkShared;
using SuperMarkNetworkShared.Data;
using SuperMartConfig;
using WelviNix;
using SuperMartShared;
using SupermarkNetworkClient.Views;

namespace SupermarkNetworkClient
{
    /// <summary>
    /// All state is static, so the thread, run flag, event and IsWorking are shared by every caller
    /// in the process.
    /// </summary>
    public static class GetDataCategoryEngine
    {
        /// <summary>
        /// Read on every wait, so a changed Time2GetDataFromServer takes effect on the next cycle;
        /// for example, a setting of 30 makes the loop wait at most 30 seconds between passes when
        /// nothing signals it.
        /// </summary>
        private static TimeSpan timeOut
        {
            get
            {
                return TimeSpan.FromSeconds(SuperMartConfig.Config.Instance.Time2GetDataFromServer);
            }
        }
        public static bool StartEngine()
        {
            // A true config flag means the engine is not used here: no thread is created and false
            // is returned, while a started engine returns true.
            if (Config.Instance.GetDataCategoryEngine) return false;
            // Must be cleared before the thread starts, because Process returns for good if it
            // finds IsWorking already set after a wait.
            IsWorking = false;
            bProcessEngine = true;
            thread = new Thread(Process);
            // A background thread does not keep the application alive when it exits.
            thread.IsBackground = true;
            thread.Start();
            return true;
        }
        /// <summary>
        /// Lets other code trigger a pass now instead of waiting for the timeout; because the event
        /// is auto-reset, several signals sent while a pass is running produce only one extra
        /// wake-up.
        /// </summary>
        public static void SignalEngine()
        {
            // Kiểm tra cerver có dùng engine hay không
            if (Config.Instance.GetDataCategoryEngine) return;

            // Process luôn khi trạng thái giữ nguyên
            are.Set();
        }

        /// <summary>
        /// Does not wait for the thread to finish and always returns true; if StartEngine never
        /// created a thread, the flag and event are left untouched.
        /// </summary>
        public static bool StopEngine()
        {
            if (thread != null)
            {
                bProcessEngine = false;
                // Setting the event cuts the timed wait short, but the flag is only checked at the
                // top of the loop, so Process still runs GetData once more before it exits.
                are.Set();
            }
            return true;
        }

        static Thread thread;
        static bool bProcessEngine = true;
        /// <summary>
        /// Starts unsignaled, so the first pass waits the full timeout unless SignalEngine or
        /// StopEngine is called.
        /// </summary>
        static AutoResetEvent are = new AutoResetEvent(false);
        static bool isWorking;
        /// <summary>
        /// True only while a pass of GetData is running inside Process.
        /// </summary>
        public static bool IsWorking { get => isWorking; set => isWorking = value; }

        public static void Process()
        {
            while (bProcessEngine)
            {
                // The return value is ignored, so both a signal and a timeout lead to a pass.
                are.WaitOne(timeOut, false);
                // Returning here ends the loop and the thread, not just this cycle.
                if (IsWorking) return;
                IsWorking = true;
                try
                {
                    GetData();
                }
                catch (Exception ex)
                {
                    // Exceptions that escape GetData are only written to the console; IsWorking is
                    // then cleared and the loop continues.
                    Console.WriteLine(ex.Message);
                }
                IsWorking = false;
            }
        }
        /// <summary>
        /// Handles each category with IsGet set, in order; an exception in any category stops the
        /// whole pass.
        /// </summary>
        public static void GetData()
        {
            int count = 0;
            foreach (var objSupermarkEntity in SupermartEntity.Categories.Where(c => c.IsGet))
            {
                // Reset for each category; it counts batches that came back shorter than a full
                // batch.
                count = 0;
                try
                {
                    // A category ends after two short batches or one empty batch. For example, a
                    // full, full, short, short sequence makes four server calls, while full
                    // batches alone keep the loop fetching.
                    while (count < 2)
                    {
                        var enities = Services.Proxy.GetEnityServer2Clients(Config.Instance.ClientCode, objSupermarkEntity.EntityType);
                        // Reached only when the proxy call did not throw, so the network is marked
                        // as up.
                        Services.NetworkStatus = true;
                        // A null or empty batch ends this category at once, whatever the count.
                        if (enities == null || enities.Count() == 0)
                            break;
                        if (enities.Count() < Const.NumOfActionPerLine) count += 1;
                        foreach (var enity in enities)
                        {
                            // Entries without a Log are skipped and never acknowledged.
                            if (enity.Log != null)
                            {
                                var success = false;
                                // Both casts take raw numbers from the log; a type with no case
                                // below leaves success false.
                                var enumSaveType = (Enum_SaveType)enity.Log.ActionType;
                                var enum_EntityType = (Enum_EntityType)enity.Log.ObjectType;
                                // These locals are captured by the match predicates and parent
                                // callbacks below.
                                var Id = enity.Log.ObjectId;
                                var sSyncCode = enity.Log.SyncCode;
                                var sRefSyncCode = enity.Log.RefSyncCode;
                                switch (enum_EntityType)
                                {
                                    // Category types find the local row by their primary key
                                    // compared with the log's ObjectId.
                                    case Enum_EntityType.Unit:
                                        success = SyncDataHelper.SyncData_Category(enity.Unit, enumSaveType, t => t.UnitId == Id);
                                        break;
                                    case Enum_EntityType.GrpMaterial:
                                        success = SyncDataHelper.SyncData_Category(enity.GrpMaterial, enumSaveType, t => t.GrpMaterialId == Id);
                                        break;
                                    case Enum_EntityType.Material:
                                        success = SyncDataHelper.SyncData_Category(enity.Material, enumSaveType, t => t.MaterialId == Id);
                                        break;
                                    case Enum_EntityType.Supplier:
                                        success = SyncDataHelper.SyncData_Category(enity.Supplier, enumSaveType, t => t.SupplierId == Id);
                                        break;
                                    case Enum_EntityType.LoginUserList:
                                        success = SyncDataHelper.SyncData_Category(enity.LoginUserList, enumSaveType, t => t.LoginId == Id);
                                        break;
                                    case Enum_EntityType.Company:
                                        success = SyncDataHelper.SyncData_Category(enity.Company, enumSaveType, t => t.CompanyId == Id);
                                        break;
                                    case Enum_EntityType.Stock:
                                        success = SyncDataHelper.SyncData_Category(enity.Stock, enumSaveType, t => t.StockId == Id);
                                        break;
                                    case Enum_EntityType.Branch:
                                        success = SyncDataHelper.SyncData_Category(enity.Branch, enumSaveType, t => t.BranchId == Id);
                                        break;
                                    case Enum_EntityType.Counter:
                                        success = SyncDataHelper.SyncData_Category(enity.Counter, enumSaveType, t => t.CounterId == Id);
                                        break;
                                    case Enum_EntityType.TradeGood:
                                        success = SyncDataHelper.SyncData_Category(enity.TradeGood, enumSaveType, t => t.TradeGoodsId == Id);
                                        break;
                                    case Enum_EntityType.TypeGood:
                                        success = SyncDataHelper.SyncData_Category(enity.TypeGood, enumSaveType, t => t.TypeGoodsId == Id);
                                        break;
                                    case Enum_EntityType.MaterialSupplier:
                                        success = SyncDataHelper.SyncData_Category(enity.MaterialSupplier, enumSaveType, t => t.MaterialSupId == Id);
                                        break;
                                    case Enum_EntityType.Promotion:
                                        success = SyncDataHelper.SyncData_Category(enity.Promotion, enumSaveType, t => t.PromotionId == Id);
                                        break;
                                    case Enum_EntityType.PromotionDetail:
                                        success = SyncDataHelper.SyncData_Category(enity.PromotionDetail, enumSaveType, t => t.PromotionDetailId == Id);
                                        break;
                                    case Enum_EntityType.DisCountOnItem:
                                        success = SyncDataHelper.SyncData_Category(enity.DisCountOnItem, enumSaveType, t => t.DisCountOnItemId == Id);
                                        break;
                                    case Enum_EntityType.MaterialCodeEquivalent:
                                        success = SyncDataHelper.SyncData_Category(enity.MaterialCodeEquivalent, enumSaveType, t => t.MaterialCodeEquivalentId == Id);
                                        break;
                                    case Enum_EntityType.Voucher:
                                        success = SyncDataHelper.SyncData_Category(enity.Voucher, enumSaveType, t => t.VoucherId == Id);
                                        break;
                                    case Enum_EntityType.IOStock:
                                        // Stock-type documents find the local row by SyncCode
                                        // rather than by ObjectId.
                                        success = SyncDataHelper.SyncData_Stock(enity.IOStock, enumSaveType, t => t.SyncCode == sSyncCode);
                                        break;
                                    case Enum_EntityType.IODetail:
                                        // The callback finds the parent IOStock by RefSyncCode and
                                        // writes its local id into the detail. It returns false
                                        // when that parent is not in the local store, and the
                                        // column name is passed along with it.
                                        success = SyncDataHelper.SyncData_Stock(enity.IODetail, enumSaveType, t => t.SyncCode == sSyncCode, (t) =>
                                        {
                                            var objIOStock = DataContextHelper.GetGenericEntity<IOStock>(i => i.SyncCode == sRefSyncCode);
                                            if (objIOStock == null) return false;
                                            t.IOStockId = objIOStock.IOStockId;
                                            return true;
                                        }, "IOStockId");
                                        break;
                                    case Enum_EntityType.Inventory:
                                        success = SyncDataHelper.SyncData_Stock(enity.Inventory, enumSaveType, t => t.SyncCode == sSyncCode);
                                        break;
                                    case Enum_EntityType.SupplierDebt:
                                        success = SyncDataHelper.SyncData_Stock(enity.SupplierDebt, enumSaveType, t => t.SyncCode == sSyncCode);
                                        break;
                                    case Enum_EntityType.BeginAccount:
                                        success = SyncDataHelper.SyncData_Stock(enity.BeginAccount, enumSaveType, t => t.SyncCode == sSyncCode);
                                        break;
                                    case Enum_EntityType.ChangeStock:
                                        success = SyncDataHelper.SyncData_Stock(enity.ChangeStock, enumSaveType, t => t.SyncCode == sSyncCode);
                                        break;
                                    case Enum_EntityType.ChangeDetail:
                                        // Same pattern as IODetail, with the parent looked up
                                        // among ChangeStock rows.
                                        success = SyncDataHelper.SyncData_Stock(enity.ChangeDetail, enumSaveType, t => t.SyncCode == sSyncCode, (t) =>
                                        {
                                            var objChangeStock = DataContextHelper.GetGenericEntity<ChangeStock>(i => i.SyncCode == sRefSyncCode);
                                            if (objChangeStock == null) return false;
                                            t.ChangeStockId = objChangeStock.ChangeStockId;
                                            return true;
                                        }, "ChangeStockId");
                                        break;
                                    case Enum_EntityType.Build:
                                        success = SyncDataHelper.SyncData_Stock(enity.Build, enumSaveType, t => t.SyncCode == sSyncCode);
                                        break;
                                    case Enum_EntityType.BuildDetail:
                                        // This uses the same parent lookup, but against Build.
                                        success = SyncDataHelper.SyncData_Stock(enity.BuildDetail, enumSaveType, t => t.SyncCode == sSyncCode, (t) =>
                                        {
                                            var objBuild = DataContextHelper.GetGenericEntity<WelviNix.Build>(i => i.SyncCode == sRefSyncCode);
                                            if (objBuild == null) return false;
                                            t.BuildId = objBuild.BuildId;
                                            return true;
                                        }, "BuildId");
                                        break;
                                }
                                // Only records that synced successfully are reported back to the
                                // server; failed and unknown records are not acknowledged.
                                if (success)
                                {
                                    Services.Proxy.UpdateLog4SyncClient(enity.Log.Id, true);
                                }
                            }
                        }
                    }
                    // Reached when this category's fetch loop ends without an exception; the cache
                    // refresh below runs once per such category.
                    objSupermarkEntity.Status = "Lấy dữ liệu thành công";
                    SuperMartShared.DatatCache.DatatCaches.UpdateAll();
                }
                catch (Exception ex)
                {
                    // On any exception the network is marked down and the message is appended to
                    // the status text. Returning abandons the remaining categories for this pass,
                    // and the exception does not reach Process.
                    Services.NetworkStatus = false;
                    objSupermarkEntity.Status = "Lấy dữ liệu thất bại" + ex.Message;
                    return;
                }
            }
            
        }
    }
}
