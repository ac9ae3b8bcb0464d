/*
 * Names a worksheet row to remove after export. Its action finds a row offset by the number of
 * entities written and deletes that whole row, shifting the cells below it up.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Microsoft.Office.Interop.Excel;

namespace ALROREX.Infrastructure.Module.Utilities.ExcelUtilities.ExcelInfos
{
	public class DeleteAfterExportCellInfo : CellInfo, IActionCellInfo
	{
		public DeleteAfterExportCellInfo()
		{
		}

		public DeleteAfterExportCellInfo(int relativeRow, int column)
			: base(relativeRow, column)
		{
			
		}

		#region IActionCellInfo Members

		/// <summary>
		/// The row is RelativeRowIndex plus entity count minus one, or plus zero when the list is
		/// empty. For example, index 3 with 4 entities deletes row 6 of usedRange.
		/// </summary>
		public void Action(Range usedRange, IList entities, object entity)
		{
			((Range)usedRange[RelativeRowIndex + (entities.Count == 0
			                              	? 0
			                              	: entities.Count - 1), ColumnIndex]).EntireRow.Delete(XlDeleteShiftDirection.xlShiftUp);
		}

		public int Revision
		{
			get
			{
				return -1;
			}
		}

		#endregion
	}
}
