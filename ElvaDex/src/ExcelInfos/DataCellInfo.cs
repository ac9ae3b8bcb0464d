/*
 * Base for cells whose content is computed per entity. Subclasses produce it in GetValue from the
 * entity list and the current entity.
 */
using System.Collections;
using System.Collections.Generic;

namespace ElvaDex.ExcelInfos
{
    public abstract class DataCellInfo : CellInfo, IDataCellInfo
    {
        public DataCellInfo()
        { }

        public DataCellInfo(int relativeRowIndex, int columnIndex)
            : base(relativeRowIndex, columnIndex)
        { }

        public abstract object GetValue(IList entities, object entity);
    }
}
