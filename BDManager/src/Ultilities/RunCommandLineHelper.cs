using System.Diagnostics;

namespace BDManager.Ultilities
{
    public static class RunCommandLineHelper
    {
        /// <summary>
        /// Chạy một chương trình dòng lệnh không hiện cửa sổ và chờ nó xong; true khi nó kết thúc
        /// với mã 0, false khi không chạy được hoặc báo lỗi.
        /// </summary>
        public static bool Run(string sFilePath, string sArguments)
        {
            try
            {
                ProcessStartInfo startInfo = new ProcessStartInfo(sFilePath, sArguments);
                startInfo.UseShellExecute = false;
                startInfo.CreateNoWindow = true;
                startInfo.WindowStyle = ProcessWindowStyle.Hidden;
                using (Process process = Process.Start(startInfo))
                {
                    process.WaitForExit();
                    return process.ExitCode == 0;
                }
            }
            catch
            {
                return false;
            }
        }
    }
}
