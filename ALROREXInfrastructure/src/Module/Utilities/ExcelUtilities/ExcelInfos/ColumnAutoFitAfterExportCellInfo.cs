/*
 * Variant of the auto-fit action that blanks its cell and fits only the column width, leaving row
 * heights as they are.
 */
using System.Collections;
using Microsoft.Office.Interop.Excel;

namespace ALROREX.Infrastructure.Module.Utilities.ExcelUtilities.ExcelInfos
{
    public class ColumnAutoFitAfterExportCellInfo : AutoFitAfterExportCellInfo
    {
        public ColumnAutoFitAfterExportCellInfo()
            : base()
        { }

        public ColumnAutoFitAfterExportCellInfo(int relativeRowIndex, int columnIndex)
            : base(relativeRowIndex, columnIndex)
        { }


        /// <summary>
        /// Clearing before fitting keeps the blanked cell's former text out of the width
        /// measurement.
        /// </summary>
        public override void Action(Range usedRange, IList entities, object entity)
        {
            // clear data cell
            ClearData(usedRange, entities, entity);

            // get entire column 
            GetEntireCurrentColumn(usedRange, entities, entity).AutoFit();
        }
    }
}
