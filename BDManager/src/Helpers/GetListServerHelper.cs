using System.Data;
using System.Threading;
using Microsoft.SqlServer.Management.Smo;

namespace BDManager.Helpers
{
    /// <summary>
    /// Dò tìm các máy chủ SQL Server (chỉ trên máy này, hoặc cả mạng) trên một luồng nền;
    /// DoWhenFinish trả về bảng có cột Name.
    /// </summary>
    public class GetListServerHelper
    {
        public delegate void DoWhenFinishHanler(GetListServerHelper sender, DataTable dtTable);

        public event DoWhenFinishHanler DoWhenFinish;

        private readonly bool bLocalOnly;

        public GetListServerHelper(bool bLocalOnly)
        {
            this.bLocalOnly = bLocalOnly;
        }

        public void GetListServers()
        {
            Thread thread = new Thread(DoGetListServers);
            thread.IsBackground = true;
            thread.Start();
        }

        private void DoGetListServers()
        {
            DataTable dtTable;
            try
            {
                dtTable = SmoApplication.EnumAvailableSqlServers(bLocalOnly);
            }
            catch
            {
                // No server list: an empty table, so the caller offers "(local)".
                dtTable = new DataTable();
                dtTable.Columns.Add("Name", typeof(string));
            }
            if (DoWhenFinish != null) DoWhenFinish(this, dtTable);
        }
    }
}
