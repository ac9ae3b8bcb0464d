/*
 * A TextWriter that copies written text into one log file per category under a Logs folder. The
 * first instance for a category opens the file, and a static dictionary caches that writer so
 * later instances with the same category share it. Category keys are compared case-insensitively.
 * Dispose leaves the shared writer open.
 */
using System;
using System.Text;
using System.Diagnostics;
using System.IO;
using System.Globalization;
using System.Collections.Generic;

namespace ALROREX.Infrastructure.Module.Utilities.DebugUtils
{
    [Obsolete("PhucTV: should be replaced by ALROREX.Log")]
    public class DebuggerWriter : TextWriter
    {
        public DebuggerWriter() : this(0, Debugger.DefaultCategory) { }

        public DebuggerWriter(int level, string category)
            : this(level, category, CultureInfo.CurrentCulture)
        { }

        public DebuggerWriter(int level, string category, IFormatProvider formatProvider)
            : base(formatProvider)
        {
            this.level = level;
            this.category = category;
            // Locking on the type object serialises the check-and-add on the shared static
            // dictionary across threads.
            lock (typeof (DebuggerWriter))
            {
                if (!hashLogStreamWriters.TryGetValue(category, out sw))
                {
                    try
                    {
                        Directory.CreateDirectory("Logs");
                        // The relative path resolves against the current directory.
                        // FileMode.Create truncates any existing file, and FileShare.Read lets
                        // other processes read the log while it is being written.
                        sw = new StreamWriter(File.Open("Logs\\" + category + ".txt", FileMode.Create, FileAccess.Write, FileShare.Read));
                        sw.AutoFlush = true;
                    }
                    catch
                    {
                        // A null writer is still cached below, so every later instance of this
                        // category skips writing instead of retrying the open.
                        sw = null;
                    }
                    hashLogStreamWriters.Add(category, sw);
                }
            }
        }
        #region Infrastructure
        /// <summary>
        /// Only base cleanup runs here; the StreamWriter stays open in the shared dictionary for
        /// the other instances of the category.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }
        #endregion

        public override void Write(char value)
        {
            if (sw != null)
                sw.Write(value);
        }

        /// <summary>
        /// String writes reach the file only when the category is exactly "Linq", using
        /// case-sensitive ==, while char and char[] writes go through for any category.
        /// </summary>
        public override void Write(string value)
        {
            if (value != null)
            {
                if (sw != null && category == "Linq")
                    sw.Write(value);
            }
        }

        public override void Write(char[] buffer, int index, int count)
        {
            if ((buffer == null) || (index < 0) || (count < 0) || ((buffer.Length - index) < count))
            {
                base.Write(buffer, index, count); // let the base class handle the exception
            }
            else
            {
                if (sw != null)
                    sw.Write(new string(buffer, index, count));
            }
        }

        /// <summary>
        /// Built lazily and shared across instances as UTF-16 little-endian without a byte order
        /// mark.
        /// </summary>
        private static UnicodeEncoding encoding;
        public override Encoding Encoding
        {
            get
            {
                if (encoding == null)
                    encoding = new UnicodeEncoding(false, false);
                return encoding;
            }
        }

        private readonly int level;
        /// <summary>
        /// Stored only; nothing in this writer filters output by level.
        /// </summary>
        public int Level
        {
            get
            {
                return level;
            }
        }

        private readonly string category;
        public string Category
        {
            get
            {
                return category;
            }
        }

        /// <summary>
        /// Points at the shared writer for this category, or null if opening the file failed.
        /// </summary>
        private StreamWriter sw;
        
        //Cho nay can chu y vi no la 1 static, chi co the tao 1 stream 1 lan trong app
        //        neu dong va mo toii line nay ma tao stream thi se loi
        public static Dictionary<string, StreamWriter> hashLogStreamWriters
            = new Dictionary<string, StreamWriter>(StringComparer.OrdinalIgnoreCase);
    }
}
