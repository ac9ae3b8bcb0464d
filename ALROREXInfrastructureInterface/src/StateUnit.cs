/*
 * Holds one current state value of type T and its previous value, and moves between states through
 * a guarded pipeline. A request first passes the re-entry test and the checker functions in
 * CanEnterState. SetStateUncheck then raises the changing events, which may cancel, before it
 * stores the new value and raises PropertyChanged and the changed events. While changing or
 * changed handlers run, StateLockedCount is above zero and direct state sets are refused, so
 * handlers queue follow-up states that ExecuteQueue drains once the changed handlers return. Each
 * state can also carry a keyed data dictionary, and queued entries merge their data into it as
 * they are taken.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Collections.ObjectModel;
using System.Linq;
using System.ComponentModel;

namespace ALROREX.Infrastructure.Interface
{
    /// <summary>
    /// States are compared with Equals throughout, and DebuggerStepThrough makes the debugger step
    /// over these members.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    public class StateUnit<T> : IStateUnit<T>, IUntyped_StateUnit, INotifyPropertyChanged, IDisposable, INamedObject where T : IComparable
    {
        #region Field

        /// <summary>
        /// Prefix for the message of each exception this class throws, except the one in
        /// CancelStateChange.
        /// </summary>
        static String ErrorMsg = "Error in StateUnit<T>:";

        /// <summary>
        /// Handed to every StateUnitDebugger this class creates, alongside the trace messages
        /// written through it.
        /// </summary>
        private Boolean _DebugEnabled = false;
        public Boolean DebugEnabled
        {
            get { return _DebugEnabled; }
            set { _DebugEnabled = value; }
        }
        /// <summary>
        /// Object supplied at construction; this class stores it but never reads it.
        /// </summary>
        public Object Owner { get; set; }

        /// <summary>
        /// Key used by the overloads that take no key: GetStateData(), SetStateData(state, data)
        /// and AddStateQueue(state, data).
        /// </summary>
        const string DefaultDataKey="//default";
        /// <summary>
        /// Current state; changed only by SetStateUncheck and SilentlyChangeTo.
        /// </summary>
        T _State;
        /// <summary>
        /// Value _State held before the latest change; it equals the initial state until the first
        /// change.
        /// </summary>
        T _LastState;

        /// <summary>
        /// For each state value, a dictionary from string key to object; entries are created on
        /// demand by SetStateData and ExecuteQueue.
        /// </summary>
        private ThreadSafeDictionary<T, ThreadSafeDictionary<string, object>> _StateData = new ThreadSafeDictionary<T, ThreadSafeDictionary<string, object>>();

        public readonly StateEnum<T> States;

        /// <summary>
        /// First-in first-out list of states to enter later; AddStateQueue appends and ExecuteQueue
        /// takes from index 0.
        /// </summary>
        private ThreadSafeList<NextStateInfo<T>> _NextStatesQueue = new ThreadSafeList<NextStateInfo<T>>();
        /// <summary>
        /// Guards the check, take and remove of the queue head so two threads draining at once
        /// cannot take the same entry.
        /// </summary>
        private readonly object _NextStatesQueueTakeLock = new object();
        private bool _BypassBlockedStatesInQueue = false;

        /// <summary>
        /// Raised by SetState when the checkers refuse a state; with no subscriber, SetState throws
        /// instead.
        /// </summary>
        public event Action<StateUnit<T>, T> StateCannotChangedErrorHandler;

        /// <summary>
        /// When false, a request for the state already held is refused before any checker runs.
        /// </summary>
        private bool _ReEnterEnabled = false;

        /// <summary>
        /// Depth of handler execution: raised while changing and changed handlers run, with nested
        /// runs adding up; StateLocked is true whenever it is above zero.
        /// </summary>
        int StateLockedCount = 0;

        /// <summary>
        /// Typed veto functions; a state can be entered only if all of them, and then all untyped
        /// ones, return true.
        /// </summary>
        private ThreadSafeList<Func<StateUnit<T>, T, bool>> _CanEnterStateCheckers = new ThreadSafeList<Func<StateUnit<T>, T, bool>>();
        private ThreadSafeList<Func<IUntyped_StateUnit, object, bool>> _Untyped_CanEnterStateCheckers = new ThreadSafeList<Func<IUntyped_StateUnit, object, bool>>();

        #endregion

        /// <summary>
        /// Held for writing across the whole of SetStateUncheck. Recursion must be allowed because
        /// OnStateChanged runs ExecuteQueue, which calls SetStateUncheck again on the same thread
        /// while this lock is still held.
        /// </summary>
        ReaderWriterLockSlim StateSet_Lock = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
        /// <summary>
        /// Held for reading while CanEnterState runs the checker lists.
        /// </summary>
        ReaderWriterLockSlim StateQuery_Lock = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);

        #region Constructor

        /// <summary>
        /// The last state starts equal to the initial state, so LastStateWas(initial) is true
        /// before any change; the initial value is not checked against the states collection.
        /// </summary>
        public StateUnit(Object _owner, T _initState, StateEnum<T> _statesCollection)
        {
            Owner = _owner;

            _State = _initState;

            _LastState = _State;

            States = _statesCollection;
        }


        /// <summary>
        /// onAfter is subscribed to StateChanged and onBefore becomes the first typed checker; a
        /// null for either is skipped.
        /// </summary>
        public StateUnit(Object parent, T initial, Func<StateUnit<T>, T, bool> onBefore, Action<StateUnit<T>> onAfter, StateEnum<T> OBJ_STATE_ENUM)
            : this(parent, initial, OBJ_STATE_ENUM)
        {

            if (onAfter != null) StateChanged += onAfter;
            if (onBefore != null) CanEnterStateCheckers.Add(onBefore);
        }
        #endregion

        #region State Getters, Setters & Controllers

        public T LastState
        {
            get { return _LastState; }
        }

        /// <summary>
        /// When true, the State setter throws whenever SetState returns false. Setting the current
        /// value again while ReEnterEnabled is off also returns false, so it throws too.
        /// </summary>
        public Boolean DirectSet_ButCancelled_Exception { get; set; }


        /// <summary>
        /// The State
        /// </summary>
        public T State
        {
            get { return _State; }
            set
            {
                // A false result covers the same-state, refused-with-handler and cancelled cases;
                // only then is the flag consulted.
                if (!SetState(value))
                    if (DirectSet_ButCancelled_Exception)
                        throw new Exception(ErrorMsg + " DirectSet State but being cancelled, cannot enter '" + value.ToString() + "' state.");
 
            }
        }

        /// <summary>
        /// Set the current state to value, 
        /// </summary>
        /// <param name="value"></param>
        bool SetState(T value)
        {
            // The order matters: the lock test comes first so handlers cannot set the state
            // directly, then the same-state test, then the checkers, and only then the unchecked
            // set that raises events.
            using (StateUnitDebugger Debugger = new StateUnitDebugger(DebugEnabled))
            {
                if (StateLocked)
                    throw new Exception(ErrorMsg + " Tried to enter a State \"" + value.ToString() + "\" when OnStateChanged or CanEnterState is being run.");

                //only re-enter if ReEnterEnabled
                if ((!ReEnterEnabled) && _State.Equals(value))
                    return false;

                Debugger.Output(this, " Start checking CanEnterState before enter '" + value + "' state\n");

                // SetStateUncheck can still return false when a changing handler cancels.
                if (CanEnterState(value))
                    return SetStateUncheck(value);

                // A refusal goes to StateCannotChangedErrorHandler when it has subscribers;
                // otherwise it becomes an exception, so the false return below is reached only
                // after the handler runs.
                if (StateCannotChangedErrorHandler != null)
                    StateCannotChangedErrorHandler(this, value);
                else
                    throw new Exception(ErrorMsg + " Tried to enter a State \"" + value.ToString() + "\" that currently cannot be entered.");

                return false;
            }
        }
        //to code when bypass CanSetStateWithReason
        bool StateChangeCancelRequested=false;
        //as long as set to true, not really changig
        bool IsChangingState = false;
        /// <summary>
        /// Skips the re-entry test and the checkers, but still rejects values outside States and
        /// still throws while handlers run. Example: from Idle, SetStateUncheck(Run) raises the
        /// changing handlers. If none cancels, LastState becomes Idle and State becomes Run, then
        /// PropertyChanged("State") fires and the changed handlers and the queue run, all under the
        /// write lock.
        /// </summary>
        public bool SetStateUncheck(T value)
        {
            //the whole checking of state setting is Atomic
            using (StateSet_Lock.WriteLock())
            {
                if (StateLocked)
                    throw new Exception(ErrorMsg + " Tried to enter a State \"" + value.ToString() + "\" when OnStateChanged or CanEnterState is being run.");


                if (!Untyped_IsValidState(value))
                    throw new Exception(ErrorMsg + " tried to assign a state to unsupported type !");

                // Handlers may call CancelStateChange here; the flag it sets is read right after.
                OnStateChanging(value);
                if (StateChangeCancelRequested)
                {
                    ExecuteStateCancelEvent(value);
                    // Reset so the next attempt is not cancelled by this one; _JustCancelled stays
                    // true until a change succeeds.
                    StateChangeCancelRequested = false;
                    return false;
                }

                _LastState = _State;
                _State = value;

                //set it back the JustCancelled flag, otherwise next time the caller is expecting state switch succeed, but due to this one cancelled, it returns false
                _JustCancelled = false;

                OnPropertyChanged("State");

                //a state changed successfully
                OnStateChanged();

                return true;
            }

        }
        //ugly code that copy necessary events from main function called SetState
        void ExecuteStateCancelEvent(T CancelledState)
        {

            // Each delegate in the invocation list is called in order, typed handlers before
            // untyped ones, and an exception from one stops the rest.
            if (StateCancelled != null)
            {
                Delegate[] DelList = this.StateCancelled.GetInvocationList();

                foreach (Action<StateUnit<T>, T> e in DelList)
                    e(this, CancelledState);
            }
            if (Untyped_OnStateCanceled != null)
            {
                Delegate[] DelList = Untyped_OnStateCanceled.GetInvocationList();

                foreach (Action<IUntyped_StateUnit, object> e in DelList)
                    e(this, CancelledState);
            }
        }
        /// <summary>
        /// Set State locking ( until nextstate queue execution is finished
        /// </summary>
        /// <param name="state"></param>
        /// <returns></returns>
        public bool TryEnter(T state)
        {
            // Returns false instead of throwing when locked or refused, does not raise
            // StateCannotChangedErrorHandler, and refuses the current state even when
            // ReEnterEnabled is true. The queue is drained in both branches, so earlier queued
            // states run even after a refusal.
            using (StateUnitDebugger Debugger = new StateUnitDebugger(DebugEnabled))
            {
                if (StateLocked)
                {
                    Debugger.Output(this, "TryEnter cannot enter State '" + state + "' because StateLocked");
                    return false;
                }

                if ((CanEnterState(state))
                    && (!_State.Equals(state)))
                {

                    bool retVal = SetStateUncheck(state);
                    ExecuteQueue();
                    return retVal;
                }
                else
                {
                    ExecuteQueue();
                }

                return false;
            }

        }
        public bool Untyped_TryEnter(object state)
        {
            // The cast fails with an exception when state is not a T; no States check is made
            // before it.
            return this.TryEnter((T)state);
        }

        /// <summary>
        /// False when the state has no dictionary or the key is absent; a key stored with a null
        /// value still counts as present.
        /// </summary>
        public bool ContainStateData(T state, string key)
        {
            //if we don't have , the data at all, 

            if (!StateData.ContainsKey(state))
                return false;

            ThreadSafeDictionary<string, object> DataList = StateData[state];

            if (!DataList.ContainsKey(key)) return false;

            return true;

        }
        /// <summary>
        /// Looks in the data of the current state.
        /// </summary>
        public bool ContainStateData(string key)
        {
            return ContainStateData(State, key);
        }


        public object GetStateData()
        {
            return this.GetStateData(State, DefaultDataKey);
        }
        public object GetStateData(string key)
        {
            return this.GetStateData(State, key);
        }
        /// <summary>
        /// Null means either that there is no entry or that the entry's value is null; the two
        /// cannot be told apart here.
        /// </summary>
        public object GetStateData(T state, string key)
        {

            //if we don't have , the data at all, 

            if (!StateData.ContainsKey(state))
                return null;

            ThreadSafeDictionary<string, object> DataList = StateData[state];

            if (!DataList.ContainsKey(key)) return null;

            return DataList[key];

        }

        /// <summary>
        /// The reference is copied into obj only when the stored value is non-null; on false, obj
        /// is left untouched.
        /// </summary>
        public bool CopyStateData(T state, string key, ref object obj)
        {

            object d = GetStateData(state, key);

            if (d == null)
                return false;

            obj = d;
            return true;

        }

        /// <summary>
        /// copy data of a key from an StateData object to another
        /// </summary>
        /// <param name="sourceState">State of the key of source data</param>
        /// <param name="sourceKey">key of the source data</param>
        /// <param name="destinationState">destination state</param>
        /// <param name="destinationKey">destination key</param>
        /// <returns></returns>
        public bool CopyStateData(T sourceState, string sourceKey, T destinationState, string destinationKey)
        {
            // A missing or null source leaves the destination untouched and returns false;
            // otherwise the same object reference is stored at the destination, replacing any
            // value there.
            object obj = GetStateData(sourceState, sourceKey);

            if (obj == null)
                return false;

            SetStateData(destinationState, destinationKey, obj);
            return true;
        }
        public bool CopyStateData(T sourceState, string Key, T destinationState)
        {
            return CopyStateData(sourceState, Key, destinationState, Key);
        }

        public void SetStateData(T state, object data)
        {
            this.SetStateData(state, DefaultDataKey, data);
        }
        /// <summary>
        /// Creates the state's dictionary on first use, then replaces any existing value under key
        /// by removing it and adding the new one.
        /// </summary>
        public void SetStateData(T state, string key, object data)
        {
            ThreadSafeDictionary<string, object> DataList;
            if (!StateData.ContainsKey(state))
            {
                DataList = new ThreadSafeDictionary<string, object>();
                StateData.Add(state, DataList);
            }
            else
                DataList = StateData[state];

            //make sure this key doesn't exist
            if (DataList.ContainsKey(key))
                DataList.Remove(key);

            DataList.Add(key, data);
            
        }

        /// <summary>
        /// Drops the whole dictionary for that state; other states keep theirs.
        /// </summary>
        public void ClearStateData(T state)
        {
            if (StateData.ContainsKey(state))
                StateData.Remove(state);
        }
        public void ClearStateData()
        {
            this.ClearStateData(State);
        }
        public void ClearAllStatesData()
        {
            // Swaps in a new dictionary rather than clearing; a reference obtained earlier from
            // StateData still holds the old entries.
            _StateData = new ThreadSafeDictionary<T, ThreadSafeDictionary<string, object>>();
        }

        public ThreadSafeDictionary<T, ThreadSafeDictionary<string, object>> StateData
        {
            get
            {
                return _StateData;
            }
        }
        /// <summary>
        /// Read-only view for inspection; entries are added only through AddStateQueue and removed
        /// by ExecuteQueue.
        /// </summary>
        public ReadOnlyCollection<NextStateInfo<T>> NextStatesQueue
        {
            get
            {
                return _NextStatesQueue.AsReadOnly();
            }
        }
        /// <summary>
        /// When true, ExecuteQueue asks CanEnterState for each queued state and skips refused ones.
        /// When false, it assigns through the State setter, so a refused state reaches
        /// StateCannotChangedErrorHandler or throws.
        /// </summary>
        public Boolean BypassBlockedStatesInQueue
        {
            get
            {
                return _BypassBlockedStatesInQueue;
            }
            set
            {
                _BypassBlockedStatesInQueue = value;
            }
        }
        /// <summary>
        /// to enter several states without check
        /// the states added here will be put to a queue waiting for execution
        /// this method should be called only when the state machine can directly enter the protentially entered state.
        /// </summary>
        /// <param name="_States"></param>
        /// <returns></returns>
        public void AddStateQueue(params T[] _States)
        {
            // Each state is queued without data by the single-state overload, which drains the
            // queue itself when not locked. Outside handlers the states are therefore entered one
            // by one as they are added; inside handlers they all wait until the changed handlers
            // finish.
            using (StateUnitDebugger Debugger = new StateUnitDebugger(DebugEnabled))
            {

                foreach (T q_state in _States)
                {
                    AddStateQueue(q_state, null, null);
                }

                if (!StateLocked)
                    this.ExecuteQueue();
                else Debugger.Output(this, "AddStateQueue cannot ExecuteQueue(" + StatesInQueue2String() + ") because StateLocked");
            }

        }
        /// <summary>
        /// to enter several states without check
        /// the states added here will be put to a queue waiting for execution
        /// this method should be called only when the state machine can directly enter the protentially entered state.
        /// </summary>
        /// <param name="_States"></param>
        /// <returns></returns>
        public void AddStateQueue(T _State, string key, object data)
        {
            using (StateUnitDebugger Debugger = new StateUnitDebugger(DebugEnabled))
            {


                NextStateInfo<T> newState = new NextStateInfo<T>() { State = _State };

                // With a null key no data is attached; AddStateQueue(state, data) always passes
                // the default key, so its data is attached even when it is null.
                if (key != null)
                    newState.StateData.Add(key, data);

                _NextStatesQueue.Add(newState);

                // Inside a handler StateLocked is true, so the entry waits; OnStateChanged drains
                // the queue after its handlers return.
                if (!StateLocked)
                    this.ExecuteQueue();
                else Debugger.Output(this, "AddStateQueue cannot ExecuteQueue(" + StatesInQueue2String() + ") because StateLocked");

            }
        }
        /// <summary>
        /// Add a state to queue, with default data
        /// </summary>
        /// <param name="_State"></param>
        /// <param name="data"></param>
        public void AddStateQueue(T _State, object data)
        {
            this.AddStateQueue(_State, DefaultDataKey, data);
        }
        string StatesInQueue2String()
        {
            // Example: a queue of Run and Stop builds "Run,Stop,", and the trailing comma is
            // removed to give "Run,Stop"; an empty queue gives an empty string.
            string Str = "";
            foreach (NextStateInfo<T> nextEnter in _NextStatesQueue)
            {
                Str = Str + nextEnter.State.ToString() + ",";
            }

            if (Str.Length > 0)
                Str = Str.Remove(Str.Length - 1,1);

            return Str;
        }
        #endregion

        #region Events and Event Related

        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(String info)
        {
            // Copied to a local before the null test so that a handler removed by another thread
            // between the test and the call cannot cause a null call.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(info));
        }

        public ThreadSafeList<Func<StateUnit<T>, T, bool>> CanEnterStateCheckers
        {
            get
            {
                return _CanEnterStateCheckers;
            }
        }
        public ThreadSafeList<Func<IUntyped_StateUnit, object, bool>> Untyped_CanEnterStateCheckers
        {
            get
            {
                return _Untyped_CanEnterStateCheckers;
            }
        }
        
        /// <summary>
        /// On state changing, receive IUntyped_StateUnit and State to change type.
        /// </summary>
        public event Action<IUntyped_StateUnit, Object> Untyped_OnStateChanging;
        /// <summary>
        /// On state changed, receive IUntyped_StateUnit
        /// </summary>
        public event Action<IUntyped_StateUnit> Untyped_OnStateChanged;
        /// <summary>
        /// On state change cancelled, receive StateUnit and the State that was cancelled
        /// </summary>
        public event Action<StateUnit<T>, T> StateCancelled;

        public event Action<IUntyped_StateUnit, object> Untyped_OnStateCanceled;

        /// <summary>
        /// To be called by user, before call SetState to directly test if such state can be entered
        /// </summary>
        /// <param name="destinedState"></param>
        /// <returns></returns>
        public bool CanEnterState(T destinedState)
        {
            // A same-state request fails first without running checkers. Otherwise every typed
            // checker, then every untyped one, runs with the target state, and the first false
            // ends the evaluation.
            using (StateUnitDebugger Debugger = new StateUnitDebugger(DebugEnabled))
            {
                //only re-enter if ReEnterEnabled

                if ((!ReEnterEnabled) && destinedState.Equals(State))
                {

                    Debugger.Output(this, "CanEnterState('" + destinedState + "') return False with reason : enter an already set State\n");

                    return false;
                }

                bool Result = false;

                using (StateQuery_Lock.ReadLock())
                {
                    //run all checkers with the _Destined_State
                    try
                    {
                        foreach (Func<StateUnit<T>, T, bool> Func in CanEnterStateCheckers)
                            if (!Func(this, destinedState)) return false;

                        foreach (Func<IUntyped_StateUnit, object, bool> Func in _Untyped_CanEnterStateCheckers)
                            if (!Func(this, destinedState)) return false;

                        // Result only feeds the trace written in finally, which also runs on the
                        // early false returns, when Result is still false.
                        Result = true;
                    }
                    finally
                    {
                        Debugger.Output(this, "CanEnterState('" +
                            destinedState +
                            "') return " + Result + " after evaluating " +
                            CanEnterStateCheckers.Count() +
                            _Untyped_CanEnterStateCheckers.Count() +
                            " functions\n");
                    }

                    
                }

                // Reached only when no checker returned false, so it matches Result.
                return true;
            }
        }
        /// <summary>
        /// On state changed, receive StateUnit
        /// </summary>
        public event Action<StateUnit<T>> StateChanged;
        public event Action<StateUnit<T>, T> StateChanging;

        void OnStateChanged()
        {
            using (StateUnitDebugger Debugger = new StateUnitDebugger(DebugEnabled))
            {
                Debugger.Output(this, "Running OnStateChanged on State '" + State + "'\n");

                // Raised while the changed handlers run so they cannot set the state directly; the
                // finally keeps the count balanced when a handler throws.
                StateLockedCount++;

                try
                {
                    if (StateChanged != null)
                        StateChanged(this);

                    if (Untyped_OnStateChanged != null)
                        Untyped_OnStateChanged(this);
                }
                finally
                {
                    StateLockedCount--;
                }

                // Runs after the count drops, so states queued by handlers are entered now; each
                // entry goes through a fresh SetStateUncheck, which nests these calls.
                this.ExecuteQueue();

            }
        }
        /// <summary>
        /// True while any changing or changed handler is running.
        /// </summary>
        public bool StateLocked
        {
            get
            {
                return StateLockedCount > 0;
            }
        }
        /// <summary>
        /// cancel state change, to be called by event receivers during OnStateChanging event
        /// </summary>
        public void CancelStateChange()
        {
            // Only works from a StateChanging or Untyped_OnStateChanging handler; called anywhere
            // else, it throws.
            if (!IsChangingState)
                throw new Exception("Currently not changing to any state");

            _JustCancelled = true;

            StateChangeCancelRequested = true;

        }
        /// <summary>
        /// Handlers are invoked one by one from their invocation lists so the cancel flag can be
        /// checked before each; after a cancel, no further typed or untyped changing handler runs.
        /// The finally clears IsChangingState and the lock count even when a handler throws.
        /// </summary>
        void OnStateChanging(T StateToEnter)
        {
            StateLockedCount++;
            IsChangingState = true;

            try
            {
                if(StateChanging!=null)
                {
                    Delegate[] DelList = this.StateChanging.GetInvocationList();

                    foreach (Action<StateUnit<T>, T> e in DelList)
                    {
                        if (StateChangeCancelRequested)
                            break;
                        
                        e(this, StateToEnter);
                    }
                }

                if(Untyped_OnStateChanging!=null)
                {
                    Delegate[] DelList = Untyped_OnStateChanging.GetInvocationList();

                    foreach (Action<IUntyped_StateUnit, object> e in DelList)
                    {
                        if (StateChangeCancelRequested)
                            break;

                        e(this, StateToEnter);
                    }
                
                }
            }
            finally
            {
                IsChangingState = false;
                StateLockedCount--;
            }
        }
        /// <summary>
        /// whether the state set last time but cancelled
        /// </summary>
        bool _JustCancelled = false;
        /// <summary>
        /// True after a cancelled change until the next successful change.
        /// </summary>
        public bool JustCancelled
        {
            get { return _JustCancelled; }
        }

        /// <summary>
        /// True if the current state equals any argument; with no arguments, false.
        /// </summary>
        public bool IsInState(params T[] _states)
        {
            foreach (T state in _states)
                if (state.Equals(_State)) return true;

            return false;
        }

        /// <summary>
        /// Same test as IsInState, against the previous state.
        /// </summary>
        public bool LastStateWas(params T[] _states)
        {
            foreach (T state in _states)
                if (state.Equals(_LastState)) return true;

            return false;
        }

        /// <summary>
        /// Loops until the queue is empty. Each entry is taken under the take lock, its data is
        /// merged into StateData with queued keys replacing existing ones, and then its state is
        /// entered. The unlocked Count test is only a fast path, and the count is checked again
        /// under the lock before taking.
        /// </summary>
        public void ExecuteQueue()
        {
            using (StateUnitDebugger Debugger = new StateUnitDebugger(DebugEnabled))
            {
                while (_NextStatesQueue.Count() > 0)
                {

                    NextStateInfo<T> NextState;
                    lock (_NextStatesQueueTakeLock)
                    {
                        if (_NextStatesQueue.Count() == 0)
                            break;
                        NextState = _NextStatesQueue.First();
                        _NextStatesQueue.RemoveAt(0);
                    }

                    Debugger.Output(this, " ExecuteQueue trying to enter State '" + NextState.State.ToString() + "', with " + _NextStatesQueue.Count() + " states left (" + StatesInQueue2String() + ")\n");

                    // When the state has no dictionary yet, the queued entry's own dictionary
                    // object is stored as it is, and only if it holds data.
                    ThreadSafeDictionary<string, object> DataList=null;

                    //NextState StateData -> StateData
                    if (!StateData.TryGetValue(NextState.State, out DataList))
                    {
                        // if can't exist, down't create empty
                        if (NextState.StateData.Count > 0)
                            StateData.Add(NextState.State, NextState.StateData);
                    }
                    else
                    {
                        foreach (KeyValuePair<string, object> NextStateData in NextState.StateData)
                        {
                            if(DataList.ContainsKey(NextStateData.Key))
                                DataList.Remove(NextStateData.Key);

                            DataList.Add(NextStateData.Key, NextStateData.Value);
                        }
                        
                    }

                    // Under bypass, a refused state is logged and dropped, and the loop goes on
                    // with the next entry.
                    if (BypassBlockedStatesInQueue)
                    {
                        if (CanEnterState(NextState.State))
                            SetStateUncheck(NextState.State);
                        else Debugger.Output(this, "  Bypassed State '" + NextState + "' since it is blocked\n");
                    }
                    else State = NextState.State;

                }
            }
        }
        #endregion

        /// <summary>
        /// used by ComponentCommunicationChannel.OnSetValue to set value when receiving State values from other machine.
        /// </summary>
        /// <param name="state"></param>
        public void SilentlyChangeTo(T state)
        {
            // Changes the state without checkers, validity test, lock, events, PropertyChanged or
            // queue draining; an equal value changes nothing, LastState included.
            if (!_State.Equals(state))
            {
                _LastState = _State;
                _State = state;
            }


        }


        public void Untyped_ChangeStateTo(object state)
        {
            // Validity is checked before the cast, so a wrong type or a value outside States
            // throws with the class message instead of a cast error; the set then goes through the
            // State setter.
            if(!Untyped_IsValidState(state))
                throw new Exception(ErrorMsg + " tried to assign a state to unsupported type !");

            State = (T)state;
        }

        public bool Untyped_CanEnterState(object state)
        {
            if (!Untyped_IsValidState(state))
                throw new Exception(ErrorMsg + " unsupported type !");


            return CanEnterState((T)state);
        }

        public object Untyped_State
        {
            get { return State; }
        }

        /// <summary>
        /// Each argument is compared with object.Equals against the current state, so an argument
        /// of another type, such as an int when T is long, does not match.
        /// </summary>
        public bool Untyped_IsInState(params object[] _states)
        {
            foreach (object state in _states)
            {
                if (state.Equals(_State)) return true;
            }
            return false;
        }

        /// <summary>
        /// Valid only if the value is a T and is among the values that States reports.
        /// </summary>
        public bool Untyped_IsValidState(object state)
        {
            if (state is T)
                if (States.GetValues().Contains((T)state))
                    return true;

            return false;
        }


        public Boolean ReEnterEnabled
        {
            get { return _ReEnterEnabled; }
            set { _ReEnterEnabled = value; }
        }


        public string Name
        {
            get
            {
                // A name is generated on first read when none was set; RandomNamed then stays true
                // even if Name is set later, since only this getter sets it.
                if (_Name == null)
                {
                    this.Name = "SU_" + StateUnitDebugger.RandomID();
                    this.RandomNamed = true;
                }

                return _Name;
            }

            set
            {
                _Name = value;
            }
        }

        bool _RandomNamed = false;
        public bool RandomNamed
        {
            get { return _RandomNamed; }
            private set { _RandomNamed = value; }
        }

        string _Name = null;



        #region IDisposable Members

        public void Dispose()
        {
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
