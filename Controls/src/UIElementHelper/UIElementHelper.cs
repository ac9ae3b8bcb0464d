using System.Windows;
using System.Windows.Controls;

namespace Controls.UIElementHelper
{
    public static class UIElementHelper
    {
        /// <summary>
        /// Chọn toàn bộ text nếu là textbox
        /// </summary>
        /// <param name="uiElement"></param>
        public static void SelectAll(this UIElement uiElement)
        {
            if (uiElement is TextBox)
            {
                ((TextBox)uiElement).SelectAll();
            }
        }
    }
}
