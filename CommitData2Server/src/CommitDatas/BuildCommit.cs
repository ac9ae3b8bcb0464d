/*
 * Repairs and upserts Build rows in the server data context, keyed by SyncCode rather than
 * BuildId. CheckSyncCode finds SyncCodes shared by several builds and renames the copies whose
 * sync logs all have a false Status, carrying the new code onto those logs. CommitData(dc, log)
 * routes delete actions to CommitDataDelete and everything else to the SyncCode upsert. The
 * upserts fetch a Build through DataContextHelper, then either copy its fields onto the matching
 * server row or insert a serialized clone. Errors are reported through
 * CommitData2ServerEngineNotifier and swallowed, so callers see null instead of an exception.
 */
using System;
using System.Linq;
using CommitData2Server.Data;
using WelviNix;
using System.Data;
using DBMLHelper;
using CloneHelper;
using System.Linq.Expressions;

namespace CommitData2Server.CommitDatas
{
    public class BuildCommit : EntityCommitStatic
    {

        public static void CheckSyncCode()
        {
            try
            {
                using (var dc = new POS2ServerDataContext(DataConfigurations.SQLServerAddress))
                {
                    // Only SyncCodes held by more than one Build come back, each with its row
                    // count.
                    var codeGroups = dc.Builds.Select(c => c.SyncCode)
                        .GroupBy(c => c).Where(g => g.Count() > 1)
                        .Select(g => new SyncCodeCheckItem { SyncCode = g.Key, Count = g.Count() })
                        .ToArray();
                    if (codeGroups != null && codeGroups.Length > 0)
                    {
                        foreach (var sync in codeGroups)
                        {
                            // Ordering by BuildId fixes which build gets which suffix.
                            var builds = dc.Builds.Where(c => c.SyncCode == sync.SyncCode).OrderBy(d => d.BuildId).ToArray();
                            // The counter advances only when a build is renamed. Three builds with
                            // code X and only false-status logs become X_1, X_2 and X_3. A build
                            // that has a true-status log, or has no log, keeps X and does not use
                            // up a number.
                            int counter = 1;
                            foreach (var build in builds)
                            {
                                var logs = dc.Log4SyncServers.Where(l => l.SyncCode == sync.SyncCode && l.ObjectId == build.BuildId).ToArray();
                                // All is true for an empty set, so the length check on the next
                                // condition is what excludes builds with no logs.
                                if (logs.All(l => l.Status == false))
                                {
                                    if (logs != null && logs.Length > 0)
                                    {
                                        build.SyncCode = build.SyncCode + "_" + (counter++);
                                        foreach (var log in logs)
                                        {
                                            // The logs must follow the renamed build, or their
                                            // SyncCode lookups would no longer find it.
                                            log.SyncCode = build.SyncCode;
                                            log.Status = false;
                                        }
                                        // Each renamed build is saved on its own, so builds
                                        // renamed before a failure stay renamed.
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



        public static Build CommitData(POS2ServerDataContext dc, Log4SyncServer log)
        {
            // Any other ActionType falls through to the SyncCode upsert.
            if (log.ActionType == (int)Enum_SaveType.Delete)
                return CommitDataDelete(dc, log);
            return CommitData(dc, log.SyncCode);
        }

        private static bool CommitDataDelete_EnsureDeleted(Log4SyncServer log)
        {
            // True when CheckExistData finds no Build carrying the log's SyncCode.
            return !DataContextHelper.CheckExistData<Build>(c => c.SyncCode == log.SyncCode);
        }

        private static Build CommitDataDelete(POS2ServerDataContext dc, Log4SyncServer log)
        {
            // A Build that CheckExistData still finds is not removed from the server. The call
            // reports an error and returns null.
            if (!CommitDataDelete_EnsureDeleted(log))
            {
                CommitData2ServerEngineNotifier.SetStatusError("Dữ liệu Build chưa bị xóa");
                return null;
            }
            try
            {
                var bl = dc.Builds.FirstOrDefault(l => l.SyncCode == log.SyncCode);
                if (bl != null)
                {
                    // BuildDetails and then CustomerPayments for the build are deleted and
                    // submitted before the Build row itself.
                    var bds = dc.BuildDetails.Where(bd => bd.BuildId == bl.BuildId);
                    dc.BuildDetails.DeleteAllOnSubmit(bds);
                    dc.SubmitChanges();

                    var cps = dc.CustomerPayments.Where(cp => cp.BuildId == bl.BuildId);
                    dc.CustomerPayments.DeleteAllOnSubmit(cps);
                    dc.SubmitChanges();

                    dc.Builds.DeleteOnSubmit(bl);
                    dc.SubmitChanges();
                }
                else if (log.NumOfSendServer >= 50)
                {
                    EntityCommitHelper.AdddNote(log, "Not Found On Server");
                    dc.SubmitChanges();
                    return EntityCommitHelper.Delete_ThinkItSucc_BuildEntity;
                }
                return bl;
            }
            catch (Exception ex)
            {
                CommitData2ServerEngineNotifier.SetStatusError(ex.Message);
                return null;
            }
        }

        public static Build CommitData(POS2ServerDataContext dc, string syncCode)
        {
            try
            {
                // A null result skips the upsert, and the method returns null without reporting an
                // error.
                var buildClient = DataContextHelper.GetGenericEntity<Build>(b => b.SyncCode == syncCode);
                Build build = null; 
                if (buildClient != null)
                {
                    //Check existing item on Server, using SyncCode
                    build = dc.Builds.FirstOrDefault(b => b.SyncCode == syncCode);
                    if (build != null) //Exist => Update
                    {
                        // Every field except BuildId is overwritten, so the server row keeps its
                        // own key.
                        CloneHelper.CloneHelper.CopyDBMLEntityFields<Build>(buildClient, build, false, new string[] { "BuildId" }); //BuildId must real box id
                    }
                    else //Not exist => Insert
                    {
                        // A serialized clone is inserted, so the fetched entity is never attached
                        // to dc.
                        build = CloneHelper.CloneHelper.CloneWithSerializer<Build>(buildClient);
                        dc.Builds.InsertOnSubmit(build);
                    }
                    dc.SubmitChanges();
                    // On insert this returns the inserted clone.
                    return build ?? buildClient;
                }
            }
            catch (Exception ex)
            {
                CommitData2ServerEngineNotifier.SetStatusError(ex.Message);
            }
            return null;
        }

        public static Build CommitData(POS2ServerDataContext dc, long buildidClient, bool noUpdate)
        {
            try
            {
                // The fetched Build is looked up by its BuildId, but it is matched to a server row
                // by its SyncCode.
                var buildClient = DataContextHelper.GetGenericEntity<Build>(b => b.BuildId == buildidClient);

                Build build = null; 
                if (buildClient != null)
                {
                    //Check existing item on Server, using SyncCode
                    build = dc.Builds.FirstOrDefault(b => b.SyncCode == buildClient.SyncCode);
                    if (build != null) //Exist => Update
                    {
                        // With noUpdate set, an existing server row is returned unchanged.
                        // SubmitChanges still runs and saves anything else pending in dc.
                        if (!noUpdate)
                            CloneHelper.CloneHelper.CopyDBMLEntityFields<Build>(buildClient, build, false, new string[] { "BuildId" }); //BuildId must real box id
                    }
                    else //Not exist => Insert
                    {
                        // buildClient is reassigned to the clone, so the value returned after an
                        // insert is the attached copy.
                        buildClient = CloneHelper.CloneHelper.CloneWithSerializer<Build>(buildClient);
                        dc.Builds.InsertOnSubmit(buildClient);
                    }
                    dc.SubmitChanges();
                    // As in the sync-code overload, an insert returns the clone that was
                    // inserted.
                    return build == null ? buildClient : build;
                }
            }
            catch (Exception ex)
            {
                CommitData2ServerEngineNotifier.SetStatusError(ex.Message);
            }
            return null;
        }
    }
}
