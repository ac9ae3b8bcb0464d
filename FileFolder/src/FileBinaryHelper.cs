/*
 * Reads and writes whole files as raw bytes or as characters through BinaryReader and
 * BinaryWriter. Failures never escape: readers return null and writers return false, and the byte
 * methods also print the exception to the console. Byte writes are serialized across threads by
 * the shared WriteFileLock and retried when the file cannot be opened. The char methods form a
 * round-trip pair using BinaryWriter's default UTF-8 encoding.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

namespace FileFolder
{
    public static class FileBinaryHelper
    {
        /// <summary>
        /// Public static lock held by the byte-array WriteFile, so only one thread at a time writes
        /// through it in this process.
        /// </summary>
        public static Object WriteFileLock = new object();

        /// <summary>
        /// Read bytes from a file
        /// </summary>
        public static Byte[] ReadFile_Bytes(String sPath)
        {
            try
            {
                if (!File.Exists(sPath)) return null;
                // FileShare.ReadWrite lets the read succeed while another handle still has the
                // file open for writing.
                FileStream fs = new FileStream(sPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                BinaryReader reader = new BinaryReader(fs);
                Byte[] bytes = reader.ReadBytes((Int32)fs.Length);
                // Each cleanup call sits in its own try, so a failure in one still lets the rest
                // run and the bytes already read are still returned.
                try
                {
                    reader.Close();
                }
                catch { }
                try
                {
                    if (reader.BaseStream != null)
                        reader.BaseStream.Dispose();
                }
                catch { }
                try
                {
                    fs.Close();
                }
                catch { }
                try
                {
                    fs.Dispose();
                }
                catch { }

                return bytes;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message + "\n" + ex.StackTrace);
                return null;
            }
        }

        public static Boolean WriteFile(String sPath, Byte[] infos)
        {
            lock (WriteFileLock)
            {
                try
                {
                    BinaryWriter writer = null;
                    // Makes up to three open attempts with a 100 ms pause after each failure,
                    // about 300 ms at worst, to ride out a file briefly held by another process.
                    // If all three fail, writer stays null.
                    for (int i = 0; i < 3; i++)
                    {
                        try
                        {
                            // Create truncates an existing file, so no old tail bytes remain
                            // after the new data.
                            writer = new BinaryWriter(File.Open(sPath, FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite));
                            break;
                        }
                        catch
                        {
                            System.Threading.Thread.Sleep(100);
                        }
                    }

                    if (writer == null) return false;

                    // Writes the raw bytes with no length prefix, so the file holds exactly infos.
                    writer.Write(infos);

                    try
                    {
                        if (writer.BaseStream != null)
                            writer.BaseStream.Dispose();
                    }
                    catch { }

                    try
                    {
                        writer.Close();
                    }
                    catch { }

                    return true;
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message + "\n" + ex.StackTrace);
                    return false;
                }
            }
        }

        public static Char[] ReadFile_Chars(String sPath)
        {
            try
            {
                List<Char> chars = new List<Char>();
                using (BinaryReader reader = new BinaryReader(File.Open(sPath, FileMode.OpenOrCreate, FileAccess.Read, FileShare.ReadWrite)))
                {
                    reader.BaseStream.Position = 0;
                    // Reads one char at a time until the stream ends. A truncated multi-byte
                    // sequence makes ReadChar throw, and the catch then returns null instead of a
                    // partial array.
                    while (reader.BaseStream.Position < reader.BaseStream.Length)
                    {
                        chars.Add(reader.ReadChar());
                    }
                }
                return chars.ToArray();
            }
            catch
            {
                return null;
            }
        }

        public static bool WriteFile(String sPath, Char[] infos)
        {
            try
            {
                // FileMode.Create truncates an existing file, as in the byte-array overload.
                BinaryWriter writer = new BinaryWriter(File.Open(sPath, FileMode.Create));
                writer.Write(infos);
                try
                {
                    if (writer.BaseStream != null)
                        writer.BaseStream.Dispose();
                }
                catch { }
                try
                {
                    writer.Close();
                }
                catch { }
                return true;
            }
            catch
            {
                return false;
            }

        }
    }
}
