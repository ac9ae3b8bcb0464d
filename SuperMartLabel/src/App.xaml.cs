/*
 * Application startup handler that calls the Xceed helper's license initialization each time this
 * handler runs.
 */
using System.Windows;
using XceedHelper;

namespace SuperMartLabel
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
        private void Application_Startup(object sender, StartupEventArgs e)
        {
            XceedHelper.XceedHelper.InitializeLicense();
        }
    }
}
