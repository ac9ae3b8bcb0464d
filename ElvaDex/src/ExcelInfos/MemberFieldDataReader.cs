/*
 * Fallback member reader that turns any member key into a FieldCellInfo, removing a leading 'f:'
 * if present.
 */
namespace ElvaDex.ExcelInfos
{
    public class MemberFieldDataReader : FormatTextMemberDataReader
    {
        public MemberFieldDataReader(IZoneInfo zone)
            : base(zone)
        {}

        public override IDataCellInfo CreateContainer(int row, int column, string keyText)
        {
            FieldCellInfo cell = null; 
            if (this.CheckKeyword(keyText))
            {
                cell  = new FieldCellInfo(row, column);
                cell.FieldName = this.PickValue(keyText);
            }
            return cell;
        }

        public override bool CheckKeyword(string keyText)
        {
            // Accepts every text, so in a reader list it claims whatever earlier readers left:
            // 'Qty' and 'f:Qty' both give the field 'Qty'.
            return true;
        }

        protected override string KeyWord
        {
            get { return "f:"; }
        }
    }
}
