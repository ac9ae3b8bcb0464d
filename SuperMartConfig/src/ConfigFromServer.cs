using System;
using System.Threading;
using DBMLHelper;
using WelviNix;

namespace SuperMartConfig
{
    public class ConfigFromServer
    {
        /// <summary>
        /// Set by StartEngine and cleared by StopEngine; once false, the loop exits.
        /// </summary>
        private static Boolean bProcessEngine = true;
        /// <summary>
        /// An auto-reset event wakes exactly one wait and then resets itself, so several Set calls
        /// before a wait count as one wakeup.
        /// </summary>
        private static AutoResetEvent are = new AutoResetEvent(false);
        private static Thread thread;
        /// <summary>
        /// Falls back to 30 seconds if reading the config throws, for example before Config is
        /// ready.
        /// </summary>
        private static TimeSpan timeOut
        {
            get
            {
                try
                {
                    return Config.Instance.Distance2GetConfig;
                }
                catch
                {
                    return TimeSpan.FromSeconds(30);
                }
            }
        }
        /// <summary>
        /// Khi khoi dong
        /// </summary>
        public static bool StartEngine()
        {
            bProcessEngine = true;
            // Start a thread:
            thread = new Thread(new ThreadStart(Process));
            // Make it a background process
            thread.IsBackground = true;
            // A background thread does not keep the process alive on exit.
            thread.Start();
            return true; 
        }
        /// <summary>
        /// De cap nhat thong tin khi co su thay doi
        /// 1. Khi ma gia von thay doi
        /// </summary>
        public static void SignalEngine()
        {
            are.Set();
        }
        public static Boolean StopEngine()
        {
            if (thread != null)
            {
                bProcessEngine = false;
                // Wakes the loop immediately so it sees the cleared flag instead of waiting out
                // the full timeout.
                are.Set();
            }

            return true;
        }
        public static void Process()
        {
            while (bProcessEngine == true)
            {
                // Returns either on a signal or after the timeout, then rechecks the flag.
                are.WaitOne(timeOut, false);
            }
        }
    }
}
