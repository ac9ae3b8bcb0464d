using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

namespace ALROREX.Infrastructure.Interface.LogicalState
{
    /// <summary>
    /// How a CellSynchronizer passes changes: all modes pass the source's change to the target;
    /// Revert also passes the target's change back to the source; SameValue makes the target
    /// follow the source in both directions of change.
    /// </summary>
    public enum CellSyncMode
    {
        OneWay,
        Synchronized,
        LightWeightMode,
        Revert,
        SameValue,
    }

    public enum CellsCombinationMode
    {
        And,
        Or,
    }

    /// <summary>
    /// Base of the objects that tie cells together. Each lives as long as its owner (or as long
    /// as its cells, when not AutoGarbageCollected).
    /// </summary>
    [DebuggerStepThrough]
    public abstract class CellRelation : NamedObject
    {
        private readonly bool autoGarbageCollected;
        private readonly List<CellHandlerBlockSlim> handlers = new List<CellHandlerBlockSlim>();

        protected CellRelation(object Owner, bool AutoGarbageCollected)
            : base(Owner)
        {
            autoGarbageCollected = AutoGarbageCollected;
            this.AutoGarbageCollected = AutoGarbageCollected;
            Lifetime.Tie(Owner, this);
        }

        /// <summary>
        /// Adds a handler owned by this relation to a cell.
        /// </summary>
        protected CellHandlerBlockSlim AddHandler(ICell Cell, bool? TriggerState,
            Func<ICell, bool, CellPath, bool> CanEnter, Func<ICell, CellPath, PostStateChanged> OnChanged)
        {
            CellHandlerBlockSlim handler = new CellHandlerBlockSlim(this, CanEnter, OnChanged, null, null, autoGarbageCollected, TriggerState)
            {
                Name = Name
            };
            handlers.Add(handler);
            Cell.AddHandler(handler);
            return handler;
        }

        private bool Disposed;

        public override void Dispose()
        {
            if (!Disposed)
            {
                Disposed = true;
                foreach (CellHandlerBlockSlim handler in handlers)
                    handler.Dispose();
                Lifetime.Untie(Owner, this);
                base.Dispose();
            }
        }
    }

    /// <summary>
    /// Cell A may be in state a only while cell B is in state b: A's changes to a are refused
    /// otherwise.
    /// </summary>
    [DebuggerStepThrough]
    public class CellConstraint : CellRelation
    {
        public readonly ICell ConstrainedCell;
        public readonly bool ConstrainedState;
        public readonly ICell ConstraintCell;
        public readonly bool ConstraintState;

        public CellConstraint(object Owner, ICell ConstrainedCell, bool ConstrainedState, ICell ConstraintCell, bool ConstraintState, bool AutoGarbageCollected = true)
            : base(Owner, AutoGarbageCollected)
        {
            this.ConstrainedCell = ConstrainedCell;
            this.ConstrainedState = ConstrainedState;
            this.ConstraintCell = ConstraintCell;
            this.ConstraintState = ConstraintState;
            AddHandler(ConstrainedCell, ConstrainedState, (C, S, P) => ConstraintCell.State == ConstraintState, null);
        }

        public override string NameSeed
        {
            get { return "CellConstraint"; }
        }
    }

    /// <summary>
    /// When the source cell enters SourceState, the target enters TargetState (with AutoReverse,
    /// the opposite change is passed too). TiedTogether makes the source's change wait on the
    /// target's: it is refused when the target cannot follow. OnOffController switches the
    /// synchronizer on and off; it starts on.
    /// </summary>
    [DebuggerStepThrough]
    public class CellSynchronizer : CellRelation
    {
        public readonly ICell SourceCell;
        public readonly bool SourceState;
        public readonly ICell TargetCell;
        public readonly bool TargetState;
        public readonly CellSyncMode SyncMode;

        public CellSynchronizer(object Owner, ICell SourceCell, bool SourceState, ICell TargetCell, bool TargetState = true,
            CellSyncMode SyncMode = CellSyncMode.OneWay, bool AutoGarbageCollected = true)
            : base(Owner, AutoGarbageCollected)
        {
            this.SourceCell = SourceCell;
            this.SourceState = SourceState;
            this.TargetCell = TargetCell;
            this.TargetState = TargetState;
            this.SyncMode = SyncMode;
            OnOffController = new Cell(this, true) { Name = "OnOff" };

            AddHandler(SourceCell, null, (C, S, P) => Pass(S, SourceState, TargetCell, TargetState) ? CanFollow(TargetCell, S == SourceState ? TargetState : !TargetState, P) : true,
                (C, P) => { Follow(C.State, SourceState, TargetCell, TargetState, P); return null; });
            if (SyncMode == CellSyncMode.Revert)
                AddHandler(TargetCell, null, null,
                    (C, P) => { Follow(C.State, TargetState, SourceCell, SourceState, P); return null; });
        }

        public override string NameSeed
        {
            get { return "CellSynchronizer"; }
        }

        public ICell OnOffController { get; private set; }

        /// <summary>
        /// Also pass the change away from the source state (to the opposite target state).
        /// </summary>
        public bool AutoReverse { get; set; }

        /// <summary>
        /// The source may change only when the target can follow.
        /// </summary>
        public bool TiedTogether { get; set; }

