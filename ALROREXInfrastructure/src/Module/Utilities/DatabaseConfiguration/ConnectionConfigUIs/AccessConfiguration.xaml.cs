/*
 * Code-behind for a WPF user control whose constructor only loads the content defined in its XAML
 * through InitializeComponent.
 */
using System.Windows;
using System.Windows.Controls;

namespace ALROREX.Infrastructure.Module.Utilities.DatabaseConfiguration.ConnectionConfigUIs
{
    /// <summary>
    /// AccessConfiguration.xaml 的交互逻辑
    /// </summary>
    public partial class AccessConfiguration : UserControl
    {
        public AccessConfiguration()
        {
            InitializeComponent();
        }
    }
}
