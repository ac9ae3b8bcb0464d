using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

namespace ALROREX.Infrastructure.Interface.LogicalState
{
    /// <summary>
    /// A handler made of delegates, added to one or more cells. By default it follows only the
    /// changes that activate a cell (TriggerState true); null follows both directions, false only
    /// deactivations.
    /// <para>An AutoGarbageCollected handler is held weakly by its cells and lives as long as its
    /// Owner, so it goes away with the object that made it; otherwise the cells hold it.</para>
    /// </summary>
    [DebuggerStepThrough]
    public class CellHandlerBlockSlim : NamedObject, ICellHandler
    {
        private readonly bool autoGarbageCollected;
        private readonly bool autoExecuteOnAdd;
        private readonly List<HandledCell> ownerCells = new List<HandledCell>();

        /// <param name="CanRun">condition for a change of the cell (CanEnterState)</param>
        /// <param name="PostStateChanged">called after a change (OnStateChanged)</param>
        /// <param name="PreConditionsVerification">last check before a change (StateChangeLastVerification)</param>
        /// <param name="OnStateCannotBeChanged">called when a change is refused</param>
        /// <param name="TriggerState">the state whose changes the handler follows; null for both</param>
        /// <param name="AutoExecuteOnAdd">when added to a cell that is in TriggerState, run PostStateChanged at once</param>
        /// <param name="passCellRemovingApproval">let the cells' disposal remove the handler: it disposes itself once the last of its cells is disposed</param>
        public CellHandlerBlockSlim(object Owner,
            Func<ICell, bool, CellPath, bool> CanRun = null,
            Func<ICell, CellPath, PostStateChanged> PostStateChanged = null,
            Func<ICell, bool, CellPath, bool> PreConditionsVerification = null,
            Action<ICell, bool, CellPath> OnStateCannotBeChanged = null,
            bool AutoGarbageCollected = true,
            bool? TriggerState = true,
            bool AutoExecuteOnAdd = false,
            bool passCellRemovingApproval = false)
            : base(Owner)
        {
            CanEnterState = CanRun;
            OnStateChanged = PostStateChanged;
            StateChangeLastVerification = PreConditionsVerification;
            this.OnStateCannotBeChanged = OnStateCannotBeChanged;
            this.TriggerState = TriggerState;
            autoGarbageCollected = AutoGarbageCollected && Owner != null;
            this.AutoGarbageCollected = autoGarbageCollected;
            autoExecuteOnAdd = AutoExecuteOnAdd;
            PassCellRemovingApproval = passCellRemovingApproval;
            if (autoGarbageCollected)
                Lifetime.Tie(Owner, this);
        }

        public override string NameSeed
        {
            get { return "CHB"; }
        }

        public object ParentComponent
        {
            get { return Owner; }
        }

        public bool? TriggerState { get; private set; }
        public bool PassCellRemovingApproval { get; private set; }
        public Func<ICell, bool, CellPath, bool> CanEnterState { get; private set; }
        public Func<ICell, bool, CellPath, bool> StateChangeLastVerification { get; private set; }
        public Func<ICell, CellPath, PostStateChanged> OnStateChanged { get; private set; }
        public Action<ICell, bool, CellPath> OnStateCannotBeChanged { get; private set; }

        /// <summary>
        /// The cells this handler has been added to.
        /// </summary>
        public IEnumerable<ICell> OwnerCells
        {
            get
            {
                lock (ownerCells)
                    return ownerCells.OfType<ICell>().ToArray();
            }
        }

        /// <summary>
        /// Adds this handler to the cells; returns itself.
        /// </summary>
        public CellHandlerBlockSlim AddOwnerCells(params IHandledCell[] Cells)
        {
            foreach (IHandledCell cell in Cells)
                cell.AddHandler(this);
            return this;
        }

        public CellHandlerBlockSlim RemoveOwnerCells(params IHandledCell[] Cells)
        {
            foreach (IHandledCell cell in Cells)
                cell.RemoveHandler(this);
            return this;
        }

        internal void Notify_BeingAdded(HandledCell Cell)
        {
            lock (ownerCells)
                ownerCells.Add(Cell);
            ICell cell = Cell as ICell;
            if (autoExecuteOnAdd && OnStateChanged != null && cell != null
                && (TriggerState == null || TriggerState == cell.State))
            {
                CellPath path = new CellPath(this, "Executed on being added to " + Cell.Name);
                PostStateChanged post = OnStateChanged(cell, path);
                if (post != null)
                    post(cell, cell.State, cell.Revision);
            }
        }

        internal void Notify_BeingRemoved(HandledCell Cell)
        {
            lock (ownerCells)
                ownerCells.Remove(Cell);
        }

        /// <summary>
        /// Called by a cell being disposed, after it has removed the handler.
        /// </summary>
        internal void Notify_CellDisposed()
        {
            bool last;
            lock (ownerCells)
                last = ownerCells.Count == 0;
            if (last && PassCellRemovingApproval)
                Dispose();
        }

        private bool Disposed;

        /// <summary>
        /// Removes the handler from all its cells.
        /// </summary>
        public override void Dispose()
        {
            if (!Disposed)
            {
                Disposed = true;
                HandledCell[] cells;
                lock (ownerCells)
                    cells = ownerCells.ToArray();
                foreach (HandledCell cell in cells)
                    cell.RemoveHandler(this);
                if (autoGarbageCollected)
                    Lifetime.Untie(Owner, this);
                base.Dispose();
            }
        }
    }
}
