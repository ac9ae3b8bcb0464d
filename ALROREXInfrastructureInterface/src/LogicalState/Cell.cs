using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using ALROREX.Infrastructure.Interface.Utilities.ThreadSafe;

namespace ALROREX.Infrastructure.Interface
{
    /// <summary>
    /// An object with a name that is shown in the path of its owners.
    /// </summary>
    public interface INamedObject
    {
        object Owner { get; }
        string Name { get; }
    }
}

namespace ALROREX.Infrastructure.Interface.LogicalState
{
    /// <summary>
    /// Called once a cell's change and all its handlers have run, with the cell, the state it
    /// changed to and the revision of that change.
    /// </summary>
    public delegate void PostStateChanged(ICell C, bool PostState, int PostRevision);

    public interface IBasicNamedObject
    {
        string Name { get; }
        string FullName { get; }
    }

    /// <summary>
    /// A cell's list of handlers.
    /// </summary>
    public interface IHandledCell
    {
        bool MultiThreadSupport { get; set; }
        bool HandlersShouldBeCleaned { get; set; }
        ReadOnlyCollection<WeakObjectHolder<ICellHandler>> Handlers { get; }
        int NumberOfHandlers { get; }
        IHandledCell AddHandler(ICellHandler SIH);
        bool RemoveHandler(ICellHandler SIH);
        IHandledCell CleanHandler();
    }

    /// <summary>
    /// What a cell calls while it changes state: CanEnterState and StateChangeLastVerification may
    /// refuse the change, OnStateChanged runs after it (and may return a PostStateChanged to run
    /// once every handler has run), OnStateCannotBeChanged runs when the change is refused. Any
    /// of them may be null.
    /// </summary>
    public interface ICellHandler
    {
        object ParentComponent { get; }
        bool AutoGarbageCollected { get; }
        /// <summary>The state whose changes the handler follows; null for both.</summary>
        bool? TriggerState { get; }
        Func<ICell, bool, CellPath, bool> CanEnterState { get; }
        Func<ICell, bool, CellPath, bool> StateChangeLastVerification { get; }
        Func<ICell, CellPath, PostStateChanged> OnStateChanged { get; }
        Action<ICell, bool, CellPath> OnStateCannotBeChanged { get; }
    }

    /// <summary>
    /// A two-state (active/inactive) logical state whose changes its handlers can refuse and
    /// follow.
    /// </summary>
    public interface ICell : IHandledCell, INamedObject, IDisposable
    {
        new string Name { get; set; }
        bool State { get; set; }
        bool LastState { get; }
        bool IsActive { get; }
        bool CanActive { get; }
        bool StateLocked { get; }
        bool ReEnterEnabled { get; set; }
        int Revision { get; }
        bool StateChangeRefusedExceptionHasBeenHandled { get; set; }

        bool SetState(bool NewState, CellPath SenderLog);
        bool CanEnterState(bool DestinedState);
        bool CanEnterState(bool DestinedState, CellPath SenderLog);
        bool EnterIfNotInState(bool DestinedState, CellPath SenderLog);

        bool Active();
        bool Active(CellPath SenderLog);
        bool TryActive();
        bool TryActive(CellPath SenderLog);
        bool AssureActive();
        bool AssureActive(CellPath SenderLog);
        bool Deactive();
        bool Deactive(CellPath SenderLog);
        bool TryDeactive();
        bool TryDeactive(CellPath SenderLog);

        void SetStateData(bool State, object Data);
        void SetStateData(bool State, string Key, object Data);
        object GetStateData();
        object GetStateData(string Key);
        object GetStateData(bool shareUp, string dataLayer);
        bool ContainStateData(string Key);
        void RemoveAllStatesData();
        void RemoveAllSharedStatesData();
    }

    /// <summary>
    /// One step of the path that led to a cell change: the object and what it was doing.
    /// </summary>
    [DebuggerStepThrough]
    public class NodeInfo
    {
        private WeakReference node;
        public readonly string Description;
        public readonly string NodeName;

        public NodeInfo(object Node, string PurposeDescription)
        {
            node = new WeakReference(Node);
            Description = PurposeDescription;
            NodeName = Node == null ? "" : Node.ToString();
        }

        public object Node
        {
            get { return node == null ? null : node.Target; }
        }

        /// <summary>
        /// Lets go of an object that has been collected; the name and description stay.
        /// </summary>
        public void Prune()
        {
            if (node != null && !node.IsAlive)
                node = null;
        }

        public override string ToString()
        {
            return NodeName + ": " + Description;
        }
    }

