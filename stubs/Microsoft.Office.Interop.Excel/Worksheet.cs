// Stand-in for Excel's interop assembly by Microsoft, which no package registry here serves: only what this project calls.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;

namespace Microsoft.Office.Interop.Excel
{
    /// <summary>A worksheet: its cells keep the values, formulas and fonts written to them.</summary>
    public class Worksheet
    {
        internal readonly SheetData Data = new SheetData();
        internal Range Selection;

        internal Worksheet(Workbook workbook, string name)
        {
            Parent = workbook;
            Name = name;
            VPageBreaks = new VPageBreaks();
        }

        public string Name { get; set; }

        public Workbook Parent { get; private set; }

        public Application Application { get { return Parent.Application; } }

        /// <summary>Every cell of the sheet; Cells[row, column] is one cell.</summary>
        public Range Cells { get { return new Range(this, 1, 1, SheetData.MaxRows, SheetData.MaxColumns, RangeKind.Cells); } }

        /// <summary>Every row of the sheet; Rows[row] is one whole row.</summary>
        public Range Rows { get { return new Range(this, 1, 1, SheetData.MaxRows, SheetData.MaxColumns, RangeKind.Rows); } }

        /// <summary>Every column of the sheet; Columns[column] is one whole column.</summary>
        public Range Columns { get { return new Range(this, 1, 1, SheetData.MaxRows, SheetData.MaxColumns, RangeKind.Columns); } }

        /// <summary>The smallest block that holds every cell with a value, formula or font set.</summary>
        public Range UsedRange
        {
            get
            {
                int r1, c1, r2, c2;
                Data.UsedBounds(out r1, out c1, out r2, out c2);
                return new Range(this, r1, c1, r2, c2, RangeKind.Cells);
            }
        }

        /// <summary>Vertical page breaks added to the sheet.</summary>
        public VPageBreaks VPageBreaks { get; private set; }

        /// <summary>
        /// The block between two corners: each may be a Range or an A1-style address; an address
        /// alone may be a block ("A1:C3").
        /// </summary>
        public Range get_Range(object Cell1, object Cell2 = null)
        {
            return Cells.get_Range(Cell1, Cell2);
        }

        /// <summary>
        /// Pastes what Copy put aside (or, when nothing was copied, the text on the system
        /// clipboard, split at tabs and line ends) at Destination, or at the selected cell.
        /// </summary>
        public void Paste(object Destination = null, object Link = null)
        {
            Range target = Destination as Range ?? Selection ?? new Range(this, 1, 1, 1, 1, RangeKind.Cells);
            if (ExcelClipboard.Block != null)
            {
                Data.Paste(ExcelClipboard.Block, target.Row, target.Column, target.LastRow, target.LastColumn);
                return;
            }
            string text = SystemClipboardText();
            if (string.IsNullOrEmpty(text)) return;
            string[] lines = text.Replace("\r\n", "\n").Split('\n');
            int count = lines.Length;
            if (count > 0 && lines[count - 1].Length == 0) count--;
            for (int i = 0; i < count; i++)
            {
                string[] values = lines[i].Split('\t');
                for (int j = 0; j < values.Length; j++)
                    if (values[j].Length > 0) Data.SetInput(target.Row + i, target.Column + j, values[j]);
            }
        }

        private static string SystemClipboardText()
        {
            try
            {
                return System.Windows.Forms.Clipboard.GetText();
            }
            catch
            {
                return null;
            }
        }

        /// <summary>Reads "B3" or "$B$3" into a row and column.</summary>
        internal static void ParseCell(string address, out int row, out int column)
        {
            Match match = Regex.Match(address.Trim(), @"^\$?([A-Za-z]{1,3})\$?([0-9]+)$");
            if (!match.Success) throw new ArgumentException("Not a cell address: " + address);
            column = 0;
            foreach (char c in match.Groups[1].Value.ToUpperInvariant()) column = column * 26 + (c - 'A' + 1);
            row = int.Parse(match.Groups[2].Value, CultureInfo.InvariantCulture);
        }
    }

    /// <summary>The vertical page breaks of a sheet.</summary>
    public class VPageBreaks
    {
        private readonly List<Range> items = new List<Range>();

        public int Count { get { return items.Count; } }
    }
}
