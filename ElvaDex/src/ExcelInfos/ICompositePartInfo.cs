/*
 * A part that, besides its data cells, holds a list of nested zones as its children.
 */
using System.Collections.Generic;

namespace ElvaDex.ExcelInfos
{
    public interface ICompositePartInfo : IPartInfo
    {
        IList<IZoneInfo> Children
        { get; }
    }
}
