using System.Collections.Generic;

namespace ElvaDex.ExcelInfos
{
    /// <summary>
    /// A part whose cells may hold nested zones; Children starts empty and callers add to it.
    /// </summary>
    public class CompositePartInfo : PartInfo, ICompositePartInfo
    {
        public CompositePartInfo()
        {
            Children = new List<IZoneInfo>();
        }

        public IList<IZoneInfo> Children
        {
            get;
            protected set;
        }
    }
}
