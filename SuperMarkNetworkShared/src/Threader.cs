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
                    try
                    {
                        action();
                    }
                    catch (Exception threadEx)
                    {
                        Console.WriteLine(threadEx.Message);
                    }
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
                // inside the action is caught on the new thread.
                Console.WriteLine(ex.Message);
            }
        }
    }
}
