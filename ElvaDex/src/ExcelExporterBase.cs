/*
 * Abstract base for Excel exporters. Subclasses implement Export over an untyped list, and
 * Initialize sets the sheet index to 1 and creates a new ZoneInfo whose Parameters dictionary is
 * exposed.
 */
using System.Collections.Generic;
using System.Collections;
using System.Linq.Expressions;
using ex = Microsoft.Office.Interop.Excel;
using System.Windows.Controls;
using ElvaDex.ExcelInfos;

namespace ElvaDex
{
    public abstract class ExcelExporterBase : ExcelReaderWriter, IExcelExporter
    {
        public abstract bool Export(IList entities);

        public ExcelExporterBase()
        {}

        public ExcelExporterBase(string fileName, int sheetIndex)
            : base(fileName, sheetIndex)
        { }

        public ExcelExporterBase(string fileName, string sheetName)
            : base(fileName, sheetName)
        { }

        protected override void Initialize()
        {
            SheetIndex = 1;
            Zone = new ZoneInfo();
        }

        /// <summary>
        /// Returns the zone's own dictionary, so entries written here go straight into Zone. This
        /// throws while Zone is still null.
        /// </summary>
        public Dictionary<string, object> Parameters
        {
            get { return Zone.Parameters; }
        }

        public IZoneInfo Zone { get; protected set; }
    }
}
