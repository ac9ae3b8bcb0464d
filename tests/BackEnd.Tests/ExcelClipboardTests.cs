using System;
using System.Collections.Generic;
using ExcelClipboard;
using Xunit;
using Excel = Microsoft.Office.Interop.Excel;

namespace BackEnd.Tests
{
    [Collection("Excel stand-in")]
    public class ExcelClipboardTests
    {
        public class Row
        {
            public string Code { get; set; }
            public int Quantity { get; set; }
            public decimal Price { get; set; }
            public DateTime? Date { get; set; }
        }

        /// <summary>
        /// Index is the 1-based column in the copied block, and Type is what that cell is converted
        /// to.
        /// </summary>
        static readonly List<ExcelClipboard_ConfigMapping> Configs = new List<ExcelClipboard_ConfigMapping>
        {
            new ExcelClipboard_ConfigMapping { Field = "Code", Index = 1, Type = typeof(string) },
            new ExcelClipboard_ConfigMapping { Field = "Quantity", Index = 2, Type = typeof(int) },
            new ExcelClipboard_ConfigMapping { Field = "Price", Index = 3, Type = typeof(decimal) },
            new ExcelClipboard_ConfigMapping { Field = "Date", Index = 4, Type = typeof(DateTime?) },
        };

        // Copies the rows in Excel, as a user would before importing.
        static void CopyRows(params object[][] rows)
        {
            // The shared Excel instance is used so that the copied range lands on the clipboard
            // that GetEntities reads.
            var sheet = (Excel.Worksheet)SharedData.ExcelApp.Workbooks.Add().ActiveSheet;
            for (int r = 0; r < rows.Length; r++)
                for (int c = 0; c < rows[r].Length; c++)
                    sheet.Cells[r + 1, c + 1] = rows[r][c];
            sheet.UsedRange.Copy();
        }

        [Fact]
        public void ImportsEachCopiedRowIntoTypedFields()
        {
            // The leading apostrophe keeps "0012" as text, so its zeros survive. A number given as
            // a string ("4") still converts. Dates arrive as day numbers: 43831 reads as 1 Jan
            // 2020 and 61 as 1 Mar 1900.
            CopyRows(new object[] { "'0012", 3, 12.5, 43831 }, new object[] { "A7", "4", "2", 61 });

            var result = ExcelClipboard_Helper.GetEntities<Row>(Configs, eExcelClipboard_ImportOption.RollBack);

            Assert.Equal(eExcelClipboard_Result.ImportSuccess, result.Result);
            Assert.Equal(2, result.Entities.Length);
            Assert.Equal("0012", result.Entities[0].Code);
            Assert.Equal(3, result.Entities[0].Quantity);
            Assert.Equal(12.5m, result.Entities[0].Price);
            Assert.Equal(new DateTime(2020, 1, 1), result.Entities[0].Date);
            Assert.Equal(4, result.Entities[1].Quantity);
            Assert.Equal(new DateTime(1900, 3, 1), result.Entities[1].Date);
        }

        /// <summary>
        /// RollBack returns no entities. Break keeps the row before the bad one (1), Skip drops the
        /// bad row (2), and Skip_UseDefaultValue keeps it (3). Every option reports the same single
        /// error position.
        /// </summary>
        [Theory]
        [InlineData(eExcelClipboard_ImportOption.RollBack, eExcelClipboard_Result.FieldError, -1)]
        [InlineData(eExcelClipboard_ImportOption.Break, eExcelClipboard_Result.FieldError, 1)]
        [InlineData(eExcelClipboard_ImportOption.Skip, eExcelClipboard_Result.ImportSuccess, 2)]
        [InlineData(eExcelClipboard_ImportOption.Skip_UseDefaultValue, eExcelClipboard_Result.ImportSuccess, 3)]
        public void ABadCellIsHandledByTheImportOption(eExcelClipboard_ImportOption option, eExcelClipboard_Result expected, int entities)
        {
            // Only the quantity "hai" in row 2 fails to convert to int.
            CopyRows(new object[] { "A", 1, 1, 43831 }, new object[] { "B", "hai", 2, 43831 }, new object[] { "C", 3, 3, 43831 });

            var result = ExcelClipboard_Helper.GetEntities<Row>(Configs, option);

            Assert.Equal(expected, result.Result);
            if (entities < 0) Assert.Null(result.Entities);
            else Assert.Equal(entities, result.Entities.Length);
            // The bad cell is column 2 of row 2, kept as (x = column, y = row).
            Assert.Equal(new System.Windows.Point(2, 2), Assert.Single(result.ErrorPositions));
        }
    }
}
