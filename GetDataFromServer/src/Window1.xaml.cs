/*
 * Window whose buttons open a GetUser window to copy login users, or start GetDataFromServerEngine
 * and then signal it.
 */
using System.Windows;


namespace GetDataFromServer
{
    /// <summary>
    /// Interaction logic for Window1.xaml
    /// </summary>
    public partial class Window1 : Window
    {
        public Window1()
        {
            InitializeComponent();
            this.Loaded += new RoutedEventHandler(Window1_Loaded);
        }

        #region event handle

        void Window1_Loaded(object sender, RoutedEventArgs e)
        {

        }

        private void Button_Inventory_Click(object sender, RoutedEventArgs e)
        {

        }
        private void Button_User_Click(object sender, RoutedEventArgs e)
        {
            // Each click opens a new, non-modal GetUser window, so the user copy runs again in
            // each one.
            GetUser gU = new GetUser();
            gU.Show();
          
        }

        private void Button_ChangeStock_Click(object sender, RoutedEventArgs e)
        {
           
        }

        private void Button_GetData_Click(object sender, RoutedEventArgs e)
        {
            // StartEngine runs before SignalEngine. The status line is set first to a preparing
            // message, then to the server connection string.
            GetDataFromServerEngineNotifier.SetStatusError("Chuẩn bị lấy dữ liệu");
            GetDataFromServerEngine.StartEngine();
            GetDataFromServerEngineNotifier.SetStatusError(ServerConfigInfo.ServerConfig.Instance.connectionString);
            GetDataFromServerEngine.SignalEngine();
        }
        #endregion
    }
}
