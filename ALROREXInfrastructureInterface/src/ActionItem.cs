/*
 * ActionItem wraps a delegate so that it runs at most once at a time, either on a BackgroundWorker
 * or on the calling thread, and locks a set of UI targets while it runs. DoRun sets the running
 * flag, clears the exceptions from the previous run, registers with the parent control and the
 * counters, and locks the UI. It then either starts a worker or calls the work and completion
 * handlers directly, in that order. The work handler runs the delegate, then the exception handler
 * on the UI thread, then the finally delegate, and stores each failure. The completion handler
 * unlocks the UI, reports the stored errors, advances Revision and wakes threads blocked in
 * WaitRevision. The static UIThreadCall overloads marshal delegates onto the WPF dispatcher thread
 * inside a log block tagged with the caller's log session.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;
using System.Windows.Threading;
using System.ComponentModel;

using System.Threading;

using ALROREX.Infrastructure.Interface;
using ALROREX.Infrastructure.Interface.Controls;
using ALROREX.Infrastructure.Interface.Log;

namespace ALROREX.Infrastructure.Interface
{
    /// <summary>
    /// An instance can be run many times; each completed run advances Revision, and the value
    /// returned by the Run methods can be passed to WaitRevision to wait for that run.
    /// </summary>
    [DebuggerStepThrough]
    public class ActionItem : IActionItem
    {
        #region Static
        /// <summary>
        /// The max amount of time to wait for the UIThreadCall
        /// </summary>
        public static int MaxUIThreadWaitTime = 10000;	// 10 second
        /// <summary>
        /// Set all actions to be run synchronized with the UIThread
        /// </summary>
        public static InvokingMode MaxInvokingMode = InvokingMode.Async;
        /// <summary>
        /// Display an message when an error occures in the all BackGround thread
        /// </summary>
        public static bool PeacefulExceptionNotification = true;
        /// <summary>
        /// For Ending of ActionItems
        /// </summary>
        protected static int _ActiveActionItems = 0;
        /// <summary>
        /// Incremented in DoRun and decremented in the completion handler with Interlocked, so it
        /// counts runs in progress across all instances.
        /// </summary>
        private static int _RunningActionItems = 0;

        public static int ActiveActionItems
        {
            get { return _ActiveActionItems; }
        }

        public static int RunningActionItems
        {
            get { return _RunningActionItems; }
        }
        #endregion

        #region Property
        /// <summary>
        /// Starts at 1 and stays between 1 and int.MaxValue - 1 through NextRevision, so it is
        /// never 0, which WaitRevision treats as "wait for the current run".
        /// </summary>
        private int _Revision = 1;
        public bool ActionIsRunning { get; protected set; }
        public int Revision
        {
            get { return _Revision; }
            protected set { _Revision = value; }
        }
        public int NextRevision
        {
            // Wraps instead of overflowing: 5 gives 6, but 2147483646 (int.MaxValue - 1) gives 1.
            get { return (Revision == int.MaxValue - 1) ? 1 : Revision + 1; }
        }

        public bool AlwaysRunByCurrentThread
        {
            // True if either this item or the global MaxInvokingMode is Sync; the setter changes
            // only this item, so setting false still reads true while the global mode is Sync.
            get { return ActionInvokingMode == InvokingMode.Sync || MaxInvokingMode == InvokingMode.Sync; }
            set
            {
                if (value)
                    ActionInvokingMode = InvokingMode.Sync;
                else
                    ActionInvokingMode = InvokingMode.Async;
            }
        }

        /// <summary>
        /// Entries may be strings (control names resolved by Parent), other ActionItems, or
        /// IControlLocker objects; DoUILock applies all of them in list order.
        /// </summary>
        private ArrayList _UILocks = new ArrayList();
        private object[] Params;
        private DSubAction ActionProcess;
        private DSubActionNoParam ActionFinally;
        public bool GiveUserAChanceToQuitALROREXOnException = false;	// only work when PeacefulExceptionNotification is true
        /// <summary>
        /// Read once from the dependency property metadata default; when true, CheckUIThreadAccess
        /// returns without polling the dispatcher thread.
        /// </summary>
        private static bool IsInDesignMode = (bool)DesignerProperties.IsInDesignModeProperty
                       .GetMetadata(typeof(DependencyObject)).DefaultValue;

        public InvokingMode _ActionInvokingMode = InvokingMode.Async;

        private string OwnerName;

        public string Name { get; set; }

        public string FullName
        {
            get { return OwnerName + "." + Name; }
        }
        #endregion

        public bool DebugEnabled = false;

        /// <summary>
        /// Recursion is allowed because RunWithFinally and RunByCurrentThread take this lock and
        /// then call into DoRun, which takes it again on the same thread.
        /// </summary>
        private ReaderWriterLockSlim PreparationLock = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);

        #region Constructor
        /// <summary>
        /// Reads Parent.Name on the parent's dispatcher thread, marshalling through UIThreadCall
        /// when needed; with a null Parent, OwnerName stays null and FullName begins with ".".
        /// </summary>
        public ActionItem(ALROREX_UserControl Parent, DSubAction ActionProcess, params object[] UILocks)
        {
            this.Parent = Parent;
            if (Parent != null)
            {
                if (Parent.Dispatcher.CheckAccess())
                    OwnerName = Parent.Name;
                else
                    UIThreadCall(delegate()
                    {
                        OwnerName = Parent.Name;
                    });
            }

            Interlocked.Increment(ref _ActiveActionItems);

            this.ActionProcess = ActionProcess;
            AddUILock(UILocks);
        }
        /// <summary>
        /// Same as the other constructor, but a failure in ActionProcess is passed to
        /// ExceptionHandlerAction on the UI thread and is then left out of the error report.
        /// </summary>
        public ActionItem(ALROREX_UserControl Parent, DSubAction ActionProcess, DOnExceptionAction ExceptionHandlerAction, params object[] UILocks)
            : this(Parent, ActionProcess, UILocks)
        {
            this.ExceptionHandlerAction = ExceptionHandlerAction;
        }

        #endregion

        #region Helping method
        /// <summary>
        /// While running, the getter returns a read-only wrapper, so Add on it throws
        /// NotSupportedException (this includes AddUILock); the setter turns null into an empty
        /// list.
        /// </summary>
        public System.Collections.ArrayList UILocks
        {
            get
            {
                if (ActionIsRunning)
                    return ArrayList.ReadOnly(_UILocks);
                else
                    return _UILocks;
            }
            set
            {
                if (ActionIsRunning)
                    throw new Exception("Cannot modify UILocks when ActionItem is running");
                else
                {
                    _UILocks = value;
                    if (_UILocks == null)
                        _UILocks = new ArrayList();
                }
            }
        }

        public ALROREX_UserControl Parent { get; private set; }
        /// <summary>
        /// Marshals onto the UI thread, because the locked targets are WPF controls.
        /// </summary>
        public void UILock(bool bLock)
        {
            UIThreadCall(() => DoUILock(bLock));
        }

        /// <summary>
        /// A string is passed to Parent.UILock, and a nested ActionItem locks its own list
        /// recursively; null entries are skipped. The first error from an unknown entry type or a
        /// failing lock stops the loop and is shown in a message box instead of being thrown.
        /// </summary>
        protected void DoUILock(bool bLock)
        {
            try
            {
                foreach (object o in _UILocks)
                {
                    if (o is string)
                        Parent.UILock(bLock, (string)o);
                    else if (o is ActionItem)
                        ((ActionItem)o).UILock(bLock);
                    else if (o is Shared.ControlLocker.IControlLocker)
                        ((Shared.ControlLocker.IControlLocker)o).Locked = bLock;
                    else
                    {
                        if (o != null)
                            throw new Exception("Wrong lock object, must be 'string' or and 'ActionItem' or 'IControlLocker'");
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error in " + Name + "'s UILocks: " + ex.Message);
            }
        }

        /// <summary>
        /// Silently drops nulls and entries of any other type; a null array adds nothing.
        /// </summary>
        public void AddUILock(params object[] _uilock)
        {
            if (_uilock != null)
            {
                foreach (object o in _uilock)
                    if (o is string || o is ActionItem || o is Shared.ControlLocker.IControlLocker)
                        UILocks.Add(o);
            }
        }

        #endregion

        #region Static UIThreadCall

        /// <summary>
        /// Polls every 10 ms until the dispatcher thread's state is exactly Running, giving up
        /// after MaxUIThreadWaitTime; with the default of 10000 that is at most 1000 polls. Any
        /// other state, such as WaitSleepJoin, counts as busy, and the exception reports the
        /// milliseconds waited.
        /// </summary>
        private static void CheckUIThreadAccess()
        {
            if (IsInDesignMode) return;

            // Check if we can perform UIThreadCall (if UIThread is busy => block => throw exception)
            int sleepTime = 0;
            while (Application.Current != null && Application.Current.Dispatcher.Thread.ThreadState != System.Threading.ThreadState.Running
                && sleepTime < MaxUIThreadWaitTime)
            {
                Thread.Sleep(10);
                sleepTime += 10;
            }
            if (Application.Current != null && Application.Current.Dispatcher.Thread.ThreadState != System.Threading.ThreadState.Running)
                throw new Exception("Cannot execute UIThreadCall because UIThread is being blocked for MaxUIThreadWaitTime of "
                        + sleepTime + " milisecond.");
        }

        [DebuggerStepThrough]
        public static void UIThreadCall(object callingElement, DSubActionNoParam action, InvokingMode syncmode)
        {
            Debug.Assert(action != null);

            // Captured on the calling thread so that the wrapped action, which may run on the UI
            // thread, logs under the caller's session.
            string OrinalSesson = LogManager.QuerySession();
            DSubActionNoParam action2 = action;
            if (MaxInvokingMode == InvokingMode.Sync)
                syncmode = InvokingMode.Sync;

            // Always sync ? OK
            DSubActionNoParam action3 = ((syncmode == InvokingMode.Sync)
                                        ? (DSubActionNoParam)delegate()
                                        {
                                            UIThreadCall_WrappedAction<object>(
                                                OrinalSesson,
                                                delegate()
                                                {
                                                    action2();
                                                    return null;
                                                }
                                            );
                                        }
                                        : action);

            bool NeedRun = UIThread.ThreadSync(null, System.Reflection.MethodInfo.GetCurrentMethod(), syncmode, callingElement,
                callingElement, action3, syncmode);
            if (!NeedRun) return;

            action3();
        }
        /// <summary>
        /// Checks that the UI thread is available, then forwards with no calling element.
        /// </summary>
        [DebuggerStepThrough]
        public static void UIThreadCall(DSubActionNoParam action, InvokingMode syncmode)
        {
            CheckUIThreadAccess();

            UIThreadCall(null, action, syncmode);
        }

        /// <summary>
        /// The action is run inline when there is no Application or the current thread is a
        /// foreground thread, which is taken to be the UI thread. Otherwise Dispatcher.Invoke runs
        /// it on the UI thread at Normal priority and blocks the caller until it finishes.
        /// </summary>
        [DebuggerStepThrough]
        public static void UIThreadCall(DSubActionNoParam action)
        {
            string OrinalSesson = LogManager.QuerySession();
            DSubActionNoParam action2 = delegate()
            {
                UIThreadCall_WrappedAction<object>(
                    OrinalSesson,
                    delegate()
                    {
                        action();
                        return null;
                    });
            };

            CheckUIThreadAccess();

            // Execute
            if (Application.Current == null ||  // Application is null => Executing on UIThread
                (!Thread.CurrentThread.IsBackground))   // Executing on UIThread
                action2();
            else
                Application.Current.Dispatcher.Invoke(
                    DispatcherPriority.Normal, action2);
        }

        /// <summary>
        /// Same dispatch rule as the void overload; the result comes back through Dispatcher.Invoke
        /// as an object and is cast to T.
        /// </summary>
        [DebuggerStepThrough]
        public static T UIThreadCall<T>(DSubActionNoParamReturn<T> action)
        {
            string OrinalSesson = LogManager.QuerySession();
            DSubActionNoParamReturn<T> action2 = delegate()
            {
                return UIThreadCall_WrappedAction<T>(
                    OrinalSesson,
                    action
                );
            };

            CheckUIThreadAccess();

            // Execute
            if (Application.Current == null ||  // Application is null => Executing on UIThread
                (!Thread.CurrentThread.IsBackground))   // Executing on UIThread
                return action2();
            else
                return (T)Application.Current.Dispatcher.Invoke(
                    DispatcherPriority.Normal, action2);
        }

        /// <summary>
        /// For LogManager only.
        /// </summary>
        /// <param name="action"></param>
        [DebuggerStepThrough]
        internal static void UIThreadCallForLog(DSubActionNoParam action)
        {
            // Unlike the other overloads, it does not set InUIThreadCall and opens no log block,
            // so the action runs exactly as given.
            CheckUIThreadAccess();
            
            // Execute
            if (Application.Current == null ||  // Application is null => Executing on UIThread
                (!Thread.CurrentThread.IsBackground))   // Executing on UIThread
                action();
            else
                Application.Current.Dispatcher.Invoke(
                    DispatcherPriority.Normal, action);
        }

        /// <summary>
        /// Sets InUIThreadCall to the caller's session and runs the action inside a verbose
        /// "UIThreadCall" log block. The finally block closes the log block and sets InUIThreadCall
        /// to null even when the action throws.
        /// </summary>
        [DebuggerStepThrough]
        private static T UIThreadCall_WrappedAction<T>(string OriginalSession, DSubActionNoParamReturn<T> action)
        {
            LogManager logm = LogManager.Instance;
            logm.InUIThreadCall = OriginalSession;

            {
                IDisposable NewLog = II_LogCategories.ActionItem.AddLogBlock("UIThreadCall", LogEntryPriority.Verbose);
                try
                {
                    return action();
                }
                finally
                {
                    NewLog.Dispose();

                    logm.InUIThreadCall = null;
                }
            }
        }


        #endregion

        #region Backgroud action

        /// <summary>
        /// Monitor object shared by the completion handler, which pulses it, and WaitRevision,
        /// which waits on it.
        /// </summary>
        private object ActionItemFinishedLocker = new object();


        /// <summary>
        /// Runs on the worker thread in async mode, or on the caller in sync mode. Failures are
        /// stored rather than thrown, so that the exception handler and the finally delegate still
        /// run and the completion handler can report all three.
        /// </summary>
        private void BackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                using (II_LogCategories.ActionItem.AddLogBlock(
                    string.Format("ActionItem {0} started", Name), string.Format("Revision {0}", this.Revision)))
                {
                    // Hands the delegate a copy of the parameters, or null when none were given.
                    ActionProcess(Params == null ? null : Params.ToArray());
                }
            }
            catch (Exception ex)
            {
                ActionException = ex;
                II_LogCategories.ActionItem.AddLog(string.Format("ActionItem {0} thrown an Exception", Name),
                    ActionException.ToString(), LogEntryPriority.Warning);
			}

            // The exception handler runs synchronously on the UI thread, and an exception from it
            // is stored separately for the report.
            if (ExceptionHandlerAction != null && ActionException != null)
                UIThreadCall(() =>
                    {
                        try
                        {
                            ExceptionHandlerAction(this, ActionException);
                        }
                        catch (Exception ex2)
                        {
                            ExceptionHandlerActionException = ex2;
                        }
                    }
                );
            
            if (ActionFinally != null)
            {
                try
                {
                    ActionFinally();
                }
                catch (Exception ex)
                {
                    FinallyExeption = ex;
                }
                // Cleared after use, so a finally delegate set by RunWithFinally applies to one
                // run only.
                ActionFinally = null;
            }
        }

        public Exception ActionException { get; internal set; }
        public Exception ExceptionHandlerActionException { get; internal set; }
        public Exception FinallyExeption { get; internal set; }
        /// <summary>
        /// BackgroundWorker raises this on the SynchronizationContext captured when it was started,
        /// so runs started from the UI thread complete there; in sync mode DoRun calls it directly.
        /// </summary>
        private void BackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                try
                {
                    Interlocked.Decrement(ref _RunningActionItems);

                    // Remove itself from the Parent.Running action item
                    if (Parent != null)
                        Parent.RunningActionItems.Remove(this);

                    UILock(false);
                    ActionIsRunning = false;

                    // ActionException is reported only when no handler took it. Appending to a
                    // null string starts from empty text, so if only the finally delegate failed,
                    // sMessage is "FinallyExeption: ...".
                    string sMessage = null;
                    if (ActionException != null && ExceptionHandlerAction == null)
                        sMessage = "ActionException: " + ALROREXDebugger.GetExceptionMessage(ActionException) + "\n";
                    if (ExceptionHandlerActionException != null)
                        sMessage += "ExceptionHandlerActionException: " + ALROREXDebugger.GetExceptionMessage(ExceptionHandlerActionException) + "\n";
                    if (FinallyExeption != null)
                        sMessage += "FinallyExeption: " + ALROREXDebugger.GetExceptionMessage(FinallyExeption);


                    if (sMessage != null)
                    {
                        sMessage = "ActionItem '" + FullName + "' encounters an error:\n" + sMessage;

                        // The log details prefer the full ActionException text, then
                        // FinallyExeption, then the built message.
                        II_LogCategories.ActionItem.AddLog("Error occured in ALROREX background thread",
                            ActionException != null ? ActionException.ToString() :
                                                      FinallyExeption != null ? FinallyExeption.ToString() : sMessage,
                            LogEntryPriority.Warning);

                        // There are three reporting modes: ask the user, where OK kills the
                        // process and Cancel (the default button) ignores the error; notify
                        // through ALROREXDebugger; or, when notification is off, rethrow the first
                        // stored exception.
                        if (PeacefulExceptionNotification)
                        {
                            if (GiveUserAChanceToQuitALROREXOnException)
                            {
                                string sMessage_temp = sMessage;
                                MessageBoxResult ask = UIThreadCall<MessageBoxResult>(delegate()
                                {
                                    return MessageBox.Show(
                                        string.Format("The following error has been occured (in background thread):\n{0}\nALROREX may not run correctly after this error.\nYou should restart to ALROREX as soon as possible.\nSelect OK to close ALROREX now or Cancel to ignore the error", sMessage_temp),
                                        "Error occured in ALROREX background thread", MessageBoxButton.OKCancel, MessageBoxImage.Hand, MessageBoxResult.Cancel);
                                });
                                if (ask == MessageBoxResult.OK)
                                    // Kill this process
                                    Process.GetCurrentProcess().Kill();
                            }
                            else
                                // Notice silently !
                                ALROREXDebugger.NoticeError(sMessage);
                        }
                        else
                        {
                            if (ActionException != null && ExceptionHandlerAction == null)
                                throw ActionException;
                            if (ExceptionHandlerActionException != null)
                                throw ExceptionHandlerActionException;
                            if (FinallyExeption != null)
                                throw FinallyExeption;
                        }
                    }

                    // Asks WPF to re-evaluate command CanExecute states, since controls may depend
                    // on whether this item is running.
                    if (InvalidateCommandManagerOnFinish)
                        UIThreadCall(delegate()
                        {
                            CommandManager.InvalidateRequerySuggested();
                        });
                    II_LogCategories.ActionItem.AddLog(string.Format("ActionItem {0} thread finished", Name), LogEntryPriority.Verbose);
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
            finally
            {
                // Done in finally so that Revision advances and waiters wake even when the error
                // report throws.
                Revision = NextRevision;
                lock (ActionItemFinishedLocker)
                {
                    Monitor.PulseAll(ActionItemFinishedLocker);
                }
            }
        }
        #endregion

        /// <summary>
        /// When true, the completion handler requeries WPF command states after each run.
        /// </summary>
        public bool InvalidateCommandManagerOnFinish = true;
        /// <summary>
        /// Returns -1 when a run is already active or there is no delegate, otherwise the Revision
        /// value that DoRun returns.
        /// </summary>
        public virtual int Run(params object[] Params)
        {
            return DoRun(Params == null ? null : Params.ToArray());
        }

        public DOnExceptionAction ExceptionHandlerAction { get; private set; }

        public InvokingMode ActionInvokingMode
        {
            get { return _ActionInvokingMode; }
            set { _ActionInvokingMode = value; }
        }

        /// <summary>
        /// Everything from the running check up to starting the run is done under PreparationLock,
        /// so two concurrent calls cannot both start. In sync mode both handlers run here while the
        /// lock is held. Any exception, including one rethrown in sync mode when
        /// PeacefulExceptionNotification is false, is shown in a message box instead of reaching
        /// the caller.
        /// </summary>
        protected virtual int DoRun(params object[] Params)
        {
            try
            {
                using (PreparationLock.WriteLock())
                {
                    if (ActionIsRunning || ActionProcess == null)
                        return -1;

                    // A missing name is replaced with one that includes ALROREXDebugger.RandomID,
                    // so logs and messages can tell items apart.
                    if (Name == null)
                        Name = "ActionItem_" + ALROREXDebugger.RandomID;

                    ActionIsRunning = true;
                    ActionException = null;
                    ExceptionHandlerActionException = null;
                    FinallyExeption = null;

                    // Add to the Parent.Running action item
                    if (Parent != null)
                        Parent.RunningActionItems.Add(this);

                    Interlocked.Increment(ref _RunningActionItems);

                    this.Params = Params;

                    UILock(true);

                    // The worker is used only when both the global mode and this item's mode are
                    // Async.
                    if (MaxInvokingMode == InvokingMode.Async && !AlwaysRunByCurrentThread)
                    {
                        BackgroundWorker bg = new BackgroundWorker();
                        bg.DoWork += new DoWorkEventHandler(BackgroundWorker_DoWork);
                        bg.RunWorkerCompleted += new RunWorkerCompletedEventHandler(BackgroundWorker_RunWorkerCompleted);

                        II_LogCategories.ActionItem.AddLog(string.Format("ActionItem {0} thread started to run", Name), LogEntryPriority.Verbose);
                        bg.RunWorkerAsync();
                    }
                    else
                    {
                        BackgroundWorker_DoWork(this, null);
                        BackgroundWorker_RunWorkerCompleted(this, null);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error in " + Name + ": " + ex.Message);
            }

            // In async mode this is the revision of the run just started, for example 7; the
            // completion handler moves it to 8, which releases WaitRevision(7). In sync mode the
            // run has already completed, so the returned value is already the next one.
            return Revision;
        }

        /// <summary>
        /// Wraps the finally delegate so that it runs on the UI thread; an exception from it is
        /// stored in FinallyExeption instead of escaping.
        /// </summary>
        public virtual int RunWithUIThreadedFinally(DSubActionNoParam ActionFinally, params object[] Params)
        {
            return RunWithFinally(delegate()
                {
                    ActionItem.UIThreadCall(delegate()
                    {
                        try
                        {
                            ActionFinally();
                        }
                        catch (Exception ex)
                        {
                            this.FinallyExeption = ex;
                        }
                    });
                }, Params);
        }
        /// <summary>
        /// Holding the write lock from the running check through Run keeps another thread from
        /// starting a run between the two.
        /// </summary>
        public virtual int RunWithFinally(DSubActionNoParam ActionFinally, params object[] Params)
        {
            using (PreparationLock.WriteLock())
            {
                // A call made while a run is active is ignored, like a second Run.
                if (ActionIsRunning)
                    return -1;
                this.ActionFinally = ActionFinally;
                return Run(Params == null ? null : Params.ToArray());
            }
        }
        /// <summary>
        /// Forces Sync mode for this one call and then restores the previous mode; holding the lock
        /// keeps other callers from seeing the temporary mode.
        /// </summary>
        public virtual int RunByCurrentThread(params object[] Params)
        {
            using (PreparationLock.WriteLock())
            {
                var oldMode = ActionInvokingMode;
                ActionInvokingMode = InvokingMode.Sync;
                var result = DoRun(Params == null ? null : Params.ToArray());
                ActionInvokingMode = oldMode;
                return result;
            }
        }


        /// <summary>
        /// On a background thread the item runs inline; on a foreground (UI) thread it runs through
        /// Run, so the UI thread is not blocked by the work.
        /// </summary>
        public virtual int RunByCurrentThread_ExceptUIThread(params object[] Params)
        {
            if (System.Threading.Thread.CurrentThread.IsBackground)
                return RunByCurrentThread(Params == null ? null : Params.ToArray());
            else
                return Run(Params == null ? null : Params.ToArray());
        }

        /// <summary>
        /// Same thread rule as RunByCurrentThread_ExceptUIThread, applied to the item returned by
        /// FinallyWrap.
        /// </summary>
        public virtual int RunByCurrentThread_ExceptUIThread_WithFinally(DSubActionNoParam ActionFinally, params object[] Params)
        {
            var actionItem = this.FinallyWrap(ActionFinally);
            if (System.Threading.Thread.CurrentThread.IsBackground)
                return actionItem.RunByCurrentThread(Params == null ? null : Params.ToArray());
            else
                return actionItem.Run(Params == null ? null : Params.ToArray());
        }

        /// <summary>
        /// Same thread rule, applied to the item returned by FinallyInUIThread_Wrap.
        /// </summary>
        public virtual int RunByCurrentThread_ExceptUIThread_WithFinallyInUIThread(DSubActionNoParam ActionFinally, params object[] Params)
        {
            var actionItem = this.FinallyInUIThread_Wrap(ActionFinally);
            if (System.Threading.Thread.CurrentThread.IsBackground)
                return actionItem.RunByCurrentThread(Params == null ? null : Params.ToArray());
            else
                return actionItem.Run(Params == null ? null : Params.ToArray());
        }

        /// <summary>
        /// Waits for the current run, if any, and returns the milliseconds spent waiting.
        /// </summary>
        public int Wait()
        {
            return WaitRevision(0);
        }

        /// <summary>
        /// Returns 0 at once when runs are synchronous, and throws on a foreground thread, where
        /// blocking would stop the completion handler from running. A difference above int.MaxValue
        /// / 2 counts as already passed, to allow for wraparound: with a target of 2147483646 and a
        /// current Revision of 1, the difference 2147483645 exceeds 1073741823.
        /// </summary>
        public int WaitRevision(int Revision)
        {
            DateTime StartWait = DateTime.Now;

            if (MaxInvokingMode == InvokingMode.Sync || AlwaysRunByCurrentThread)
                return 0;   // always finished;

            // Error checking
            if (!Thread.CurrentThread.IsBackground)
                throw new Exception("Cannot use WaitRevision() in UIThread !");

            if (Revision == 0)
            {
                // Wait for finish
                lock (ActionItemFinishedLocker)
                {
                    // The loop re-checks the flag after each wake, because PulseAll wakes every
                    // waiter and a wake does not by itself mean this run ended.
                    while (ActionIsRunning)
                        Monitor.Wait(ActionItemFinishedLocker);
                }

                DateTime EndWait = DateTime.Now;
                var period = EndWait - StartWait;
                return (int)period.TotalMilliseconds;
            }
            else if (Revision < this.Revision || Revision - this.Revision > int.MaxValue / 2)
                return 0;
            else
            {
                lock (ActionItemFinishedLocker)
                {
                    // Waits until Revision moves past the target; returning Run's value 7 means
                    // waiting for Revision to reach 8.
                    while (Revision >= this.Revision && !(Revision - this.Revision > int.MaxValue / 2))
                        Monitor.Wait(ActionItemFinishedLocker);
                }
                DateTime EndWait2 = DateTime.Now;
                var period2 = EndWait2 - StartWait;
                return (int)period2.TotalMilliseconds;
            }
        }
    }
}
