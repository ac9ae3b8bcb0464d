/*
 * Builds the ActionItemCells behind a paging control's commands and routes their failures to one
 * handler. The constructor creates a Standby cell kept in step with the Standby cell of the
 * supplied Paging_Cells_Holder. It also creates one cell each for First, Pre, Next, Last, Goto and
 * Refresh on the matching cells of that holder. A CellHandlerBlockSlim then sends the
 * ExceptionThrown cell of all seven to OnAnyAICException. On the UI thread, that method passes the
 * exception either to the callback given at construction or to a message box.
 */
using System;
using System.Windows;
using ALROREX.Infrastructure.Interface;
using ALROREX.Infrastructure.Interface.LogicalState;


namespace ALROREX.Infrastructure.Module.Utilities.PageNavigator2
{
    public class Paging_ActionItemCells_Holder : IPaging_ActionItemCells_Holder
    {
        #region DataMembers

        /// <summary>
        /// Optional; when it is null, OnAnyAICException falls back to a message box.
        /// </summary>
        private readonly Action<ActionItemCell, Exception> OnActionItemCellException;

        #endregion

        #region Normal Properties

        private readonly Paging_UIControls_Holder UIControls_Holder;
        #endregion

        #region IPaging_ActionItemCells_Holder Members

        /// <summary>
        ///     Gets the parent of these <see cref="ActionItemCell">ActionItemCells</see>.
        /// </summary>
        public ALROREX_UserControl Parent { get; private set; }

        public ActionItemCell Standby { get; private set; }

        public ActionItemCell First { get; private set; }

        public ActionItemCell Pre { get; private set; }

        public ActionItemCell Next { get; private set; }

        public ActionItemCell Last { get; private set; }

        public ActionItemCell Goto { get; private set; }

        public ActionItemCell Refresh { get; private set; }

        #endregion


        public Paging_ActionItemCells_Holder(ALROREX_UserControl Parent,
            Paging_Cells_Holder NEDS_CH,
            Paging_UIControls_Holder UIControls_Holder,
            Action<ActionItemCell, Exception> OnActionItemCellException)

        {
            this.Parent = Parent;
            this.UIControls_Holder = UIControls_Holder;
            this.OnActionItemCellException = OnActionItemCellException;
            // Standby is created without a holder cell; instead, the synchronizer below links the
            // holder's Standby cell to Standby.RunCell in SameValue mode.
            Standby = new ActionItemCell(Parent, Parent);
            new CellSynchronizer(this, NEDS_CH.Cells.Standby, true, Standby.RunCell,
                true, CellSyncMode.SameValue,
                false)
            {
                Name = "[TTO]-Standby/RunCell"
            };
            First = new ActionItemCell(Parent, Parent, NEDS_CH.Cells.First)
            {
                Name = "First"
            };
            Pre = new ActionItemCell(Parent, Parent, NEDS_CH.Cells.Pre)
            {
                Name = "Pre"
            };
            Next = new ActionItemCell(Parent, Parent, NEDS_CH.Cells.Next)
            {
                Name = "Next"
            };
            Last = new ActionItemCell(Parent, Parent, NEDS_CH.Cells.Last)
            {
                Name = "Last"
            };
            Goto = new ActionItemCell(Parent, Parent, NEDS_CH.Cells.Goto)
            {
                Name = "Goto"
            };
            Refresh = new ActionItemCell(Parent, Parent, NEDS_CH.Cells.Refresh)
            {
                Name = "Refresh"
            };
            // Every ExceptionThrown cell in this list, Refresh's included, reports its exceptions to
            // OnAnyAICException.
            new CellHandlerBlockSlim(this, null, OnAnyAICException, null, null, false, true).AddOwnerCells(
                Standby.Cells.ExceptionThrown, First.Cells.ExceptionThrown, Pre.Cells.ExceptionThrown, Next.Cells.ExceptionThrown, Last.Cells.ExceptionThrown, Goto.Cells.ExceptionThrown, Refresh.Cells.ExceptionThrown);
        }

        /// <summary>
        /// Reads the exception under the state-data key "AICE" and the failing cell under "FAIC".
        /// It returns null without waiting for the queued work.
        /// </summary>
        public virtual PostStateChanged OnAnyAICException(ICell C, CellPath SenderLog)
        {
            // Marshals to the UI thread so that the callback or the message box can touch WPF
            // elements.
            ActionItem.UIThreadCall(delegate
            {
                if (OnActionItemCellException != null)
                {
                    var e = (Exception)C.GetStateData(true, "AICE");
                    var aic = (ActionItemCell)C.GetStateData(true, "FAIC");
                    OnActionItemCellException(aic, e);
                    return;
                }

                // Without a handler, the exception is read from the same "AICE" entry and shown in
                // a message box.
                var e2 = (Exception)C.GetStateData(true, "AICE");
                MessageBox.Show("Exception in ActioItemCell:" + e2.Message);
            });
            return null;
        }
    }
}
