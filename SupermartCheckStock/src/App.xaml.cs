/*
 * Starts the WPF application: Main builds the App, sets Window1.xaml as the startup window and
 * runs it.
 */
using System;
using System.Windows;

namespace SupermartCheckStock {

    public class App : Application {

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void InitializeComponent() {
            this.StartupUri = new System.Uri("Window1.xaml", System.UriKind.Relative);
        }

        /// <summary>
        /// Application Entry Point.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.STAThreadAttribute()]
        public static void Main() {
            App app = new App();
            // Must come before Run so the first window is known when startup completes.
            app.InitializeComponent();
            app.Run();
        }
    }
}
