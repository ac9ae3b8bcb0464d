/*
 * Hands an existing file path to Process.Start; missing files and any exception are ignored
 * without notice.
 */
using System;
using System.IO;

namespace FileFolder
{
    public class RunFileHelper
    {
        public static void RunFile(String sPath)
        {
            try
            {
                if (File.Exists(sPath))
                    System.Diagnostics.Process.Start(sPath);
            }
            catch { }
        }
    }
}
