// Stand-in for Assergs.Windows (ribbon and Office-style window library) by Assergs, which no package registry here serves: only what this project calls.
using System.Windows;

namespace Assergs.Windows
{
    /// <summary>Shows the message in the framework's message box.</summary>
    public static class MessageBox
    {
        public static MessageBoxResult Show(string messageBoxText)
        {
            return System.Windows.MessageBox.Show(messageBoxText);
        }
    }
}
