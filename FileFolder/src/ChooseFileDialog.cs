/*
 * Wraps the Windows Forms open and save dialogs so callers get a chosen path as a plain string.
 * The fixed-format helpers only supply a filter string to ChooseFile or ChooseFile4Save, which add
 * a default title and pass on to the method that builds and shows the dialog. Every method returns
 * string.Empty when the user cancels or an exception occurs, so callers must test for an empty
 * result rather than catch errors.
 */
using System;
using System.Windows.Forms;

namespace FileFolder
{
    public class ChooseFileDialog
    {
        public static String ChooseFile_PDF()
        {
            return ChooseFile(@"PDF files (*.pdf)|*.pdf");
        }

        public static String ChooseFile_Access()
        {
            return ChooseFile(@"Access files (*.mdb)|*.mdb");
        }

        public static String ChooseFile_Excel()
        {
            return ChooseFile(@"Excel files (*.xls)|*.xls");
        }

        public static String ChooseFile_Word()
        {
            return ChooseFile(@"Word files (*.doc)|*.doc");
        }

        /// <summary>
        /// Shows a modal open dialog and returns the selected full path. sFilter uses the
        /// "description|pattern" form, for example "PDF files (*.pdf)|*.pdf".
        /// </summary>
        public static String ChooseFile(String sFilter, String sTitle)
        {
            OpenFileDialog newFileDialog = new OpenFileDialog();
            try
            {
                // The file itself is not required to exist, so a typed name of a file not yet
                // created is accepted; only its folder must exist.
                newFileDialog.CheckFileExists = false;
                newFileDialog.CheckPathExists = true;
                newFileDialog.DefaultExt = "txt";
                newFileDialog.DereferenceLinks = true;
                newFileDialog.Filter = sFilter;
                newFileDialog.Multiselect = false;
                // RestoreDirectory puts the process's current directory back after the dialog
                // closes, so relative paths used elsewhere keep resolving as before.
                newFileDialog.RestoreDirectory = true;
                newFileDialog.ShowHelp = true;
                newFileDialog.ShowReadOnly = false;
                newFileDialog.Title = sTitle;
                newFileDialog.ValidateNames = true;

                if (newFileDialog.ShowDialog() == DialogResult.OK)
                {
                    return newFileDialog.FileName;
                }
            }
            catch { }

            // Reached on cancel and after any swallowed exception alike.
            return string.Empty;
        }

        public static String ChooseFile(String sFilter)
        {
            return ChooseFile(sFilter, "Please choose a file");
        }

        public static String ChooseFile_PDF_4Save()
        {
            return ChooseFile4Save(@"PDF files (*.pdf)|*.pdf");
        }

        public static String ChooseFile_Access_4Save()
        {
            return ChooseFile4Save(@"Access files (*.mdb)|*.mdb");
        }

        public static String ChooseFile_Excel_4Save()
        {
            return ChooseFile4Save(@"Excel files (*.xls)|*.xls");
        }

        public static String ChooseFile_Word_4Save()
        {
            return ChooseFile4Save(@"Word files (*.doc)|*.doc");
        }

        public static String ChooseFile4Save(String sFilter)
        {
            return ChooseFile4SaveWithTitle(sFilter, "Select a file for saving");
        }

        /// <summary>
        /// Builds the save dialog. CheckFileExists false and CheckPathExists true let the user
        /// choose a new file name in an existing folder.
        /// </summary>
        public static String ChooseFile4SaveWithTitle(String sFilter, String sTitle)
        {
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            try
            {
                saveFileDialog1.CheckFileExists = false;
                saveFileDialog1.CheckPathExists = true;
                saveFileDialog1.DefaultExt = "txt";
                saveFileDialog1.DereferenceLinks = true;
                saveFileDialog1.Filter = sFilter;
                saveFileDialog1.RestoreDirectory = true;
                saveFileDialog1.ShowHelp = true;
                saveFileDialog1.Title = sTitle;
                saveFileDialog1.ValidateNames = true;

                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    return saveFileDialog1.FileName;
                }
            }
            catch { }

            return string.Empty;
        }

        /// <summary>
        /// Unlike the one-argument overload, the second string here is the default extension, not a
        /// title, and the title is fixed; pass a title through ChooseFile4SaveWithTitle instead.
        /// </summary>
        public static string ChooseFile4Save(string sFilter, string extDefault)
        {
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            try
            {
                saveFileDialog1.CheckFileExists = false;
                saveFileDialog1.CheckPathExists = true;
                saveFileDialog1.DefaultExt = extDefault;
                saveFileDialog1.DereferenceLinks = true;
                saveFileDialog1.Filter = sFilter;
                saveFileDialog1.RestoreDirectory = true;
                saveFileDialog1.ShowHelp = true;
                saveFileDialog1.Title = "Select a file for saving";
                saveFileDialog1.ValidateNames = true;

                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    return saveFileDialog1.FileName;
                }
            }
            catch { }

            return string.Empty;
        }
    }
}
