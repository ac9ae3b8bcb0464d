/*
 * A part is a list of data cells, exposed through a getter only.
 */
using System.Collections.Generic;

namespace ElvaDex.ExcelInfos
{
    public interface IPartInfo
    {
        IList<IDataCellInfo> Cells
        { get; }
    }
}
