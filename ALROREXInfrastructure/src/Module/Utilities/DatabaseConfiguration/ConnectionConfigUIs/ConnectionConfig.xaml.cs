/*
 * Provides a WPF user control for choosing a database connection mode, editing the matching
 * settings object, testing the connection, and loading or saving settings through a
 * DBConfigurationHandler. On its first Loaded event it binds DBConfiguration one-way to
 * ConnectionConfigMode through a converter. After that, changing the mode is the only way this
 * class replaces the settings object. The Load button sets the mode first and then copies the
 * stored values into the object the binding produced. Save and Test act on that same object.
 */
using System;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows;

namespace ALROREX.Infrastructure.Module.Utilities.DatabaseConfiguration.ConnectionConfigUIs
{
    /// <summary>
    /// Interaction logic for ConnectionConfig.xaml
    /// </summary>
    public partial class ConnectionConfig : UserControl
    {
        /// <summary>
        /// Guards against repeated Loaded events, which WPF raises again when the control re-enters
        /// the visual tree, so the binding is created only once.
        /// </summary>
        bool IsFirstLoaded = false;

        public ConnectionConfig()
        {
            InitializeComponent();
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            if (!IsFirstLoaded)
            {
                IsFirstLoaded = true;
                // Until this binding exists, DBConfiguration keeps its default of null; the button
                // handlers check for that.
                Binding binding = new Binding(ConnectionConfigModeProperty.Name)
                {
                    Source = this,
                    Converter = new ConfigModeEnumToDBConfigurationConverter(),
                    Mode = BindingMode.OneWay
                };
                // SetBinding bypasses the protected CLR setter; a later local SetValue on
                // DBConfigurationProperty would replace this binding.
                SetBinding(DBConfigurationProperty, binding);
            }
        }

        public static readonly DependencyProperty ConnectionConfigModeProperty =
            DependencyProperty.Register(
            "ConnectionConfigMode", typeof(ConnectionConfigModeEnum), typeof(ConnectionConfig),
            new UIPropertyMetadata(ConnectionConfigModeEnum.MySql));

        public ConnectionConfigModeEnum ConnectionConfigMode
        {
            set { SetValue(ConnectionConfigModeProperty, value); }
            get { return (ConnectionConfigModeEnum)GetValue(ConnectionConfigModeProperty); }
        }

        #region DBConfiguration 属性

        /// <summary>
        /// Driven by the binding set up in UserControl_Loaded; the setter stays protected so
        /// outside code cannot detach it.
        /// </summary>
        public static readonly DependencyProperty DBConfigurationProperty =
            DependencyProperty.Register("DBConfiguration", typeof(DBConfiguration), 
            typeof(ConnectionConfig), new UIPropertyMetadata(null));

        public DBConfiguration DBConfiguration
        {
            get { return (DBConfiguration)GetValue(DBConfigurationProperty); }
            protected set { SetValue(DBConfigurationProperty, value); }
        }
        #endregion

        #region IsFixMode 属性

        public static readonly DependencyProperty IsFixModeProperty =
            DependencyProperty.Register("IsFixMode", typeof(Boolean), typeof(ConnectionConfig), new UIPropertyMetadata(false));

        public bool IsFixMode
        {
            get
            {
                return ((Boolean)(GetValue(IsFixModeProperty)));
            }
            set
            {
                SetValue(IsFixModeProperty, value);
            }
        }
        #endregion

        /// <summary>
        /// TestConnection catches every exception and reports false, so the user only ever sees
        /// "Success!" or "Fail!".
        /// </summary>
        private void Button_TestConnection_Click(object sender, RoutedEventArgs e)
        {
            if (DBConfiguration != null)
            {
                MessageBox.Show(DBConfiguration.TestConnection() ? "Success!" : "Fail!");
            }
        }

        #region DBConfigurationHandler 属性

        /// <summary>
        /// Created lazily on first access with the parameterless constructor, so it uses
        /// DefaultFilePath as it stood at that moment.
        /// </summary>
        DBConfigurationHandler dbConfigurationHandler;
        DBConfigurationHandler DBConfigurationHandler
        {
            get
            {
                if (dbConfigurationHandler == null)
                    dbConfigurationHandler = new DBConfigurationHandler();
                return dbConfigurationHandler;
            }
        }
        #endregion

        private void Button_Load_Click(object sender, RoutedEventArgs e)
        {
            var dbConfig = DBConfigurationHandler.Load();
            if (dbConfig != null)
            {
                // A null mode means the stored object matches no known mode, and then nothing is
                // changed.
                var mode = ConnectionConfigModeHelper.GetConnectionConfigModeEnum(dbConfig);
                if (mode != null)
                {
                    // The mode is set before Apply so the binding can swap DBConfiguration to the
                    // converter's object for this mode, which then receives the loaded values.
                    ConnectionConfigMode = mode.Value;
                    DBConfiguration.Apply(dbConfig);
                }
            }
        }

        private void Button_Save_Click(object sender, RoutedEventArgs e)
        {
            if (DBConfiguration != null)
            {
                DBConfigurationHandler.Save(DBConfiguration);
            }
        }
    }
}
