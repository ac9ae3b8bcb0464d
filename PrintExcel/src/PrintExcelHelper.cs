using Microsoft.Office.Interop.Excel;

namespace PrintExcel
{
    /// <summary>
    /// Prints an Excel file through Excel: ReportShared's PrintByExcel exports the data into a
    /// temporary workbook and prints it here.
    /// </summary>
    public static class PrintExcelHelper
    {
        /// <summary>
        /// Opens the file in a hidden Excel, prints the whole workbook once to the default printer,
        /// and closes Excel again without saving.
        /// </summary>
        public static void Print(string fileName)
        {
            var excel = new Application { Visible = false };
            try
            {
                Workbook workbook = excel.Workbooks.Open(fileName);
                workbook.PrintOut();
                workbook.Close(false);
            }
            finally
            {
                excel.Quit();
            }
        }
    }
}
