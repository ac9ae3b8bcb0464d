using System;
using System.Collections.Generic;
using System.IO;
using ElvaDex;
using ElvaDex.ExcelInfos;
using ElvaDex.Utilities;
using Xunit;
using Excel = Microsoft.Office.Interop.Excel;

namespace BackEnd.Tests
{
    [Collection("Excel stand-in")]
    public class ElvaDexTests
    {
        public class Supplier { public string Name { get; set; } }
        public class Item
        {
            public string Name { get; set; }
            public decimal Price { get; set; }
            public Supplier Supplier { get; set; }
        }

        static readonly List<Item> Items = new List<Item>
        {
            new Item { Name = "Gạo", Price = 12000m, Supplier = new Supplier { Name = "NCC 1" } },
            new Item { Name = "Muối", Price = 3000m, Supplier = new Supplier { Name = "NCC 2" } },
            new Item { Name = "Đường", Price = 15000m, Supplier = new Supplier { Name = "NCC 1" } },
        };

        [Fact]
        public void ZoneCellsGiveTheirValueForEachEntity()
        {
            var zone = new ZoneInfo();
            zone.Parameters.Add("TenCty", "Cty A");
            zone.FixedPart.Cells.Add(new ParameterCellInfo(1, 1, zone.Parameters) { ParameterName = "TenCty" });
            zone.RepeatPart.Cells.Add(new AutoNumberCellInfo(3, 1));
            zone.RepeatPart.Cells.Add(new FieldCellInfo(3, 2, "Supplier.Name"));
            zone.RepeatPart.Cells.Add(new FieldCellInfo<Item>(3, 3, "Price"));
            zone.RepeatPart.Cells.Add(new ConstantCellInfo(3, 4) { ConstantValue = "đ" });

            Assert.Equal("Cty A", zone.FixedPart.Cells[0].GetValue(null, null));
            var rows = new List<object[]>();
            foreach (var item in Items)
            {
                var row = new List<object>();
                foreach (var cell in zone.RepeatPart.Cells) row.Add(cell.GetValue(Items, item));
                rows.Add(row.ToArray());
            }
            Assert.Equal(new object[] { 1, "NCC 1", 12000m, "đ" }, rows[0]);
            Assert.Equal(new object[] { 3, "NCC 1", 15000m, "đ" }, rows[2]);
        }

        [Fact]
        public void ParameterAndFieldCellsGiveNullForWhatIsMissing()
        {
            var zone = new ZoneInfo();
            Assert.Null(new ParameterCellInfo(1, 1, zone.Parameters) { ParameterName = "Ngay" }.GetValue(null, null));
            Assert.Null(new FieldCellInfo(3, 2, "Supplier.Phone").GetValue(Items, Items[0]));
            Assert.Throws<Exception>(() => new FieldCellInfo<Item>(3, 2, "Phone"));
        }

        [Fact]
        public void FormatTextParameterKeepsItsTextAndReadsAnUpperCasePrefix()
        {
            var zone = new ZoneInfo();
            zone.Parameters.Add("NCC", "NCC 1");

            var cell = new ParameterDataReader(zone).CreateContainer(1, 1, "#*#Parameter(Nhà cung cấp: {0},P:NCC)");

            Assert.Equal("Nhà cung cấp: NCC 1", cell.GetValue(null, null));
        }

        static string SaveTemplate(Action<Excel.Worksheet> fill)
        {
            var app = new Excel.ApplicationClass();
            var book = app.Workbooks.Add();
            var sheet = (Excel.Worksheet)book.ActiveSheet;
            sheet.Name = "Data";
            fill(sheet);
            string path = Path.Combine(Path.GetTempPath(), "elvadex_" + Guid.NewGuid().ToString("N") + ".xlsx");
            book.SaveAs(path);
            book.Close(false);
            return path;
        }

