using System.Windows;

namespace Viewer
{
    /// <summary>
    /// The message boxes every screen shows: plain notices, the delete question and the results of
    /// inserts, updates and deletes, and the apologies when a report file cannot be used. Messages
    /// given an owning view are shown over the window that hosts it.
    /// </summary>
    public static class MessageBoxHelper
    {
        private const string sCaption = "Thông báo";

        #region Thông báo

        public static MessageBoxResult ShowMessageBox(string message)
        {
            return ShowMessageBox(message, sCaption);
        }

        public static MessageBoxResult ShowMessageBox(string message, string caption)
        {
            return ShowMessageBox(message, caption, MessageBoxButton.OK);
        }

        /// <summary>
        /// Returns the button the user pressed, so YesNo questions can be asked through it.
        /// </summary>
        public static MessageBoxResult ShowMessageBox(string message, string caption, MessageBoxButton button)
        {
            return Show(null, message, caption, button, MessageBoxImage.None, MessageBoxResult.None);
        }

        public static MessageBoxResult ShowMessageBoxInfo(string message, string caption)
        {
            return Show(null, message, caption, MessageBoxButton.OK, MessageBoxImage.Information, MessageBoxResult.None);
        }

        #endregion

        #region Xóa

        /// <summary>
        /// Asks before deleting. objectType names the kind of record ("Kho", "Nhà cung cấp"...),
        /// objectName the record itself. Only Yes returns true; the default button is No.
        /// </summary>
        public static bool QuesionWhenDelete(string objectType, string objectName)
        {
            return Show(null, Text_QuesionWhenDelete(objectType, objectName), "Xác nhận xóa",
                MessageBoxButton.YesNo, MessageBoxImage.Question, MessageBoxResult.No) == MessageBoxResult.Yes;
        }

        public static void ShowMessageBox_DeleteSucc(string objectName)
        {
            ShowMessageBox_DeleteSucc(null, objectName);
        }

        public static void ShowMessageBox_DeleteSucc(IView owner, string objectName)
        {
            ShowResult(owner, Text_Result(sDelete, objectName, true), true);
        }

        public static void ShowMessageBox_DeleteFail(string objectName)
        {
            ShowMessageBox_DeleteFail(null, objectName);
        }

        public static void ShowMessageBox_DeleteFail(IView owner, string objectName)
        {
            ShowResult(owner, Text_Result(sDelete, objectName, false), false);
        }

        #endregion

        #region Thêm mới

        public static void ShowMessageBox_InsertSucc(string objectName)
        {
            ShowMessageBox_InsertSucc(null, objectName);
        }

        public static void ShowMessageBox_InsertSucc(IView owner, string objectName)
        {
            ShowResult(owner, Text_Result(sInsert, objectName, true), true);
        }

        public static void ShowMessageBox_InsertFail(string objectName)
        {
            ShowMessageBox_InsertFail(null, objectName);
        }

        public static void ShowMessageBox_InsertFail(IView owner, string objectName)
        {
            ShowResult(owner, Text_Result(sInsert, objectName, false), false);
        }

        #endregion

        #region Cập nhật

        public static void ShowMessageBox_UpdateSucc(string objectName)
        {
            ShowMessageBox_UpdateSucc(null, objectName);
        }

        public static void ShowMessageBox_UpdateSucc(IView owner, string objectName)
        {
            ShowResult(owner, Text_Result(sUpdate, objectName, true), true);
        }

        public static void ShowMessageBox_UpdateFail(string objectName)
        {
            ShowMessageBox_UpdateFail(null, objectName);
        }

        public static void ShowMessageBox_UpdateFail(IView owner, string objectName)
        {
            ShowResult(owner, Text_Result(sUpdate, objectName, false), false);
        }

        #endregion

        #region Xin lỗi

        public static void ShowSorryWhenError(string message)
        {
            Show(null, "Xin lỗi, có lỗi xảy ra: " + message, sCaption, MessageBoxButton.OK, MessageBoxImage.Error, MessageBoxResult.None);
        }

        public static void ShowSorryWhenErrorReport_Notfound(string reportFilePath)
        {
            Show(null, string.Format("Xin lỗi, không tìm thấy file báo cáo {0}", reportFilePath), sCaption,
                MessageBoxButton.OK, MessageBoxImage.Error, MessageBoxResult.None);
        }

        public static void ShowSorryWhenErrorReport_SubReport(string reportFilePath, string subReportName)
        {
            Show(null, string.Format("Xin lỗi, báo cáo {0} không có báo cáo con {1}", reportFilePath, subReportName), sCaption,
                MessageBoxButton.OK, MessageBoxImage.Error, MessageBoxResult.None);
        }

        #endregion

        #region Nội dung

        internal const string sInsert = "Thêm mới";
        internal const string sUpdate = "Cập nhật";
        internal const string sDelete = "Xóa";

        /// <summary>
        /// "Xóa Kho thành công" / "Cập nhật Kho thất bại"...; the object name is trimmed so names
        /// passed with padding (" sổ kho ") read as one sentence.
        /// </summary>
        internal static string Text_Result(string action, string objectName, bool success)
        {
            return string.Format("{0} {1} {2}", action, (objectName ?? string.Empty).Trim(), success ? "thành công" : "thất bại");
        }

        internal static string Text_QuesionWhenDelete(string objectType, string objectName)
        {
            if (string.IsNullOrEmpty(objectName))
                return string.Format("Bạn có chắc là muốn xóa {0} không?", (objectType ?? string.Empty).Trim());
            return string.Format("Bạn có chắc là muốn xóa {0} \"{1}\" không?", (objectType ?? string.Empty).Trim(), objectName);
        }

        #endregion

        private static void ShowResult(IView owner, string text, bool success)
        {
            Show(owner, text, sCaption, MessageBoxButton.OK,
                success ? MessageBoxImage.Information : MessageBoxImage.Error, MessageBoxResult.None);
        }

        private static MessageBoxResult Show(IView owner, string text, string caption, MessageBoxButton button, MessageBoxImage image, MessageBoxResult defaultResult)
        {
            // A view placed in a window gets the box over that window, so it stays in front of a
            // popup; anything else gets a box of its own.
            Window window = owner is DependencyObject ? Window.GetWindow((DependencyObject)owner) : null;
            if (window != null)
                return MessageBox.Show(window, text, caption, button, image, defaultResult);
            return MessageBox.Show(text, caption, button, image, defaultResult);
        }
    }
}
