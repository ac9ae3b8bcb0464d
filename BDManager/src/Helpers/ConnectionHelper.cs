using System;
using System.Threading;
using Microsoft.SqlServer.Management.Common;
using Microsoft.SqlServer.Management.Smo;

namespace BDManager.Helpers
{
    /// <summary>
    /// Kết nối tới SQL Server trên một luồng nền; DoWhenFinish báo kết quả cùng Server đã kết nối
    /// (null khi lỗi).
    /// </summary>
    public class ConnectionHelper
    {
        public delegate void DoWhenFinishHanler(ConnectionHelper sender, bool bResult, string sErrorMessage, Server sqlServer);

        /// <summary>
        /// Raised on the background thread; sqlServer is null exactly when bResult is false.
        /// </summary>
        public event DoWhenFinishHanler DoWhenFinish;

        private readonly string sServerName;
        private readonly string sUsername;
        private readonly string sPassword;
        private readonly bool bSQLAuthenticate;

        /// <param name="bSQLAuthenticate">true: SQL Server authentication with the user name and
        /// password; false: Windows authentication.</param>
        public ConnectionHelper(string serverName, string username, string password, bool bSQLAuthenticate)
        {
            sServerName = serverName;
            sUsername = username;
            sPassword = password;
            this.bSQLAuthenticate = bSQLAuthenticate;
        }

        public void Connect()
        {
            Thread thread = new Thread(DoConnect);
            thread.IsBackground = true;
            thread.Start();
        }

        private void DoConnect()
        {
            try
            {
                ServerConnection connection = new ServerConnection(sServerName);
                // LoginSecure true selects Windows authentication, so the login and password are
                // set only for SQL authentication.
                connection.LoginSecure = !bSQLAuthenticate;
                if (bSQLAuthenticate)
                {
                    connection.Login = sUsername;
                    connection.Password = sPassword;
                }
                // Opening the connection now makes a wrong server name or login fail here, where
                // it is caught and reported, and not later on first use of the Server.
                connection.Connect();
                OnFinish(true, string.Empty, new Server(connection));
            }
            catch (Exception ex)
            {
                OnFinish(false, ex.GetBaseException().Message, null);
            }
        }

        private void OnFinish(bool bResult, string sErrorMessage, Server sqlServer)
        {
            if (DoWhenFinish != null) DoWhenFinish(this, bResult, sErrorMessage, sqlServer);
        }
    }
}
