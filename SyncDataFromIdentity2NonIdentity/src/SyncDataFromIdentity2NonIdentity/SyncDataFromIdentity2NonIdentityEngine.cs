/*
 * Runs a background polling loop that wakes on a timeout or an explicit signal. On waking it
 * checks whether syncing is allowed, then runs insert/update sync for every registered item whose
 * table config enables it. StartEngine launches the worker thread, SignalEngine wakes it early,
 * and StopEngine clears the loop flag and wakes it so it can leave the loop. Progress and errors
 * go out only as status text through the notifier.
 */
using System;
using System.Linq;
using System.Threading;
using SuperMartConfig;

namespace SyncDataFromIdentity2NonIdentity
{
    public class SyncDataFromIdentity2NonIdentityEngine
    {


        /// <summary>
        /// Loop condition for Process; StopEngine clears it, and Process tests it only after a wait
        /// has returned.
        /// </summary>
        static bool bProcessEngine = true;
        /// <summary>
        /// Auto-reset, so one Set releases a single wait, and a signal sent while a pass runs makes
        /// the next wait return at once.
        /// </summary>
        static AutoResetEvent are = new AutoResetEvent(false);
        static Thread thread;
        static bool IsWorking = false;
        static bool Activated = false;

        /// <summary>
        /// Evaluated on every wait rather than cached here.
        /// </summary>
        static TimeSpan timeOut { get { return TimeSpan.FromSeconds(Config.Instance.SyncDataFromIdentity2NonIdentityEngineTimeSecond); } }

        public static bool Network_NotRaiseMessgeWhenCannotConnect = false;
        public static bool StartEngine()
        {
            bProcessEngine = true;
            thread = new Thread(new ThreadStart(Process));

            thread.IsBackground = true;
            thread.Start();

            return true;
        }

        public static void SignalEngine()
        {
            are.Set();
        }

        /// <summary>
        /// Does not join the thread; the worker finishes its current pass before it sees the
        /// cleared flag.
        /// </summary>
        public static bool StopEngine()
        {
            if (thread != null)
            {
                bProcessEngine = false;
                are.Set();
            }

            return true;

        }
        public static void Process()
        {
            while (bProcessEngine)
            {



                // Returns on a signal or after timeOut; the result is ignored, so both cases lead
                // to a sync pass.
                are.WaitOne(timeOut, false);
                if (!IsWorking)
                {

                    IsWorking = true;
                    try
                    {
                        SyncData();
                    }
                    catch (Exception ex)
                    {
                        // Failures are reported and swallowed so the loop keeps polling.
                        SyncDataFromIdentity2NonIdentityEngineNotifier.SetStatusError(ex.Message);
                    }


                    IsWorking = false;
                }

            }




        }



        static void SyncData()
        {
            // A non-empty message means syncing is not allowed now; it is shown as the error and
            // the pass is skipped.
            string err = ServerConfigInfo.CheckCanSyncDataHelper.CanSync();
            if (!string.IsNullOrEmpty(err))
            {
                SyncDataFromIdentity2NonIdentityEngineNotifier.SetStatusError(err);
                return;
            }

            // Second guard beside IsWorking in Process; it is reset only at the end of this
            // method.
            if (Activated) return;
            Activated = true;
            
            
            var items = SyncDataFromIdentity2NonIdentity.LinQDatas.SyncDataFromIdentity2NonIdentityItemInstance.Instances.ToArray();
            if (items.Length==0)
                SyncDataFromIdentity2NonIdentityEngineNotifier.SetStatusTable("No Table");
            try
            {
                




                foreach (var it in items)
                {
                    try
                    {

                        var cf = ServerConfigInfo.ConfigSyncHelper.GetConfigSync(it.TableName);
                        // Client2Server_MAPID is nullable; null or false skips the table.
                        if(cf!=null && cf.Client2Server_MAPID != null && cf.Client2Server_MAPID.Value == true){
                            SyncDataFromIdentity2NonIdentityEngineNotifier.SetStatusTable("Update Insert " + it.TableName);
                            it.Run_InsertUpdate();
                        }

                       
                    }
                    catch (Exception ex)
                    {
                        // One table's failure is reported, and the loop moves on to the next item.
                        SyncDataFromIdentity2NonIdentityEngineNotifier.SetStatusError(ex.Message);
                    }
                }
            }
            catch { }

            Activated = false;
            SyncDataFromIdentity2NonIdentityEngineNotifier.SetStatusTable("Xong");

        }

    }
}
