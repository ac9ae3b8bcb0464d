/*
 * Represents a named log category that entries are written through. Each write stamps the entry
 * with this category and with the caller's session from LogManager.QuerySession, then hands it to
 * the single LogManager, which filters it per storage and stores it.
 */
using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Threading;
using ALROREX.Infrastructure.Interface.Log.Storages;
using ALROREX.Infrastructure.Interface.Log.Viewers;
using ALROREX.Infrastructure.Interface;


namespace ALROREX.Infrastructure.Interface.Log
{
    #region Log Category
    [DebuggerStepThrough]
    public class LogCategory : IAddLogSupport
    {
        private const string sSessionPrefix = "urn:uuid:";
        public readonly string Name;
        public readonly string Description;

        public LogCategory(string sName, string sDescription)
        {
            Debug.Assert(!String.IsNullOrEmpty(sName));
            this.Name = sName;
            this.Description = sDescription;

        }
        /// <summary>
        /// Sets only the category on the test entry, so the manager's per-storage filters can judge
        /// it; no session is stamped.
        /// </summary>
        public bool TestAddLog(LogEntry entryTest)
        {
            entryTest.Category = this;
            return LogManager.Instance.TestAddLog(entryTest);
        }
        /// <summary>
        /// This is an explicit interface implementation, so callers write through IAddLogSupport.
        /// When bBlocking is true, the manager returns an object that closes the block and must be
        /// disposed; otherwise it returns null.
        /// </summary>
        IDisposable IAddLogSupport.AddLogAction(LogEntry entry, bool bBlocking)
        {
            Debug.Assert(!String.IsNullOrEmpty(entry.Title));
            entry.Category = this;
            entry.Session = LogManager.QuerySession();

            return LogManager.Instance.AddLog(entry, bBlocking);
        }
    }
    #endregion

}
