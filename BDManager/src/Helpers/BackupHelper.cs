using System;
using System.Threading;
using Microsoft.SqlServer.Management.Smo;

namespace BDManager.Helpers
{
    /// <summary>
    /// Lưu dự phòng toàn bộ một cơ sở dữ liệu ra một file trên máy chủ, trên một luồng nền;
    /// DoWhenFinish báo kết quả.
    /// </summary>
    public class BackupHelper
    {
        public delegate void DoWhenFinishHanler(BackupHelper sender, BackupInfoEventArgs arg);

        /// <summary>
        /// Raised on the background backup thread, so a handler that touches the UI has to pass the
        /// work to the UI thread.
        /// </summary>
        public event DoWhenFinishHanler DoWhenFinish;

        private readonly Server sqlServer;
        private readonly string sDBName;
        private readonly string destinationPath;

        public BackupHelper(Server sqlServer, string sDBName, string destinationPath)
        {
            this.sqlServer = sqlServer;
            this.sDBName = sDBName;
            this.destinationPath = destinationPath;
        }

        public void Backup()
        {
            Thread thread = new Thread(DoBackup);
            thread.IsBackground = true;
            thread.Start();
        }

        private void DoBackup()
        {
            try
            {
                Backup backup = new Backup();
                backup.Action = BackupActionType.Database;
                backup.Database = sDBName;
                backup.Devices.AddDevice(destinationPath, DeviceType.File);
                // Initialize overwrites any backup sets already in the file, so it ends up holding
                // only this backup.
                backup.Initialize = true;
                backup.SqlBackup(sqlServer);
                OnFinish(new BackupInfoEventArgs(true, string.Empty, destinationPath));
            }
            catch (Exception ex)
            {
                // The innermost exception's message is reported, and the destination path is
                // passed on failure too.
                OnFinish(new BackupInfoEventArgs(false, ex.GetBaseException().Message, destinationPath));
            }
        }

        private void OnFinish(BackupInfoEventArgs arg)
        {
            if (DoWhenFinish != null) DoWhenFinish(this, arg);
        }
    }
}
