/*
 * Shows the virtual keyboard for a test text box on a button click and listens for its Enter
 * event, which pops up the box's text.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace VKbrd
{
    /// <summary>
    /// Window1.xaml 的交互逻辑
    /// </summary>
    public partial class Window1 : Window
    {
        public Window1()
        {
            InitializeComponent();
            this.TextBox_Test.PreviewKeyUp += new KeyEventHandler(TextBox_Test_PreviewKeyUp);
        }

        void TextBox_Test_PreviewKeyUp(object sender, KeyEventArgs e)
        {

        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            VKeyboard.ShowKeyBoard(TextBox_Test);
            // Enter is subscribed only when CurrentKeyboard is non-null after ShowKeyBoard.
            if (VKeyboard.CurrentKeyboard != null) VKeyboard.CurrentKeyboard.Enter += new RoutedEventHandler(CurrentKeyboard_Enter);
        }

        void CurrentKeyboard_Enter(object sender, RoutedEventArgs e)
        {
            VKeyboard vbrd = sender as VKeyboard;
            if (vbrd != null)
            {
                TextBox txtBox = vbrd.Client as TextBox;
                // Only a keyboard whose client is this test box triggers the message; any other
                // sender or client is ignored.
                if (txtBox == this.TextBox_Test)
                {
                    MessageBox.Show(txtBox.Text);
                }
            }
        }
    }
}
