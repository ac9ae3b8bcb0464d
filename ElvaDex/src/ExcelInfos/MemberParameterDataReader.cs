/*
 * Member reader for 'p:' keys inside a format list; it returns a ParameterCellInfo named by the
 * text after the prefix.
 */
using System.Collections.Generic;

namespace ElvaDex.ExcelInfos
{
    /// <summary>
    /// MemberParameterDataReader.
    /// </summary>
    public class MemberParameterDataReader : FormatTextMemberDataReader
    {
        public MemberParameterDataReader(IZoneInfo zone)
            : base(zone)
        { }

        public override IDataCellInfo CreateContainer(int row, int column, string keyText)
        {
            ParameterCellInfo cell = null;
            if (this.CheckKeyword(keyText))
            {
                // The cell is handed the zone's parameter dictionary through the Parameters
                // property below.
                cell =  new ParameterCellInfo(row, column, this.Parameters);
                cell.ParameterName = PickValue(keyText);
            }
            return cell;
        }

        protected override string KeyWord
        {
            get { return "p:"; }
        }

        public Dictionary<string, object> Parameters
        {
            get { return this.Zone.Parameters; }
        }
    }
}
