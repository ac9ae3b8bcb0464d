/*
 * Main window with two button handlers, each opening a new non-modal window that hosts a TemKe or
 * TemHangHoa control.
 */
using System.Windows;
using System.Windows.Controls;

namespace SuperMartLabel
{
    /// <summary>
    /// Interaction logic for Window1.xaml
    /// </summary>
    public partial class Window1 : Window
    {
        public Window1()
        {
            InitializeComponent();
        }

        private void Button_InTemKe_Click(object sender, RoutedEventArgs e)
        {
            Window w = new Window() { Title = "In tem kệ" };
            w.Content = new TemKe();
            // Show, unlike ShowDialog, returns at once, so repeated clicks open additional
            // independent windows.
            w.Show();
        }

        private void Button_InTemHangHoa_Click(object sender, RoutedEventArgs e)
        {
            Window w = new Window() { Title = "In tem hàng hóa" };
            w.Content = new TemHangHoa();
            w.Show();
        }
    }
}
