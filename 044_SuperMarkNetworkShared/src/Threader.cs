using System;
using System.Threading;

namespace SuperMarkNetworkShared
{
    /// <summary>
    /// Runs work off the calling thread.
    /// </summary>
    public class Threader
    {
        public static void RunBackground(Action action)
        {
            try
            {
                ThreadStart asyncGetSql = delegate ()
                {
                    action();
                };

                Thread asyncGetSqlThread = new Thread(asyncGetSql);

                // A background thread does not keep the process alive, so the job may be cut off
                // when the app exits.
                asyncGetSqlThread.IsBackground = true;
                asyncGetSqlThread.Start();
            }
            catch (Exception ex)
            {
                // This only catches failures to create or start the thread. An exception thrown
                // inside the action happens on the new thread and is not caught here.
                Console.WriteLine(ex.Message);
            }
        }
    }
}
