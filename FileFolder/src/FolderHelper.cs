using System;
using System.IO;
using System.Windows.Forms;

namespace FileFolder
{
    public static class FolderHelper
    {
        /// <summary>
        /// Get the directory containing exectuables
        /// </summary>
        public static String AppDirectory
        {
            get { return AppDomain.CurrentDomain.BaseDirectory; }
        }

        /// <summary>
        /// Check the existence of path, and create folder if not exist;
        /// </summary>
        public static void EnsureExistFolder(String path)
        {
            // An existing file at the path also counts as present, so no folder is created over
            // it.
            if(Directory.Exists(path) || File.Exists(path)) return;

            try
            {
                // Creates any missing parent folders as well.
                Directory.CreateDirectory(path);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Ensure eExist Folder");
            }
        }

        /// <summary>
        /// Get All Files in path
        /// </summary>
        public static FileInfo[] GetAllFile(String path)
        {
            // Returns only the top-level files, not those in subfolders; null after an error.
            try
            {
                DirectoryInfo di = new DirectoryInfo(path);
                return di.GetFiles();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error when open folder");
                return null;
            }
        }

        
    }
}
