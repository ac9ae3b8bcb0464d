// Stand-in for Excel's interop assembly by Microsoft, which no package registry here serves: only what this project calls.
using System;
using System.IO;
using System.Runtime.InteropServices;
using ClosedXML.Excel;

namespace Microsoft.Office.Interop.Excel
{
    /// <summary>Reads and writes workbooks as Office Open XML through ClosedXML.</summary>
    internal static class WorkbookFile
    {
        public static void Load(Workbook workbook, string path)
        {
            XLWorkbook file;
            try
            {
                using (var stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                    file = new XLWorkbook(stream);
            }
            catch (Exception ex)
            {
                throw new COMException(string.Format("'{0}' could not be opened: only Office Open XML workbooks can be read here.", path), ex);
            }
            using (file)
            {
                foreach (IXLWorksheet source in file.Worksheets)
                {
                    Worksheet sheet = workbook.AddSheet(source.Name);
                    // Cells that hold only formatting are skipped, so their formats are lost on
                    // load.
                    foreach (IXLCell cell in source.CellsUsed(XLCellsUsedOptions.Contents))
                    {
                        CellData data = sheet.Data.GetOrAdd(cell.Address.RowNumber, cell.Address.ColumnNumber);
                        if (cell.HasFormula) data.Formula = "=" + cell.FormulaA1;
                        else data.Value = FromFile(cell.Value);
                        double size = cell.Style.Font.FontSize;
                        if (size != SheetData.StandardFontSize) data.FontSize = size;
                        if (cell.Style.Font.Bold) data.FontBold = true;
                        sheet.Data.Prune(cell.Address.RowNumber, cell.Address.ColumnNumber);
                    }
                }
            }
            if (workbook.Sheets.Count == 0) workbook.AddSheet("Sheet1");
        }

        private static object FromFile(XLCellValue value)
        {
            switch (value.Type)
            {
                case XLDataType.Number: return value.GetNumber();
                case XLDataType.Text: return value.GetText();
                case XLDataType.Boolean: return value.GetBoolean();
                case XLDataType.DateTime: return value.GetDateTime().ToOADate();
                case XLDataType.TimeSpan: return value.GetTimeSpan().TotalDays;
                case XLDataType.Error: return value.ToString();
                default: return null;
            }
        }

        public static void Save(Workbook workbook, string path)
        {
            using (var file = new XLWorkbook())
            {
                foreach (Worksheet sheet in workbook.Sheets)
                {
                    IXLWorksheet target = file.Worksheets.Add(sheet.Name);
                    // Only values, formulas, font size and bold are written, so a save drops every
                    // other format the file had, where Excel keeps them.
                    foreach (var pair in sheet.Data.All())
                    {
                        IXLCell cell = target.Cell(pair.Key.Item1, pair.Key.Item2);
                        CellData data = pair.Value;
                        if (data.Formula != null) cell.FormulaA1 = data.Formula.Substring(1);
                        else if (data.Value is double) cell.Value = (double)data.Value;
                        else if (data.Value is bool) cell.Value = (bool)data.Value;
                        else if (data.Value != null) cell.Value = data.Value.ToString();
                        if (data.FontSize.HasValue) cell.Style.Font.FontSize = data.FontSize.Value;
                        if (data.FontBold.HasValue) cell.Style.Font.Bold = data.FontBold.Value;
                    }
                }
                using (var stream = new FileStream(path, FileMode.Create, FileAccess.Write))
                    file.SaveAs(stream);
            }
        }
    }
}
