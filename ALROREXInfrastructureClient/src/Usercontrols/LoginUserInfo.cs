using System.Windows;
using System.Windows.Controls;

namespace ALROREX.Infrastructure.Client.Usercontrols
{
    /// <summary>
    /// Shows the logged-in user in the menu bar: the display name as text, the description as tool
    /// tip.
    /// </summary>
    public class LoginUserInfo : TextBlock
    {
        public LoginUserInfo()
        {
            VerticalAlignment = VerticalAlignment.Center;
            Margin = new Thickness(5, 0, 5, 0);
        }

        public string DisplayName
        {
            get { return Text; }
            set { Text = value; }
        }

        public string Tooltip
        {
            get { return ToolTip as string; }
            set { ToolTip = value; }
        }
    }
}
