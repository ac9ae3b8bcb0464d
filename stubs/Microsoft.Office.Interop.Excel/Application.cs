// Stand-in for Excel's interop assembly by Microsoft, which no package registry here serves: only what this project calls.
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace Microsoft.Office.Interop.Excel
{
    /// <summary>
    /// An Excel application. Excel itself does not run here: the workbooks live in memory and are
    /// read from and written to Office Open XML files through ClosedXML.
    /// </summary>
    public class Application
    {
        public Application()
        {
            Workbooks = new Workbooks(this);
        }

        public Workbooks Workbooks { get; private set; }

        /// <summary>Kept as set; there is no window to show.</summary>
        public bool Visible { get; set; }

        /// <summary>Handle of the main window: there is none, so 0.</summary>
        public int Hwnd { get { return 0; } }

        public Workbook ActiveWorkbook { get; internal set; }

        /// <summary>Closes every workbook without saving.</summary>
        public void Quit()
        {
            foreach (Workbook workbook in new List<Workbook>(Workbooks.Items))
                workbook.Close(false);
        }
    }

    /// <summary>The class behind <see cref="Application"/>.</summary>
    public class ApplicationClass : Application
    {
    }

    /// <summary>The open workbooks of an application.</summary>
    public class Workbooks : IEnumerable
    {
        private readonly Application application;
        internal readonly List<Workbook> Items = new List<Workbook>();

        internal Workbooks(Application application)
        {
            this.application = application;
        }

        public int Count { get { return Items.Count; } }

        /// <summary>A new workbook with one empty sheet.</summary>
        public Workbook Add(object Template = null)
        {
            var workbook = new Workbook(application, null);
            workbook.AddSheet("Sheet1");
            return Register(workbook);
        }

        /// <summary>
        /// Opens a workbook file. Only Office Open XML workbooks (what Save here writes, whatever
        /// the file's extension) can be read; any other file throws.
        /// </summary>
        public Workbook Open(string Filename, object UpdateLinks = null, object ReadOnly = null, object Format = null,
            object Password = null, object WriteResPassword = null, object IgnoreReadOnlyRecommended = null,
            object Origin = null, object Delimiter = null, object Editable = null, object Notify = null,
            object Converter = null, object AddToMru = null, object Local = null, object CorruptLoad = null)
        {
            var workbook = new Workbook(application, Path.GetFullPath(Filename));
            WorkbookFile.Load(workbook, workbook.FullName);
            return Register(workbook);
        }

        private Workbook Register(Workbook workbook)
        {
            Items.Add(workbook);
            application.ActiveWorkbook = workbook;
            return workbook;
        }

        public IEnumerator GetEnumerator()
        {
            return Items.GetEnumerator();
        }
    }
}
