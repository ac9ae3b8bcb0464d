/*
 * Turns a '#*#Constant(...)' key into a ConstantCellInfo holding the text inside the parentheses,
 * and adds it to the zone's repeat part.
 */
using System.Diagnostics;
namespace ElvaDex.ExcelInfos
{
    /// <summary>
    /// Read data with Constant config key.
    /// </summary>
    public class ConstantDataReader : SingleConfigDataReader
    {
        #region Constructor
        public ConstantDataReader(IZoneInfo zone)
            : base(zone)
        { }
        #endregion

        #region CreateContain
        public override IDataCellInfo CreateContainer(int row, int column, string keyText)
        {
            ConstantCellInfo config = null;
            if (this.CheckKeyword(keyText))
            {
                 config = new ConstantCellInfo(row, column);
                 // Example: '#*#Constant(N/A)' stores 'N/A'.
                 config.ConstantValue = this.PickValue(keyText);

                // add to current zone.
                this.Zone.RepeatPart.Cells.Add(config);
            }
            return config;
        }

        public override bool CheckKeyword(string keyText)
        {
            // The assertion is checked only in debug builds.
            Debug.Assert(!string.IsNullOrEmpty(keyText));
            return keyText.StartsWith("#*#Constant");
        } 
        #endregion
    }
}
