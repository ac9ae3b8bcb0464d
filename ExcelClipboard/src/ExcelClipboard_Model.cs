/*
 * Enumerations for the import: how a failing row is handled, and the outcome of an import or a
 * single row.
 */
using Excel = Microsoft.Office.Interop.Excel;
using System.Windows;

namespace ExcelClipboard
{
    public enum eExcelClipboard_ImportOption
    {
        None,
        RollBack,
        Break,
        Skip,
        Skip_UseDefaultValue
    }

    public enum eExcelClipboard_Result
    {
        None,
        ImportSuccess,
        ImportError,
        RowError,
        FieldError,
    }
}
