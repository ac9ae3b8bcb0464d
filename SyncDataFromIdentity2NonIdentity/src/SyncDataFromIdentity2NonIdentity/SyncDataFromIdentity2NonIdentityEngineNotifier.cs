/*
 * Keeps the last table text and the last error text and pushes them together as "table - error" to
 * SetStatusErrorRun whenever either changes; with no callback set, they are only stored.
 */
using System;

namespace SyncDataFromIdentity2NonIdentity
{
    public static class SyncDataFromIdentity2NonIdentityEngineNotifier
    {
        static string _table = string.Empty;
        static string _err = string.Empty;

        public static Action<string> SetStatusErrorRun;
        public static void SetStatusError(string err)
        {
            _err = err;
            SetStatusTable();
        }

        public static void SetStatusTable(string table)
        {
            _table = table;
            SetStatusTable();
        }


        public static void SetStatusTable()
        {

            // For example, after SetStatusError("timeout"), SetStatusTable("T1") sends "T1 -
            // timeout", because the error text is kept until it is replaced.
            if (SetStatusErrorRun != null)
            SetStatusErrorRun(string.Format("{0} - {1}", _table, _err));

        }
    }
}
