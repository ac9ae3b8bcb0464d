using System;
using System.Diagnostics;
using System.Threading;

namespace ALROREX.Infrastructure.Interface
{
    /// <summary>
    /// Collects garbage a while after being signalled; signals that come meanwhile share the same
    /// collection.
    /// </summary>
    [DebuggerStepThrough]
    public static class GCByTimer
    {
        /// <summary>Milliseconds between the first signal and the collection.</summary>
        public static int Delay = 2000;

        private static int pending;
        private static readonly Timer timer = new Timer(Collect, null, Timeout.Infinite, Timeout.Infinite);

        public static void Signal()
        {
            if (Interlocked.Exchange(ref pending, 1) == 0)
                timer.Change(Delay, Timeout.Infinite);
        }

        private static void Collect(object state)
        {
            Interlocked.Exchange(ref pending, 0);
            GC.Collect();
        }
    }
}
