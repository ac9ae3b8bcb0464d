using System;
using System.Windows;

namespace ALROREX.Infrastructure.Interface
{
    public static class ALROREX_UserControlExtension
    {
        /// <summary>
        /// Locks (disables) or unlocks the element of that name in the view.
        /// </summary>
        public static void UILock(this ALROREX_UserControl control, bool bLock, string ElementName)
        {
            UIElement element = (control.FindName(ElementName) ?? LogicalTreeHelper.FindLogicalNode(control, ElementName)) as UIElement;
            if (element == null)
                throw new Exception("No element named '" + ElementName + "' to lock in " + control.ID);
            element.IsEnabled = !bLock;
        }
    }
}