        /// <summary>
        /// Leave a target that is already in the state alone, even when it can be re-entered.
        /// </summary>
        public bool BypassAlreadySetStates { get; set; }

        private bool Passes(bool ChangedTo, bool WatchedState)
        {
            return ChangedTo == WatchedState || AutoReverse || SyncMode == CellSyncMode.SameValue;
        }

        private bool Pass(bool ChangedTo, bool WatchedState, ICell Other, bool OtherState)
        {
            return TiedTogether && OnOffController.State && Passes(ChangedTo, WatchedState);
        }

        private bool CanFollow(ICell Other, bool OtherState, CellPath Path)
        {
            return Other.State == OtherState || Other.CanEnterState(OtherState, Path);
        }

        private void Follow(bool ChangedTo, bool WatchedState, ICell Other, bool OtherState, CellPath Path)
        {
            if (!OnOffController.State || !Passes(ChangedTo, WatchedState))
                return;
            bool state = ChangedTo == WatchedState ? OtherState : !OtherState;
            using (Path.RecordPath(this, "Synchronize " + Name))
            {
                if (BypassAlreadySetStates || !Other.ReEnterEnabled)
                    Other.EnterIfNotInState(state, Path);
                else
                    Other.SetState(state, Path);
            }
        }
    }

    /// <summary>
    /// At most one of the cells is in ExclusiveState: a cell entering it takes the others out of
    /// it. With AssureOneInState, a cell leaving it while no other is in it hands it on to the
    /// next cell that can take it.
    /// </summary>
    [DebuggerStepThrough]
    public class CellsExclusiveConstraint : CellRelation
    {
        private readonly List<ICell> cells = new List<ICell>();
        public readonly bool ExclusiveState;
        public readonly bool AssureOneInState;

        public CellsExclusiveConstraint(object Owner, bool ExclusiveState = true, bool AssureOneInState = false, bool AutoGarbageCollected = true)
            : base(Owner, AutoGarbageCollected)
        {
            this.ExclusiveState = ExclusiveState;
            this.AssureOneInState = AssureOneInState;
        }

        public override string NameSeed
        {
            get { return "CellsExclusiveConstraint"; }
        }

        public IEnumerable<ICell> Cells
        {
            get { return cells.ToArray(); }
        }

        /// <summary>
        /// A cell may enter ExclusiveState only when the cells in it can leave it.
        /// </summary>
        public bool TiedTogether { get; set; }

        public CellsExclusiveConstraint AddCells(params ICell[] Cells)
        {
            foreach (ICell cell in Cells)
            {
                ICell added = cell;
                cells.Add(added);
                AddHandler(added, ExclusiveState, (C, S, P) => !TiedTogether || cells.ToArray().All(o => o == added || o.State != ExclusiveState || o.CanEnterState(!ExclusiveState, P)), null);
                AddHandler(added, null, null, (C, P) =>
                {
                    if (C.State == ExclusiveState)
                        OnEntered(added, P);
                    else if (AssureOneInState)
                        OnLeft(added, P);
                    return null;
                });
            }
            return this;
        }

        private void OnEntered(ICell entered, CellPath Path)
        {
            foreach (ICell other in cells.ToArray())
                if (other != entered && other.State == ExclusiveState)
                    using (Path.RecordPath(this, "Exclusive " + Name))
                        other.SetState(!ExclusiveState, Path);
        }

        private void OnLeft(ICell left, CellPath Path)
        {
            ICell[] all = cells.ToArray();
            if (all.Any(c => c.State == ExclusiveState))
                return;
            int start = Array.IndexOf(all, left);
            for (int i = 1; i < all.Length; i++)
            {
                ICell next = all[(start + i) % all.Length];
                using (Path.RecordPath(this, "Exclusive hand-on " + Name))
                    if (next.SetState(ExclusiveState, Path))
                        return;
            }
        }
    }

    /// <summary>
    /// Output is active while the cells are in their given states: all of them (And) or any of
    /// them (Or).
    /// </summary>
    [DebuggerStepThrough]
    public class CellsCombinator : CellRelation
    {
        private readonly List<KeyValuePair<ICell, bool>> inputs = new List<KeyValuePair<ICell, bool>>();
        public readonly CellsCombinationMode Mode;

        public CellsCombinator(object Owner, CellsCombinationMode Mode, bool AutoGarbageCollected = true)
            : base(Owner, AutoGarbageCollected)
        {
            this.Mode = Mode;
            Output = new Cell(this, Mode == CellsCombinationMode.And) { Name = "Output" };
        }

        public override string NameSeed
        {
            get { return "CellsCombinator"; }
        }

        public ICell Output { get; private set; }

        public CellsCombinator AddCell(ICell Cell, bool State)
        {
            inputs.Add(new KeyValuePair<ICell, bool>(Cell, State));
            AddHandler(Cell, null, null, (C, P) => { Evaluate(P); return null; });
            Evaluate(new CellPath(this, "Cell added"));
            return this;
        }

        private void Evaluate(CellPath Path)
        {
            bool value = Mode == CellsCombinationMode.And
                ? inputs.All(i => i.Key.State == i.Value)
                : inputs.Any(i => i.Key.State == i.Value);
            Output.EnterIfNotInState(value, Path);
        }
    }
}
