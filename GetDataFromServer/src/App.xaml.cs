/*
 * At startup, initializes the Xceed license and subscribes to UI dispatcher exceptions, which are
 * shown as an error status instead of crashing the app.
 */
using System.Windows;
using System.Windows.Threading;
using ThreadHelper;
using XceedHelper;

namespace GetDataFromServer
{
    public partial class App : Application
    {
        private void Application_Startup(object sender, StartupEventArgs e)
        {
            XceedHelper.XceedHelper.InitializeLicense();

            this.Dispatcher.UnhandledException += new DispatcherUnhandledExceptionEventHandler(Dispatcher_UnhandledException);
        }

        private static void Dispatcher_UnhandledException(object sender, DispatcherUnhandledExceptionEventArgs e)
        {
            // The status update goes through Runner.RunInMainThread rather than being set
            // directly.
            Runner.RunInMainThread(() =>
            {
                GetDataFromServerEngineNotifier.SetStatusError(e.Exception.Message);
            });

            // Marking the exception handled stops WPF from shutting the application down.
            e.Handled = true;
        }
    }
}
