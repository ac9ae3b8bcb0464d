using System;
using System.Windows.Forms;

namespace FileFolder
{
    public static class FilePathHelper
    {
        /// <summary>
        /// Get the directory containing exectuable program
        /// </summary>
        public static string ExeDirectory
        {
            // Resolves to the application domain's base directory, which normally ends with a path
            // separator.
            get { return AppDomain.CurrentDomain.BaseDirectory; }
        }

        
    }
}
