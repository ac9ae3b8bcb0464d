/*
 * Shows a single-selection Windows Forms open-file dialog for a given filter and returns the
 * chosen path. It returns an empty string on cancel or on any exception. Three helpers supply
 * fixed PDF, Excel and Word filters.
 */
using System.Windows.Forms;

namespace Utilities.FileFolder
{
    public class ChooseFileDialog
    {
        /// <summary>
        /// Ex: PDF files (*.pdf)|*.pdf;
        /// </summary>
        /// <returns></returns>
        public static string ChooseFile_PDF()
        {
            return ChooseFile("PDF files (*.pdf)|*.pdf");
        }

        /// <summary>
        /// Ex: Excel files (*.xls)|*.xls
        /// </summary>
        /// <returns></returns>
        public static string ChooseFile_Excel()
        {
            return ChooseFile("Excel files (*.xls)|*.xls");
        }

        /// <summary>
        /// Ex: Word files (*.doc)|*.doc
        /// </summary>
        /// <returns></returns>
        public static string ChooseFile_Word()
        {
            return ChooseFile("Word files (*.doc)|*.doc");
        }

        /// <summary>
        /// Ex: Excel files (*.xls)|*.xls
        /// </summary>
        /// <returns></returns>
        public static string ChooseFile(string sFilter)
        {
            // CheckFileExists is false, so a typed name for a file that does not exist is
            // returned, as long as its folder exists.
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            try
            {
                openFileDialog1.CheckFileExists = false;
                openFileDialog1.CheckPathExists = true;
                openFileDialog1.DefaultExt = "txt";
                openFileDialog1.DereferenceLinks = true;
                openFileDialog1.Filter = sFilter;
                openFileDialog1.Multiselect = false;
                openFileDialog1.RestoreDirectory = true;
                openFileDialog1.ShowHelp = true;
                openFileDialog1.ShowReadOnly = false;
                openFileDialog1.Title = "Select a file to convert";
                openFileDialog1.ValidateNames = true;

                // Any other dialog result, like any exception swallowed by the empty catch, falls
                // through to the empty-string return.
                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    return openFileDialog1.FileName;
                }
            }
            catch
            {
            }
            return string.Empty;
        }
    }
}
