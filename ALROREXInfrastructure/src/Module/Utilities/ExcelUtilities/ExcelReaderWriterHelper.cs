/*
 * Wraps Excel interop. It probes availability by starting and quitting an application, then hands
 * out a new application instance or null. It opens an existing workbook file, returning null on a
 * missing path or any open failure, and looks up worksheets by name.
 */
using System;
using Excel = Microsoft.Office.Interop.Excel;
using System.Diagnostics;
using System.IO;

namespace ALROREX.Infrastructure.Module.Utilities.ExcelUtilities
{
    public static class ExcelReaderWriterHelper
    {
        private static void TestCalculatorExcel()
        {
            Excel.ApplicationClass t = new Excel.ApplicationClass();
            t.Quit();
            // Releasing the runtime callable wrapper right after Quit keeps the probe from holding
            // a reference to the COM application.
            System.Runtime.InteropServices.Marshal.ReleaseComObject(t);
        }

        /// <summary>
        /// check excel dll exist in machine or not
        /// </summary>
        /// <returns></returns>
        public static bool IsExcelDLLAvailable()
        {
            // Any exception during the probe, such as the COM class not being registered, makes
            // availability false.
            try
            {
                TestCalculatorExcel();
            }
            catch
            {
                return false;
            }

            return true;
        }

        public static Excel.ApplicationClass GetApplication()
        {
            // The probe starts and quits one application instance, and then the returned one is
            // created here.
            if (IsExcelDLLAvailable())
                return new Excel.ApplicationClass();
            else
                return null;
        }

        public static Excel.Workbook GetWorkbook(Excel.ApplicationClass excelApplication, string excelFileName)
        {
            Debug.Assert(excelApplication != null);
            if (excelApplication != null)
            {
                try
                {
                    // A null, empty or nonexistent path returns null before Open is tried; errors
                    // thrown by Open itself are swallowed by the catch below.
                    if (!string.IsNullOrEmpty(excelFileName) && File.Exists(excelFileName))
                        return excelApplication.Workbooks.Open(excelFileName, 0, false, 5, "", "", false, Excel.XlPlatform.xlWindows, "\t", false, false, 0, true, 1, 0);
                    else
                        return null;
                }
                catch 
                {
                    return null;
                }
                finally
                {
                }
            }
            return null;
        }


        public static Excel.Worksheet GetWorksheet(Excel.Workbook workbook, string sheetName)
        {
            Debug.Assert(workbook != null);

            foreach (Excel.Worksheet ws in workbook.Worksheets)
            {
                // string.Equals is ordinal and case-sensitive, so "Sheet1" does not match
                // "sheet1". Without a match, or with a null name, the loop ends and null is
                // returned.
                if (ws.Name.Equals(sheetName))
                    return ws;
            }
            return null;
        }
    }
}
