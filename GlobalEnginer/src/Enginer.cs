/*
 * Runs one stored action on a thread-pool timer, first after 10 ms and then every 60 seconds,
 * until Stop disposes the timer.
 */
using System;
using System.Threading;

namespace GlobalEnginer
{
    public static class Enginer
    {
        private static Timer timer = null;
        private static bool IsRuning = false;
        private static Action ActionMain = null;
        public static bool IsParalel = true;

        public static void Start(Action action, bool isParalel)
        {
            IsParalel = isParalel;
            // The action and flag are stored before the timer exists, so its first tick already
            // sees them.
            ActionMain = action;
            timer = new Timer(s => StartWork(), "SMS Engine", 10, 60000);
        }

        public static void Start(Action action)
        {
            Start(action, true);
        }

        public static void Stop()
        {
            if (timer != null)
                timer.Dispose();
        }

        private static void StartWork()
        {
            if (IsParalel && IsRuning) return;
            if (ActionMain != null)
                ActionMain();
        }
        /// <summary>
        /// Runs the action on the caller's thread, bypassing the timer and both flags.
        /// </summary>
        public static void ForceStart()
        {
            if (ActionMain != null)
                ActionMain();
        }
    }
}
