/*
 * Turns a '#*#Parameter(...)' key into a parameter cell, or into a composite built by
 * FormatTextParameterDataReader when the text in the parentheses holds commas. Unlike field and
 * constant cells, the result goes to the zone's fixed part.
 */
using System.Diagnostics;
namespace ElvaDex.ExcelInfos
{
    /// <summary>
    /// Parameter data config key.
    /// </summary>
    public class ParameterDataReader : SingleConfigDataReader
    {
        #region Constructor
        public ParameterDataReader(IZoneInfo zone)
            : base(zone)
        {
        } 
        #endregion

        #region CreateContainer
        public override bool CheckKeyword(string keyText)
        {
            Debug.Assert(!string.IsNullOrEmpty(keyText));
            // Case-sensitive prefix test on the raw text; the assertion is checked only in debug
            // builds.
            return keyText.StartsWith("#*#Parameter");
        }

        public override IDataCellInfo CreateContainer(int row, int column, string keyText)
        {
            IDataCellInfo cell = null;
            if (CheckKeyword(keyText))
            {
                string paramName =  this.PickValue(keyText);
                string formatText = string.Empty;
                string[] filedElements = null;
                // Example: '#*#Parameter(Sum: {0},p:Total)' splits into the format 'Sum: {0}' and
                // the member 'p:Total'; '#*#Parameter(p:Supplier)' has no comma and names the
                // parameter 'Supplier'.
                if (this.CheckContainMultiConfig(paramName, out formatText ,out filedElements))
                {
                    IMultiConfigDataReader multiReader = new FormatTextParameterDataReader(this.Zone);
                    cell = multiReader.CreateContainer(row, column, formatText, filedElements);
                }
                else
	            {
                    // The cell is handed the zone's parameter dictionary; its name comes from
                    // PickValue again and so matches paramName.
                    cell = new ParameterCellInfo(row, column, this.Zone.Parameters)
                    {
                        ParameterName = this.PickValue(keyText)
                    };
	            }

                // add to zone.
                this.Zone.FixedPart.Cells.Add(cell);
            }
            return cell;
        }

        protected override string PickValue(string keyText)
        {
            // The base call takes the text between the first '(' and the last character.
            string paramName = base.PickValue(keyText);
            // Removes a leading "p:" in any case; a "p:" inside the text, as in "Nhà cung cấp: {0}",
            // stays.
            if (paramName.StartsWith(KeyWord, System.StringComparison.OrdinalIgnoreCase))
                paramName = paramName.Substring(KeyWord.Length);
            return paramName.Trim();
        }

        protected string KeyWord { get { return "p:"; } }
        #endregion
    }
}
