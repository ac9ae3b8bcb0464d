/*
 * A user control wraps a Crystal Reports viewer that shows report files, and static helpers print
 * or query reports without showing them. Both ShowReport and the printing path load a .rpt file
 * into a new ReportDocument, pass it to a caller-supplied callback that fills its data, and
 * continue only when that callback returns true. ShowReport keeps the document in Report and binds
 * it to the viewer. The PrintReport overloads use a local document inside a using block and send
 * it to the printer instead. An empty path does nothing, and a path to a missing file shows a
 * not-found message.
 */
using System;
using System.Windows.Forms;
using Viewer;
using CrystalDecisions.CrystalReports.Engine;

namespace ReportShared.UserControls
{
    public partial class ReportViewer : UserControl
    {
        public ReportViewer()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only ShowReport sets this, and it does so whenever the file exists, even if the callback
        /// then returns false. It can therefore hold a document that the viewer is not displaying.
        /// </summary>
        public ReportDocument Report
        {
            get;
            private set;
        }

        private string reportFilePath
        {
            get;
            set;
        }

        /// <summary>
        /// With a null aSetData the report is loaded into Report but never attached to the viewer.
        /// A callback that returns false has the same result.
        /// </summary>
        public void ShowReport(string aReportFilePath, Func<ReportDocument, bool> aSetData, bool aClearDataFirst)
        {
            this.reportFilePath = aReportFilePath;
            if (!string.IsNullOrEmpty(this.reportFilePath))
            {
                if (System.IO.File.Exists(this.reportFilePath))
                {
                    this.Report = new ReportDocument();
                    this.Report.Load(this.reportFilePath);
                    if (aSetData != null)
                    {
                        if (aSetData(this.Report))
                        {
                            // Drill-down is switched off before the document becomes the viewer's
                            // source.
                            this.crystalReportViewer.EnableDrillDown = false;
                            this.crystalReportViewer.ReportSource = this.Report;
                        }
                    }
                }
                else
                {
                    MessageBoxHelper.ShowSorryWhenErrorReport_Notfound(this.reportFilePath);
                }
            }
        }

        public static void PrintReport(string aReportFilePath, Func<ReportDocument, bool> aSetData)
        {
            // Forwards with one copy, no collation and pages 0 to 0, and with no printer name, so
            // the document's own printer is used.
            PrintReport(aReportFilePath, aSetData, 1, false, 0, 0);
        }

        public static void PrintReport(string aReportFilePath, Func<ReportDocument, bool> aSetData, int aCopies)
        {
            PrintReport(aReportFilePath, aSetData, aCopies, false, 0, 0);
        }

        public static void PrintReport(string aReportFilePath, Func<ReportDocument, bool> aSetData, int aCopies, string PrinterName)
        {
            // Forwards with the same defaults as the shorter overloads, plus the given printer
            // name.
            PrintReport(aReportFilePath, aSetData, aCopies, false, 0, 0, PrinterName);
        }
        /// <summary>
        /// Nothing is printed when the callback is null or returns false; the using block still
        /// disposes the document.
        /// </summary>
        public static void PrintReport(string aReportFilePath, Func<ReportDocument, bool> aSetData, int aCopies, bool aCollate, int aFromPage, int aToPage)
        {
            string reportFilePath = aReportFilePath;
            if (!string.IsNullOrEmpty(reportFilePath))
            {
                if (System.IO.File.Exists(reportFilePath))
                {
                    using (var report = new ReportDocument())
                    {
                        report.Load(reportFilePath);
                        if (aSetData != null)
                        {
                            if (aSetData(report))
                            {
                                report.PrintToPrinter(aCopies, aCollate, aFromPage, aToPage);
                                report.Dispose();
                            }
                        }

                    }
                }
                else
                {
                    MessageBoxHelper.ShowSorryWhenErrorReport_Notfound(reportFilePath);
                }
            }
        }
        public static void PrintReport(string aReportFilePath, Func<ReportDocument, bool> aSetData, int aCopies, bool aCollate, int aFromPage, int aToPage, string PrinterName)
        {
            string reportFilePath = aReportFilePath;
            if (!string.IsNullOrEmpty(reportFilePath))
            {
                if (System.IO.File.Exists(reportFilePath))
                {
                    using (var report = new ReportDocument())
                    {
                        report.Load(reportFilePath);
                        if (aSetData != null)
                        {
                            if (aSetData(report))
                            {
                                // Only the printer assignment is guarded. If it throws, a message
                                // shows the exception text, and printing then goes ahead on the
                                // document's current printer.
                                try
                                {
                                    // A null or empty name leaves the printer stored in the report
                                    // unchanged.
                                    if (!string.IsNullOrEmpty(PrinterName)) report.PrintOptions.PrinterName = PrinterName;
                                }
                                catch (Exception ex)
                                {
                                    MessageBox.Show($"Máy in {ex.Message} như không tồn tại trong hệ thống. Bạn nên cấu hình lại máy in Bill.", "Error at Set Printer");
                                }
                                report.PrintToPrinter(aCopies, aCollate, aFromPage, aToPage);
                                report.Dispose();
                            }
                        }

                    }
                }
                else
                {
                    MessageBoxHelper.ShowSorryWhenErrorReport_Notfound(reportFilePath);
                }
            }
        }

        /// <summary>
        /// Scans the subreports in index order and returns the first whose name matches, ignoring
        /// case under the current culture. A null report or no match gives null.
        /// </summary>
        public static ReportDocument FindSubReport(ReportDocument report, string subReportName)
        {
            if (report == null) return null;
            int countSubReport = report.Subreports.Count;

            for (int i = 0; i < countSubReport; i++)
            {
                var sRpt = report.Subreports[i];
                if (string.Equals(sRpt.Name, subReportName, StringComparison.CurrentCultureIgnoreCase))
                    return sRpt;
            }
            return null;
        }

        public static void SetDataSourceHelper<TEntity>(ReportDocument reportDocument, TEntity entity)
            where TEntity : class
        {
            // The single entity is wrapped in a one-element array so the report receives a
            // collection that holds exactly one row.
            reportDocument.SetDataSource(new TEntity[] { entity });
        }

        /// <summary>
        /// Disposes only the viewer control, not Report, and ignores any exception the disposal
        /// raises.
        /// </summary>
        public void DestroyReport()
        {
            try
            {
                crystalReportViewer?.Dispose();
            }
            catch { }
        }
    }
}
