using System;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Threading;

namespace ALROREX.Infrastructure.Interface.Utilities.ThreadSafe
{
    /// <summary>
    /// A recursive reader/writer lock that can be switched off: while MultiThreadSupport is false,
    /// ReadLock and WriteLock take nothing.
    /// </summary>
    [DebuggerStepThrough]
    public class ReaderWriterLockSlimSmart
    {
        private readonly ReaderWriterLockSlim rwl;
        private static readonly IDisposable NoLock = new Disposable(null);

        public ReaderWriterLockSlimSmart(LockRecursionPolicy recursionPolicy)
        {
            rwl = new ReaderWriterLockSlim(recursionPolicy);
            MultiThreadSupport = true;
        }

        public bool MultiThreadSupport { get; set; }

        public IDisposable ReadLock()
        {
            return MultiThreadSupport ? rwl.ReadLock() : NoLock;
        }

        public IDisposable WriteLock()
        {
            return MultiThreadSupport ? rwl.WriteLock() : NoLock;
        }
    }
}

namespace ALROREX.Infrastructure.Interface.Utilities
{
    /// <summary>
    /// An ObservableCollection that several threads may add to and remove from; changes are made
    /// one at a time.
    /// </summary>
    [DebuggerStepThrough]
    public class ThreadSafe_ObservableCollection<T> : ObservableCollection<T>
    {
        private readonly object sync = new object();

        protected override void InsertItem(int index, T item)
        {
            lock (sync)
                base.InsertItem(index, item);
        }

        protected override void RemoveItem(int index)
        {
            lock (sync)
                base.RemoveItem(index);
        }

        protected override void SetItem(int index, T item)
        {
            lock (sync)
                base.SetItem(index, item);
        }

        protected override void ClearItems()
        {
            lock (sync)
                base.ClearItems();
        }
    }
}
