using System;
using System.Diagnostics;
using System.Threading;

namespace ALROREX.Infrastructure.Interface
{
    /// <summary>
    /// Takes a lock for the length of a using block: the returned object releases it on Dispose.
    /// </summary>
    [DebuggerStepThrough]
    public static class ReaderWriterLockSlimExtension
    {
        public static IDisposable ReadLock(this ReaderWriterLockSlim rwl)
        {
            rwl.EnterReadLock();
            return new Disposable(rwl.ExitReadLock);
        }

        public static IDisposable WriteLock(this ReaderWriterLockSlim rwl)
        {
            rwl.EnterWriteLock();
            return new Disposable(rwl.ExitWriteLock);
        }

        public static IDisposable UpgradableReadLock(this ReaderWriterLockSlim rwl)
        {
            rwl.EnterUpgradeableReadLock();
            return new Disposable(rwl.ExitUpgradeableReadLock);
        }
    }

    /// <summary>
    /// Runs an action once, when disposed.
    /// </summary>
    [DebuggerStepThrough]
    public sealed class Disposable : IDisposable
    {
        private Action action;

        public Disposable(Action action)
        {
            this.action = action;
        }

        public void Dispose()
        {
            Action a = Interlocked.Exchange(ref action, null);
            if (a != null)
                a();
        }
    }
}
