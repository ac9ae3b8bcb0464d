/*
 * Reads the RowAutoFit key into a RowAutoFitAfterExportCellInfo, matching the keyword whole after
 * trimming and lowercasing.
 */
namespace ElvaDex.ExcelInfos
{
    public class RowAutoFitAfterExportReader : AutoFitAfterExportReader
    {
        public RowAutoFitAfterExportReader(IZoneInfo zone)
            : base(zone)
        { }
        public override IActionCellInfo CreateContainer(int row, int column, string keyText)
        {
            IActionCellInfo action = null;
            if (this.CheckKeyword(keyText))
                action = new RowAutoFitAfterExportCellInfo(row, column);

            // With IsChild set, the multi-export reader collects the cell; otherwise the cell goes
            // straight into the zone's ActionPart.
            if (!this.IsChild && action != null)
                this.Zone.ActionPart.Cells.Add(action);
            return action;
        }

        protected override string KeyWord
        {
            get
            {
                return "RowAutoFit";
            }
        }
    }
}
