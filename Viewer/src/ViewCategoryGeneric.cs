using System;
using System.Windows;
using Assergs.Windows.Controls;
using Viewer.UserControls;
using XceedGrid;

namespace Viewer
{
    /// <summary>
    /// Controller for the list-and-detail screens that implement IViewCategory&lt;T, TInfo&gt;. It
    /// works as ViewCategory_1_2: a grid summary, a detail panel and a command bar kept in step with
    /// the view/new/edit state.
    /// </summary>
    public class ViewCategory<T, TInfo> : ViewCategory_1_2<T, TInfo>
    {
        public ViewCategory(
            UIElement uiOwner,
            IViewCategory<T, TInfo> view,
            XceedDataGrid summary,
            FrameworkElement detail,
            View_Command_1 command,
            Func<TInfo, long> getId,
            ControlLocker controlLocker_Master,
            ControlLocker controlLocker_Detail)
            : base(uiOwner, view, summary, detail, command, getId, controlLocker_Master, controlLocker_Detail)
        {
        }

        public ViewCategory(
            UIElement uiOwner,
            IViewCategory<T, TInfo> view,
            XceedDataGrid summary,
            FrameworkElement detail,
            View_Command_1 command,
            Func<TInfo, long> getId,
            params ControlLocker[] controlLockers)
            : base(uiOwner, view, summary, detail, command, getId, controlLockers)
        {
        }
    }
}
