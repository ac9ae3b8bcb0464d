using System.Data.SqlClient;
using System.Windows;

namespace DBMLHelper.View
{
    /// <summary>
    /// Asks for the SQL Server connection when ConfigData.dat is missing or does not connect.
    /// A connection that opens is written, encrypted, to DataConfigurations.ConfigPathFile.
    /// </summary>
    public partial class ConfigSystem : Window
    {
        public ConfigSystem()
        {
            InitializeComponent();
        }

        private void Button_Save_Click(object sender, RoutedEventArgs e)
        {
            SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder();
            builder.DataSource = TextBox_Server.Text.Trim();
            builder.InitialCatalog = TextBox_Database.Text.Trim();
            if (string.IsNullOrEmpty(TextBox_User.Text.Trim()))
                builder.IntegratedSecurity = true;
            else
            {
                builder.UserID = TextBox_User.Text.Trim();
                builder.Password = PasswordBox_Password.Password;
            }
            string sConnection = builder.ConnectionString;

            // Connection shows the reason in a message box when it fails.
            if (!DataConfigurations.Connection(sConnection, true))
                return;

            System.IO.File.WriteAllText(DataConfigurations.ConfigPathFile, DataConfigurations.Encrypt(sConnection));
            this.Close();
        }
    }
}
