/*
 * Reads the ColumnAutoFit key into a ColumnAutoFitAfterExportCellInfo and registers it in the
 * zone's ActionPart unless the reader works as a child of a multi-export reader.
 */
namespace ElvaDex.ExcelInfos
{
    /// <summary>
    /// reader for column auto fit after export config.
    /// </summary>
    public class ColumnAutoFitAfterExportReader : AutoFitAfterExportReader
    {
        public ColumnAutoFitAfterExportReader(IZoneInfo zone)
            : base(zone)
        { }

        public override IActionCellInfo CreateContainer(int row, int column, string keyText)
        {
            IActionCellInfo action = null;
            if (this.CheckKeyword(keyText))
                action = new ColumnAutoFitAfterExportCellInfo(row, column);

            if (!this.IsChild && action != null)
                this.Zone.ActionPart.Cells.Add(action);
            return action;
        }

        protected override string KeyWord
        {
            get
            {
                // The keyword is matched whole after trimming and lowercasing, so 'AutoFit' and
                // 'ColumnAutoFit' never claim each other's keys.
                return "ColumnAutoFit";
            }
        }
    }
}
