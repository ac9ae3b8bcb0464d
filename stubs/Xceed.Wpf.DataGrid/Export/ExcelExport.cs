// Stand-in for Xceed.Wpf.DataGrid (Xceed DataGrid for WPF) by Xceed Software, which no package registry here serves: only what this project calls.
using System.ComponentModel;
using System.Xml;

namespace Xceed.Wpf.DataGrid.Export
{
    /// <summary>Writes the grid's visible columns and its items to a spreadsheet file.</summary>
    public static class ExcelExport
    {
        /// <summary>
        /// One header row with each visible column's title (or field name), then one row per item
        /// with the value of each column's field, as a SpreadsheetML workbook.
        /// </summary>
        public static void ExportToExcel(this DataGridControl dataGridControl, string fileName)
        {
            var columns = dataGridControl.VisibleColumns;
            using (var writer = XmlWriter.Create(fileName, new XmlWriterSettings { Indent = true }))
            {
                const string ss = "urn:schemas-microsoft-com:office:spreadsheet";
                writer.WriteProcessingInstruction("mso-application", "progid=\"Excel.Sheet\"");
                writer.WriteStartElement("Workbook", ss);
                writer.WriteStartElement("Worksheet", ss);
                writer.WriteAttributeString("Name", ss, "Sheet1");
                writer.WriteStartElement("Table", ss);

                writer.WriteStartElement("Row", ss);
                foreach (ColumnBase column in columns)
                    WriteCell(writer, ss, column.Title != null ? column.Title.ToString() : column.FieldName);
                writer.WriteEndElement();

                foreach (object item in dataGridControl.Items)
                {
                    writer.WriteStartElement("Row", ss);
                    foreach (ColumnBase column in columns)
                    {
                        PropertyDescriptor property = item == null || string.IsNullOrEmpty(column.FieldName)
                            ? null : TypeDescriptor.GetProperties(item)[column.FieldName];
                        object value = property == null ? null : property.GetValue(item);
                        WriteCell(writer, ss, value == null ? string.Empty : value.ToString());
                    }
                    writer.WriteEndElement();
                }

                writer.WriteEndElement();
                writer.WriteEndElement();
                writer.WriteEndElement();
            }
        }

        private static void WriteCell(XmlWriter writer, string ss, string text)
        {
            writer.WriteStartElement("Cell", ss);
            writer.WriteStartElement("Data", ss);
            writer.WriteAttributeString("Type", ss, "String");
            writer.WriteString(text);
            writer.WriteEndElement();
            writer.WriteEndElement();
        }
    }
}
