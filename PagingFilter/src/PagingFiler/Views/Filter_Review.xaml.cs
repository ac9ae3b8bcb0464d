/*
 * WPF user control that only loads the layout defined in its XAML.
 */
using System.Windows;
using System.Windows.Controls;



namespace PagingFiler.Views {
    public partial class Filter_Review : UserControl {
        public Filter_Review()
        {
            // Without this call, the control's XAML content is never created.
            this.InitializeComponent();
        }

    }

}
