/*
 * Code-behind for a ComboBox subclass; its constructor only loads the XAML-defined content.
 */
using System.Windows.Controls;

namespace ALROREX.Infrastructure.Module.Utilities.Filter
{
    /// <summary>
    /// Interaction logic for ComboWithCheckListFilterControl.xaml
    /// </summary>
    public partial class ComboWithCheckListFilterControl : ComboBox
    {
        public ComboWithCheckListFilterControl()
        {
            InitializeComponent();
        }
    }
}
