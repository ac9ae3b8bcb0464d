/*
 * Runs at application startup. It quits when another process with the same name is already
 * running. It shows the configuration dialog while no database name is saved. It then either runs
 * a single backup or starts and signals the backup engine, depending on JustRunOne.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using SyvaFen;
using  FileFolder;
namespace AutoBackupDatabase {
    public partial class App : Application
    {
		private void Application_Startup(object sender, StartupEventArgs e)
		{
			// Check current process is running or no
			System.Diagnostics.Process currentProcess = System.Diagnostics.Process.GetCurrentProcess();
			foreach (System.Diagnostics.Process process in System.Diagnostics.Process.GetProcessesByName(currentProcess.ProcessName))
			{
				if (process.Id != currentProcess.Id)
				{
					// Shutdown does not end this method, so return keeps this duplicate from
					// registering or backing up.
					Application.Current.Shutdown();
					return;
				}
			}
 
			//Add auto run startup

			AppStartup.RunStartup("SyvaFen Auto Backup Database", AppInfo.AppPath, true);

			#region If First Run Then Configure
			if (string.IsNullOrEmpty(BackupDatabaseConfig.Instance.DatabaseName))
			{
				BackupConfig c = new BackupConfig();
				c.ShowDialog();
			}
			#endregion

			if (BackupDatabaseConfig.Instance.JustRunOne) BackupEngine.Backup();
			else
			{
				//start Engine
				BackupEngine.StartEngine();
				//Begin backup
				BackupEngine.SignalEngine();
			}
		}
    }
}
