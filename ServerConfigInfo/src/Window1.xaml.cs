/*
 * Code-behind for the main window; it binds the info grid to the shared configuration instance.
 */
using System.Windows;
using System.Windows.Automation;
using System.Windows.Controls;
using SuperMartConfig;
using ServerConfigInfo.LinQ2SQL;
using System.Data.SqlClient;
using XMLDataSerializer;
using FileFolder;
using DBMLHelper;
using SuperMarkNetworkShared.Data;
using System.Linq.Expressions;

namespace ServerConfigInfo
{
    /// <summary>
    /// Interaction logic for Window1.xaml
    /// </summary>
    public partial class Window1 : Window
    {
        public Window1()
        {
            InitializeComponent();

            // Bindings inside Grid_Info resolve against the SuperMartConfig configuration
            // singleton.
            Grid_Info.DataContext = SuperMartConfig.Config.Instance;
        }
    }
}
