/*
 * Drives a WPF window that finds SQL Server instances, connects to one through SMO and backs up or
 * restores a chosen database, optionally packing or unpacking the backup with 7-Zip. Each button
 * runs a routed command bound in SetupBindings, and each command's CanExecute handler keeps the
 * button disabled until the inputs it needs are present. The heavy work is handed to helper
 * objects that report back through a DoWhenFinish event, and those handlers route UI changes
 * through the Dispatcher. The connected server and the current database name are held in fields
 * shared by the commands and their completion handlers, so a connection must succeed before backup
 * or restore can run.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using BDManager.Helpers;
using BDManager.Ultilities;
using Microsoft.SqlServer.Management.Smo;
using Microsoft.Win32;
using System.Threading;

namespace BDManager
{
    /// <summary>
    /// Interaction logic for DBManagement.xaml
    /// </summary>
    public partial class DBManagement : Window
    {
        /// <summary>
        /// Left null until a connection attempt reports back; the backup and restore CanExecute
        /// checks depend on it, so both stay disabled while it is null.
        /// </summary>
        public Server sqlServer = null;
        /// <summary>
        /// sDBName is shared by the backup and restore paths and is read again by their completion
        /// handlers to build the status text.
        /// </summary>
        string sServerName, sDBName, sUsername, sPassword;

        public DBManagement()
        {
            InitializeComponent();
            // Setup waits for Loaded, so the command bindings and the first server scan run only
            // once the window's controls exist.
            Loaded += DBManagement_Loaded;
        }

        #region Command
        void DBManagement_Loaded(object sender, RoutedEventArgs e)
        {
            // Bindings are registered before the first refresh so the buttons are wired before any
            // results arrive.
            SetupBindings();

            //excute refresh command
            RefreshCmdExecuted(null, null);
        }

        /// <summary>
        /// Each button gets its own RoutedCommand registered on the window's CommandBindings, so
        /// WPF asks the paired CanExecute handler when to enable the button and calls the Executed
        /// handler on click.
        /// </summary>
        void SetupBindings()
        {
            // Refresh
            RoutedCommand rc_Refresh = new RoutedCommand();
            CommandBinding cb_Refresh = new CommandBinding(rc_Refresh, RefreshCmdExecuted, RefreshCmdCanExecute);
            CommandBindings.Add(cb_Refresh);
            Button_Refresh.Command = rc_Refresh;

            // Connect
            RoutedCommand rc_Connect = new RoutedCommand();
            CommandBinding cb_Connect = new CommandBinding(rc_Connect, ConnectCmdExecuted, ConnectCmdCanExecute);
            CommandBindings.Add(cb_Connect);
            Button_Connect.Command = rc_Connect;

            // Backup
            RoutedCommand rc_Backup = new RoutedCommand();
            CommandBinding cb_Backup = new CommandBinding(rc_Backup, BackupCmdExecuted, BackupCmdCanExecute);
            CommandBindings.Add(cb_Backup);
            Button_Backup.Command = rc_Backup;

            //Restore
            RoutedCommand rc_Restore = new RoutedCommand();
            CommandBinding cb_Restore = new CommandBinding(rc_Restore, RestoreCmdExecuted, RestoreCmdCanExecute);
            CommandBindings.Add(cb_Restore);
            Button_Restore.Command = rc_Restore;
        }

        //Refresh command
        void RefreshCmdCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            // Refresh is never disabled, so the server list can be scanned again at any time.
            e.CanExecute = true;
        }

        void RefreshCmdExecuted(object target, ExecutedRoutedEventArgs e)
        {
            //get network info flag
            bool bLocalOnly = true;
            // A null IsChecked, from a three-state checkbox, leaves the default of local-only
            // scanning.
            if (CheckBox_Network.IsChecked != null)
            {
                bLocalOnly = !(bool)CheckBox_Network.IsChecked;
            }
            // The network flag is read before InitAllControl resets CheckBox_Network to false, so
            // a checked box still takes effect for this scan and is then cleared.
            InitAllControl();
            ShowText_Status("Đang dò tìm máy chủ...");

            ShowText_Status("Xin chờ đợi. Hệ thống Đang làm việc ...");
            // The scan finishes through DoWhenFinish instead of returning a result, so the combo
            // box is filled in getListServerHelper_DoWhenFinish.
            GetListServerHelper getListServerHelper = new GetListServerHelper(bLocalOnly);
            getListServerHelper.DoWhenFinish += getListServerHelper_DoWhenFinish;
            getListServerHelper.GetListServers();
        }

        void getListServerHelper_DoWhenFinish(GetListServerHelper sender, System.Data.DataTable dtTable)
        {
            // Dispatcher.Invoke runs the list update on the window's thread, whichever thread
            // raises the event, and waits for it to complete.
            Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Send, new Action(() =>
            {
                //clear items
                ComboBox_Servers.Items.Clear();

                //get results
                if (dtTable.Rows.Count > 0)
                {
                    // Each row supplies its "Name" column as one combo box entry.
                    foreach (System.Data.DataRow dr in dtTable.Rows)
                    {
                        ComboBox_Servers.Items.Add(dr["Name"]);
                    }
                }
                else
                {
                    // When no server is found, a single "(local)" entry is offered so a connection
                    // can still be tried against the local instance.
                    ComboBox_Servers.Items.Add("(local)");
                }
                ShowText_Status("Lấy danh sách máy thành công!!!");
            }));
        }

        //Connect command
        void ConnectCmdCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            // A server must be selected and the user name must contain more than whitespace; the
            // password may be empty.
            e.CanExecute = ComboBox_Servers.SelectedItem != null && !string.IsNullOrEmpty(TextBox_Username.Text.Trim());
        }

        void ConnectCmdExecuted(object target, ExecutedRoutedEventArgs e)
        {
            //get connection info
            sServerName = ComboBox_Servers.SelectedItem.ToString();
            // The user name is taken untrimmed, although the CanExecute check trims it.
            sUsername = TextBox_Username.Text;
            sPassword = TextBox_Password.Password;

            ShowText_Status(string.Format("Đang kết nối tới '{0}' ...", sServerName));

            //connect
            ConnectionHelper connectionHelper = new ConnectionHelper(sServerName, sUsername, sPassword, (CheckBox_SQLAuthenticate.IsChecked != null && (bool)CheckBox_SQLAuthenticate.IsChecked));
            connectionHelper.DoWhenFinish += connectionHelper_DoWhenFinish;
            connectionHelper.Connect();
        }

        /// <summary>
        /// Like the scan callback, this hands its work to the Dispatcher so the shared field and
        /// the combo boxes are updated on the window's thread.
        /// </summary>
        void connectionHelper_DoWhenFinish(ConnectionHelper sender, bool bResult, string sErrorMessage, Server sever)
        {
            Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Send, new Action(() =>
            {
                //save result
                sqlServer = sever;
                if (bResult && sqlServer != null && sqlServer.Databases != null)
                {
                    foreach (Microsoft.SqlServer.Management.Smo.Database db in sqlServer.Databases)
                    {
                        // Both the backup and restore lists are filled from the same database
                        // collection.
                        ComboBox_DBs_Backup.Items.Add(db.Name);
                        ComboBox_DBs_Restore.Items.Add(db.Name);
                    }
                    ShowText_Status(string.Format("Kết nối tới '{0}' thành công", sqlServer.Name));
                }
                else
                {
                    MessageHelper.ShowErrorMessage("Connection", sErrorMessage);
                    ShowText_Status(string.Format("Lỗi: không thể kết nối tới '{0}'", sServerName));
                }
            }));
        }

        //Backup Click
        private void Button_Browse_Backup_Click(object sender, RoutedEventArgs e)
        {
            // Without a selected database there is no name for the suggested file, so the dialog
            // is not shown.
            if (ComboBox_DBs_Backup.SelectedItem == null)
                return;

            //get database name
            sDBName = ComboBox_DBs_Backup.SelectedItem.ToString();

            //get save file dialog
            SaveFileDialog saveFileDialog = new SaveFileDialog
                {
                    FileName = string.Format("{0}_{1}.bak", sDBName, DateTime.Now.ToString("yyyyMMdd_hhmmss")),
                    Filter = "(*.bak)|*.bak|All files (*.*)|*.*",
                    FilterIndex = 1,
                    RestoreDirectory = true
                };

            //get result
            if ((bool)saveFileDialog.ShowDialog())
            {
                // The chosen path is also used as the tooltip, so a path too long for the box can
                // still be read.
                TextBox_PathFile_Backup.Text = saveFileDialog.FileName;
                TextBox_PathFile_Backup.ToolTip = saveFileDialog.FileName;
            }
        }

        //Backup command
        void BackupCmdCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            // Backup needs a connected server, a selected database and a non-blank target path.
            e.CanExecute = sqlServer != null && ComboBox_DBs_Backup.SelectedItem != null && !string.IsNullOrEmpty(TextBox_PathFile_Backup.Text.Trim());
        }

        void BackupCmdExecuted(object target, ExecutedRoutedEventArgs e)
        {
            if (sqlServer != null)
            {
                string destinationPath = TextBox_PathFile_Backup.Text.Trim();
                if (File.Exists(destinationPath))
                {
                    // Any existing file at the target is removed first, so the backup starts from
                    // a fresh file rather than adding to the old one.
                    File.Delete(destinationPath);
                }

                // The backup uses the current ComboBox_DBs_Backup selection.
                sDBName = ComboBox_DBs_Backup.SelectedItem.ToString();
                ShowText_Status(string.Format("Đang lưu dự phòng cơ sở dữ liệu '{0}' ...", sDBName));

                //backup
                BackupHelper backupHelper = new BackupHelper(sqlServer, sDBName, destinationPath);
                backupHelper.DoWhenFinish += backupHelper_DoWhenFinish;
                backupHelper.Backup();
            }
        }

        void backupHelper_DoWhenFinish(BackupHelper sender, BackupInfoEventArgs arg)
        {
            // ShowText_Status dispatches by itself, so it can be called here directly, but reading
            // CheckBox_Zip needs the Dispatcher block below.
            if (arg.bResult)
            {
                ShowText_Status(string.Format("Lưu dự phòng cơ sở dữ liệu '{0}' thành công", sDBName));

                Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Send, new Action(() =>
                {
                    if (CheckBox_Zip.IsChecked != null && (bool)CheckBox_Zip.IsChecked)
                    {
                        string sArchiveFilePath = string.Empty;
                        // The archive sits next to the backup. For example,
                        // D:\bk\sales_20240101_101500.bak becomes D:\bk\sales_20240101_101500.7z,
                        // and D:\bk\sales with no extension becomes D:\bk\sales.7z.
                        if (Path.HasExtension(arg.destinationPath))
                        {
                            sArchiveFilePath = Path.ChangeExtension(arg.destinationPath, ".7z");
                        }
                        else sArchiveFilePath = arg.destinationPath + ".7z";

                        string sCommandLineFilePath = ReadXMLConfig.Get_SevenZipApp_Path();
                        // With 7-Zip, "a -t7z" adds the backup file to an archive of 7z type; the
                        // .bak file itself stays in place.
                        string sCommand = string.Format("a -t7z \"{0}\" \"{1}\"", sArchiveFilePath, arg.destinationPath);
                         if (RunCommandLineHelper.Run(sCommandLineFilePath, sCommand))
                            ShowText_Status(string.Format("Lưu dữ phòng cơ sở dữ liệu '{0} và nén lại thành công", sDBName));
                         else ShowText_Status(string.Format("Lưu dữ phòng cơ sở dữ liệu '{0}' thành công nhưng không nén được", sDBName));
                    }
                }));
            }
            else
            {
                ShowText_Status(string.Format("Lỗi: Lưu dự phòng cơ sở dữ liệu '{0}' thất bại", sDBName));
            }
        }

        //Restore click
        private void Button_Browse_Restore_Click(object sender, RoutedEventArgs e)
        {
            //get open file dialog
            OpenFileDialog openFileDialog = new OpenFileDialog
                {
                    Filter = "(*.bak)|*.bak|(*.7z)|*.7z|All files (*.*)|*.*",
                    FilterIndex = 1,
                    RestoreDirectory = true
                };

            //get result
            if ((bool)openFileDialog.ShowDialog())
            {
                TextBox_PathFile_Restore.Text = openFileDialog.FileName;
                TextBox_PathFile_Restore.ToolTip = openFileDialog.FileName;
            }
        }

        //Restore command
        void RestoreCmdCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            // Restore needs a connected server, a selected target database and a non-blank source
            // path.
            e.CanExecute = sqlServer != null && ComboBox_DBs_Restore.SelectedItem != null && !string.IsNullOrEmpty(TextBox_PathFile_Restore.Text.Trim());
        }

        void RestoreCmdExecuted(object target, ExecutedRoutedEventArgs e)
        {
            if (sqlServer != null)
            {
                sDBName = ComboBox_DBs_Restore.SelectedItem.ToString();
                string sBackupFilePath = TextBox_PathFile_Restore.Text.Trim();

                // The existence check runs before any extraction, so a missing archive leaves the
                // temp folder untouched.
                if (!File.Exists(sBackupFilePath))
                {
                    MessageBox.Show("The selected file does not exist", "Restore", MessageBoxButton.OK, MessageBoxImage.Hand);
                    return;
                }
                string sBackFilePathExtracted = string.Empty;
                // The match is case-sensitive, so only a name ending in lowercase ".7z" is
                // extracted; any other file goes straight to the restore.
                if (sBackupFilePath.EndsWith(".7z"))
                {
                    ShowText_Status(string.Format("Đang giải nén file '{0}' ...", sBackupFilePath));
                    string sCommandLineFilePath = ReadXMLConfig.Get_SevenZipApp_Path();
                    sBackFilePathExtracted = ReadXMLConfig.Get_RestoreFolderTemp_Path();
                    // The temp folder is wiped and recreated, so after extraction it holds only
                    // this archive's contents and the first file found is taken as the backup.
                    if (Directory.Exists(sBackFilePathExtracted))
                        Directory.Delete(sBackFilePathExtracted, true);
                    Directory.CreateDirectory(sBackFilePathExtracted);
                    // With 7-Zip, "x" extracts keeping paths and -o sets the output folder; there
                    // is no space between -o and the path.
                    string sCommand = string.Format("x \"{0}\" -o\"{1}\"", sBackupFilePath, sBackFilePathExtracted);
                    if (RunCommandLineHelper.Run(sCommandLineFilePath, sCommand))
                    {
                        //delay sau khi extract. tránh trường hợp truy xuất quá nhanh
                        var directory = new DirectoryInfo(sBackFilePathExtracted);
                        // The loop waits up to five times for 5 seconds each, at most 25 seconds,
                        // on the calling thread until a file appears in the folder.
                        var iRetry = 0;
                        while (directory.GetFiles().Length == 0 && iRetry < 5)
                        {
                            Thread.Sleep(TimeSpan.FromSeconds(5)); 
                            iRetry++;
                        }
                        if (directory.GetFiles().Length > 0)
                        {
                            // Only the first file in the folder's top level is restored; any other
                            // extracted files are ignored.
                            sBackupFilePath = directory.GetFiles()[0].FullName;
                            ShowText_Status(string.Format("Giải nén file '{0}' thành công", sBackupFilePath));
                        }
                        else
                        {
                             MessageHelper.ShowErrorMessage("Phục hồi cơ sở dữ liệu", string.Format("Giải nén file '{0}' thất bại", sDBName));
                             return;
                        }
                    }
                    else
                    {
                        MessageHelper.ShowErrorMessage("Phục hồi cơ sở dữ liệu", string.Format("Giải nén file '{0}' thất bại", sDBName));
                        return;
                    }         
                }
                ShowText_Status(string.Format("Đang phục hồi cơ sở dữ liệu '{0}' ...", sDBName));

                //restore
                RestoreHelper restoreHelper = new RestoreHelper(sqlServer, sDBName, sBackupFilePath);
                restoreHelper.DoWhenFinish += restoreHelper_DoWhenFinish;
                restoreHelper.Restore();
            }
        }

        /// <summary>
        /// Reports the outcome only; a failure shows a status message without a dialog.
        /// </summary>
        void restoreHelper_DoWhenFinish(RestoreHelper sender, RestoreInfoEventArgs arg)
        {
            if (arg.bResult)
            {
                ShowText_Status(string.Format("Phục hồi cơ sở dữ liệu '{0}' thành công", sDBName));
            }
            else
            {
                ShowText_Status(string.Format("Lỗi: Phục hồi cơ sở dữ liệu '{0}' thất bại", sDBName));
            }
        }
        #endregion

        // Hàm hiển thị thông báo lên StatusBar.
        void ShowText_Status(string sText)
        {
            // Invoke with Send priority runs the update at once and synchronously on the window's
            // thread, so helper callbacks on other threads can call this.
            Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Send, new Action(() =>
            {
                // Assumes the status bar's first item holds a TextBlock as its content; any other
                // layout makes these casts throw.
                StatusBarItem sbItem = (StatusBarItem)TestStatusBar.Items[0];
                TextBlock txtCount = (TextBlock)sbItem.Content;
                txtCount.Text = sText;
            }));
        }
        //Hàm init lại. 
        public void InitAllControl()
        {
            //clear items
            ComboBox_Servers.Items.Clear();
            ComboBox_DBs_Backup.Items.Clear();
            ComboBox_DBs_Restore.Items.Clear();
            // Clearing both paths also disables Backup and Restore until new files are picked.
            TextBox_PathFile_Backup.Text = TextBox_PathFile_Restore.Text = string.Empty;
            CheckBox_Network.IsChecked = false;
            CheckBox_Zip.IsChecked = false;
            // SQL authentication is checked by default after every reset, and the password is
            // cleared with it.
            CheckBox_SQLAuthenticate.IsChecked = true;
            TextBox_Password.Password = string.Empty;
        }
    }
}