    /// <summary>
    /// Indents the debug output of the logical state classes while a block runs.
    /// </summary>
    [DebuggerStepThrough]
    public sealed class LGSDebugger : IDisposable
    {
        private static int lastID = new Random().Next(1000, 9000);
        private readonly bool enabled;

        public LGSDebugger(bool DebugEnabled)
        {
            enabled = DebugEnabled && Debugger.IsAttached;
            if (enabled)
                Debug.Indent();
        }

        /// <summary>A number not given before, to tell unnamed objects apart.</summary>
        public static int RandomID
        {
            get { return Interlocked.Increment(ref lastID); }
        }

        public void Dispose()
        {
            if (enabled)
                Debug.Unindent();
        }
    }

    /// <summary>
    /// A cell: it holds a boolean state, asks its own condition and its handlers before a change,
    /// tells them after it, and keeps data per state.
    /// <para>A change runs: the condition and the handlers' CanEnterState, then their
    /// StateChangeLastVerification (a refusal calls OnStateCannotBeChanged), then the new state is
    /// set, then the cell's own handler and the handlers' OnStateChanged run, then the
    /// PostStateChanged they returned. Handlers with a TriggerState only see changes to that
    /// state.</para>
    /// </summary>
    [DebuggerStepThrough]
    public class Cell : HandledCell, ICell
    {
        private const string ErrorMsg = "Error in Cell:";
        private const string DefaultDataKey = "//default";

        private bool _State;
        private int _Revision;
        private int verifyingCount;
        private readonly Func<ICell, bool, CellPath, bool> _CanEnterState;
        private readonly Func<ICell, CellPath, PostStateChanged> _OnStateChanged;
        private readonly Func<ICell, CellPath, PostStateChanged> _OnSelected;
        private readonly Func<ICell, CellPath, PostStateChanged> _OnUnSelected;
        private readonly ReaderWriterLockSlimSmart StateLock = new ReaderWriterLockSlimSmart(LockRecursionPolicy.SupportsRecursion);
        private readonly Dictionary<bool, Dictionary<string, object>> stateData = new Dictionary<bool, Dictionary<string, object>>();

        /// <param name="InitState">the state the cell starts in</param>
        /// <param name="_CanEnterState">the cell's own condition for a change</param>
        /// <param name="_OnStateChanged">called after every change of the cell</param>
        /// <param name="MultiThreadSupport">whether changes from several threads are serialized</param>
        /// <param name="_OnSelected">called after the cell became active</param>
        /// <param name="_OnUnSelected">called after the cell became inactive</param>
        public Cell(object Owner, bool InitState = false, Func<ICell, bool, CellPath, bool> _CanEnterState = null,
            Func<ICell, CellPath, PostStateChanged> _OnStateChanged = null, bool MultiThreadSupport = false,
            Func<ICell, CellPath, PostStateChanged> _OnSelected = null, Func<ICell, CellPath, PostStateChanged> _OnUnSelected = null)
            : base(Owner)
        {
            _State = InitState;
            LastState = InitState;
            this._CanEnterState = _CanEnterState;
            this._OnStateChanged = _OnStateChanged;
            this._OnSelected = _OnSelected;
            this._OnUnSelected = _OnUnSelected;
            this.MultiThreadSupport = MultiThreadSupport;
        }

        public override string NameSeed
        {
            get { return "Cell"; }
        }

        public override bool MultiThreadSupport
        {
            get { return base.MultiThreadSupport; }
            set
            {
                base.MultiThreadSupport = value;
                StateLock.MultiThreadSupport = value;
            }
        }

        #region State
        public bool State
        {
            get { return _State; }
            set { SetState(value, new CellPath(this, "State set to " + value)); }
        }

        public bool LastState { get; private set; }

        public bool IsActive
        {
            get { return _State; }
        }

        /// <summary>
        /// Whether the cell's conditions would let it become active now.
        /// </summary>
        public bool CanActive
        {
            get { return CanEnterState(true, null); }
        }

        /// <summary>
        /// True while a change of the cell is being verified and made.
        /// </summary>
        public bool StateLocked
        {
            get { return verifyingCount > 0; }
        }

        /// <summary>
        /// When true, setting the state the cell is already in runs the whole change again.
        /// </summary>
        public bool ReEnterEnabled { get; set; }

        /// <summary>
        /// Counts the changes of the cell.
        /// </summary>
        public int Revision
        {
            get { return _Revision; }
        }

