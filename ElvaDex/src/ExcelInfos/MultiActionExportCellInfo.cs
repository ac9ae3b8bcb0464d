/*
 * An action cell that groups several child actions at one template position and runs all of them
 * when its own Action is called.
 */
using System.Collections;
using System.Collections.Generic;
using Microsoft.Office.Interop.Excel;
using System.Linq;

namespace ElvaDex.ExcelInfos
{
    public class MultiActionExportCellInfo : CellInfo, IMultiActionInfo
    {
        /// <summary>
        /// constructor
        /// </summary>
        public MultiActionExportCellInfo()
            : base()
        {
            this.OnInitialized();
        }

        public MultiActionExportCellInfo(int relativeRow, int column)
            : base(relativeRow, column)
        { 
             this.OnInitialized();
        }

        #region IActionCellInfo Members

        public void Action(Range usedRange, IList entities, object entity)
        {
            // Children run in order of highest Revision first. OrderByDescending is stable, so
            // children with equal revisions keep the order they were added in. ToArray takes a
            // snapshot before any child runs.
            foreach (IActionCellInfo aci in this.ChildrenActionCellInfo.OrderByDescending(c => c.Revision).ToArray())
            {
                aci.Action(usedRange, entities, entity);
            }
        }


        public int Revision
        {
            get { return 0; }
        }
        #endregion

        #region Multi Action Members
        protected virtual void OnInitialized()
        {
            // Both constructors call this, so the children list exists once construction is done.
            this.ChildrenActionCellInfo = new List<IActionCellInfo>();
        }


        public IList<IActionCellInfo> ChildrenActionCellInfo { get; protected set; } 
        #endregion
    }
}