        [Fact]
        public void DeleteAfterExportRemovesTheMarkerRowBelowTheRecords()
        {
            // Marker on relative row 3; with 3 records the data pushed it down to row 5.
            string path = SaveTemplate(sheet =>
            {
                sheet.Cells[1, 1] = "Tên";
                for (int i = 0; i < Items.Count; i++) sheet.Cells[2 + i, 1] = Items[i].Name;
                sheet.Cells[5, 1] = "#*#";
                sheet.Cells[6, 1] = "Tổng";
            });
            try
            {
                var app = ExcelReaderWriterHelper.GetApplication();
                var book = ExcelReaderWriterHelper.GetWorkbook(app, path);
                Assert.Null(ExcelReaderWriterHelper.GetWorksheet(book, "data"));
                var sheet = ExcelReaderWriterHelper.GetWorksheet(book, "Data");

                new DeleteAfterExportCellInfo(3, 1).Action(sheet.UsedRange, Items, null);

                Assert.Equal("Đường", ((Excel.Range)sheet.Cells[4, 1]).Value2);
                Assert.Equal("Tổng", ((Excel.Range)sheet.Cells[5, 1]).Value2);
                Assert.Equal(5, sheet.UsedRange.Rows.Count);
            }
            finally { File.Delete(path); }
        }

        // Export itself names WPF's MessageBox, which Mono cannot load; the config's font fitting
        // after it runs here through FitFontSizeToBreakPages on the zone LoadConfig reads.
        [Fact]
        public void FontFittingSetsOneSizeFromTwoRowsAboveTheRepeatRowsDown()
        {
            string path = SaveTemplate(sheet =>
            {
                sheet.Cells[1, 1] = "Báo cáo";
                ((Excel.Range)sheet.Cells[1, 1]).Font.Size = 16;
                sheet.Cells[2, 1] = "Tên";
                sheet.Cells[4, 1] = "#*#F(Name)";
                sheet.Cells[4, 2] = "#*#F(Price)";
                ((Excel.Range)sheet.Cells[4, 2]).Font.Size = 14;
            });
            try
            {
                var exporter = new ExcelExporter(path);
                exporter.OpenWorkbook();
                exporter.LoadConfig();
                exporter.CloseWorkbook();

                exporter.FitFontSizeToBreakPages(1, 9);

                var sheet = ExcelReaderWriterHelper.GetWorksheet(ExcelReaderWriterHelper.GetWorkbook(ExcelReaderWriterHelper.GetApplication(), path), "Data");
                Func<int, int, object> size = (row, column) => ((Excel.Range)sheet.Cells[row, column]).Font.Size;
                Assert.Equal(16.0, size(1, 1));
                Assert.Equal(12.0, size(2, 1));
                Assert.Equal(12.0, size(4, 2));
            }
            finally { File.Delete(path); }
        }

        [Theory]
        [InlineData(false, 3)]
        [InlineData(true, 5)]
        public void AutoFitClearsItsMarkerCellOnlyInsideTheRepeatZoneShift(bool repeatZone, int clearedRow)
        {
            var sheet = (Excel.Worksheet)new Excel.ApplicationClass().Workbooks.Add().ActiveSheet;
            sheet.Cells[1, 1] = "Tên";
            sheet.Cells[3, 2] = "#*#F3";
            sheet.Cells[5, 2] = "#*#F5";

            new ColumnAutoFitAfterExportCellInfo(3, 2) { IsRepeatZone = repeatZone }.Action(sheet.UsedRange, Items, null);

            Assert.Null(((Excel.Range)sheet.Cells[clearedRow, 2]).Value2);
            Assert.NotNull(((Excel.Range)sheet.Cells[8 - clearedRow, 2]).Value2);
        }

        class RepeatExporter : ExcelExporter
        {
            public bool Run(Excel.Worksheet sheet, System.Collections.IList entities) { return OnExport(sheet, entities); }
        }

