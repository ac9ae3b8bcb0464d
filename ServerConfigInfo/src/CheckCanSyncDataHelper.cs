/*
 * Decides whether this machine may sync data by checking its client record, keyed by the
 * configured client code. It returns an empty string when syncing is allowed and a message
 * otherwise. CanSync looks up the configured counter and its branch, gets the host name and IP
 * list from GetIPAndName, then reads the client record. An inactive record has missing details
 * filled in, a missing record is inserted as inactive, and only an existing active record gives an
 * empty result. All of CanSync runs under CanSyncLock.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using SuperMarkNetworkShared.Data;
using WelviNix;

namespace ServerConfigInfo
{
    public static class CheckCanSyncDataHelper
    {
        /// <summary>
        /// Public lock object that CanSync holds for its whole read and write of the client record.
        /// </summary>
        public static object CanSyncLock = new object();

        private static void GetIPAndName(out string sCompuerName, out string sIP)
        {
            // Both outputs start empty, so callers get empty strings if the DNS lookup throws
            // before assigning them.
            sCompuerName = sIP = string.Empty;
            try
            {
                sCompuerName = System.Net.Dns.GetHostName();
                IEnumerable<System.Net.IPAddress> whereIP = System.Net.Dns.GetHostEntry(sCompuerName).AddressList.Where(i => !i.IsIPv6LinkLocal);
                if (whereIP != null)
                {
                    StringBuilder str = new StringBuilder();
                    foreach (var ip in whereIP)
                    {
                        str.Append(ip.ToString());
                        str.Append(",");
                    }
                    sIP = str.ToString();
                }
            }
            catch { }
        }

        public static string CanSync()
        {
            lock (CanSyncLock)
            {
                using (WelviNixCategoryDataContext datacontext = new WelviNixCategoryDataContext(ServerConfig.Instance.connectionString))
                {
                    // The counter and branch lookups go through DataContextHelper rather than this
                    // data context. A missing counter gives an empty name and branch id 0, and the
                    // branch lookup then searches for id 0.
                    Counter counter = DBMLHelper.DataContextHelper.GetGenericEntity<Counter>(ct => ct.CounterId == SuperMartConfig.Config.Instance.Quay);
                    string counterName = counter == null ? string.Empty : counter.CounterName;
                    long branchId = counter == null ? 0 : counter.BranchId;
                    
                    Branch branch = DBMLHelper.DataContextHelper.GetGenericEntity<Branch>(b => b.BranchId == branchId);
                    string branchName = branch == null ? string.Empty : branch.BranchName;

                    string sComputer = string.Empty, sIP = string.Empty;
                    try
                    {
                        GetIPAndName(out sComputer, out sIP);
                    }
                    catch { }

                    Client c = datacontext.Clients.FirstOrDefault(i => i.ClientCode == SuperMartConfig.Config.Instance.ClientCode);
                    // For an inactive record, details are written only when counter, branch or
                    // computer name is empty, so existing values are kept. A refusal message is
                    // returned either way.
                    if (c != null && c.IsActive == false)
                    {
                        if (string.IsNullOrEmpty(c.CounterName) || string.IsNullOrEmpty(c.BranchName) || string.IsNullOrEmpty(c.ConputerName))
                        {
                            c.ConputerName = sComputer;
                            c.CounterName = counterName;
                            c.BranchName = branchName;
                            c.IPLAN = sIP; 
                            datacontext.SubmitChanges();
                        }
                        return string.Format("Máy này ({0}) chưa được cấu hình truyền dữ liệu", SuperMartConfig.Config.Instance.ClientCode);
                    }
                    // For an unknown client code, the machine is registered as an inactive client
                    // and reported as unregistered.
                    if (c == null)
                    {
                        try
                        {
                            datacontext.Clients.InsertOnSubmit(new Client()
                            {
                                ClientCode = SuperMartConfig.Config.Instance.ClientCode,
                                CounterName = counterName,
                                BranchName = branchName,
                                Note = string.Empty,
                                IsActive = false,
                                ConputerName = sComputer,
                                IPLAN = sIP,
                            });
                            datacontext.SubmitChanges();
                            return string.Format("Máy này ({0}) chưa được đăng ký truyền dữ liệu", SuperMartConfig.Config.Instance.ClientCode);
                        }
                        catch (Exception ex)
                        {
                            string sException = ex.Message;
                            if (ex.InnerException != null && !string.IsNullOrEmpty(ex.InnerException.Message))
                                sException += "-" + ex.InnerException.Message;
                            if (!string.IsNullOrEmpty(ex.StackTrace))
                                sException += "-" + ex.StackTrace;
                            // If the insert fails, the exception message is returned; like the
                            // other refusals it is non-empty.
                            return ex.Message;
                        }
                    }
                    // Only an existing, active client reaches this line.
                    return string.Empty;
                }
            }
        }
    }
}
