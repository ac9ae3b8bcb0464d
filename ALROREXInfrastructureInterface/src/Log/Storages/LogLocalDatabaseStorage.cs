using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using ALROREX.Infrastructure.LogDAL.DatabaseSpecific;
using ALROREX.Infrastructure.LogDAL.FactoryClasses;
using ALROREX.Infrastructure.LogDAL.HelperClasses;
using ALROREX.Infrastructure.LogDAL.EntityClasses;
using ALROREX.Infrastructure.LogDAL.Linq;
using SD.LLBLGen.Pro.LinqSupportClasses;
using System.Collections.Generic;
using System.Reflection;

namespace ALROREX.Infrastructure.Interface.Log.Storages
{

    /// <summary>Log storage manager for local database</summary>
    [DebuggerStepThrough]
    sealed class LogLocalDatabaseStorage : LogStorage
    {
        #region Class Constants
        /// <summary>
        /// Entries are deleted in batches of this size, with a recount after each batch, so cleanup
        /// can stop early.
        /// </summary>
        private const int CleanByBlockSize = 10000;
        private const string MDBFileName="ALROREX.Log.mdb";
        #endregion

        #region Class member variables
        /// <summary>Path of the local database file</summary>
        private string MDBPath;

        /// <summary>Dicctionary with all Log Categoryes loaded from local Database</summary>
        private readonly Dictionary<LogCategory, LogCategoryEntity> categories = new Dictionary<LogCategory, LogCategoryEntity>();

        /// <summary>Diccionary with all LogEntryIDs wich are opening code blocks </summary>
        private readonly Dictionary<LogEntry, int> EntriesByOpeningLogEntry = new Dictionary<LogEntry, int> ();

        /// <summary>List of all open code blocks by session</summary>
        Dictionary<string, Stack<int>> BlocksBySession = new Dictionary<string, Stack<int>>();

        /// <summary>Local Databse Connection String</summary>
        public static string sConnectionString = null;

        /// <summary>Local Database Storage constructor</summary>
        public LogLocalDatabaseStorage()
            : base()
        {
        }
        #endregion

        #region Inherited implementation ILogStorage
        /// <summary>
        /// Create LogStorageInfo for Database Storage
        /// </summary>
        /// <returns>LogStorageInfo with Storage description and thresholds for maximum and keeping elements</returns>
        protected override LogStorageInfo CreateLogStorageInfo()
        {
            // With 200000 logged entries, cleanup asks for 200000 - 160000 = 40000 deletions, run
            // as up to 4 batches of 10000.
            return new LogStorageInfo() { DisplayName = "Local Database", MaxThreshold = 200000, KeepThreshold = 160000 };
        }

        /// <summary>
        /// Init database Log Storage, creating the database from its template when missing and counting the logged entries
        /// </summary>
        [DebuggerStepThrough]
        protected override bool DoInitStorage()
        {
            MDBPath = System.IO.Path.Combine(LogManager.GetLocalPath(),MDBFileName);
            try
            {
                if (!File.Exists(MDBPath))
                {
                    // The template is looked up in the directory of the entry assembly's file,
                    // with the file name cut off so only the folder path remains.
                    string MDBTempatePath = Assembly.GetEntryAssembly().Location;
                    MDBTempatePath = MDBTempatePath.Remove(MDBTempatePath.Length - Path.GetFileName(MDBTempatePath).Length);
                    MDBTempatePath = System.IO.Path.Combine(MDBTempatePath, "ALROREX.Log.template");

                    // The copy happens only when the file is missing, so a log from an earlier run
                    // is kept.
                    File.Copy(MDBTempatePath, MDBPath);
                }

                // Set statically here and read by every other method, so no other storage call
                // works until this init has run.
                sConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0" +
                                ";Data Source=" + MDBPath +
                    ";User Id=" +
                    ";Password=" +
                    ";Jet OLEDB:System Database=" +
                    ";Jet OLEDB:Database password=";

                using (DataAccessAdapter adapter = new DataAccessAdapter(sConnectionString))
                {
                    LinqMetaData metadata = new LinqMetaData(adapter);

                    // Seeded from rows already in the file, so cleanup counts entries from earlier
                    // runs too.
                    nEntryLoggedCount = metadata.LogEntry.Count();
                }
                return true;
            }
            catch (Exception)
            {
                // Any failure, such as a missing template or an unreadable file, yields false
                // instead of an exception.
                return false;
            }
        }

        /// <summary>
        /// Add category to the list and to local database
        /// </summary>
        /// <param name="category">New LogCategory to be registered</param>
        protected override void DoResgisterLogCategory(LogCategory category)
        {
            using (WriteLock())
            {
                // Addign the category to the dicionary
                LogCategoryEntity lg;
                using (var adapter = new DataAccessAdapter(sConnectionString))
                {
                    LinqMetaData metadata = new LinqMetaData(adapter);

                    // An existing row with the same name is reused, so restarts do not add
                    // duplicate categories.
                    lg = (from c in metadata.LogCategory
                        where c.Name == category.Name
                        select c).FirstOrDefault();

                    if (lg == null)
                    {
                        lg = new LogCategoryEntity { Name = category.Name, Description = category.Description };
                        // Refetch is requested so lg.ID is filled; entries store that ID as their
                        // category.
                        adapter.SaveEntity(lg, true);
                    }
                }
                // Registering the same category twice on one instance throws, because Add rejects
                // duplicate keys.
                categories.Add(category, lg);
            }
        }

