/*
 * An export action tied to one template cell: once the data has been written, it blanks that cell
 * and auto-fits its column and row. The cell's row is shifted down by the number of exported
 * entities minus one, which lands on the last written row. Subclasses reuse the protected helpers
 * to fit in only one direction.
 */
using System.Collections;
using Microsoft.Office.Interop.Excel;

namespace ALROREX.Infrastructure.Module.Utilities.ExcelUtilities.ExcelInfos
{
    /// <summary>
    /// cell info auto fit after export all data to excel.
    /// </summary>
    public class AutoFitAfterExportCellInfo : CellInfo, IActionCellInfo
    {
        public AutoFitAfterExportCellInfo()
            : base()
        { }

        public AutoFitAfterExportCellInfo(int relativeRowIndex, int columnIndex)
            : base(relativeRowIndex, columnIndex)
        { }

        #region IActionCellInfo Members

        /// <summary>
        /// Clearing comes first so the cell's own contents do not count when Excel measures the
        /// column width and the row height.
        /// </summary>
        public virtual void Action(Range usedRange, IList entities, object entity)
        {
            // clear data cell
            ClearData(usedRange, entities, entity);

            // get entire column 
            GetEntireCurrentColumn(usedRange, entities, entity).AutoFit();

            // get entire row
            GetEntireCurrentRow(usedRange, entities, entity).AutoFit();
        }


        public int Revision
        {
            get { return 0; }
        }


        /// <summary>
        /// check ActionCell is a part of Repeat or Fixed.
        /// </summary>
        public bool IsRepeatZone { get; set; }
        #endregion

        #region Protected Method

        /// <summary>
        /// clear data cell.
        /// </summary>
        protected void ClearData(Range usedRange, IList entities, object entity)
        {
            // Example: RelativeRowIndex 5 with 3 entities in a repeat zone gives row 7, and with
            // no entities the offset is 0, so the row stays 5. Outside a repeat zone the row is
            // not shifted.
            int row = this.IsRepeatZone ? (base.RelativeRowIndex + (entities.Count == 0 ? 0 : entities.Count - 1)) : base.RelativeRowIndex;
            usedRange[row, this.ColumnIndex].Value2 = null;
        }

        protected Range GetEntireCurrentRow(Range usedRange, IList entities, object entity)
        {
            // Uses the shifted row whatever IsRepeatZone says; the indexer counts rows and columns
            // from usedRange's top-left cell, starting at 1.
            return usedRange[base.RelativeRowIndex + (entities.Count == 0 ? 0 : entities.Count - 1), this.ColumnIndex].EntireRow;
        }

        protected Range GetEntireCurrentColumn(Range usedRange, IList entities, object entity)
        {
            return usedRange[base.RelativeRowIndex + (entities.Count == 0 ? 0 : entities.Count - 1), this.ColumnIndex].EntireColumn;
        }
        #endregion
    }
}
