/*
 * Typed field reader: like FieldDataReader, it turns a '#*#T' or '#*#F' key into a cell in the
 * zone's repeat part, but a plain field name becomes a FieldCellInfo<TEntity>.
 */
namespace ElvaDex.ExcelInfos
{
    public class FieldDataReader<TEntity> : FieldDataReader
        where TEntity : class
    {
        public FieldDataReader(IZoneInfo zone)
            : base(zone)
        { }

        public override IDataCellInfo CreateContainer(int row, int column, string keyText)
        {
            IDataCellInfo cell = null;
            if (this.CheckKeyword(keyText))
            {
                string fieldName = PickValue(keyText);
                string formatText = string.Empty;
                string[] filedElements = null;
                // A comma inside the parentheses means a format text followed by member keys,
                // which FormatTextFieldDataReader turns into one composite cell.
                if (CheckContainMultiConfig(fieldName, out formatText, out filedElements))
                {
                    IMultiConfigDataReader multiReader = new FormatTextFieldDataReader(this.Zone);
                    cell = multiReader.CreateContainer(row, column, formatText, filedElements);
                }
                else
                {
                    FieldCellInfo fieldCell = null;
                    // Names with square brackets, such as 'Lines[0].Qty', stay on the untyped
                    // FieldCellInfo.
                    if (fieldName.Contains("[") || fieldName.Contains("]"))
                    {
                        fieldCell = new FieldCellInfo(row, column);
                        fieldCell.FieldName = fieldName;
                        cell = fieldCell;
                    }
                    else
                        cell = new FieldCellInfo<TEntity>(row, column, fieldName);
                }

                // add into repeat zone.
                this.Zone.RepeatPart.Cells.Add(cell);
            }
            return cell;
        }
    }
}
