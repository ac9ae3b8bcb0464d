/*
 * Reads and writes whole files as bytes or as characters. Every method swallows exceptions and
 * signals failure with null or false. The character pair uses BinaryReader and BinaryWriter with
 * their default UTF-8 encoding, so text written by the char WriteFile reads back through
 * ReadFile_Chars.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Utilities.FileFolder
{
    public static class FileBinaryHelper
    {

        public static byte[] ReadFile_Bytes(string sPath)
        {
            try
            {
                if (!File.Exists(sPath)) return null;
                return File.ReadAllBytes(sPath);
            }
            catch { return null; }
        }

        public static bool WriteFile(string sPath, byte[] infos)
        {
            try
            {
                File.WriteAllBytes(sPath, infos);
                return true;
            }
            catch { return false; }
        }

        public static char[] ReadFile_Chars(string sPath)
        {
            try
            {
                List<char> chars = new List<char>();
                // FileShare.ReadWrite lets other handles keep the file open for reading and
                // writing while this read runs.
                using (BinaryReader reader = new BinaryReader(File.Open(sPath, FileMode.OpenOrCreate, FileAccess.Read, FileShare.ReadWrite)))
                {
                    reader.BaseStream.Position = 0;
                    // Each ReadChar decodes one character, which may span several bytes, until the
                    // stream ends.
                    while (reader.BaseStream.Position < reader.BaseStream.Length)
                        chars.Add(reader.ReadChar());
                }
                return chars.ToArray();
            }
            catch { return null; }
        }

        public static bool WriteFile(string sPath, char[] infos)
        {
            try
            {
                // FileMode.Create truncates an existing file, and Write(char[]) stores the encoded
                // characters with no length prefix.
                using (BinaryWriter writer = new BinaryWriter(File.Open(sPath, FileMode.Create)))
                {
                    writer.Write(infos);
                }
                return true;
            }
            catch { return false; }
        }
    }
}
