/*
 * Writes print records into an Access database file in the application directory through the Jet
 * OLE DB provider, one insert per item. Intance lazily creates one shared MaterialAccess on first
 * read. Export2Access opens the connection, reuses a single command for every row, then disposes
 * the command and connection.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using FileFolder;
using SuperMartBarcode.Datas;
using SuperMartLabel.Datas;

namespace SuperMartBarcode.LabelMatrix
{
    public class MaterialAccess
    {
        #region Con
        static MaterialAccess _Intance;
        public static MaterialAccess Intance
        {
            get
            {
                if (_Intance == null) _Intance = new MaterialAccess();
                return _Intance;
            }
        }

        #endregion

        /// <summary>
        /// Resolved on each call from AppInfo.AppDirectory, so the database must sit beside the
        /// application as Intem.mdb.
        /// </summary>
        private string Path4InTemAccess { get { return AppInfo.AppDirectory + "/Intem.mdb"; } }

        public void Export2Access(Material4Print[] materials)
        {
            // A null or empty array returns before any connection is opened.
            if (materials == null || materials.Length == 0) return;
            // Connection
            string ConnStr = string.Format(
              "Provider=Microsoft.Jet.OLEDB.4.0;Password=;User ID=Admin;Data Source = {0};Mode=ReadWrite",Path4InTemAccess);
            OleDbConnection Conn = new OleDbConnection(ConnStr);
            Conn.Open();

            OleDbCommand cmd = new OleDbCommand();
            cmd.Connection = Conn;
            cmd.CommandType = CommandType.Text;
            foreach (Material4Print m in materials)
            {
                cmd.CommandText =
                    "insert into SLTemIn(MA_HH,TEN_HH,GIA_BAN_LE,MA_NCC,Ten_NCC,NGAY_IN,MA_NCC_GOI_NHO) values(?,?,?,?,?,?,?)";
                // The command is reused across rows, so parameters are cleared first; otherwise
                // each row would append seven more and the ? placeholders would bind to the first
                // row's values.
                cmd.Parameters.Clear();
                // OLE DB binds ? placeholders by position, not by name, so the Add order must
                // match the column list; null fields are sent as DBNull.
                cmd.Parameters.AddWithValue("@MA_HH", (object)m.MaterialCode ?? DBNull.Value);
                cmd.Parameters.AddWithValue("@TEN_HH", (object)m.MaterialName ?? DBNull.Value);
                cmd.Parameters.AddWithValue("@GIA_BAN_LE", (object)m.SellPrice ?? DBNull.Value);
                cmd.Parameters.AddWithValue("@MA_NCC", "");
                cmd.Parameters.AddWithValue("@Ten_NCC", "");
                // The print date is typed explicitly as Date and set per row, so rows in one
                // export can differ slightly in time.
                cmd.Parameters.Add("@NGAY_IN", OleDbType.Date).Value = DateTime.Now;
                cmd.Parameters.AddWithValue("@MA_NCC_GOI_NHO", "");
                    cmd.ExecuteNonQuery();
            }
           
            cmd.Dispose();
            Conn.Close();
            Conn.Dispose();
        }
    }
}
