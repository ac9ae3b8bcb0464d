using System.Windows;
using Xceed.Wpf.DataGrid;
using Xceed.Wpf.DataGrid.Views;
using Xceed.Wpf.DataGrid.Converters;

namespace XceedGrid
{
    // Class nay suat hien de phuc vu muc dichs IsDirty. sau nay muon mo rong them co the su dung. Hien tai ch la dieu kien
    public class XceedRow : DataRow
    {
        /// <summary>
        /// Attached flag that marks a row as having been edited; XceedDataGrid sets and clears it
        /// from its edit events. Defaults to false.
        /// </summary>
        public static readonly DependencyProperty IsDirtyProperty =
           DependencyProperty.RegisterAttached("IsDirty", typeof(bool),
           typeof(XceedRow), new UIPropertyMetadata(false));

        public static bool GetIsDirty(DependencyObject obj)
        {
            return (bool)obj.GetValue(IsDirtyProperty);
        }

        public static void SetIsDirty(DependencyObject obj, bool value)
        {
            obj.SetValue(IsDirtyProperty, value);
        }

    }
}
