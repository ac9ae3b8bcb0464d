using System.Windows;

namespace SupermartCheckStock
{
    /// <summary>
    /// Interaction logic for Window1.xaml
    /// </summary>
    public partial class Window1 : Window
    {
        public Window1()
        {
            // Loads the markup from Window1.xaml; named elements exist only after this call.
            InitializeComponent();
        }
    }
}
