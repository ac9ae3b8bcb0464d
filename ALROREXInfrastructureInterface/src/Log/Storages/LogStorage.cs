using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using ALROREX.Infrastructure.Interface.Log.Viewers;

namespace ALROREX.Infrastructure.Interface.Log.Storages
{
    /// <summary>
    /// A storage's name and size limits: past MaxThreshold entries it cleans itself down to
    /// KeepThreshold.
    /// </summary>
    public class LogStorageInfo
    {
        public string DisplayName;
        /// <summary>
        /// For example, the memory storage uses 20000 and 15000: logging the 20001st entry cleans
        /// it down to about 15000.
        /// </summary>
        public int MaxThreshold;
        public int KeepThreshold;
    }

    /// <summary>
    /// Base of the places log entries are kept. The log manager calls it; a storage implements the
    /// Do* steps.
    /// </summary>
    [DebuggerStepThrough]
    public abstract class LogStorage
    {
        /// <summary>
        /// Recursion is allowed because Log holds the write lock while DoLog and DoCleanUp take it
        /// again on the same thread.
        /// </summary>
        private readonly ReaderWriterLockSlim rwl = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);

        protected LogStorageInfo config;

        /// <summary>The number of entries the storage holds.</summary>
        protected int nEntryLoggedCount;

        protected LogStorage()
        {
        }

        public string Name
        {
            // Before Init, config is null and the type name is used instead.
            get { return config != null ? config.DisplayName : GetType().Name; }
        }

        public LogStorageInfo Info
        {
            get { return config; }
        }

        public int EntryCount
        {
            get { return nEntryLoggedCount; }
        }

        protected IDisposable WriteLock()
        {
            return rwl.WriteLock();
        }

        internal bool Init()
        {
            // The config is set before DoInitStorage so that the storage can use its thresholds
            // during init.
            config = CreateLogStorageInfo();
            return DoInitStorage();
        }

        internal void RegisterLogCategory(LogCategory category)
        {
            DoResgisterLogCategory(category);
        }

        /// <summary>
        /// Stores the entry, and cleans the storage up once it holds more than MaxThreshold
        /// entries.
        /// </summary>
        internal void Log(LogEntry entry, bool bBeginBlock)
        {
            using (WriteLock())
            {
                DoLog(entry, bBeginBlock);
                nEntryLoggedCount++;
                // DoCleanUp must reset nEntryLoggedCount, or every later entry would clean up
                // again.
                if (nEntryLoggedCount > config.MaxThreshold)
                    DoCleanUp();
            }
        }

        internal void CloseBlock(LogEntry entry)
        {
            // The base class takes no lock here, so the storage has to lock for itself.
            DoCloseBlock(entry);
        }

