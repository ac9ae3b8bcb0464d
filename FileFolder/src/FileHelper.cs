/*
 * Creates an empty file at a path, first building any missing parent folders, and hands out
 * temporary file names. Errors during creation are shown in a message box rather than thrown.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace FileFolder
{
    public static class FileHelper
    {
        /// <summary>
        /// Ensure that file path exists
        /// </summary>
        public static void EnsureExistFile(String sPath)
        {
            if(File.Exists(sPath)) return;

            try
            {
                String[] sFolders = sPath.Split('\\', '/');
                // For C:\data\logs\a.txt the loop builds C:, C:\data and C:\data\logs. For
                // \\srv\share\d\f.txt the leading empty parts are skipped, index 2 yields \\srv,
                // which is never created, and then come \\srv\share and \\srv\share\d.
                bool isUnc = sPath.Length > 1 && (sPath[0] == '\\' || sPath[0] == '/') && (sPath[1] == '\\' || sPath[1] == '/');
                String currentPath = isUnc ? "\\" : String.Empty;
                for(int i = 0; i < sFolders.Length - 1; i++)
                {
                    if(!String.IsNullOrEmpty(sFolders[i]))
                    {
                        currentPath += (i == 0 ? String.Empty : "\\") + sFolders[i];
                        if (!(isUnc && i == 2) && !Directory.Exists(currentPath))
                            Directory.CreateDirectory(currentPath);
                    }
                }

                // Opening and closing a StreamWriter leaves a zero-length file.
                StreamWriter streamWriter = new StreamWriter(sPath);
                streamWriter.Close();
                streamWriter.Dispose();
            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.Message, "Ensure eExist Folder");
            }
        }

        /// <summary>
        /// Get a temparory path name which can be using to write
        /// </summary>
        public static String GetTempFilePath()
        {
            return Path.GetTempFileName();
        }


       
    }
}
