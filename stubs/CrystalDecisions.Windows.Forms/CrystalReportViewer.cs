// Stand-in for Crystal Reports by SAP, which no package registry here serves: only what this project calls.
using System.Windows.Forms;

namespace CrystalDecisions.Windows.Forms
{
    /// <summary>
    /// Report viewer control: keeps its settings and report; with no report engine here it draws
    /// nothing.
    /// </summary>
    public class CrystalReportViewer : Control
    {
        public int ActiveViewIndex { get; set; }
        public BorderStyle BorderStyle { get; set; }
        public bool DisplayGroupTree { get; set; }
        public bool EnableDrillDown { get; set; }
        public string SelectionFormula { get; set; }
        public string ViewTimeSelectionFormula { get; set; }
        public object ReportSource { get; set; }
    }
}
