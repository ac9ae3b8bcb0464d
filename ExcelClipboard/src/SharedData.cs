/*
 * Holds one Excel instance for the process, created the first time ExcelApp is read and reused by
 * every later import.
 */
using Excel = Microsoft.Office.Interop.Excel;

namespace ExcelClipboard
{
    public class SharedData
    {
        public static Excel.ApplicationClass _ExcelApp = null;
        public static Excel.ApplicationClass ExcelApp
        {
            get
            {
                if (_ExcelApp == null)
                    _ExcelApp = new Excel.ApplicationClass();

                return _ExcelApp;
            }
        }
    }
}
