/*
 * Builds the in-memory description of a spreadsheet zone. ZoneInfo owns a fixed part, a repeat
 * part, an action part and a parameter dictionary, all created in its constructor so that none
 * starts null. Part classes hold lists of data cells, and composite parts also hold child zones,
 * which lets zones nest inside a repeat part. Action parts hold action cells instead of data
 * cells.
 */
using System;
using System.Collections.Generic;

namespace ALROREX.Infrastructure.Module.Utilities.ExcelUtilities.ExcelInfos {
    public class PartInfo : IPartInfo  {
        public PartInfo() {
            Cells = new List<IDataCellInfo>();
        }

        /// <summary>
        /// The protected setter means only subclasses can swap the list; callers add cells to the
        /// existing one.
        /// </summary>
        public IList<IDataCellInfo> Cells { get; protected set; }
    }

    public class FixedPartInfo : PartInfo {
        public FixedPartInfo() :base () {

        }
    }

    public class CompositePartInfo : PartInfo , ICompositePartInfo {
        private List<IZoneInfo> children;

        public CompositePartInfo() {
            children = new List<IZoneInfo>();
        }

        public IList<IZoneInfo> Children {
            get { return children; }
        }
    }

    public class RepeatPartInfo : CompositePartInfo {
        public RepeatPartInfo()
            : base() {

        }

        #region Properties
        private int BeginRowIndex { get; set; }
        private int EndRowIndex { get; set; }
        #endregion
    }

    public class ActionPartInfo : IActionPartInfo {
        public ActionPartInfo() {
            Cells = new List<IActionCellInfo>();
        }

        public IList<IActionCellInfo> Cells { get; protected set; }
    }

    public class ZoneInfo : IZoneInfo {

        #region Constructor
        public ZoneInfo() :base(){
            FixedPart = new FixedPartInfo();
            RepeatPart = new RepeatPartInfo();
            Parameters = new Dictionary<String, Object>();
            ActionPart = new ActionPartInfo();
        }
        #endregion

        #region Properties
        public IPartInfo FixedPart { get; protected set; }
        public IPartInfo RepeatPart { get; protected set; }
        public Dictionary<String, Object> Parameters { get; protected set; }
        public IActionPartInfo ActionPart { get; protected set; } 
        #endregion

    }
}