        protected abstract LogStorageInfo CreateLogStorageInfo();
        protected abstract bool DoInitStorage();
        protected abstract void DoResgisterLogCategory(LogCategory category);
        protected abstract void DoLog(LogEntry entry, bool bBeginBlock);
        protected abstract void DoCloseBlock(LogEntry entry);
        protected abstract void DoCleanUp();
    }

    public enum ObserverRequestEnum
    {
        Register,
        Unregister,
        Refresh,
    }

    /// <summary>
    /// An entry kept in memory, with the entries logged inside its block.
    /// </summary>
    [DebuggerStepThrough]
    internal class LogMemoryStorageEntryData
    {
        public int ID;
        public DateTime Time;
        public LogCategory Category;
        public LogEntryPriority Priority;
        public int UserPriority;
        public string Session;
        public string Title;
        public string Details;
        public LogMemoryStorageEntryData Parent;
        public List<LogMemoryStorageEntryData> ChildLogEntries;

        public LogEntryViewItem LogEntry()
        {
            return new LogEntryViewItem
            {
                ID = ID,
                Time = Time,
                Category = Category,
                Priority = Priority,
                UserPriority = UserPriority,
                Session = Session,
                Title = Title,
                Details = Details,
                ParentLogEntryID = Parent != null ? (int?)Parent.ID : null,
            };
        }
    }

    /// <summary>
    /// Keeps the latest entries in memory, with their blocks, and keeps its observers (memory
    /// viewers) told of every change.
    /// </summary>
    [DebuggerStepThrough]
    internal sealed class LogMemoryStorage : LogStorage
    {
        private readonly List<LogMemoryStorageEntryData> entries = new List<LogMemoryStorageEntryData>();
        private readonly Dictionary<LogEntry, LogMemoryStorageEntryData> openBlocks = new Dictionary<LogEntry, LogMemoryStorageEntryData>();
        private readonly Dictionary<string, Stack<LogMemoryStorageEntryData>> BlocksBySession = new Dictionary<string, Stack<LogMemoryStorageEntryData>>();
        private readonly List<LogViewerMemorySource> observers = new List<LogViewerMemorySource>();
        /// <summary>
        /// IDs start at 1 and only grow. Clear and cleanup do not reuse them.
        /// </summary>
        private int nLastID;

        protected override LogStorageInfo CreateLogStorageInfo()
        {
            return new LogStorageInfo() { DisplayName = "Memory", MaxThreshold = 20000, KeepThreshold = 15000 };
        }

        protected override bool DoInitStorage()
        {
            return true;
        }

        protected override void DoResgisterLogCategory(LogCategory category)
        {
        }

        protected override void DoLog(LogEntry entry, bool bBeginBlock)
        {
            using (WriteLock())
            {
                LogMemoryStorageEntryData data = new LogMemoryStorageEntryData
                {
                    ID = ++nLastID,
                    Time = entry.Time,
                    Category = entry.Category,
                    Priority = entry.Priority,
                    UserPriority = entry.UserPriority,
                    Session = entry.Session,
                    Title = entry.Title,
                    Details = entry.Details,
                };
                Stack<LogMemoryStorageEntryData> blocks;
                // This stack holds only the blocks this storage accepted. If a block was filtered
                // out, its entries attach to the nearest enclosing block stored here, or become
                // roots.
                if (BlocksBySession.TryGetValue(entry.Session, out blocks))
                {
                    data.Parent = blocks.Peek();
                    // Only block entries are pushed, and those always have a child list.
                    data.Parent.ChildLogEntries.Add(data);
                }
                entries.Add(data);
                if (bBeginBlock)
                {
                    data.ChildLogEntries = new List<LogMemoryStorageEntryData>();
                    // Adding the same entry object twice throws.
                    openBlocks.Add(entry, data);
                    if (blocks == null)
                        BlocksBySession.Add(entry.Session, blocks = new Stack<LogMemoryStorageEntryData>());
                    blocks.Push(data);
                }
                // Observers are called on the logging thread, while the write lock is held.
                foreach (LogViewerMemorySource observer in observers)
                    observer.OnAddEntry(data, bBeginBlock);
            }
        }

        protected override void DoCloseBlock(LogEntry entry)
        {
            using (WriteLock())
            {
                LogMemoryStorageEntryData data;
                // A block this storage never stored, because it was filtered out, is ignored.
                if (!openBlocks.TryGetValue(entry, out data))
                    return;
                openBlocks.Remove(entry);
                Stack<LogMemoryStorageEntryData> blocks = BlocksBySession[entry.Session];
                blocks.Pop();
                if (blocks.Count == 0)
                    BlocksBySession.Remove(entry.Session);
                foreach (LogViewerMemorySource observer in observers)
                    observer.OnCloseBlock(data);
            }
        }

        /// <summary>
        /// Drops the oldest entries that are not open blocks (with what was logged inside them)
        /// until KeepThreshold entries are left.
        /// </summary>
        protected override void DoCleanUp()
        {
            using (WriteLock())
            {
                // Open blocks are protected, but their children are not.
                HashSet<LogMemoryStorageEntryData> open = new HashSet<LogMemoryStorageEntryData>(openBlocks.Values);
                HashSet<LogMemoryStorageEntryData> removed = new HashSet<LogMemoryStorageEntryData>();
                int count = entries.Count;
                // Roots are taken in insertion order, so the oldest go first, each together with
                // everything logged inside it. The count can end below KeepThreshold because a
                // whole subtree goes at once.
                foreach (LogMemoryStorageEntryData root in entries.Where(e => e.Parent == null).ToArray())
                {
                    if (count <= config.KeepThreshold)
                        break;
                    if (open.Contains(root))
                        continue;
                    count -= Remove(root, removed);
                }
                // The entries are removed in one pass after the walk, so the list is not changed
                // while it is being walked.
                entries.RemoveAll(removed.Contains);
                nEntryLoggedCount = entries.Count;
                NotifyReset();
            }
        }

        private static int Remove(LogMemoryStorageEntryData data, HashSet<LogMemoryStorageEntryData> removed)
        {
            // An entry already in the set is not counted again.
            int count = removed.Add(data) ? 1 : 0;
            if (data.ChildLogEntries != null)
                foreach (LogMemoryStorageEntryData child in data.ChildLogEntries)
                    count += Remove(child, removed);
            return count;
        }

        /// <summary>
        /// Drops every entry except the blocks still open, which are kept empty.
        /// </summary>
        public void Clear()
        {
            using (WriteLock())
            {
                HashSet<LogMemoryStorageEntryData> open = new HashSet<LogMemoryStorageEntryData>(openBlocks.Values);
                entries.RemoveAll(e => !open.Contains(e));
                foreach (LogMemoryStorageEntryData data in entries)
                {
                    // Every entry left is an open block, so its child list exists.
                    data.ChildLogEntries.RemoveAll(c => !open.Contains(c));
                    if (data.Parent != null && !open.Contains(data.Parent))
                        data.Parent = null;
                }
                nEntryLoggedCount = entries.Count;
                NotifyReset();
            }
        }

        public void RegisterObserver(LogViewerMemorySource observer, ObserverRequestEnum request)
        {
            using (WriteLock())
            {
                switch (request)
                {
                    case ObserverRequestEnum.Register:
                        observers.Add(observer);
                        // A new observer gets the full current state right away.
                        Reset(observer);
                        break;
                    case ObserverRequestEnum.Unregister:
                        observers.Remove(observer);
                        break;
                    case ObserverRequestEnum.Refresh:
                        Reset(observer);
                        break;
                }
            }
        }

        private void NotifyReset()
        {
            foreach (LogViewerMemorySource observer in observers)
                Reset(observer);
        }

        private void Reset(LogViewerMemorySource observer)
        {
            // The entries are copied, so the observer gets a snapshot that later logging does not
            // change.
            observer.OnReset(entries.ToArray(), new HashSet<int>(openBlocks.Values.Select(d => d.ID)));
        }
    }
}
