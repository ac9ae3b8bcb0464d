/*
 * Turns the DeleteAfterExport key into a DeleteAfterExportCellInfo, but only when no action cell
 * is yet recorded for that row. Existing action cells are flattened through CellInfoHelper before
 * the check, so actions nested inside multi-export cells also count.
 */
using System.Linq;

namespace ElvaDex.ExcelInfos
{
    /// <summary>
    /// delete current row after exported.
    /// </summary>
    public class DeleteAfterExportReader : ActionReader, IChildActionReader
    {
        public DeleteAfterExportReader(IZoneInfo zone)
            : base(zone)
        { }

        protected override void OnInitialized()
        {
            base.OnInitialized();
            // Runs inside the base constructor; an object initializer such as { IsChild = true }
            // runs afterward and overrides this value.
            this.IsChild = false;
        }

        public bool IsChild { get; set; }

        public override IActionCellInfo CreateContainer(int row, int column, string keyText)
        {
            IActionCellInfo action = null;
            // The duplicate test runs first, so a row that already has an action yields null even
            // for a matching key.
            if (!this.CheckIsDuplicate(row, column) &&  this.CheckKeyword(keyText))
            {
                action = new DeleteAfterExportCellInfo(row, column);
                if (!this.IsChild)
                    this.Zone.ActionPart.Cells.Add(action);
            }
            return action;
        }

        private bool CheckIsDuplicate(int row, int column)
        {
            bool isExited = false;

            if (this.Zone.ActionPart != null && this.Zone.ActionPart.Cells.Count > 0)
            {
                var actionCells = CellInfoHelper.GetActionCellInfos(this.Zone.ActionPart.Cells);
                // Only the row is compared: an action of any kind on the same row, in any column,
                // counts as a duplicate.
                isExited = actionCells.FirstOrDefault(c => c.RelativeRowIndex == row) != null;
            }
            else
                isExited = false;
            return isExited;
        }

        /// <summary>
        /// DeleteAfterExport.
        /// </summary>
        protected override string KeyWord
        {
            get
            {
                return "DeleteAfterExport";
            }
        }
    }
}
