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
                ThreadStart asyncAction = delegate ()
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

                Thread asyncActionThread = new Thread(asyncAction);

                // A background thread does not keep the process alive, so the job may be cut off
                // when the app exits.
                asyncActionThread.IsBackground = true;
                asyncActionThread.Start();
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
