/*
 * Wraps the Filter and Clear cells of a Filter_Cells_Holder as ActionItemCells tied to a parent
 * user control, and routes any exception they raise to one place. A single CellHandlerBlockSlim
 * watches each cell's ExceptionThrown cell and calls OnAnyAICException. That handler reads the
 * exception and the failing cell from state data, then passes them to the callback given to the
 * constructor. Without a callback, it shows the exception's message in a message box.
 */
using System;
using ALROREX.Infrastructure.Interface;
using ALROREX.Infrastructure.Interface.LogicalState;

namespace ALROREX.Infrastructure.Module.Utilities.Filter
{
    public class Filter_ActionItemCells_Holder : IFilter_ActionItemCells_Holder
    {
        /// <summary>
        /// Optional: when null, exceptions are reported through a message box instead.
        /// </summary>
        private Action<ActionItemCell, Exception> OnActionItemCellException;
        private Filter_UIControls_Holder UIControls_Holder;

        public ALROREX_UserControl Parent { get; private set; }
        public ActionItemCell Filter { get; private set; }
        public ActionItemCell Clear { get; private set; }

        public Filter_ActionItemCells_Holder(ALROREX_UserControl Parent, Filter_Cells_Holder NEDS_CH
            , Filter_UIControls_Holder UIControls_Holder
            , Action<ActionItemCell, Exception> OnActionItemCellException)
        {
            this.Parent = Parent;
            this.UIControls_Holder = UIControls_Holder;
            this.OnActionItemCellException = OnActionItemCellException;

            Filter = new ActionItemCell(this, Parent, NEDS_CH.Cells.Filter);
            Clear = new ActionItemCell(this, Parent, NEDS_CH.Cells.Clear);

            // Bundle handler for capture exception throw from any action item cell
            CellHandlerBlockSlim AICHandler = new CellHandlerBlockSlim(this, null, OnAnyAICException)
                .AddOwnerCells(new IHandledCell[] { Filter.Cells.ExceptionThrown, Clear.Cells.ExceptionThrown });
        }

        // GenericIHandler
        public virtual PostStateChanged OnAnyAICException(ICell C, CellPath SenderLog)
        {
            // Both the callback and the message box run inside ActionItem.UIThreadCall.
            ActionItem.UIThreadCall(() =>
            {
                if (OnActionItemCellException != null)
                {
                    // The exception and the failing cell are read from state data keyed "AICE" and
                    // "FAIC"; without a callback the exception is shown in a message box.
                    Exception ex = (Exception)C.GetStateData(true, @"AICE");
                    ActionItemCell AIC = (ActionItemCell)C.GetStateData(true, @"FAIC");

                    OnActionItemCellException(AIC, ex);
                }
                else
                {
                    Exception ex = (Exception)C.GetStateData(true, @"AICE");
                    System.Windows.MessageBox.Show("Exception in ActioItemCell:" + ex.Message);
                }
            });
            return null;
        }
    }
}
