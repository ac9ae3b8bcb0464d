/*
 * Defines a sync code with its occurrence count, and a static notifier that passes error text to
 * whatever handler is assigned to SetStatusErrorRun; when no handler is set, the message is
 * dropped.
 */
using System;
using System.Windows;
using CommitData2Server.CommitDatas;

namespace CommitData2Server
{
    public class SyncCodeCheckItem
    {
        public string SyncCode { get; set; }
        public int Count { get; set; }
    }
    public static class CommitData2ServerEngineNotifier
    {
        public static Action<string> SetStatusErrorRun;
        public static void SetStatusError(string err)
        {
            if (SetStatusErrorRun != null)
                SetStatusErrorRun(err);
        }
        public static void SetStatusError(Exception ex)
        {
            if (ex == null) return;
            string exm = ex.Message;
            // Only one level of inner exception is read, and its message is appended with no
            // separator: outer "A" and inner "B" give "AB".
            if (ex.InnerException != null && ex.InnerException.Message != null)
                exm += ex.InnerException.Message;
            if (SetStatusErrorRun != null)
                SetStatusErrorRun(exm);
        }
    }
}
