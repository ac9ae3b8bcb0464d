using System.Collections;
using Microsoft.Office.Interop.Excel;

namespace ALROREX.Infrastructure.Module.Utilities.ExcelUtilities.ExcelInfos
{
    /// <summary>
    /// cell info auto fit after export all data to excel.
    /// </summary>
    public class RowAutoFitAfterExportCellInfo : AutoFitAfterExportCellInfo
    {
        public RowAutoFitAfterExportCellInfo()
            : base()
        { }

        public RowAutoFitAfterExportCellInfo(int relativeRowIndex, int columnIndex)
            : base(relativeRowIndex, columnIndex)
        { }

        /// <summary>
        /// Only the row is auto-fitted, after the marker cell has been cleared; the column width is
        /// left as it is.
        /// </summary>
        public override void Action(Range usedRange, IList entities, object entity)
        {
            // clear data cell
            ClearData(usedRange, entities, entity);

            // get entire row
            GetEntireCurrentRow(usedRange, entities, entity).AutoFit();
        }
    }
}
