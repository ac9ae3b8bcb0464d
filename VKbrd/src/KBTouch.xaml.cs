/*
 * Shows a touch keypad window that edits a caller's TextBox directly and places itself just below
 * a chosen element. The constructor snapshots the box's text, positions the window and shows it.
 * Each key press appends the button's Tag text to the box and mirrors the result into
 * TextBox_Quantity. ESC restores the snapshot and closes, Clear empties both boxes, and Enter
 * closes and keeps the edits.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace VKbrd
{
    public partial class KBTouch : Window
    {
        private TextBox textBox;
        private FrameworkElement textBoxPosition;
        /// <summary>
        /// Snapshot of the target's text when the keypad opened, restored by ESC.
        /// </summary>
        private string TextSave = null;
        private bool _IsShowDecimalLetter = false;

        public KBTouch(TextBox _textBox)
        {
            InitializeComponent();
            textBox = _textBox;
            TextSave = _textBox.Text;
            textBoxPosition = textBox;
            setPosition();
        }

        public KBTouch(TextBox _textBox, FrameworkElement showBelow)
        {
            InitializeComponent();
            textBox = _textBox;
            textBoxPosition = showBelow;
            TextSave = _textBox.Text;
            setPosition();
        }

        private double ScreenHeight
        {
            get { return SystemParameters.PrimaryScreenHeight; }
        }

        private void setPosition()
        {
            // This point is in the element's own coordinates, 2 units below its bottom edge.
            Point below = new Point(0d, textBoxPosition.ActualHeight + 2d);
            Point screenPoint = below;
            try
            {
                // If the element cannot be mapped to the screen, the element-relative point is
                // used unchanged as the window position.
                screenPoint = textBoxPosition.PointToScreen(below);
            }
            catch
            {
            }
            Left = screenPoint.X;
            Top = screenPoint.Y;
            // Flip above the element if the window would run past the primary screen. Example:
            // element top 900, height 30, window height 300, screen 1080 gives Top 932; 932+300 >
            // 1080, so Top becomes 598 and the window ends 2 units above the element.
            if (Top + this.Height > ScreenHeight)
            {
                Top -= this.Height + textBoxPosition.ActualHeight + 4d;
            }
            Show();
        }

        private string TextNum
        {
            get { return textBox.Text; }
            set { textBox.Text = value; }
        }

        public bool IsShowDecimalLetter
        {
            get { return _IsShowDecimalLetter; }
            set
            {
                _IsShowDecimalLetter = value;
                Button_DecimalLetter.Visibility = value ? Visibility.Visible : Visibility.Collapsed;
            }
        }

        private void Button_Number_Click(object sender, RoutedEventArgs e)
        {
        }

        private void RunButton(object sender)
        {
            Button button = sender as Button;
            string key = button.Tag as string;
            // This writes straight into the caller's TextBox, so each key press appears there at
            // once.
            TextNum += key;
            TextBox_Quantity.Text = TextNum;
        }

        private void Button_ESC_Click(object sender, RoutedEventArgs e)
        {
        }

        private void Button_Clear_Click(object sender, RoutedEventArgs e)
        {
        }

        private void Button_Enter_Click(object sender, RoutedEventArgs e)
        {
        }

        private void Button_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            RunButton(sender);
        }

        private void Button_ESC_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            TextNum = TextSave;
            Close();
        }

        private void Button_Clear_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            TextNum = string.Empty;
            TextBox_Quantity.Text = string.Empty;
        }

        private void Button_Enter_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            Close();
        }
    }
}
