/*
 * Wraps the Excel interop calls the importer needs: checking that Excel can start, ending an Excel
 * process, reading a cell as text, converting an Excel date serial, and setting a property by name
 * through reflection. Cells are addressed by 1-based row and column, and Column2Number converts
 * letter column names to numbers. Killing a process relies on the Win32 call that maps Excel's
 * main window handle to the id of the process that owns it.
 */
using System;
using Microsoft.Office.Interop.Excel;
using System.Runtime.InteropServices;
using System.Diagnostics;

namespace ExcelClipboard
{
    class Excel_Helper
    {
        [DllImport("user32", EntryPoint = "GetWindowThreadProcessId")]
        static extern IntPtr GetWindowThreadProcessId(IntPtr hWnd, out int lpwdProcessID);

        /// <summary>
        /// Starts a throwaway Excel instance and kills its process after Quit so the probe's
        /// instance ends.
        /// </summary>
        static void TestExcelApplication()
        {
            Microsoft.Office.Interop.Excel.ApplicationClass test = new Microsoft.Office.Interop.Excel.ApplicationClass();
            test.Quit();
            KillExcelApplication(test);
        }
        /// <summary>
        ///  Checks if Excel application is available.
        /// </summary>
        public static bool IsExcelApplicationAvailable()
        {
            try
            {
                Excel_Helper.TestExcelApplication();
            }
            catch
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Ends the whole process that owns the app's main window, along with any other workbooks
        /// open in that instance.
        /// </summary>
        public static void KillExcelApplication(Microsoft.Office.Interop.Excel.ApplicationClass app)
        {
            if (app != null)
            {
                int lpdwProcessId;
                GetWindowThreadProcessId(new IntPtr(app.Hwnd), out lpdwProcessId);
                Process p = Process.GetProcessById(lpdwProcessId);
                p.Kill();
            }
        }

        #region Read Excel Value
        /// <summary>
        /// Text returns what the cell displays, with number formats applied, unlike Value2 below,
        /// which returns the raw value.
        /// </summary>
        public static string Read_ExcelCell_Text(Worksheet worksheet, int row, int col)
        {
            Range range = (worksheet.Cells[row, col] as Range);
            return range.Text.ToString();
        }
        public static string Read_ExcelCell_Text(Worksheet worksheet, int row, string col)
        {
            int icol = Column2Number(col);
            return Read_ExcelCell_Text(worksheet, row, icol);
        }
        public static string Read_ExcelCell_Value2(Worksheet worksheet, int row, int col)
        {
            Range range = (worksheet.Cells[row, col] as Range);
            if (range.Value2 != null)
                return range.Value2.ToString();
            else
                return string.Empty;
        }
        public static string Read_ExcelCell_Value2(Worksheet worksheet, int row, string col)
        {
            int icol = Column2Number(col);
            return Read_ExcelCell_Value2(worksheet, row, icol);
        }
        #endregion

        #region Convert Excel Value
        /// <summary>
        /// Treats the value as an Excel 1900-system serial: serial 1 gives 1 Jan 1900, and serials
        /// above 60 subtract one more day because Excel counts a 29 Feb 1900, so 61 gives 1 Mar
        /// 1900.
        /// </summary>
        public static DateTime? ConvertToDateTime(double excelDate)
        {
            DateTime retval;
            if (excelDate < 1)
            {
                return null;
            }
            else
            {
                retval = new DateTime(1900, 1, 1);
                if (excelDate > 60)
                {
                    excelDate = excelDate - 2;
                }
                else
                {
                    excelDate--;
                }
                return retval.AddDays(excelDate);
            }
        }

        /// <summary>
        /// Maps one or two uppercase letters to a 1-based column: "C" gives 3 and "AB" gives 1*26+2
        /// = 28; longer names give 0.
        /// </summary>
        private static int Column2Number(string sColumnName)
        {
            int iResult = 0;

            if (sColumnName.Length == 1)
            {
                iResult = sColumnName.ToCharArray()[0] - 'A' + 1;
            }
            if (sColumnName.Length == 2)
            {
                int i1 = Column2Number(sColumnName[0].ToString());
                int i2 = Column2Number(sColumnName[1].ToString());

                iResult = (i1 * 26) + i2;
            }
            return iResult;
        }
        #endregion

        /// <summary>
        /// Looks up a public or non-public instance property by name and sets it; returns true when
        /// no such property exists, and false only when setting it throws, as with a type mismatch.
        /// </summary>
        public static bool SetValueDataField<T>(T Entity, string sField, object oValue)
        {
            try
            {
                var p = typeof(T).GetProperty(
                    sField,
                    System.Reflection.BindingFlags.Instance |
                    System.Reflection.BindingFlags.Public |
                    System.Reflection.BindingFlags.NonPublic);
                if (p != null)
                    p.SetValue(Entity, oValue, null);
            }
            catch
            {
                return false;
            }
            return true;
        }
    }




}
