using System;

namespace BDManager.Helpers
{
    /// <summary>
    /// Kết quả một lần lưu dự phòng: thành công hay không, thông báo lỗi và file đích.
    /// </summary>
    public class BackupInfoEventArgs : EventArgs
    {
        public BackupInfoEventArgs(bool bResult, string sErrorMessage, string destinationPath)
        {
            this.bResult = bResult;
            this.sErrorMessage = sErrorMessage;
            this.destinationPath = destinationPath;
        }

        public bool bResult { get; private set; }
        public string sErrorMessage { get; private set; }
        public string destinationPath { get; private set; }
    }

    /// <summary>
    /// Kết quả một lần phục hồi.
    /// </summary>
    public class RestoreInfoEventArgs : EventArgs
    {
        public RestoreInfoEventArgs(bool bResult)
        {
            this.bResult = bResult;
        }

        public bool bResult { get; private set; }
    }
}
