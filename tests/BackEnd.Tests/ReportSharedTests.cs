using System;
using System.IO;
using CrystalDecisions.CrystalReports.Engine;
using ReportShared.UserControls;
using Xunit;

namespace BackEnd.Tests
{
    // The command bars are WPF controls and the exports need the report engine and file dialogs;
    // the report viewer's static printing and subreport lookup run here on the report stand-in.
    public class ReportSharedTests
    {
        [Fact]
        public void PrintReportLoadsTheFileAndHandsItToTheCaller()
        {
            string file = Path.GetTempFileName();
            try
            {
                ReportDocument given = null;
                // A false answer from the callback ends the call before the print step that throws
                // in the next test.
                ReportViewer.PrintReport(file, r => { given = r; return false; });
                Assert.NotNull(given);
            }
            finally { File.Delete(file); }
        }

        [Theory]
        [InlineData("Bill printer", "Bill printer")]
        [InlineData("", "Report's printer")]
        public void PrintReportSendsToTheNamedPrinterOrKeepsTheReportsOwn(string printerName, string expected)
        {
            string file = Path.GetTempFileName();
            try
            {
                ReportDocument given = null;
                // A true answer goes on to print, which throws here; by then the printer name has
                // already been set.
                Assert.Throws<NotSupportedException>(() => ReportViewer.PrintReport(file, r =>
                {
                    given = r;
                    r.PrintOptions.PrinterName = "Report's printer";
                    return true;
                }, 1, printerName));
                Assert.Equal(expected, given.PrintOptions.PrinterName);
            }
            finally { File.Delete(file); }
        }

        [Fact]
        public void FindSubReportGivesNullForNoReportOrNoMatch()
        {
            // Both a null report and one with no matching subreport give null, not an exception.
            Assert.Null(ReportViewer.FindSubReport(null, "CrystalReport_Header.rpt"));
            Assert.Null(ReportViewer.FindSubReport(new ReportDocument(), "CrystalReport_Header.rpt"));
        }
    }
}
