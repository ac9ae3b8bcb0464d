using Microsoft.Win32;

namespace SyvaFen
{
    /// <summary>
    /// Chạy chương trình cùng Windows: ghi (hoặc xoá) đường dẫn chương trình trong khoá Run của
    /// người dùng hiện tại.
    /// </summary>
    public static class AppStartup
    {
        private const string RunKeyPath = @"Software\Microsoft\Windows\CurrentVersion\Run";

        /// <param name="sAppName">Tên mục trong khoá Run.</param>
        /// <param name="sAppPath">Đường dẫn đầy đủ của file chương trình.</param>
        /// <param name="bRunAtStartup">true: chạy cùng Windows; false: bỏ mục này.</param>
        public static void RunStartup(string sAppName, string sAppPath, bool bRunAtStartup)
        {
            using (RegistryKey runKey = Registry.CurrentUser.CreateSubKey(RunKeyPath))
            {
                if (bRunAtStartup)
                    runKey.SetValue(sAppName, "\"" + sAppPath + "\"");
                else
                    runKey.DeleteValue(sAppName, false);
            }
        }
    }
}
