using System.Collections.Concurrent;
using System.Threading;
using GlobalEnginer;
using Xunit;

namespace BackEnd.Tests
{
    public class GlobalEnginerTests
    {
        [Fact]
        public void StartRunsTheJobOnTheTimerAndForceStartOnTheCaller()
        {
            var threads = new ConcurrentQueue<int>();
            using (var ran = new ManualResetEventSlim())
            {
                Enginer.Start(() => { threads.Enqueue(Thread.CurrentThread.ManagedThreadId); ran.Set(); });
                try
                {
                    // The wait is bounded, so a timer that never fires fails the test instead of
                    // hanging it.
                    Assert.True(ran.Wait(5000));
                }
                finally
                {
                    Enginer.Stop();
                }
            }
            // Start must never run the job on the calling thread.
            Assert.DoesNotContain(Thread.CurrentThread.ManagedThreadId, threads);

            Enginer.ForceStart();
            Assert.Contains(Thread.CurrentThread.ManagedThreadId, threads);
        }
    }
}
