using System;
using System.Windows;
using System.Windows.Threading;
using ThreadHelper;
using Viewer;

namespace SuperMartShared.Utilities
{
    /// <summary>
    /// Opens function screens and reports either as tool windows of the main window or as popups,
    /// as the program's configuration says, and closes them again whichever way they were opened.
    /// </summary>
    public static class ViewerHelper
    {
        /// <summary>
        /// Read on each call: true shows function screens in the main window, otherwise they open
        /// as popups. Unset counts as false.
        /// </summary>
        public static Func<bool> FFunctionShowInView;

        /// <summary>
        /// Read on each call: true shows reports in the main window, otherwise they open as
        /// maximized popups. Unset counts as false.
        /// </summary>
        public static Func<bool> FReportShowInView;

        public static void ShowFunction(IView view, string sTitle_vi, string sTitle_en, string sKey)
        {
            Show(view, sTitle_vi, sTitle_en, sKey, FFunctionShowInView, WindowState.Normal);
        }

        public static void ShowReport(IView view, string sTitle_vi, string sTitle_en, string sKey)
        {
            Show(view, sTitle_vi, sTitle_en, sKey, FReportShowInView, WindowState.Maximized);
        }

        /// <summary>
        /// Closes the screen's tool window or popup.
        /// </summary>
        public static void CloseFunction(this IView view)
        {
            ViewManager.CloseView(view);
        }

        public static void CloseReport(this IView view)
        {
            ViewManager.CloseView(view);
        }

        /// <summary>
        /// Runs a screen's set-up once WPF has finished loading and laying it out, so the set-up can
        /// use sizes, focus and the generated containers of its lists.
        /// </summary>
        public static void ViewLoadAction(this FrameworkElement view, Action action)
        {
            if (action == null) return;
            view.RunAfterUIAction(action, DispatcherPriority.Loaded);
        }

        private static void Show(IView view, string sTitle_vi, string sTitle_en, string sKey, Func<bool> fShowInView, WindowState popupState)
        {
            if (fShowInView != null && fShowInView())
                ViewManager.ShowView(view, sTitle_vi, sTitle_en, sKey);
            else
                ViewManager.ShowPopup(view as UIElement,
                    MultiLangHelper.LangHelper.CurrentLang == MultiLangHelper.eLang.English ? sTitle_en : sTitle_vi,
                    popupState, WindowStartupLocation.CenterOwner);
        }
    }
}
