using System;
using Microsoft.Office.Interop.Excel;

namespace ElvaDex
{
    /// <summary>
    /// Base of the Excel readers and writers: the file and sheet they work on, and the Excel
    /// application, workbook and worksheet opened for it.
    /// </summary>
    public abstract class ExcelReaderWriter : IDisposable
    {
        protected ExcelReaderWriter()
        {
            Initialize();
        }

        protected ExcelReaderWriter(string fileName, int sheetIndex)
            : this()
        {
            FileName = fileName;
            SheetIndex = sheetIndex;
        }

        protected ExcelReaderWriter(string fileName, string sheetName)
            : this()
        {
            FileName = fileName;
            SheetName = sheetName;
        }

        /// <summary>
        /// Runs first in every constructor, so subclasses set their defaults here.
        /// </summary>
        protected virtual void Initialize()
        {
        }

        /// <summary>
        /// The file the workbook is read from or written to.
        /// </summary>
        public string FileName { get; set; }

        /// <summary>
        /// Sheet to work on, counted from 1; used when SheetName is not set.
        /// </summary>
        public int SheetIndex { get; set; }

        public string SheetName { get; set; }

        public Application ExcelApplication { get; private set; }

        public Workbook ActiveWorkbook { get; private set; }

        public Worksheet ActiveWorksheet { get; private set; }

        public bool OpenWorkbook()
        {
            return OpenWorkbook(FileName, false);
        }

        /// <summary>
        /// Opens the file in Excel (started on first use, shown only when visible) and makes the
        /// chosen sheet active. False when the file or the sheet cannot be opened.
        /// </summary>
        public bool OpenWorkbook(string fileName, bool visible)
        {
            try
            {
                if (ExcelApplication == null) ExcelApplication = new Application();
                ExcelApplication.Visible = visible;
                ActiveWorkbook = ExcelApplication.Workbooks.Open(fileName);
                ActiveWorksheet = (Worksheet)(string.IsNullOrEmpty(SheetName)
                    ? ActiveWorkbook.Worksheets[SheetIndex]
                    : ActiveWorkbook.Worksheets[SheetName]);
                return ActiveWorksheet != null;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Closes the open workbook without saving it.
        /// </summary>
        public void CloseWorkbook()
        {
            if (ActiveWorkbook != null)
            {
                ActiveWorkbook.Close(false);
                ActiveWorkbook = null;
                ActiveWorksheet = null;
            }
        }

        /// <summary>
        /// Closes the workbook and the Excel this object started.
        /// </summary>
        public void Dispose()
        {
            CloseWorkbook();
            if (ExcelApplication != null)
            {
                ExcelApplication.Quit();
                ExcelApplication = null;
            }
        }
    }
}
