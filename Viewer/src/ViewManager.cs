using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using Assergs.Windows;
using DBMLHelper;
using MultiLangHelper;

namespace Viewer
{
    /// <summary>
    /// Opens and closes the program's screens. The main window registers its dock panel once;
    /// ShowView then hosts each screen in a tool window there, one window per screen key, and
    /// ShowPopup hosts a screen in a window of its own over the main window.
    /// </summary>
    public static class ViewManager
    {
        #region Đăng ký

        private static Window MainWindow;
        private static ToolWindowDockPanel Container;

        /// <summary>
        /// Screens shown before Register (the main window may open one in its constructor, before
        /// it is loaded): view, Vietnamese and English titles, key. Register shows them.
        /// </summary>
        private static readonly List<Tuple<IView, string, string, string>> PendingViews = new List<Tuple<IView, string, string, string>>();

        /// <summary>
        /// Every menu shows its screen through here; screens shown before this runs are held and
        /// shown now, in the order they were asked for.
        /// </summary>
        public static void Register(Window mainWindow, ToolWindowDockPanel container)
        {
            MainWindow = mainWindow;
            Container = container;

            var pending = PendingViews.ToList();
            PendingViews.Clear();
            foreach (var p in pending)
                ShowView(p.Item1, p.Item2, p.Item3, p.Item4);
        }

        #endregion

        #region View

        /// <summary>
        /// When true, each screen opened by ShowView is written to the LogUserOpenView table with
        /// its open and close time.
        /// </summary>
        public static bool SaveLogOpenView = false;

        /// <summary>
        /// Key of each open tool window, and the log row written for it.
        /// </summary>
        private static readonly Dictionary<ToolWindow, string> ViewKeys = new Dictionary<ToolWindow, string>();
        private static readonly Dictionary<ToolWindow, long> ViewLogIds = new Dictionary<ToolWindow, long>();

        public static void ShowView(IView view, string sTitle, string sKey)
        {
            ShowView(view, sTitle, sTitle, sKey);
        }

        /// <summary>
        /// Shows the screen in a tool window titled in the current language. A screen already open
        /// (the same object, or the same key) is brought to the front instead of opened twice.
        /// </summary>
        public static void ShowView(IView view, string sTitle_vi, string sTitle_en, string sKey)
        {
            if (Container == null)
            {
                // Not registered yet: Register shows it.
                PendingViews.Add(Tuple.Create(view, sTitle_vi, sTitle_en, sKey));
                return;
            }

            ToolWindow window = FindToolWindow(view as DependencyObject) ?? FindToolWindow(sKey);
            if (window == null)
            {
                string sTitle = LangHelper.CurrentLang == eLang.English ? sTitle_en : sTitle_vi;
                window = new ToolWindow { Header = sTitle, Content = view };
                ViewKeys[window] = sKey;

                long? logId = LogOpenView(view, sTitle);
                if (logId.HasValue) ViewLogIds[window] = logId.Value;
            }
            Container.ShowWindow(window);
        }

        /// <summary>
        /// Closes the tool window or popup that holds the view. The view may also be any element
        /// inside the screen, such as its command bar.
        /// </summary>
        public static void CloseView(IView view)
        {
            var element = view as DependencyObject;
            if (element == null) return;

            ToolWindow window = FindToolWindow(element);
            if (window != null)
            {
                Container.Children.Remove(window);
                // The screen object may be shown again later, so it is let go of its window.
                window.Content = null;
                ViewKeys.Remove(window);

                long logId;
                if (ViewLogIds.TryGetValue(window, out logId))
                {
                    ViewLogIds.Remove(window);
                    LogCloseView(logId);
                }
            }
            else ClosePopup(element);
        }

        private static ToolWindow FindToolWindow(string sKey)
        {
            if (Container == null || sKey == null) return null;
            return ViewKeys.Where(k => k.Value == sKey && Container.Children.Contains(k.Key))
                .Select(k => k.Key).FirstOrDefault();
        }

        private static ToolWindow FindToolWindow(DependencyObject element)
        {
            if (Container == null) return null;
            for (DependencyObject d = element; d != null; d = GetParent(d))
            {
                var window = d as ToolWindow;
                if (window != null && Container.Children.Contains(window)) return window;
            }
            return null;
        }

        private static DependencyObject GetParent(DependencyObject d)
        {
            return LogicalTreeHelper.GetParent(d) ?? (d is Visual ? VisualTreeHelper.GetParent(d) : null);
        }

        #endregion

        #region Popup

        /// <summary>
        /// The popup windows opened here, by the view they hold.
        /// </summary>
        private static readonly Dictionary<UIElement, Window> Popups = new Dictionary<UIElement, Window>();

        public static void ShowPopup(UIElement view)
        {
            ShowPopup(view, WindowState.Normal);
        }

        public static void ShowPopup(UIElement view, WindowState windowState)
        {
            ShowPopup(view, windowState, WindowStartupLocation.CenterOwner);
        }

        public static void ShowPopup(UIElement view, WindowState windowState, WindowStartupLocation startupLocation)
        {
            ShowPopup(view, string.Empty, windowState, startupLocation);
        }

