/*
 * Turns a field key into a cell in the zone's repeat part. A single name gives a FieldCellInfo,
 * while a comma-separated list gives a composite cell built by FormatTextFieldDataReader.
 */
namespace ElvaDex.ExcelInfos
{
    public class FieldDataReader : SingleConfigDataReader
    {
        public FieldDataReader(IZoneInfo zone)
            : base(zone)
        { }

        public override bool CheckKeyword(string keyText)
        {
            // Case-sensitive prefix test on a single letter after the marker, so any key beginning
            // '#*#T' or '#*#F' is taken as a field.
            return keyText.StartsWith("#*#T") || keyText.StartsWith("#*#F");
        }

        public override IDataCellInfo CreateContainer(int row, int column, string keyText)
        {
            IDataCellInfo cell = null; 
            if (this.CheckKeyword(keyText))
            {
                // Example: '#*#Field(Name)' yields 'Name', and '#*#Field(Total {0},f:Qty)' yields
                // 'Total {0},f:Qty', which splits into a format and one member.
                string fieldName = PickValue(keyText);
                string formatText = string.Empty;
                string[] filedElements = null;
                if (CheckContainMultiConfig(fieldName, out formatText, out filedElements))
                {
                    IMultiConfigDataReader multiReader = new FormatTextFieldDataReader(this.Zone);
                    cell = multiReader.CreateContainer(row, column, formatText, filedElements);
                }
                else
	            {
                     cell = new FieldCellInfo(row, column)
                    {
                        FieldName = fieldName
                    };
	            }
                // add into repeat zone.
               this.Zone.RepeatPart.Cells.Add(cell);
            }
            return cell;
        }
    }
}
