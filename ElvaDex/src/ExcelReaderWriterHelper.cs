/*
 * Wraps Excel automation. It detects Excel by starting and quitting an application object, creates
 * an application, opens a workbook by path with a retry against the application's base directory,
 * and finds a worksheet by name. Detection and opening swallow their exceptions and return false
 * or null, so callers must check the result for null.
 */
using System;
using System.IO;
using Excel = Microsoft.Office.Interop.Excel;
using System.Xml.XPath;
using System.Collections.Concurrent;

namespace ElvaDex
{
    /// <summary>
    /// Excel读写辅助类
    /// </summary>
    public static class ExcelReaderWriterHelper
    {
        /// <summary>
        /// 通过创建Excel应用程序对象来测试是否安装了Excel
        /// </summary>
        static void TestCalculatorExcel()
        {
            // Creating the COM object throws when Excel automation is unavailable, and
            // IsExcelDLLAvailable turns that into false.
            Excel.ApplicationClass c = new Excel.ApplicationClass();
            c.Quit();
            // Drops this process's reference to the test instance after Quit.
            if (System.Runtime.InteropServices.Marshal.IsComObject(c)) System.Runtime.InteropServices.Marshal.ReleaseComObject(c);
        }

        /// <summary>
        /// 判断是否安装了Excel
        /// </summary>
        public static bool IsExcelDLLAvailable()
        {
            try
            {
                // Each check starts a new Excel application object, then quits and releases it.
                TestCalculatorExcel();
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 创建ExcelApplication对象
        /// </summary>
        public static Excel.ApplicationClass GetApplication()
        {
            // The availability test starts and quits one application object, and then the returned
            // one is created here.
            if (IsExcelDLLAvailable())
                return new Excel.ApplicationClass();
            // Null means Excel could not be started; GetWorkbook returns null when given it.
            return null;
        }

        /// <summary>
        /// 获取一个WorkBook
        /// </summary>
        public static Excel.Workbook GetWorkbook(Excel.ApplicationClass excelApplication, string excelFileName)
        {
            if (excelApplication != null)
            {
                try
                {
                    // An empty name, or one that File.Exists does not find, returns null without
                    // any open attempt.
                    if (!string.IsNullOrEmpty(excelFileName) && File.Exists(excelFileName))
                    {
                        try
                        {
                            // A failure here is ignored, so the path can be retried below.
                            return excelApplication.Workbooks.Open(excelFileName, 0, false, 5, "", "", false,
                                Excel.XlPlatform.xlWindows, "\t", false, false, 0, true, 1, 0);
                        }
                        catch
                        { }
                        // Path.Combine leaves an absolute name unchanged, so that case reopens the
                        // same path; a relative name is resolved against the base directory.
                        excelFileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, excelFileName);
                        return excelApplication.Workbooks.Open(excelFileName, 0, false, 5, "", "", false,
                            Excel.XlPlatform.xlWindows, "\t", false, false, 0, true, 1, 0);

                    }
                    else
                        return null;
                }
                catch
                {
                    // A failure on the retry ends as null, not as an exception.
                    return null;
                }
            }
            else
                return null;
        }

        /// <summary>
        /// 获取指定工作簿指定名称的工作表
        /// </summary>
        public static Excel.Worksheet GetWorksheet(Excel.Workbook workbook, string sheetName)
        {
            // string.Equals is ordinal and case-sensitive, so "Sheet1" does not match "sheet1";
            // with no match the method returns null.
            foreach (Excel.Worksheet i in workbook.Worksheets)
                if (i.Name.Equals(sheetName))
                    return i;
            return null;
        }
    }
}
