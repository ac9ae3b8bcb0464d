// Stand-in for Excel's interop assembly by Microsoft, which no package registry here serves: only what this project calls.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Microsoft.Office.Interop.Excel
{
    /// <summary>What one cell holds: a value or a formula, and its font.</summary>
    internal sealed class CellData
    {
        public object Value;
        public string Formula;
        public double? FontSize;
        public bool? FontBold;

        public bool IsEmpty
        {
            get { return Value == null && Formula == null && FontSize == null && FontBold == null; }
        }

        public CellData Clone()
        {
            return (CellData)MemberwiseClone();
        }
    }

    /// <summary>The cells of one sheet, by row and column (both from 1).</summary>
    internal sealed class SheetData
    {
        public const int MaxRows = 1048576;
        public const int MaxColumns = 16384;
        public const double StandardFontSize = 11.0;

        public readonly Dictionary<long, CellData> Cells = new Dictionary<long, CellData>();

        private static long Key(int row, int column) { return ((long)row << 20) | (uint)column; }
        private static int RowOf(long key) { return (int)(key >> 20); }
        private static int ColumnOf(long key) { return (int)(key & 0xFFFFF); }

        public CellData Get(int row, int column)
        {
            CellData cell;
            return Cells.TryGetValue(Key(row, column), out cell) ? cell : null;
        }

        public CellData GetOrAdd(int row, int column)
        {
            long key = Key(row, column);
            CellData cell;
            if (!Cells.TryGetValue(key, out cell))
            {
                cell = new CellData();
                Cells[key] = cell;
            }
            return cell;
        }

        public void Put(int row, int column, CellData cell)
        {
            if (cell == null || cell.IsEmpty) Cells.Remove(Key(row, column));
            else Cells[Key(row, column)] = cell;
        }

        public void Prune(int row, int column)
        {
            CellData cell = Get(row, column);
            if (cell != null && cell.IsEmpty) Cells.Remove(Key(row, column));
        }

        public IEnumerable<KeyValuePair<Tuple<int, int>, CellData>> All()
        {
            return Cells.Select(p => new KeyValuePair<Tuple<int, int>, CellData>(Tuple.Create(RowOf(p.Key), ColumnOf(p.Key)), p.Value));
        }

        /// <summary>Moves cells in columns [c1, c2] from row fromRow downwards by delta rows.</summary>
        public void ShiftRows(int fromRow, int c1, int c2, int delta)
        {
            var moved = All().Where(p => p.Key.Item1 >= fromRow && p.Key.Item2 >= c1 && p.Key.Item2 <= c2).ToList();
            foreach (var p in moved) Cells.Remove(Key(p.Key.Item1, p.Key.Item2));
            foreach (var p in moved)
            {
                int row = p.Key.Item1 + delta;
                if (row >= 1 && row <= MaxRows) Cells[Key(row, p.Key.Item2)] = p.Value;
            }
        }

        public void Clear(int r1, int c1, int r2, int c2)
        {
            foreach (var p in All().Where(p => p.Key.Item1 >= r1 && p.Key.Item1 <= r2 && p.Key.Item2 >= c1 && p.Key.Item2 <= c2).ToList())
                Cells.Remove(Key(p.Key.Item1, p.Key.Item2));
        }

        /// <summary>Copies the cells of a block, relative to its top-left corner.</summary>
        public CopiedBlock Copy(int r1, int c1, int r2, int c2)
        {
            var block = new CopiedBlock { Rows = r2 - r1 + 1, Columns = c2 - c1 + 1 };
            foreach (var p in All().Where(p => p.Key.Item1 >= r1 && p.Key.Item1 <= r2 && p.Key.Item2 >= c1 && p.Key.Item2 <= c2))
                block.Cells.Add(Tuple.Create(p.Key.Item1 - r1, p.Key.Item2 - c1), p.Value.Clone());
            return block;
        }

        /// <summary>
        /// Writes a copied block at (row, column); where the target is a whole multiple of the
        /// block's size, the block is repeated to fill it.
        /// </summary>
        public void Paste(CopiedBlock block, int r1, int c1, int r2, int c2)
        {
            int timesDown = 1, timesAcross = 1;
            int rows = r2 - r1 + 1, columns = c2 - c1 + 1;
            if (rows > block.Rows && rows % block.Rows == 0) timesDown = rows / block.Rows;
            if (columns > block.Columns && columns % block.Columns == 0) timesAcross = columns / block.Columns;
            for (int i = 0; i < timesDown; i++)
                for (int j = 0; j < timesAcross; j++)
                {
                    int top = r1 + i * block.Rows, left = c1 + j * block.Columns;
                    Clear(top, left, Math.Min(MaxRows, top + block.Rows - 1), Math.Min(MaxColumns, left + block.Columns - 1));
                    foreach (var p in block.Cells)
                    {
                        int row = top + p.Key.Item1, column = left + p.Key.Item2;
                        if (row <= MaxRows && column <= MaxColumns) Cells[Key(row, column)] = p.Value.Clone();
                    }
                }
        }

        /// <summary>The smallest block holding every stored cell, or A1 when there is none.</summary>
        public void UsedBounds(out int r1, out int c1, out int r2, out int c2)
        {
            if (Cells.Count == 0)
            {
                r1 = c1 = r2 = c2 = 1;
                return;
            }
            r1 = int.MaxValue; c1 = int.MaxValue; r2 = 0; c2 = 0;
            foreach (long key in Cells.Keys)
            {
                int row = RowOf(key), column = ColumnOf(key);
                if (row < r1) r1 = row;
                if (row > r2) r2 = row;
                if (column < c1) c1 = column;
                if (column > c2) c2 = column;
            }
        }

        /// <summary>
        /// Stores what is put into a cell the way a typed entry is kept: a string starting with
        /// "=" is a formula, one starting with an apostrophe is text without it, a numeric string
        /// and any number become a double, a date becomes its serial number.
        /// </summary>
        public void SetInput(int row, int column, object input)
        {
            CellData cell = GetOrAdd(row, column);
            cell.Formula = null;
            cell.Value = null;
            string text = input as string;
            if (input == null || input == Type.Missing || input is DBNull)
            {
            }
            else if (text != null)
            {
                double number;
                if (text.Length == 0) { }
                else if (text.StartsWith("=")) cell.Formula = text;
                else if (text.StartsWith("'")) cell.Value = text.Substring(1);
                else if (double.TryParse(text, NumberStyles.Float, CultureInfo.CurrentCulture, out number)) cell.Value = number;
                else cell.Value = text;
            }
            else if (input is DateTime) cell.Value = ((DateTime)input).ToOADate();
            else if (input is bool) cell.Value = input;
            else if (input is IConvertible && IsNumber(input)) cell.Value = Convert.ToDouble(input, CultureInfo.InvariantCulture);
            else cell.Value = input.ToString();
            Prune(row, column);
        }

        private static bool IsNumber(object value)
        {
            switch (Type.GetTypeCode(value.GetType()))
            {
                case TypeCode.Byte: case TypeCode.SByte: case TypeCode.Int16: case TypeCode.UInt16:
                case TypeCode.Int32: case TypeCode.UInt32: case TypeCode.Int64: case TypeCode.UInt64:
                case TypeCode.Single: case TypeCode.Double: case TypeCode.Decimal:
                    return true;
                default:
                    return false;
            }
        }
    }

    /// <summary>A block of cells taken by Copy.</summary>
    internal sealed class CopiedBlock
    {
        public int Rows;
        public int Columns;
        public readonly Dictionary<Tuple<int, int>, CellData> Cells = new Dictionary<Tuple<int, int>, CellData>();
    }

    /// <summary>What Copy put aside for the next Paste or Insert.</summary>
    internal static class ExcelClipboard
    {
        public static CopiedBlock Block;
    }
}