        /// <summary>
        /// Set by an OnStateCannotBeChanged handler that has dealt with a refused change, so that
        /// Active and Deactive do not throw for it.
        /// </summary>
        public bool StateChangeRefusedExceptionHasBeenHandled { get; set; }
        #endregion

        #region State changes
        public bool CanEnterState(bool DestinedState)
        {
            return CanEnterState(DestinedState, null);
        }

        /// <summary>
        /// The cell's own condition and its handlers' CanEnterState for entering DestinedState;
        /// the state the cell is in does not count.
        /// </summary>
        public bool CanEnterState(bool DestinedState, CellPath SenderLog)
        {
            if (_CanEnterState != null && !_CanEnterState(this, DestinedState, SenderLog))
                return false;
            foreach (ICellHandler handler in LiveHandlers(DestinedState))
            {
                if (handler.CanEnterState == null)
                    continue;
                bool canEnter = false;
                using (SenderLog.RecordPath(handler, "Query CanEnterState", () => canEnter))
                {
                    canEnter = handler.CanEnterState(this, DestinedState, SenderLog);
                    if (!canEnter)
                        return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Changes the cell to NewState if its conditions allow; false when the change is refused
        /// or the cell is already in that state (unless ReEnterEnabled).
        /// </summary>
        public bool SetState(bool NewState, CellPath SenderLog)
        {
            return ChangeState(NewState, SenderLog, false);
        }

        public bool EnterIfNotInState(bool DestinedState, CellPath SenderLog)
        {
            if (_State == DestinedState)
                return false;
            return SetState(DestinedState, SenderLog);
        }

        public bool Active()
        {
            return Active(new CellPath(this, "Active"));
        }

        /// <summary>
        /// Activates the cell; a refused activation throws unless an OnStateCannotBeChanged
        /// handler marked it handled.
        /// </summary>
        public bool Active(CellPath SenderLog)
        {
            return ChangeState(true, SenderLog, true);
        }

        public bool TryActive()
        {
            return TryActive(new CellPath(this, "TryActive"));
        }

        public bool TryActive(CellPath SenderLog)
        {
            return ChangeState(true, SenderLog, false);
        }

        public bool AssureActive()
        {
            return AssureActive(new CellPath(this, "AssureActive"));
        }

        /// <summary>
        /// Activates the cell unless it is active already.
        /// </summary>
        public bool AssureActive(CellPath SenderLog)
        {
            if (!_State)
                ChangeState(true, SenderLog, true);
            return _State;
        }

        public bool Deactive()
        {
            return Deactive(new CellPath(this, "Deactive"));
        }

        public bool Deactive(CellPath SenderLog)
        {
            return ChangeState(false, SenderLog, true);
        }

        public bool TryDeactive()
        {
            return TryDeactive(new CellPath(this, "TryDeactive"));
        }

        public bool TryDeactive(CellPath SenderLog)
        {
            return ChangeState(false, SenderLog, false);
        }

        private bool ChangeState(bool NewState, CellPath SenderLog, bool ThrowWhenRefused)
        {
            int revision;
            List<PostStateChanged> postActions = new List<PostStateChanged>();
            using (new LGSDebugger(DebugEnabled))
            {
                using (StateLock.WriteLock())
                {
                    // A change asked for by this cell's own verification is refused.
                    if (StateLocked)
                        return false;
                    if (_State == NewState && !ReEnterEnabled)
                        return false;

                    verifyingCount++;
                    try
                    {
                        if (!CanEnterState(NewState, SenderLog) || !LastVerification(NewState, SenderLog))
                        {
                            Refused(NewState, SenderLog, ThrowWhenRefused);
                            return false;
                        }
                        LastState = _State;
                        _State = NewState;
                        revision = Interlocked.Increment(ref _Revision);
                    }
                    finally
                    {
                        verifyingCount--;
                    }
                }

                using (SenderLog.RecordPath(this, "Changed to " + NewState))
                {
                    AddPostAction(postActions, _OnStateChanged, SenderLog);
                    AddPostAction(postActions, NewState ? _OnSelected : _OnUnSelected, SenderLog);
                    foreach (ICellHandler handler in LiveHandlers(NewState))
                    {
                        if (handler.OnStateChanged == null)
                            continue;
                        using (SenderLog.RecordPath(handler, "Process event OnStateChanged to '" + NewState + "' of Cell '" + Name + "'"))
                        {
                            PostStateChanged post = handler.OnStateChanged(this, SenderLog);
                            if (post != null)
                                postActions.Add(post);
                        }
                    }
                }
            }
            foreach (PostStateChanged post in postActions)
                post(this, NewState, revision);
            if (HandlersShouldBeCleaned)
                CleanHandler();
            return true;
        }

        private void AddPostAction(List<PostStateChanged> postActions, Func<ICell, CellPath, PostStateChanged> action, CellPath SenderLog)
        {
            if (action == null)
                return;
            PostStateChanged post = action(this, SenderLog);
            if (post != null)
                postActions.Add(post);
        }

        private bool LastVerification(bool NewState, CellPath SenderLog)
        {
            foreach (ICellHandler handler in LiveHandlers(NewState))
            {
                if (handler.StateChangeLastVerification == null)
                    continue;
                bool canEnter = false;
                using (SenderLog.RecordPath(handler, "Query LastVerification", () => canEnter))
                {
                    canEnter = handler.StateChangeLastVerification(this, NewState, SenderLog);
                    if (!canEnter)
                        return false;
                }
            }
            return true;
        }

        private void Refused(bool NewState, CellPath SenderLog, bool ThrowWhenRefused)
        {
            StateChangeRefusedExceptionHasBeenHandled = false;
            foreach (ICellHandler handler in LiveHandlers(NewState))
            {
                if (handler.OnStateCannotBeChanged == null)
                    continue;
                using (SenderLog.RecordPath(handler, "OnStateCannotBeChanged"))
                    handler.OnStateCannotBeChanged(this, NewState, SenderLog);
            }
            if (ThrowWhenRefused && !StateChangeRefusedExceptionHasBeenHandled)
                throw new InvalidOperationException(ErrorMsg + " cell '" + FullName + "' cannot change to state '" + NewState + "'.");
        }

        /// <summary>
        /// The live handlers that follow changes to State, in the order they were added.
        /// </summary>
        private IEnumerable<ICellHandler> LiveHandlers(bool State)
        {
            List<ICellHandler> list = new List<ICellHandler>();
            foreach (WeakObjectHolder<ICellHandler> holder in _Handlers.ToArray())
            {
                ICellHandler handler = holder.Data;
                if (handler == null)
                {
                    HandlersShouldBeCleaned = true;
                    continue;
                }
                if (handler.TriggerState == null || handler.TriggerState == State)
                    list.Add(handler);
            }
            return list;
        }
        #endregion

        #region State data
        public void SetStateData(bool State, object Data)
        {
            SetStateData(State, DefaultDataKey, Data);
        }

        public void SetStateData(bool State, string Key, object Data)
        {
            lock (stateData)
            {
                Dictionary<string, object> data;
                if (!stateData.TryGetValue(State, out data))
                    stateData.Add(State, data = new Dictionary<string, object>());
                data[Key] = Data;
            }
        }

        public object GetStateData()
        {
            return GetStateData(_State, DefaultDataKey);
        }

        public object GetStateData(string Key)
        {
            return GetStateData(_State, Key);
        }

        /// <summary>
        /// The data kept under dataLayer for the state shareUp, or null.
        /// </summary>
        public object GetStateData(bool shareUp, string dataLayer)
        {
            lock (stateData)
            {
                Dictionary<string, object> data;
                object value;
                if (stateData.TryGetValue(shareUp, out data) && data.TryGetValue(dataLayer, out value))
                    return value;
                return null;
            }
        }

        public bool ContainStateData(string Key)
        {
            lock (stateData)
            {
                Dictionary<string, object> data;
                return stateData.TryGetValue(_State, out data) && data.ContainsKey(Key);
            }
        }

        public void RemoveAllStatesData()
        {
            lock (stateData)
                stateData.Clear();
        }

        /// <summary>
        /// Drops the data of both states, which the cell's handlers share.
        /// </summary>
        public void RemoveAllSharedStatesData()
        {
            RemoveAllStatesData();
        }
        #endregion

        private bool Disposed;

        /// <summary>
        /// Removes the cell's handlers (a handler that passes the cell's removing approval goes
        /// with its last cell).
        /// </summary>
        public override void Dispose()
        {
            if (!Disposed)
            {
                Disposed = true;
                foreach (WeakObjectHolder<ICellHandler> holder in _Handlers.ToArray())
                {
                    CellHandlerBlockSlim handler = holder.Data as CellHandlerBlockSlim;
                    if (handler != null && RemoveHandler(handler))
                        handler.Notify_CellDisposed();
                }
                base.Dispose();
            }
        }

        public override string ToString()
        {
            return FullName + "{" + _State + "}";
        }
    }
}
