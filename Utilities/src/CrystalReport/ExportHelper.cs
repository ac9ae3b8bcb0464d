/*
 * Extension methods that export or print Crystal Reports documents. Each export format has three
 * overloads: one asks the user for a path through ChooseFileDialog, one takes a path and opens the
 * file afterwards, and one lets the caller decide whether to open it. All of them end in ExportTo.
 * Print sends the report to the default printer or, when asked, to a printer and page range chosen
 * in the Windows Forms print dialog.
 */
using System;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System.Windows;
using Utilities.FileFolder;
using System.Windows.Forms;


namespace Utilities.CrystalReport
{
    public static class ExportHelper
    {
        /// <summary>
        /// Opens the exported file after a successful export, because runFile is passed as true.
        /// </summary>
        public  static bool ExportToPDF( this ReportDocument report, string ExportFileName)
        {
            return report.ExportToPDF(ExportFileName, true);
        }

        /// <summary>
        /// A null report returns false before the save dialog is shown; the chosen path then goes
        /// through the path overload, so the file is opened after export.
        /// </summary>
        public static bool ExportToPDF(this ReportDocument report)
        {
            if (report == null) return false;
            string fileName = ChooseFileDialog.ChooseFile_PDF();
            return ExportToPDF(report, fileName);
        }

         public static bool ExportToPDF( this ReportDocument report, string ExportFileName, bool runFile)
        {
            return report.ExportTo(CrystalDecisions.Shared.ExportFormatType.PortableDocFormat, ExportFileName, runFile);
        }

        public static bool ExportToExcel(this ReportDocument report, string ExportFileName)
        {
            return report.ExportToExcel(ExportFileName, true);
        }

        public static bool ExportToExcel(this ReportDocument report)
        {
            if (report == null) return false;
            string fileName = ChooseFileDialog.ChooseFile_Excel();
            return ExportToExcel(report, fileName);
        }
        public  static bool ExportToExcel( this ReportDocument report, string ExportFileName, bool runFile)
        {
           return report.ExportTo(CrystalDecisions.Shared.ExportFormatType.Excel, ExportFileName, runFile);
        }

        public static bool ExportToWord(this ReportDocument report, string ExportFileName)
         {
             return report.ExportToWord(ExportFileName, true);
         }

        public static bool ExportToWord(this ReportDocument report )
         {
             if (report == null) return false;
             string fileName = ChooseFileDialog.ChooseFile_Word();
             return report.ExportToWord(fileName);
         }

         public static bool ExportToWord(this ReportDocument report, string ExportFileName, bool runFile)
        {
            return report.ExportTo(ExportFormatType.WordForWindows, ExportFileName, runFile);
        }

        /// <summary>
        /// Writes the report to ExportFileName on disk in the given format, with no format-specific
        /// options set. Returns true after a successful export and false for a null report. Any
        /// exception from exporting or from opening the file is shown in a message box and returns
        /// false, even if the file was already written.
        /// </summary>
        public static bool ExportTo(this ReportDocument report, CrystalDecisions.Shared.ExportFormatType exportType, string ExportFileName, bool runFile)
        {
            try
            {
                if (report != null)
                {
                    DiskFileDestinationOptions diskFileDestinationOptions = new DiskFileDestinationOptions();
                    ExportOptions exportOptions = new ExportOptions();
                    exportOptions.ExportDestinationType = CrystalDecisions.Shared.ExportDestinationType.DiskFile;
                    exportOptions.FormatOptions = null;
                    diskFileDestinationOptions.DiskFileName = ExportFileName;
                    exportOptions.ExportFormatType = exportType;
                    exportOptions.DestinationOptions = diskFileDestinationOptions;
                    report.Export(exportOptions);
                    if (runFile)
                        RunFileHelper.RunFile(ExportFileName);
                    return true;
                }
                return false;
            }
            catch (Exception exc)
            {
                System.Windows.MessageBox.Show(exc.Message, "Error Export", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Hand);
                return false;
            }
        }

        /// <summary>
        /// Returns quietly for a null report. The paper source is set to manual, then the default
        /// printer name; if assigning the printer fails, the error is shown and printing is still
        /// attempted on whatever printer the report already has.
        /// </summary>
        public static void Print(this ReportDocument report)
        {
            if (report == null ) return;

            report.PrintOptions.PaperSource = PaperSource.Manual;
            try
            {
                report.PrintOptions.PrinterName = Printer.PrinterHelper.DefaultPrinterName;
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message, "Error Printer", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Hand);
            }
            try
            {
                // Prints one collated copy; 0 as both start and end page asks for the whole
                // report.
                report.PrintToPrinter(1, true, 0, 0);
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message, "Error Printer", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Hand);
            }
        }

        /// <summary>
        /// With ChoosePrinter false this is the plain Print above. Otherwise cancelling the dialog
        /// prints nothing, and print errors go only to debug output, with no message box.
        /// </summary>
        public static void Print(this ReportDocument crReportDocument,bool ChoosePrinter)
        {
            if (ChoosePrinter == false)
            {
                Print(crReportDocument);
            }
            else
            {
                PrintDialog printDlg = new PrintDialog();


                System.Windows.Forms.DialogResult result = printDlg.ShowDialog();
                if (result == DialogResult.OK)
                {
                    // Copies, page range and printer come from the dialog, and the pages print
                    // uncollated.
                    int nCopies = printDlg.PrinterSettings.Copies;
                    int nFromPage = printDlg.PrinterSettings.FromPage;
                    int nToPage = printDlg.PrinterSettings.ToPage;
                    string sPrinterName = printDlg.PrinterSettings.PrinterName;

                    try
                    {
                        crReportDocument.PrintOptions.PrinterName = sPrinterName;
                        crReportDocument.PrintToPrinter(nCopies, false, nFromPage, nToPage);
                    }
                    catch (Exception err)
                    {
                        System.Diagnostics.Debug.WriteLine(err.Message);
                    }
                }
            }
        }
    }
}