        /// <summary>
        /// Translate form and LogEntry to a LogEntryEntity
        /// </summary>
        /// <param name="entry">LogEntry</param>
        /// <returns>LogEntryEntity</returns>
        private LogEntryEntity MapLogEntry2LogEntryEntity(LogEntry entry)
        {
            LogEntryEntity lee = new LogEntryEntity
            {
                LogCategoryID = categories[entry.Category].ID,
                Priority = (int)entry.Priority,
                UserPriority = entry.UserPriority,
                Session = entry.Session,
                Time = entry.Time,
                Title = entry.Title,
                Details = entry.Details
            };

            Stack<int> lstBlocks;
            // Nests the entry under the innermost open block of its own session; other sessions'
            // blocks never become its parent.
            if (BlocksBySession.TryGetValue(entry.Session, out lstBlocks))
                lee.ParentLogEntryID = lstBlocks.Peek();

            return lee;
        }

        /// <summary>
        /// Impliment the DoLog(LogEntry entry) to Save the LogEntry at the local DataBase
        /// </summary>
        /// <param name="entry">Log Entry object wich will be saved</param>
        protected override void DoLog(LogEntry entry, bool bBeginBlock)
        {
            using (WriteLock())
            {
                LogEntryEntity lee = MapLogEntry2LogEntryEntity(entry);

                using (DataAccessAdapter adapter = new DataAccessAdapter(sConnectionString))
                {
                    // Only block openers are refetched, because only their ID is needed for the
                    // stack below.
                    adapter.SaveEntity(lee, bBeginBlock);
                }

                if (bBeginBlock)
                {
                    // Opening a block twice with the same entry object throws.
                    EntriesByOpeningLogEntry.Add(entry, lee.ID);

                    Stack<int> lstParent;
                    if (!BlocksBySession.TryGetValue(entry.Session, out lstParent))
                    {
                        lstParent = new Stack<int>();
                        BlocksBySession.Add(entry.Session, lstParent);
                    }

                    // Pushed after saving, so entries logged from now on in this session take this
                    // ID as their parent.
                    lstParent.Push(lee.ID);
                }
            }
        }

        /// <summary>
        /// Close block created by OpenBlock, restore parent to keep checking open blocks
        /// </summary>
        /// <param name="entry"></param>
        protected override void DoCloseBlock(LogEntry entry)
        {
            using (WriteLock())
            {
                // An entry that never opened a block is ignored.
                if (EntriesByOpeningLogEntry.ContainsKey(entry))
                {
                    Stack<int> lstParent = BlocksBySession[entry.Session];

                    // Pops the innermost block whichever opener is passed, so blocks must be
                    // closed in reverse order of opening.
                    lstParent.Pop();
                    // An emptied stack is dropped, so later entries of this session get no parent.
                    if (!lstParent.Any())
                        BlocksBySession.Remove(entry.Session);

                    EntriesByOpeningLogEntry.Remove(entry);
                }
            }
        }

        /// <summary>
        /// Clean Database maintaining the maximun element number less than the configured keep threshold
        /// </summary>
        protected override void DoCleanUp()
        {
            DoCleanUp(config.KeepThreshold);
        }

        /// <summary>
        /// Clean Database maintaining the maximun element number less than nKeepThreshold
        /// </summary>
        private void DoCleanUp(int nKeepThreshold)
        {
            using (WriteLock())
            {
                using (var adapter = new DataAccessAdapter(sConnectionString))
                {
                    LinqMetaData metadata = new LinqMetaData(adapter);

                    // For example, 170000 logged with a threshold of 160000 gives 10000.
                    var nToDelete = nEntryLoggedCount - nKeepThreshold;
                    int[] arrnOpeningIds = EntriesByOpeningLogEntry.Values.ToArray();

                    //Get the root logs entryies that are not opening code blocks
                    var logEntriesToDelete = from e in metadata.LogEntry.OrderBy(e => e.Time)
                                             where !(e.ParentLogEntryID.HasValue)
                                             select e;

                    if (arrnOpeningIds.Any())
                    {
                        // The opening entries of blocks still open are excluded.
                        logEntriesToDelete = logEntriesToDelete.Where(e => !(arrnOpeningIds.Contains(e.ID)));
                    }

                    // Only the ID is fetched, which is enough to delete each row.
                    var entriesToDelete = logEntriesToDelete.IncludeFields(e => e.ID).Take(nToDelete).ToArray();
                    // Fewer entries than requested may qualify, so the loop runs on the real
                    // count.
                    nToDelete = entriesToDelete.Length;

                    int nLast = -1;
                    for (int nEntry = 0; nEntry < nToDelete; nEntry += CleanByBlockSize)
                    {
                        var entriesToDeleteBlock = entriesToDelete.Skip(nEntry).Take(CleanByBlockSize).ToArray();

                        adapter.DeleteEntityCollection(new EntityCollection<LogEntryEntity>(entriesToDeleteBlock));

                        nLast = metadata.LogEntry.Count();
                        // Stops once the recount reaches the threshold, leaving later batches
                        // undeleted.
                        if (nLast <= nKeepThreshold)
                        {
                            nEntryLoggedCount = nLast;
                            break;
                        }
                    }
                    // If no batch ran, nLast is still -1 and the count is read again.
                    nEntryLoggedCount = nLast < 0 ? metadata.LogEntry.Count() : nLast;
                }
            }
        }

        #endregion

        /// <summary>
        /// Clear the Log Entries Database, keeping only entries that belong to open blocks
        /// </summary>
        public void Clear()
        {
            // A threshold of 0 requests deletion of every root entry except the openers of blocks
            // still open.
            DoCleanUp(0);
        }
    }
}
