using System.Windows;
using Microsoft.Win32;

namespace CommitData2Server
{
    /// <summary>
    /// Interaction logic for ConfigServer.xaml
    /// </summary>
    public partial class ConfigServer : Window
    {
        public ConfigServer()
        {
            // Builds the window from ConfigServer.xaml, which holds only an empty grid.
            InitializeComponent();
        }
    }
}
