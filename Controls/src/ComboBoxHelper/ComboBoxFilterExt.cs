using System.Windows;

namespace Controls.ComboBoxHelper
{
    /// <summary>
    /// Marks the combo box that has the focus, so that among synchronised combo boxes only the one
    /// the user works in passes its selection on.
    /// </summary>
    public static class ComboBoxFilterExt
    {
        public static readonly DependencyProperty IsFocusingProperty =
            DependencyProperty.RegisterAttached("IsFocusing", typeof(bool), typeof(ComboBoxFilterExt), new PropertyMetadata(false));

        public static bool GetIsFocusing(DependencyObject obj)
        {
            return (bool)obj.GetValue(IsFocusingProperty);
        }

        public static void SetIsFocusing(DependencyObject obj, bool value)
        {
            obj.SetValue(IsFocusingProperty, value);
        }
    }
}
