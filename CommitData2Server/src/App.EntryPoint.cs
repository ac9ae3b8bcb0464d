/*
 * Starts the WPF application: Main creates the App, sets Window1.xaml as the startup window, and
 * runs the message loop on an STA thread.
 */
using System;
using System.Windows;

namespace CommitData2Server
{
    public class App : Application
    {
        /// <summary>
        /// InitializeComponent
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        public void InitializeComponent()
        {
            this.StartupUri = new System.Uri("Window1.xaml", System.UriKind.Relative);
        }

        /// <summary>
        /// Application Entry Point.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        [System.STAThreadAttribute()]
        public static void Main()
        {
            CommitData2Server.App app = new CommitData2Server.App();
            // Must come before Run so the startup window is known.
            app.InitializeComponent();
            app.Run();
        }
    }
}
