/*
 * Window for editing backup settings: once loaded it binds to the shared BackupDatabaseConfig
 * instance, Save calls BackupDatabaseConfig.Save, and Exit closes the window without saving.
 */
using System.Windows;

namespace AutoBackupDatabase
{
    public partial class BackupConfig : Window
    {
        public BackupConfig()
        {
            InitializeComponent();
            this.Loaded += new RoutedEventHandler(BackupConfig_Loaded);
        }

        void BackupConfig_Loaded(object sender, RoutedEventArgs e)
        {
            DataContext = BackupDatabaseConfig.Instance;
        }

        private void Button_Exit_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void Button_Save_Click(object sender, RoutedEventArgs e)
        {
            BackupDatabaseConfig.Save();
        }
    }
}
