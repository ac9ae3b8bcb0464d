/*
 * Starts and queries the SQL Server Windows service under two names, the instance MSSQL$SQLEXPRESS
 * and the default MSSQLSERVER. Start returns an empty string on success or the exception message
 * on failure. The SQLEXPRESS wrappers treat either name succeeding as success.
 */
using System;
using System.ServiceProcess;
using System.Windows;

namespace StartService {
    public class ServiceHelper {
        /// <summary>
        /// マシンにインストール済みの場合は起動
        ///  Not Install or Start Error  => 返値にエラーメッセージを格納する
        ///  success =&gt; 返値=""
        /// </summary>
        public static string StartSQLEXPRESS() {
            string ret = Start("MSSQL$SQLEXPRESS");
            string retForMSSQLSERVER = Start("MSSQLSERVER"); //従来のSQL Serverの場合
            // Both starts are always attempted. Empty is returned when at least one succeeded,
            // otherwise the SQLEXPRESS error. So with only MSSQLSERVER installed, the result is
            // still empty.
            if ( !(!String.IsNullOrEmpty(ret) && !String.IsNullOrEmpty(retForMSSQLSERVER)) ) {
                return string.Empty; //どちらかが起動成功
            }

            return ret;
        }

        /// <summary>
        /// サービスの状態取得
        /// </summary>
        public static ServiceControllerStatus GetServiceControllerStatus(string myServiceName) {
            try {
                ServiceController myService = new ServiceController(myServiceName);
                return myService.Status;
            } catch( Exception ) {
                // Any failure, such as a service that is not installed, is reported as Paused.
                return ServiceControllerStatus.Paused;
            }
        }

        /// <summary>
        /// サービスの状態取得
        /// </summary>
        public static ServiceControllerStatus GetServiceControllerStatusOfSQLEXPRESS() {
            var ret = GetServiceControllerStatus("MSSQL$SQLEXPRESS");
            var retForMSSQLSERVER = GetServiceControllerStatus("MSSQLSERVER"); //従来のSQL Serverの場合
            // Running if either name runs; otherwise the SQLEXPRESS status, e.g. Paused when that
            // instance is missing.
            if (!(ret != ServiceControllerStatus.Running && retForMSSQLSERVER != ServiceControllerStatus.Running)) {
                return ServiceControllerStatus.Running; //どちらかが起動成功
            }

            return ret;
        }

        /// <summary>
        /// サービスの起動                                
        /// </summary>
        /// <returns>エラーメッセージ</returns>
        public static string Start(string myServiceName) {
            try {
                string msgForResult = "";
                ServiceController myService = new ServiceController(myServiceName);
                msgForResult = myService.Status.ToString();
                // Only Stopped or StopPending trigger a start; Running, StartPending or Paused
                // return empty without action.
                if (myService.Status.Equals(ServiceControllerStatus.Stopped) |
                        myService.Status.Equals(ServiceControllerStatus.StopPending)) {
                    myService.Start();
                    // Blocks until the service reports Running or the wait times out.
                    myService.WaitForStatus(ServiceControllerStatus.Running, TimeSpan.FromSeconds(30));
                }
            } catch (Exception e) {
                // Each failed attempt, including a 30-second wait timeout, shows its own message
                // box before returning.
                MessageBox.Show(e.Message);
                return e.Message;
            }

            return string.Empty;
        }
    }
}
