/*
 * Code-behind for a WPF user control; its constructor only loads the XAML-defined content.
 */
using System.Windows.Controls;

namespace ALROREX.Infrastructure.Module.Utilities.DatabaseConfiguration.ConnectionConfigUIs
{
    /// <summary>
    /// Interaction logic for MySQLConfiguration.xaml
    /// </summary>
    public partial class MySQLConfiguration : UserControl
    {
        public MySQLConfiguration()
        {
            InitializeComponent();
        }
    }
}
