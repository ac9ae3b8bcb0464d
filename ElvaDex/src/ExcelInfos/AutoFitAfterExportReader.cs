/*
 * Reads the AutoFit key into an AutoFitAfterExportCellInfo at the given position. The Column and
 * Row variants inherit its IsChild flag and its matching.
 */
namespace ElvaDex.ExcelInfos
{
    /// <summary>
    /// read excel config, auto fit after exported
    /// </summary>
    public class AutoFitAfterExportReader : ActionReader, IChildActionReader
    {
        public AutoFitAfterExportReader(IZoneInfo zone)
            : base(zone)
        { }

        public override IActionCellInfo CreateContainer(int row, int column, string keyText)
        {
            IActionCellInfo action = null;
            if (this.CheckKeyword(keyText))
                action = new AutoFitAfterExportCellInfo(row, column);

            // A top-level reader registers the action in the zone's ActionPart itself; with
            // IsChild set, the multi-export parent collects the returned cell instead.
            if (!this.IsChild && action != null)
                this.Zone.ActionPart.Cells.Add(action);
            return action;
        }

        protected override string KeyWord
        {
            get
            {
                return "AutoFit";
            }
        }

        public bool IsChild { get; set; }
    }
}
