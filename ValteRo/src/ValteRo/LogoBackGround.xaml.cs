using System.Windows;
using System.Windows.Controls;

namespace ValteRo
{
    /// <summary>
    /// Interaction logic for LogoBackGround.xaml
    /// </summary>
    public partial class LogoBackGround : UserControl
    {
        /// <summary>
        /// Builds the control from LogoBackGround.xaml.
        /// </summary>
        public LogoBackGround()
        {
            InitializeComponent();
        }
    }
}
