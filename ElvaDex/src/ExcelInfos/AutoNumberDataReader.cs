/*
 * Turns a key that starts with '#*#AutoNumber' into an AutoNumberCellInfo and adds it to the
 * zone's repeat part; any text after the keyword is not read.
 */
namespace ElvaDex.ExcelInfos
{
    public class AutoNumberDataReader : SingleConfigDataReader
    {
        #region Constructor
        public AutoNumberDataReader(IZoneInfo zone)
            : base(zone)
        { }
        #endregion

        #region overridable member
        private string KeyWord = "AutoNumber"; 
        #endregion

        #region Overridable methods
        public override IDataCellInfo CreateContainer(int row, int column, string keyText)
        {
            AutoNumberCellInfo cell = null;
            if (this.CheckKeyword(keyText))
            {
                cell = new AutoNumberCellInfo(row, column);
                this.Zone.RepeatPart.Cells.Add(cell);
            }
            return cell;
        }

        public override bool CheckKeyword(string keyText)
        {
            // Case-sensitive prefix test on the raw text, so '#*#autonumber' or a leading space
            // does not match.
            return keyText.StartsWith("#*#" + KeyWord);
        }
        #endregion
    }
}
