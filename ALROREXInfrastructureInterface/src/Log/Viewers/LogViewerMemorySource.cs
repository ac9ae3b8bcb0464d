/*
 * Keeps a log viewer in step with the in-memory log storage. Once registered as an observer, the
 * storage's callbacks queue actions that one background thread runs in arrival order, so
 * additions, block closes and resets reach Entries in sequence. In hierarchical mode it tracks the
 * open blocks of each session and nests each new entry under its session's latest open block.
 * Reset builds its tree off the UI thread and swaps it in with one call. A queued null stops the
 * thread.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Linq;
using System.Windows.Threading;
using ALROREX.Infrastructure.Interface.Log.Storages;
using System.Threading;

namespace ALROREX.Infrastructure.Interface.Log.Viewers
{
    [DebuggerStepThrough]
    internal class LogViewerMemorySource : LogViewerSourceBase
    {
        public override void RefreshSource()
        {
            LogManager.Instance.MemoryStorage.RegisterObserver(this, ObserverRequestEnum.Refresh);
        }

        public void StartObserving()
        {
            // The observer is registered before the worker starts; callbacks that arrive first
            // wait in the queue, because the semaphore counts them.
            LogManager.Instance.MemoryStorage.RegisterObserver(this, ObserverRequestEnum.Register);
            SignalQueue();

        }

        public void StopObserving()
        {
            LogManager.Instance.MemoryStorage.RegisterObserver(this, ObserverRequestEnum.Unregister);
            // The null is queued after unregistering, so the worker stops once all earlier actions
            // have run.
            AddQueue(null);
        }

        public void OnAddEntry(LogMemoryStorageEntryData Entry, Boolean BeginBlock)
        {
            // The view item is built at callback time; only the update to the view is deferred to
            // the worker.
            var item = Entry.LogEntry();
            AddQueue(() => AddEntry(item, BeginBlock));

        }
        public void OnCloseBlock(LogMemoryStorageEntryData Entry)
        {
            // Only the ID is kept, because CloseBlock finds the open item through
            // EntriesByOpeningLogEntryID.
            var nItemID = Entry.ID;
            AddQueue(() => CloseBlock(nItemID));
        }
        public void OnReset(LogMemoryStorageEntryData[] Entries, HashSet<Int32> OpeningEntryIDs)
        {
            AddQueue(() => Reset(Entries, OpeningEntryIDs));
        }

        #region Async Queue
        private Queue<Action> ToDo = new Queue<Action>();
        /// <summary>
        /// The semaphore is released once per enqueue, so WaitOne returns once for each queued
        /// action.
        /// </summary>
        private Semaphore sempahoreQueue = new Semaphore(0, Int32.MaxValue);
        private void AddQueue(Action action)
        {
            lock (ToDo)
            {
                ToDo.Enqueue(action);
            }
            sempahoreQueue.Release(1);

        }
        private void SignalQueue()
        {
            // A background thread does not keep the process alive when the application exits.
            var thread = new Thread(ProcessQueue) { IsBackground = true };
            thread.Start();
        }
        private void ProcessQueue()
        {
            while (true)
            {
                sempahoreQueue.WaitOne();
                Action action;
                lock (ToDo)
                {
                    // An empty queue after a signal also ends the thread.
                    if (!ToDo.Any()) return;
                    action = ToDo.Dequeue();
                }
                // null is the stop marker queued by StopObserving.
                if (action == null) return;
                action();
            }
        }
        #endregion




        /// <summary>
        /// Open block items by their entry ID; these and the session stacks below change only
        /// inside actions that the worker runs.
        /// </summary>
        private Dictionary<Int32, LogEntryViewItem> EntriesByOpeningLogEntryID = new Dictionary<int, LogEntryViewItem>();
        /// <summary>
        /// For each session, a stack of its open blocks; the top of the stack is the parent of that
        /// session's next entry.
        /// </summary>
        private Dictionary<String, Stack<LogEntryViewItem>> BlocksBySession = new Dictionary<String, Stack<LogEntryViewItem>>();


        /// <summary>
        /// Used while Reset fills a private collection that is not yet shown, so no UI-thread call
        /// is needed.
        /// </summary>
        private static void CallDirectly(DSubActionNoParam action)
        {
            action();
        }
        [DebuggerStepThrough]
        private static void SafeUIThreadCall(DSubActionNoParam action)
        {
            // A NotSupportedException from the action is swallowed, so it does not stop the worker
            // thread.
            ActionItem.UIThreadCallForLog(() =>
            {
                try
                {
                    action();
                }
                catch (NotSupportedException)
                {
                }
            });
        }

        private void AddEntry(LogEntryViewItem Item, Boolean BeginBlock)
        {
            DoAddEntry(Entries, Item, BeginBlock, SafeUIThreadCall);
        }

        /// <summary>
        /// The action parameter decides how collection changes run: SafeUIThreadCall for the live
        /// view, CallDirectly during Reset.
        /// </summary>
        private void DoAddEntry(ObservableCollection<LogEntryViewItem> Entries, LogEntryViewItem Item, Boolean BeginBlock, Action<DSubActionNoParam> action)
        {
            if (Profile.CheckPassRule(Item))
            {
                if (Profile.Hierachical)
                {
                    // A block entry gets its child collection before it is added, so later entries
                    // of its session can attach to it.
                    if (BeginBlock)
                        Item.ChildLogEntries = new ObservableCollection<LogEntryViewItem>();

                    Stack<LogEntryViewItem> blocks;
                    if (BlocksBySession.TryGetValue(Item.Session, out blocks))
                    {
                        // The parent is read into a local, so the queued change uses the block
                        // that is open at this moment.
                        var parentdata = Item.ParentLogEntry = blocks.Peek();
                        action(() => parentdata.ChildLogEntries.Add(Item));
                    }
                    else
                    {
                        action(() => Entries.Add(Item));
                    }

                    if (BeginBlock)
                    {
                        // Dictionary.Add throws if the same opening ID arrives twice.
                        EntriesByOpeningLogEntryID.Add(Item.ID, Item);

                        if (!BlocksBySession.TryGetValue(Item.Session, out blocks))
                        {
                            blocks = new Stack<LogEntryViewItem>();
                            BlocksBySession.Add(Item.Session, blocks);
                        }
                        blocks.Push(Item);
                    }
                }
                else
                {
                    action(() => Entries.Add(Item));
                }
            }

        }
        private void CloseBlock(Int32 ItemID)
        {
            // An ID whose block failed the profile was never recorded, so it is ignored.
            if (Profile.Hierachical)
            {
                LogEntryViewItem Item;
                if (EntriesByOpeningLogEntryID.TryGetValue(ItemID, out Item))
                {
                    // Pops the session's top block and removes an emptied stack, so the session's
                    // next entry goes to top level.
                    var blocks = BlocksBySession[Item.Session];
                    blocks.Pop();
                    if (!blocks.Any())
                        BlocksBySession.Remove(Item.Session);

                    EntriesByOpeningLogEntryID.Remove(ItemID);
                }
            }
        }
        /// <summary>
        /// Rebuilds the view from a snapshot. Block state is cleared, items are built into a new
        /// collection, and that collection replaces Entries in one UI-thread call.
        /// </summary>
        private void Reset(LogMemoryStorageEntryData[] Source, HashSet<Int32> OpeningEntryIDs)
        {
            var Entries = new ObservableCollection<LogEntryViewItem>();
            BlocksBySession.Clear();
            EntriesByOpeningLogEntryID.Clear();
            if (Profile.Hierachical)
            {
                var hashAdded = new HashSet<int>();
                foreach (var entry in Source)
                    Reset_BuildHierachical(hashAdded, Entries, entry, OpeningEntryIDs);
            }
            else
            {
                foreach (var entry in Source)
                {
                    var item = entry.LogEntry();
                    if (Profile.CheckPassRule(item))
                        Entries.Add(item);
                }
            }

            ActionItem.UIThreadCallForLog(() =>
                {
                    this.Entries.Clear();
                    foreach (var entry in Entries) this.Entries.Add(entry);
                });
        }

        /// <summary>
        /// Walks an entry and its children recursively; hashAdded keeps each entry once, even if
        /// Source lists it again. A block still open in the storage (in OpeningEntryIDs) is pushed
        /// and left open, so later entries nest under it. A closed entry with children is pushed as
        /// a block, its children are added under it, and then it is popped. An entry that fails the
        /// profile returns before its children are visited.
        /// </summary>
        private void Reset_BuildHierachical(HashSet<Int32> hashAdded, ObservableCollection<LogEntryViewItem> Entries, LogMemoryStorageEntryData entry, HashSet<Int32> OpeningEntryIDs)
        {
            if (!hashAdded.Add(entry.ID)) return;
            var Item = entry.LogEntry();
            if (!Profile.CheckPassRule(Item)) return;
            var beginBlock = OpeningEntryIDs.Contains(entry.ID);
            var hasChildren = entry.ChildLogEntries != null && entry.ChildLogEntries.Any();
            // beginBlock ? beginBlock : hasChildren is the same as beginBlock || hasChildren.
            DoAddEntry(Entries, Item, beginBlock ? beginBlock : hasChildren, CallDirectly);
            if (!beginBlock && hasChildren)
            {
                foreach (var one in entry.ChildLogEntries)
                    Reset_BuildHierachical(hashAdded, Entries, one, OpeningEntryIDs);
                CloseBlock(entry.ID);
            }
        }

        public override void ClearSource()
        {
            LogManager.Instance.MemoryStorage.Clear();
        }

    }
}
