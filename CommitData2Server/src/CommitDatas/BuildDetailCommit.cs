using System;
using System.Linq;
using CommitData2Server.Data;
using WelviNix;

namespace CommitData2Server.CommitDatas
{
    public class EntityCommitStatic
    {
    }
    /// <summary>
    /// Dữ liệu BuildDetail
    /// </summary>
    public class BuildDetailCommit : EntityCommitStatic
    {
        /// <summary>
        /// Kiểm tra sync code trùng lặp
        /// </summary>
        public static void CheckSyncCode()
        {
            // Any exception stops the whole pass and only its message reaches the status callback.
            // Rows already submitted keep their new codes.
            try
            {
                using (POS2ServerDataContext dc = new POS2ServerDataContext(DBMLHelper.DataConfigurations.SQLServerAddress))
                {
                    var syncCode = from d in dc.BuildDetails select d.SyncCode;
                    var syncCodeDuplicate =
                        from g in syncCode.GroupBy(c => c)
                        where g.Count() > 1
                        select new SyncCodeCheckItem() { SyncCode = g.Key, Count = g.Count() };

                    // The duplicate list is fixed here, so rows renamed below no longer match
                    // their old code and are not looked at again.
                    var arrSyncCodeDuplicates = syncCodeDuplicate.ToArray();
                    if (arrSyncCodeDuplicates != null && arrSyncCodeDuplicates.Length > 0)
                    {
                        foreach (var sync in arrSyncCodeDuplicates)
                        {
                            //Lấy toàn bộ sync code được lặp lại và update lại sync code cộng 1
                            var arrBuildDetails = (from c in dc.BuildDetails where c.SyncCode == sync.SyncCode select c)
                                .OrderBy(d=>d.BuildDetailId).ToArray();
                            // Numbering restarts at 1 for each duplicate code. For example, three
                            // rows with code ABC and only pending logs become ABC_1, ABC_2 and
                            // ABC_3.
                            int count = 1;
                            foreach (var buildDetail in arrBuildDetails)
                            {
                                //Lấy toàn bộ log4 deno để update
                                var arrLog4Server =
                                    (from l in dc.Log4SyncServers where l.SyncCode == sync.SyncCode
                                     && l.ObjectId == buildDetail.BuildDetailId select l)
                                     .ToArray();
                                // All() is true for an empty array, so rows with no log pass here
                                // and are dropped by the length check. A row with any log whose
                                // Status is true keeps its code.
                                if (arrLog4Server.All(l => !l.Status))
                                {
                                    if (arrLog4Server != null && arrLog4Server.Length > 0)
                                    {
                                        buildDetail.SyncCode += "_" + count.ToString();
                                        // The counter only advances on a rename, so skipped rows
                                        // leave no gap in the suffixes.
                                        count++;
                                        foreach (var log in arrLog4Server)
                                        {
                                            // The logs take the new code so they still point at
                                            // the renamed row. Their Status stays false.
                                            log.SyncCode = buildDetail.SyncCode;
                                            log.Status = false;
                                        }
                                        dc.SubmitChanges();
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CommitData2ServerEngineNotifier.SetStatusError(ex.Message);
            }
        }

        /// <summary>
        /// Các dữ liệu build phải tồn tại
        /// </summary>
        private static bool RepairData(BuildDetail buildDetail, POS2ServerDataContext dc, Log4SyncServer log)
        {
            //Get build data
            Build build = dc.Builds.FirstOrDefault(b => b.SyncCode == log.RefSyncCode);
            // If the server has no parent build, it is committed first from its RefSyncCode. On
            // failure this returns false and BuildId is left unchanged.
            if (build == null)
            {
                build = BuildCommit.CommitData(dc, log.RefSyncCode);
                if (build == null) return false;
            }
            //Sau đó mới lấy lại 1 lần nữa
            build = dc.Builds.FirstOrDefault(b => b.SyncCode == log.RefSyncCode);
            // The build is read again after the commit so the BuildId comes from the server's
            // copy.
            if (build == null)
            {
                return false;
            }
            if (build != null)
            {
                buildDetail.BuildId = build.BuildId;
            }
            return true;

        }

        #region CommitDataDelete
        /// <summary>
        /// Kiểm tra xem dữ liệu đã được xóa hay chưa
        /// </summary>
        private static bool CommitDataDelete_EnsureDeleted(Log4SyncServer log)
        {
            // True when the store database no longer holds a BuildDetail with the log's sync code.
            return !DBMLHelper.DataContextHelper.CheckExistData<BuildDetail>(c => c.SyncCode == log.SyncCode);
        }
        /// <summary>
        /// Hàm Commit dữ liệu xóa Update database server
        /// </summary>
        /// <param name="dc"></param>
        /// <param name="log"></param>
        /// <returns></returns>
        private static BuildDetail CommitDataDelete(POS2ServerDataContext dc, Log4SyncServer log)
        {
            //Chỉ cho phép xóa khi dữ liệu đã bị xóa ở Local
            if (!CommitDataDelete_EnsureDeleted(log))
            {
                CommitData2ServerEngineNotifier.SetStatusError("Dữ liệu BuildDetail chưa bị xóa");
                return null;
            }
            try
            {

                var serverEntity = dc.BuildDetails.FirstOrDefault(l => l.SyncCode == log.SyncCode);
                // A missing server row returns null, the same as a failure, until the log has been
                // sent 50 times. After that it is noted and reported as done.
                if (serverEntity != null)
                {
                    dc.BuildDetails.DeleteOnSubmit(serverEntity);
                    dc.SubmitChanges();
                }
                else if (log.NumOfSendServer >= 50)
                {
                    EntityCommitHelper.AdddNote(log, "Not Found On Server");
                    dc.SubmitChanges();
                    return EntityCommitHelper.Delete_ThinkItSucc_BuildDetailEntity;
                }
                return serverEntity;
            }
            catch (Exception ex)
            {
                CommitData2ServerEngineNotifier.SetStatusError(ex.Message);
                return null;
            }
        }
        #endregion
        /// <summary>
        /// Hàm Commit dữ liệu Update database server
        /// </summary>
        /// <param name="dc"></param>
        /// <param name="log"></param>
        /// <returns></returns>
        public static BuildDetail CommitData(POS2ServerDataContext dc, Log4SyncServer log)
        {
            
            // A delete takes the delete path. Every other value inserts or updates.
            if (log.ActionType == (int)DBMLHelper.Enum_SaveType.Delete) return CommitDataDelete(dc, log);
                        
            //Nếu đã tồn tại dữ liệu trên database local thì update nếu 
            //chưa tồn tại thì insert vào databasse
            BuildDetail localEntity = DBMLHelper.DataContextHelper.GetGenericEntity<BuildDetail>(
                 b => b.SyncCode == log.SyncCode);

            if (localEntity != null)
            {
                // This must run before the clone so that an inserted copy carries the server's
                // BuildId.
                if (!RepairData(localEntity, dc, log)) return null;
                //Get entity on Server database
                BuildDetail serverEntity = dc.BuildDetails.FirstOrDefault(
                    b => b.SyncCode == log.SyncCode);
                if (serverEntity != null)
                {
                    //Update
                    CloneHelper.CloneHelper.CopyDBMLEntityFields(
                        localEntity, serverEntity, false, "BuildDetailId", "BuildId");
                }
                else
                {
                    //Insert 
                    dc.BuildDetails.InsertOnSubmit(CloneHelper.CloneHelper.CloneWithSerializer(localEntity));
                }
                dc.SubmitChanges();
                // An update returns the server row. An insert returns the local entity, not the
                // inserted clone.
                return serverEntity == null ? localEntity : serverEntity;
            }
            return null;
        }

    }
}
