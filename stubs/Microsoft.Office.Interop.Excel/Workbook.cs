// Stand-in for Excel's interop assembly by Microsoft, which no package registry here serves: only what this project calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Microsoft.Office.Interop.Excel
{
    /// <summary>A workbook: its sheets, and the file it came from or is saved to.</summary>
    public class Workbook
    {
        internal Workbook(Application application, string fullName)
        {
            Application = application;
            FullName = fullName;
            Sheets = new Sheets(this);
        }

        public Application Application { get; private set; }

        /// <summary>Full path of the workbook's file; null until it is saved or when it has none.</summary>
        public string FullName { get; private set; }

        public string Name { get { return FullName == null ? "Book" : Path.GetFileName(FullName); } }

        public Sheets Sheets { get; private set; }

        public Sheets Worksheets { get { return Sheets; } }

        public object ActiveSheet { get; internal set; }

        internal Worksheet AddSheet(string name)
        {
            var sheet = new Worksheet(this, name);
            Sheets.Items.Add(sheet);
            if (ActiveSheet == null) ActiveSheet = sheet;
            return sheet;
        }

        /// <summary>Writes the workbook to its file.</summary>
        public void Save()
        {
            if (FullName == null) throw new InvalidOperationException("The workbook has no file name yet: use SaveAs.");
            WorkbookFile.Save(this, FullName);
        }

        public void SaveAs(object Filename)
        {
            FullName = Path.GetFullPath((string)Filename);
            Save();
        }

        /// <summary>Sends the workbook to the printer; there is no printer here, so nothing is printed.</summary>
        public void PrintOut(object From = null, object To = null, object Copies = null)
        {
        }

        /// <summary>Closes the workbook, saving it first when SaveChanges is true.</summary>
        public void Close(object SaveChanges = null, object Filename = null, object RouteWorkbook = null)
        {
            if (SaveChanges is bool && (bool)SaveChanges)
            {
                if (Filename is string) SaveAs(Filename);
                else Save();
            }
            Application.Workbooks.Items.Remove(this);
            if (Application.ActiveWorkbook == this) Application.ActiveWorkbook = Application.Workbooks.Items.LastOrDefault();
        }
    }

    /// <summary>The sheets of a workbook, by position (from 1) or by name.</summary>
    public class Sheets : IEnumerable
    {
        private readonly Workbook workbook;
        internal readonly List<Worksheet> Items = new List<Worksheet>();

        internal Sheets(Workbook workbook)
        {
            this.workbook = workbook;
        }

        public int Count { get { return Items.Count; } }

        public object this[object Index]
        {
            get
            {
                string name = Index as string;
                if (name != null)
                {
                    Worksheet sheet = Items.FirstOrDefault(s => string.Equals(s.Name, name, StringComparison.OrdinalIgnoreCase));
                    if (sheet == null) throw new ArgumentException("No sheet is named " + name + ".");
                    return sheet;
                }
                int index = Convert.ToInt32(Index);
                if (index < 1 || index > Items.Count) throw new ArgumentOutOfRangeException("Index");
                return Items[index - 1];
            }
        }

        public IEnumerator GetEnumerator()
        {
            return Items.GetEnumerator();
        }
    }
}