        // Repeat cells on two rows are each copied down their own column, one cell per entity
        // after the first; what stood below each moves down past the last entity.
        [Theory]
        [InlineData(1)]
        [InlineData(3)]
        public void RepeatCellsOnSeveralRowsMakeRoomForEachEntity(int count)
        {
            var sheet = (Excel.Worksheet)new Excel.ApplicationClass().Workbooks.Add().ActiveSheet;
            sheet.Cells[1, 1] = "Tên";
            sheet.Cells[2, 1] = "#*#F(Name)";
            sheet.Cells[3, 1] = "Tổng";
            sheet.Cells[3, 2] = "#*#F(Supplier.Name)";
            sheet.Cells[4, 2] = "Hết";
            var exporter = new RepeatExporter();
            exporter.Zone.RepeatPart.Cells.Add(new FieldCellInfo(2, 1, "Name"));
            exporter.Zone.RepeatPart.Cells.Add(new FieldCellInfo(3, 2, "Supplier.Name"));

            Assert.True(exporter.Run(sheet, Items.GetRange(0, count)));

            Assert.Equal("Tên", ((Excel.Range)sheet.Cells[1, 1]).Value2);
            Assert.Equal(Items[count - 1].Name, ((Excel.Range)sheet.Cells[1 + count, 1]).Value2);
            Assert.Equal("Tổng", ((Excel.Range)sheet.Cells[2 + count, 1]).Value2);
            Assert.Equal(Items[count - 1].Supplier.Name, ((Excel.Range)sheet.Cells[2 + count, 2]).Value2);
            Assert.Equal("Hết", ((Excel.Range)sheet.Cells[3 + count, 2]).Value2);
        }

        [Fact]
        public void ExporterConfigIsSavedAndReadBackAsXml()
        {
            string path = Path.Combine(Path.GetTempPath(), "elvadex_" + Guid.NewGuid().ToString("N") + ".config");
            try
            {
                SettingSerializer<ExcelExporterConfig> serializer = new XmlSettingSerializer<ExcelExporterConfig>(path);
                Assert.Null(serializer.Deserialize());
                Assert.True(serializer.Serialize(new ExcelExporterConfig { BreakPages = 2, Font = new FontConfig { Size = 7.5 } }));

                var config = serializer.Deserialize();

                Assert.Equal(2, config.BreakPages);
                Assert.Equal(7.5, config.Font.Size);
            }
            finally { File.Delete(path); }
        }

        [Serializable]
        public class GridSetting
        {
            public string Name;
            public object Tag;
        }

        [Fact]
        public void BinarySettingsReadBackTheirOwnTypesButNoOtherType()
        {
            string path = Path.Combine(Path.GetTempPath(), "elvadex_" + Guid.NewGuid().ToString("N") + ".bin");
            try
            {
                Assert.True(BinarySettingSerializer<List<GridSetting>>.Serialize(path, new List<GridSetting> { new GridSetting { Name = "Price", Tag = 80 } }));
                var settings = BinarySettingSerializer<List<GridSetting>>.Deserialize(path);
                Assert.Equal("Price", settings[0].Name);
                Assert.Equal(80, settings[0].Tag);

                // a file naming a type outside the settings' assembly and the plain value types is not read
                Assert.True(BinarySettingSerializer<List<GridSetting>>.Serialize(path, new List<GridSetting> { new GridSetting { Name = "Price", Tag = new Version(1, 2) } }));
                Assert.Null(BinarySettingSerializer<List<GridSetting>>.Deserialize(path));
            }
            finally { File.Delete(path); }
        }

        [Fact]
        public void AutoFitWithNoRecordsClearsItsMarkerCellNotTheHeaderAbove()
        {
            var sheet = (Excel.Worksheet)new Excel.ApplicationClass().Workbooks.Add().ActiveSheet;
            sheet.Cells[1, 1] = "Tên";
            sheet.Cells[1, 2] = "Giá";
            sheet.Cells[2, 2] = "#*#AutoFit";

            new AutoFitAfterExportCellInfo(2, 2) { IsRepeatZone = true }.Action(sheet.UsedRange, new List<Item>(), null);

            Assert.Equal("Giá", ((Excel.Range)sheet.Cells[1, 2]).Value2);
            Assert.Null(((Excel.Range)sheet.Cells[2, 2]).Value2);
        }

        public class Bill
        {
            public string Name { get; set; }
            public List<Item> Items { get; set; }
        }

        [Fact]
        public void SetValueThroughAnIndexPastTheEndLeavesTheOwnerAlone()
        {
            var bill = new Bill { Name = "HĐ 1", Items = new List<Item> { new Item { Name = "Gạo" } } };

            ReflectionExtension.SetValue(bill, "Muối", "Items[3].Name");

            Assert.Equal("HĐ 1", bill.Name);
            Assert.Equal("Gạo", bill.Items[0].Name);
        }
    }
}
