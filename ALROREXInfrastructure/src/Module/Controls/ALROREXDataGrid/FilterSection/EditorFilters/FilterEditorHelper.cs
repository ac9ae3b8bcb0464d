/*
 * Extension for combo boxes that collapses the inner text box and content presenter found among
 * the control's children, leaving its other parts visible.
 */
using System.Windows.Controls;
using ALROREX.Infrastructure.Module.Utilities.Dependency;


namespace ALROREX.Infrastructure.Module.Controls.ALROREXDataGrid.FilterSection.EditorFilters
{
    public static class FilterEditorHelper
    {
      

        public static void ShowToggle(this ComboBox comboBox)
        {
            ComboBox cbx = comboBox;
            // A missing child leaves that part as it was.
            TextBox tbx = DependencyHelper.FindChildControl<TextBox>(cbx);

            if (tbx != null)
                tbx.Visibility = System.Windows.Visibility.Collapsed;

            ContentPresenter cpt = DependencyHelper.FindChildControl<ContentPresenter>(cbx);
            if (cpt != null)
                cpt.Visibility = System.Windows.Visibility.Collapsed;
        }

    }
}