        public static void ShowPopup(UIElement view, string sTitle, WindowState windowState, WindowStartupLocation startupLocation)
        {
            ShowPopup(view, sTitle, windowState, startupLocation, false);
        }

        /// <summary>
        /// Shows the view in its own window, owned by the main window. Unless isModal, the call
        /// returns at once and the view closes itself through ClosePopup; a modal popup returns
        /// when it is closed. A view whose popup is still open is brought to the front.
        /// </summary>
        public static void ShowPopup(UIElement view, string sTitle, WindowState windowState, WindowStartupLocation startupLocation, bool isModal)
        {
            if (view == null) return;

            Window window;
            if (Popups.TryGetValue(view, out window))
            {
                window.Activate();
                return;
            }

            window = new Window
            {
                Title = sTitle ?? string.Empty,
                Content = view,
                WindowState = windowState,
                WindowStartupLocation = startupLocation,
                SizeToContent = windowState == WindowState.Normal ? SizeToContent.WidthAndHeight : SizeToContent.Manual
            };
            if (MainWindow != null && MainWindow.IsLoaded) window.Owner = MainWindow;

            Popups[view] = window;
            window.Closed += (s, e) =>
            {
                Popups.Remove(view);
                // Let go of the view so it can be shown again.
                window.Content = null;
            };

            if (isModal) window.ShowDialog();
            else window.Show();
        }

        /// <summary>
        /// Closes the popup that holds the view (or an element inside it). Windows not opened by
        /// ShowPopup, such as the main window, are left open.
        /// </summary>
        public static void ClosePopup(DependencyObject view)
        {
            if (view == null) return;
            Window window = Window.GetWindow(view);
            if (window != null && Popups.ContainsValue(window))
                window.Close();
        }

        #endregion

        #region Kết quả cập nhật

        /// <summary>
        /// Tells the result of a delete; objectType names the kind of record, objectName the record.
        /// </summary>
        public static void ShowResult_Delete(string objectType, object objectName, bool result)
        {
            if (result) MessageBoxHelper.ShowMessageBox_DeleteSucc(Text_Object(objectType, objectName));
            else MessageBoxHelper.ShowMessageBox_DeleteFail(Text_Object(objectType, objectName));
        }

        public static void ShowResult_Insert(string objectType, object objectName, bool result)
        {
            if (result) MessageBoxHelper.ShowMessageBox_InsertSucc(Text_Object(objectType, objectName));
            else MessageBoxHelper.ShowMessageBox_InsertFail(Text_Object(objectType, objectName));
        }

        public static void ShowResult_Update(string objectType, object objectName, bool result)
        {
            if (result) MessageBoxHelper.ShowMessageBox_UpdateSucc(Text_Object(objectType, objectName));
            else MessageBoxHelper.ShowMessageBox_UpdateFail(Text_Object(objectType, objectName));
        }

        /// <summary>
        /// "Kho Kho chính"; an empty record name leaves the kind alone.
        /// </summary>
        internal static string Text_Object(string objectType, object objectName)
        {
            string sName = objectName == null ? string.Empty : objectName.ToString().Trim();
            string sType = (objectType ?? string.Empty).Trim();
            return sName.Length == 0 ? sType : sType + " " + sName;
        }

        #endregion

        #region Ghi log mở màn hình

        /// <summary>
        /// Writes the opened screen to LogUserOpenView and returns the new row's id; null when
        /// logging is off or the row could not be written.
        /// </summary>
        private static long? LogOpenView(IView view, string sTitle)
        {
            if (!SaveLogOpenView) return null;
            Data.CreateTableFirst.CreateTable_LogUserOpenView();
            try
            {
                using (var connection = new SqlConnection(DataConfigurations.SQLServerAddress))
                using (var cmd = new SqlCommand(
                    "INSERT INTO LogUserOpenView (UserId, ViewType, ViewTitle, ComputerName, TimeOpen) " +
                    "VALUES (0, @ViewType, @ViewTitle, @ComputerName, @TimeOpen); " +
                    "SELECT CAST(SCOPE_IDENTITY() AS bigint);", connection))
                {
                    cmd.Parameters.AddWithValue("@ViewType", view.GetType().FullName);
                    cmd.Parameters.AddWithValue("@ViewTitle", (object)sTitle ?? DBNull.Value);
                    cmd.Parameters.AddWithValue("@ComputerName", Environment.MachineName);
                    cmd.Parameters.AddWithValue("@TimeOpen", DateTime.Now);
                    connection.Open();
                    return (long)cmd.ExecuteScalar();
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.Message);
                return null;
            }
        }

        private static void LogCloseView(long logId)
        {
            try
            {
                using (var connection = new SqlConnection(DataConfigurations.SQLServerAddress))
                using (var cmd = new SqlCommand(
                    "UPDATE LogUserOpenView SET TimeClose = @TimeClose WHERE LogUserOpenVew = @Id", connection))
                {
                    cmd.Parameters.AddWithValue("@TimeClose", DateTime.Now);
                    cmd.Parameters.AddWithValue("@Id", logId);
                    connection.Open();
                    cmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.Message);
            }
        }

        #endregion
    }
}
