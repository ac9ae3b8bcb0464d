using System;
using System.Threading;
using Microsoft.SqlServer.Management.Smo;

namespace BDManager.Helpers
{
    /// <summary>
    /// Phục hồi một cơ sở dữ liệu từ file sao lưu, ghi đè lên cơ sở dữ liệu đang có, trên một luồng
    /// nền; DoWhenFinish báo kết quả.
    /// </summary>
    public class RestoreHelper
    {
        public delegate void DoWhenFinishHanler(RestoreHelper sender, RestoreInfoEventArgs arg);

        public event DoWhenFinishHanler DoWhenFinish;

        private readonly Server sqlServer;
        private readonly string sDBName;
        private readonly string sBackupFilePath;

        public RestoreHelper(Server sqlServer, string sDBName, string sBackupFilePath)
        {
            this.sqlServer = sqlServer;
            this.sDBName = sDBName;
            this.sBackupFilePath = sBackupFilePath;
        }

        public void Restore()
        {
            Thread thread = new Thread(DoRestore);
            thread.IsBackground = true;
            thread.Start();
        }

        private void DoRestore()
        {
            bool bResult;
            try
            {
                Restore restore = new Restore();
                restore.Action = RestoreActionType.Database;
                restore.Database = sDBName;
                restore.Devices.AddDevice(sBackupFilePath, DeviceType.File);
                restore.ReplaceDatabase = true;
                restore.SqlRestore(sqlServer);
                bResult = true;
            }
            catch (Exception)
            {
                bResult = false;
            }
            if (DoWhenFinish != null) DoWhenFinish(this, new RestoreInfoEventArgs(bResult));
        }
    }
}
