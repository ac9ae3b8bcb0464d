// Stand-in for Excel's interop assembly by Microsoft, which no package registry here serves: only what this project calls.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Microsoft.Office.Interop.Excel
{
    internal enum RangeKind
    {
        Cells,
        Rows,
        Columns,
    }

    /// <summary>
    /// A block of cells of one sheet, from (Row, Column) to its last row and column. Reading gives
    /// what was written; a block of more than one cell reads and writes as an object[,] from 1.
    /// </summary>
    public class Range
    {
        private readonly RangeKind kind;

        internal Range(Worksheet worksheet, int r1, int c1, int r2, int c2, RangeKind kind)
        {
            if (r1 < 1 || c1 < 1 || r2 > SheetData.MaxRows || c2 > SheetData.MaxColumns || r2 < r1 || c2 < c1)
                throw new ArgumentOutOfRangeException(null, string.Format("No such cells: rows {0}..{1}, columns {2}..{3}.", r1, r2, c1, c2));
            Worksheet = worksheet;
            Row = r1;
            Column = c1;
            LastRow = r2;
            LastColumn = c2;
            this.kind = kind;
        }

        public Worksheet Worksheet { get; private set; }

        public Application Application { get { return Worksheet.Application; } }

        /// <summary>Row of the first cell.</summary>
        public int Row { get; private set; }

        /// <summary>Column of the first cell.</summary>
        public int Column { get; private set; }

        internal int LastRow { get; private set; }
        internal int LastColumn { get; private set; }

        private int Height { get { return LastRow - Row + 1; } }
        private int Width { get { return LastColumn - Column + 1; } }
        private SheetData Data { get { return Worksheet.Data; } }

        public Range Cells { get { return With(RangeKind.Cells); } }
        public Range Rows { get { return With(RangeKind.Rows); } }
        public Range Columns { get { return With(RangeKind.Columns); } }

        /// <summary>Number of rows, of columns or of cells, by what this range counts.</summary>
        public int Count
        {
            get
            {
                if (kind == RangeKind.Rows) return Height;
                if (kind == RangeKind.Columns) return Width;
                return Height * Width;
            }
        }

        public Range EntireRow { get { return new Range(Worksheet, Row, 1, LastRow, SheetData.MaxColumns, RangeKind.Rows); } }

        public Range EntireColumn { get { return new Range(Worksheet, 1, Column, SheetData.MaxRows, LastColumn, RangeKind.Columns); } }

        public Font Font { get { return new Font(this); } }

        private Range With(RangeKind newKind)
        {
            return new Range(Worksheet, Row, Column, LastRow, LastColumn, newKind);
        }

        /// <summary>
        /// [row, column] is one cell counted from this range's first cell (it may lie outside the
        /// range). A single index is a whole row of Rows, a whole column of Columns, or else the
        /// n-th cell reading across. Setting writes the value.
        /// </summary>
        public object this[object RowIndex, object ColumnIndex = null]
        {
            get { return At(RowIndex, ColumnIndex); }
            set { At(RowIndex, ColumnIndex).Value2 = value; }
        }

        private Range At(object rowIndex, object columnIndex)
        {
            int index = Convert.ToInt32(rowIndex, CultureInfo.InvariantCulture);
            if (columnIndex == null || columnIndex == Type.Missing)
            {
                if (kind == RangeKind.Rows)
                    return new Range(Worksheet, Row + index - 1, Column, Row + index - 1, LastColumn, RangeKind.Rows);
                if (kind == RangeKind.Columns)
                    return new Range(Worksheet, Row, Column + index - 1, LastRow, Column + index - 1, RangeKind.Columns);
                int row = Row + (index - 1) / Width, column = Column + (index - 1) % Width;
                return new Range(Worksheet, row, column, row, column, RangeKind.Cells);
            }
            int r = Row + index - 1;
            int c = Column + Convert.ToInt32(columnIndex, CultureInfo.InvariantCulture) - 1;
            return new Range(Worksheet, r, c, r, c, RangeKind.Cells);
        }

        /// <summary>
        /// The block between two corners. A Range corner stands where it is on the sheet; an
        /// address ("B2" or "B2:D4") counts from this range's first cell.
        /// </summary>
        public Range get_Range(object Cell1, object Cell2 = null)
        {
            int r1, c1, r2, c2;
            Corners(Cell1, out r1, out c1, out r2, out c2);
            if (Cell2 != null && Cell2 != Type.Missing)
            {
                int r3, c3, r4, c4;
                Corners(Cell2, out r3, out c3, out r4, out c4);
                r1 = Math.Min(r1, r3); c1 = Math.Min(c1, c3);
                r2 = Math.Max(r2, r4); c2 = Math.Max(c2, c4);
            }
            return new Range(Worksheet, r1, c1, r2, c2, RangeKind.Cells);
        }

        private void Corners(object cell, out int r1, out int c1, out int r2, out int c2)
        {
            Range range = cell as Range;
            if (range != null)
            {
                r1 = range.Row; c1 = range.Column; r2 = range.LastRow; c2 = range.LastColumn;
                return;
            }
            string[] parts = ((string)cell).Split(':');
            Worksheet.ParseCell(parts[0], out r1, out c1);
            r2 = r1; c2 = c1;
            if (parts.Length > 1) Worksheet.ParseCell(parts[1], out r2, out c2);
            r1 += Row - 1; r2 += Row - 1; c1 += Column - 1; c2 += Column - 1;
        }

        /// <summary>The stored value: a double, string or bool, or null when empty.</summary>
        public object Value2
        {
            get { return Read(cell => cell == null ? null : cell.Value); }
            set { Write(value); }
        }

        /// <summary>The same as Value2.</summary>
        public object Value
        {
            get { return Value2; }
            set { Value2 = value; }
        }

        /// <summary>A cell's formula, or its value as text ("" when empty).</summary>
        public object Formula
        {
            get { return Read(cell => cell == null ? "" : (cell.Formula ?? Display(cell.Value))); }
            set { Write(value); }
        }

        /// <summary>The value as shown; null when the cells do not all show the same.</summary>
        public object Text
        {
            get
            {
                var texts = Enumerable.Range(Row, Height).SelectMany(r => Enumerable.Range(Column, Width).Select(c => Data.Get(r, c)))
                    .Select(cell => cell == null ? "" : Display(cell.Value)).Distinct().Take(2).ToList();
                return texts.Count == 1 ? texts[0] : null;
            }
        }

        private static string Display(object value)
        {
            if (value == null) return "";
            if (value is double) return ((double)value).ToString(CultureInfo.CurrentCulture);
            if (value is bool) return (bool)value ? "TRUE" : "FALSE";
            return value.ToString();
        }

        private object Read(Func<CellData, object> pick)
        {
            if (Height == 1 && Width == 1) return pick(Data.Get(Row, Column));
            var values = (object[,])Array.CreateInstance(typeof(object), new[] { Height, Width }, new[] { 1, 1 });
            for (int i = 1; i <= Height; i++)
                for (int j = 1; j <= Width; j++)
                    values[i, j] = pick(Data.Get(Row + i - 1, Column + j - 1));
            return values;
        }

        private void Write(object value)
        {
            var values = value as object[,];
            if (values == null)
            {
                for (int r = Row; r <= LastRow; r++)
                    for (int c = Column; c <= LastColumn; c++)
                        Data.SetInput(r, c, value);
                return;
            }
            int rows = Math.Min(Height, values.GetLength(0)), columns = Math.Min(Width, values.GetLength(1));
            int row0 = values.GetLowerBound(0), column0 = values.GetLowerBound(1);
            for (int i = 0; i < rows; i++)
                for (int j = 0; j < columns; j++)
                    Data.SetInput(Row + i, Column + j, values[row0 + i, column0 + j]);
        }

        /// <summary>Makes this range the selection of its sheet.</summary>
        public object Select()
        {
            Worksheet.Selection = this;
            Worksheet.Parent.ActiveSheet = Worksheet;
            return true;
        }

        /// <summary>
        /// Copies the cells to Destination, or, with none, puts them aside for the next Paste or
        /// Insert.
        /// </summary>
        public object Copy(object Destination = null)
        {
            CopiedBlock block = Data.Copy(Row, Column, LastRow, LastColumn);
            Range target = Destination as Range;
            if (target != null) target.Data.Paste(block, target.Row, target.Column, target.LastRow, target.LastColumn);
            else ExcelClipboard.Block = block;
            return true;
        }

        /// <summary>
        /// Moves the cells at and below this range (in its columns) down by its height. When cells
        /// were put aside by Copy, they fill the room made, repeated as needed.
        /// </summary>
        public object Insert(object Shift = null, object CopyOrigin = null)
        {
            Data.ShiftRows(Row, Column, LastColumn, Height);
            if (ExcelClipboard.Block != null)
            {
                Data.Paste(ExcelClipboard.Block, Row, Column, LastRow, LastColumn);
                ExcelClipboard.Block = null;
            }
            return true;
        }

        /// <summary>Removes the cells and moves the ones below (in its columns) up by its height.</summary>
        public object Delete(object Shift = null)
        {
            Data.Clear(Row, Column, LastRow, LastColumn);
            Data.ShiftRows(LastRow + 1, Column, LastColumn, -Height);
            return true;
        }

        /// <summary>Fitting widths and heights to the text needs Excel's layout: nothing is changed.</summary>
        public object AutoFit()
        {
            return true;
        }

        internal IEnumerable<CellData> StoredCells()
        {
            return Data.All().Where(p => p.Key.Item1 >= Row && p.Key.Item1 <= LastRow && p.Key.Item2 >= Column && p.Key.Item2 <= LastColumn)
                .Select(p => p.Value);
        }

        internal long CellCount { get { return (long)Height * Width; } }

        /// <summary>The cells of this range that lie in the sheet's used block, made if missing.</summary>
        internal IEnumerable<CellData> CellsInUse()
        {
            int r1, c1, r2, c2;
            Data.UsedBounds(out r1, out c1, out r2, out c2);
            for (int r = Math.Max(Row, r1); r <= Math.Min(LastRow, r2); r++)
                for (int c = Math.Max(Column, c1); c <= Math.Min(LastColumn, c2); c++)
                    yield return Data.GetOrAdd(r, c);
        }
    }

    /// <summary>The font of a range's cells.</summary>
    public class Font
    {
        private readonly Range range;

        internal Font(Range range)
        {
            this.range = range;
        }

        /// <summary>The size when every cell has the same one, else null.</summary>
        public object Size
        {
            get
            {
                var cells = range.StoredCells().ToList();
                var sizes = cells.Select(c => c.FontSize ?? SheetData.StandardFontSize).ToList();
                if (cells.Count < range.CellCount) sizes.Add(SheetData.StandardFontSize);
                var distinct = sizes.Distinct().ToList();
                return distinct.Count == 1 ? (object)distinct[0] : null;
            }
            set
            {
                double size = Convert.ToDouble(value, CultureInfo.InvariantCulture);
                foreach (CellData cell in range.CellsInUse().ToList()) cell.FontSize = size;
            }
        }
    }
}
