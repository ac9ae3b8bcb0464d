using System;
using System.Windows.Forms;

namespace FileFolder
{
    public static class AppInfo
    {
        /// <summary>
        /// Get the directory containing exectuables
        /// </summary>
        public static string AppDirectory
        {
            get
            {
                // Same value as FolderHelper.AppDirectory and FilePathHelper.ExeDirectory.
                return AppDomain.CurrentDomain.BaseDirectory;
            }
        }

        /// <summary>
        /// Get application full path
        /// </summary>
        public static string AppPath
        {
            // Full path of the executable file, including the file name.
            get { return Application.ExecutablePath; }
        }

       
    }
}
