/*
 * Assembles a filter unit from a UI holder and an actions holder. It creates the cells, wraps
 * Filter and Clear as action items that run the callbacks in Actions_Holder, and hooks the
 * optional UI invokers to those cells. Order matters in the constructor: the cells holder must
 * exist before the action-item holder and SetLogic use it, and Init runs last. The three cells are
 * mutually exclusive, and after Filter or Clear activates, GenericStateChanged moves the unit
 * straight back to Standby.
 */
using System;
using ALROREX.Infrastructure.Interface;
using ALROREX.Infrastructure.Interface.LogicalState;

namespace ALROREX.Infrastructure.Module.Utilities.Filter
{
    public class Filter_PolarUnit : Multipolar<Filter_Cells_Holder, IFilter_CellList>
    {
        protected CellInvoker CI_Clear;
        protected CellInvoker CI_Filter;

        public override Filter_Cells_Holder Cells_Holder
        {
            get { return _Cells_Holder; }
        }

        public virtual Filter_UIControls_Holder UIControls_Holder { get; protected set; }
        public virtual IFilter_Actions_Holder Actions_Holder { get; protected set; }
        public virtual Filter_ActionItemCells_Holder ActionItemCells_Holder { get; protected set; }

        /// <summary>
        /// Passes null as the exception callback, so exceptions from the Filter and Clear action
        /// items are shown in a message box.
        /// </summary>
        internal Filter_PolarUnit(Filter_UIControls_Holder UIControls_Holder,
            IFilter_Actions_Holder Actions_Holder)
            : base(null)
        {
            this.UIControls_Holder = UIControls_Holder;
            this.Actions_Holder = Actions_Holder;

            _Cells_Holder = new Filter_Cells_Holder(this);

            ActionItemCells_Holder = new Filter_ActionItemCells_Holder(UIControls_Holder.Parent,
                Cells_Holder,
                UIControls_Holder,
                null);

            this.SetLogic();
            this.Init();
        }

        protected virtual void SetLogic()
        {
            // Both invokers are optional. A null FilterInvoker or ClearInvoker leaves that cell
            // without a UI trigger and its CI field null, which the next lines allow for.
            if (UIControls_Holder.FilterInvoker != null) CI_Filter =
                new CellInvoker(UIControls_Holder.Parent, Cells_Holder.Filter, true, UIControls_Holder.FilterInvoker);
            if (UIControls_Holder.ClearInvoker != null) CI_Clear =
                new CellInvoker(UIControls_Holder.Parent, Cells_Holder.Clear, true, UIControls_Holder.ClearInvoker);

            // Turned off for both invokers; the return to Standby is done in GenericStateChanged
            // instead.
            if (CI_Filter != null) CI_Filter.ReverseStateWhenDone = false;
            if (CI_Clear != null) CI_Clear.ReverseStateWhenDone = false;

            // Các cell Exclusive lẫn nhau trong filter
            CellsExclusiveConstraint CC_FilterExclusive = 
                new CellsExclusiveConstraint(this, true, false)
                    .AddCells(Cells_Holder.Standby, Cells_Holder.Filter, Cells_Holder.Clear);

            // Bundle handler cho logicStates
            CellHandlerBlockSlim filterHandler = new CellHandlerBlockSlim(this,
                GenericCanEnterState,
                GenericStateChanged)
                .AddOwnerCells(Cells_Holder.Standby,
                    Cells_Holder.Filter,
                    Cells_Holder.Clear);

            // Add ICoreObject Action
            ActionItemCells_Holder.Filter.AddAction((Caller, SenderLog) =>
            {
                // Action_Filter is invoked directly, so it must be non-null by the time the action
                // runs.
                Actions_Holder.Action_Filter(Caller);
                return null;
            });
            ActionItemCells_Holder.Clear.AddAction((Caller, SenderLog) =>
            {
                // Action_Clear is invoked directly, so it must be non-null by the time the action
                // runs.
                Actions_Holder.Action_Clear(Caller);
                return null;
            });
        }

        protected virtual void Init()
        {
            // Starts the unit in Standby; as on every entry to Standby, the state handler clears
            // that cell's state data.
            this.Cells_Holder.Standby.Active();
        }

        // ICell Handler, Decide which CellToActive can goto State "State"
        protected virtual bool GenericCanEnterState(ICell CellToActive, bool State, CellPath SenderLog)
        {
            // Every branch returns true, so any transition is allowed; an override can restrict
            // one cell by changing its branch.
            if (CellToActive == Cells_Holder.Standby) return true;
            else if (CellToActive == Cells_Holder.Filter) return true;
            else if (CellToActive == Cells_Holder.Clear) return true;
            else return true;
        }

        // IState Handler, do Own & Attack Cell, recall Root State cell if Log is not contains Root Cell
        protected virtual PostStateChanged GenericStateChanged(ICell ActivedCell, CellPath SenderLog)
        {
            if (ActivedCell == Cells_Holder.Standby)
            {
                // Clearing state data on each entry to Standby discards data left by the previous
                // filter or clear.
                ActivedCell.RemoveAllStatesData();
            }
            else if (ActivedCell == Cells_Holder.Filter)
            {
                // Reactivating Standby right away deactivates Filter through the exclusive
                // constraint, so Filter can fire again.
                Cells_Holder.Standby.Active();
            }
            else if (ActivedCell == Cells_Holder.Clear)
            {
                // Clear returns to Standby the same way, so it can also fire again.
                Cells_Holder.Standby.Active();
            }

            return null;
        }
    }
}
