using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace VKbrd
{
    /// <summary>
    /// Shows the touch keyboard under a text box and tells the caller when its Enter key is pressed.
    /// </summary>
    public class VKeyboard
    {
        private KBTouch touch;

        /// <summary>
        /// The keyboard last shown; null once it is closed.
        /// </summary>
        public static VKeyboard CurrentKeyboard { get; private set; }

        /// <summary>
        /// The control the keys type into.
        /// </summary>
        public Control Client { get; private set; }

        /// <summary>
        /// Raised with this keyboard as sender when its Enter key is pressed.
        /// </summary>
        public event RoutedEventHandler Enter;

        public static void ShowKeyBoard(TextBox textBox)
        {
            VKeyboard keyboard = new VKeyboard();
            keyboard.Client = textBox;
            CurrentKeyboard = keyboard;
            // KBTouch shows itself below the text box.
            keyboard.touch = new KBTouch(textBox);
            keyboard.touch.Button_Enter.PreviewMouseLeftButtonDown += keyboard.Button_Enter_PreviewMouseLeftButtonDown;
            keyboard.touch.Closed += keyboard.Touch_Closed;
        }

        private void Button_Enter_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (Enter != null) Enter(this, e);
        }

        private void Touch_Closed(object sender, System.EventArgs e)
        {
            if (CurrentKeyboard == this) CurrentKeyboard = null;
        }
    }
}
