/*
 * PartInfo creates its cell list at construction. FixedPartInfo adds nothing to it. RepeatPartInfo
 * derives from CompositePartInfo and carries two private row-index properties.
 */
using System.Collections.Generic;

namespace ElvaDex.ExcelInfos
{
    public class PartInfo : IPartInfo
    {
        public PartInfo()
        {
            Cells = new List<IDataCellInfo>();
        }
        public IList<IDataCellInfo> Cells
        {
            get;
            protected set;
        }
    }

    /// <summary>
    /// H或 B1的固定列
    /// </summary>
    public class FixedPartInfo : PartInfo
    {
        public FixedPartInfo()
        {

        }
    }

    public class RepeatPartInfo : CompositePartInfo
    {
        public RepeatPartInfo()
        {

        }

        private int BeginRowIndex
        { get; set; }

        private int EndRowIndex
        { get; set; }
    }
}
