/*
 * Member reader for 'c:' keys inside a format list; it returns a ConstantCellInfo without adding
 * it to the zone.
 */
namespace ElvaDex.ExcelInfos
{
    public class MemberConstantDataReader : FormatTextMemberDataReader
    {
        public MemberConstantDataReader(IZoneInfo zone)
            : base(zone)
        {}

        public override IDataCellInfo CreateContainer(int row, int column, string keyText)
        {
            ConstantCellInfo cell = null; 
            if (this.CheckKeyword(keyText))
            {
                // The prefix test ignores case and outer spaces, while the value keeps its case: '
                // C:Kg ' gives 'Kg'.
                string cValue =  this.PickValue(keyText);
                cell = new ConstantCellInfo(row, column);
                cell.ConstantValue = cValue;
            }
            return cell;
        }

        protected override string KeyWord
        {
            get { return "c:"; }
        }
    }
}
