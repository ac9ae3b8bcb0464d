using System.Windows;

namespace ServerConfigInfo
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
        /// <summary>
        /// Runs when the application starts; it currently does nothing.
        /// </summary>
        private void Application_Startup(object sender, StartupEventArgs e)
        {

        }
    }
}
