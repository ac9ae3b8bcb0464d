using System.Windows;

namespace BDManager.Ultilities
{
    public static class MessageHelper
    {
        /// <summary>
        /// Hiển thị thông báo lỗi với tiêu đề cho trước.
        /// </summary>
        public static void ShowErrorMessage(string sCaption, string sMessage)
        {
            MessageBox.Show(sMessage, sCaption, MessageBoxButton.OK, MessageBoxImage.Error);
        }
    }
}
