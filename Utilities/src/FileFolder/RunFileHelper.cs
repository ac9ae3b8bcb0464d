/*
 * Starts an existing file through Process.Start. A missing path does nothing, and any exception is
 * swallowed.
 */
using System.Diagnostics;
using System.IO;

namespace Utilities.FileFolder
{
    public class RunFileHelper
    {
        public static void RunFile(string sPath)
        {
            try
            {
                if (File.Exists(sPath))
                    Process.Start(sPath);
            }
            catch
            {
            }
        }
    }
}
