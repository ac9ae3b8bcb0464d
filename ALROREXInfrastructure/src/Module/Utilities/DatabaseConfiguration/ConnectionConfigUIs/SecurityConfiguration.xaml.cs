/*
 * Code-behind for a WPF user control whose layout comes from its XAML. The constructor only loads
 * that markup.
 */
using System.Windows.Controls;

namespace ALROREX.Infrastructure.Module.Utilities.DatabaseConfiguration.ConnectionConfigUIs
{
    /// <summary>
    /// Interaction logic for SecurityConfiguration.xaml
    /// </summary>
    public partial class SecurityConfiguration : UserControl
    {
        public SecurityConfiguration()
        {
            InitializeComponent();
        }
    }
}
