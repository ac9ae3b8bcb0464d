/*
 * Reads and writes text files as a first line, a line array or one string, using StreamReader and
 * StreamWriter. Reads open the file with FileShare.ReadWrite, so files held open by other writers
 * can still be read. The first-line pair reports failure silently through null or false, while the
 * all-line and whole-file methods show a message box before returning.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Windows.Forms;

namespace FileFolder
{
    public static class FileTextHelper
    {
        /// <summary>
        /// Read the first line from a file
        /// </summary>
        /// <returns>First line in file</returns>
        public static String ReadFile_String_FisrtLine(String sPath)
        {
            try
            {
                using (FileStream fileStream = new FileStream(sPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    using (TextReader reader = new StreamReader(fileStream))
                    {
                        // ReadLine returns null for an empty file, so callers cannot tell an empty
                        // file from a read failure, which also returns null.
                        String firstLine = reader.ReadLine();

                        reader.Close();

                        return firstLine;
                    }
                }
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Save String To a File
        /// </summary>
        public static bool WriteFile_String_FisrtLine(String sPath, String content)
        {
            try
            {
                // The false argument overwrites any existing file, and the content is followed by
                // a line terminator.
                using (TextWriter writer = new StreamWriter(sPath, false))
                {
                    writer.WriteLine(content);
                    writer.Close();
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Read lines from a text file
        /// </summary>
        public static String[] ReadFile_String_AllLine(String sPath)
        {
            List<String> lineStrings = new List<string>();
            try
            {
                using (FileStream fileStream = new FileStream(sPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    using (TextReader reader = new StreamReader(fileStream))
                    {
                        while (true)
                        {
                            // A null from ReadLine marks the end of the file. The line terminators
                            // are stripped from each stored line.
                            String oneLine = reader.ReadLine();
                            if (oneLine == null) break;
                            lineStrings.Add(oneLine);
                        }
                        reader.Close();
                    }
                    fileStream.Close();
                }
                
            }
            catch (Exception ex)
            {
                // After the message, the lines collected so far are still returned, so a failure
                // can yield an empty or partial array rather than null.
                MessageBox.Show(ex.Message);
            }

            return lineStrings.ToArray();
        }

        /// <summary>
        /// Write lines to a text file
        /// </summary>
        public static bool WriteFile_String_AllLine(String sPath, String[] contents)
        {
            try
            {
                // Overwrites the file and writes each element followed by a line terminator, so
                // lines without embedded line breaks come back unchanged from
                // ReadFile_String_AllLine.
                using (TextWriter writer = new StreamWriter(sPath, false))
                {
                    foreach (String line in contents)
                    {
                        writer.WriteLine(line);
                    }
                    writer.Close();
                }
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }

        public static String ReadFile_String_AllFile(String sPath)
        {
            try
            {
                using (FileStream fileStream = new FileStream(sPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    using (TextReader reader = new StreamReader(fileStream))
                    {
                       
                        String text = reader.ReadToEnd();

                        reader.Close();

                        return text;
                    }
                    
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

            // Reached only after a failure, so an empty result may mean either an empty file or an
            // error already reported.
            return string.Empty;
        }
    }
}
