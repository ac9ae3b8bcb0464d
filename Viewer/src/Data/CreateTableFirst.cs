/*
 * Creates the open-view logging table by running a SQL script held in the resources against the
 * configured SQL Server, at most once per process and only when view-open logging is on. The
 * script is flattened into one command text before it runs, and failures show a message box.
 */
using System;
using System.Text.RegularExpressions;

using System.Data.SqlClient;
using System.Data.Linq;

using DBMLHelper;

namespace Viewer.Data
{
    class CreateTableFirst
    {
        internal static bool CreateTable_LogUserOpenView_WasRun = false;
        internal static void CreateTable_LogUserOpenView()
        {
            if (CreateTable_LogUserOpenView_WasRun)
                return;

            if (!ViewManager.SaveLogOpenView)
                return;

            try
            {
                string temp = Properties.Resources.LogUserOpenView;

                string strSqlServerAddress = DataConfigurations.SQLServerAddress;
                string strNewTables = temp;
                strNewTables = strNewTables.Replace("GO", "");
                // Because "." stops at line breaks, only comment blocks that open and close on the
                // same line are stripped.
                strNewTables = System.Text.RegularExpressions.Regex.Replace(strNewTables, "([/*][*]).*([*][/])", "");
                strNewTables = System.Text.RegularExpressions.Regex.Replace(strNewTables, @"\s{2,}", @" ");

                SqlCommand cmd = new SqlCommand(strNewTables
                    , new SqlConnection(strSqlServerAddress));
                cmd.Connection.Open();
                cmd.ExecuteNonQuery();
                cmd.Connection.Close();
                // Set only after success, so a failed attempt is retried on the next call.
                CreateTable_LogUserOpenView_WasRun = true;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox
                    .Show("Không tạo được table LogUserOpenView.\n" + ex.Message);
            }
            
        }

    }
}
