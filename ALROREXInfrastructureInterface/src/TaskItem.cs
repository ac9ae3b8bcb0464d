/*
 * Runs a long-lived background loop that invokes one delegate for each parameter array queued
 * through Signal. DoRun resets state, starts a fresh BackgroundWorker and returns the current
 * Revision. The worker waits on an AutoResetEvent, drains ParamsQueue, and loops until StopTask
 * ends it or ActionProcess throws. On exit it hands any exception to the custom handler on the UI
 * thread and runs the one-shot finally delegate. The completion handler then reports leftover
 * errors, advances Revision and pulses ActionItemFinishedLocker so threads blocked in WaitRevision
 * wake up.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using ALROREX.Infrastructure.Interface.Log;


namespace ALROREX.Infrastructure.Interface
{
    public class TaskItem : IActionItem
    {
        #region Fields
        /// <summary>
        /// When true, errors collected at completion go to ALROREXDebugger.NoticeError; when false
        /// the first one is rethrown, caught again in RunWorkerCompleted and shown in a message
        /// box.
        /// </summary>
        static public bool PeacefulExceptionNotification = true;

        /// <summary>
        /// Constructor arguments; they are signalled once at start, and only when the item was
        /// created as initial-invoking.
        /// </summary>
        private object[] Params;
        private DSubAction ActionProcess;
        private DSubActionNoParam ActionFinally;

        private int _Revision = 1;
        private bool _ActionIsRunning = false;
        private DOnExceptionAction _ExceptionHandlerAction;
        private System.Exception _ActionException;
        private System.Exception _ExceptionHandlerActionException;
        private System.Exception _FinallyException;

        /// <summary>
        /// Parameter arrays waiting for the worker; a null from SafeDequeue is read as an empty
        /// queue.
        /// </summary>
        private ThreadSafeQueue<Object[]> ParamsQueue = new ThreadSafeQueue<Object[]>();
        private string _Name;
        private string _FullName;
        private static readonly string ErrorMessage = "Exception in TaskItem.ActionCall. No custom Handler specified, applying default one. Message error was :\n";

        public InvokingMode _ActionInvokingMode = InvokingMode.Async;

        public bool DebugEnabled = false;
        /// <summary>
        /// Guards run setup; recursion is allowed because RunWithFinally and RunByCurrentThread
        /// hold it while DoRun takes it again.
        /// </summary>
        private System.Threading.ReaderWriterLockSlim PreparationLock = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion);
        private object ActionItemFinishedLocker = new object();

        public bool InvalidateCommandManagerOnFinish = true;

        /// <summary>
        /// bProcessEngine keeps the outer worker loop alive; bForce, set by StopTask, makes the
        /// worker quit before dequeuing the next item.
        /// </summary>
        private bool bForce = false;
        private bool bProcessEngine = true;
        /// <summary>
        /// An AutoResetEvent stays set until one wait consumes it, so a signal given before the
        /// worker waits is not lost, while several signals collapse into one wake-up that drains
        /// the whole queue.
        /// </summary>
        private System.Threading.AutoResetEvent autoResetEvent = new System.Threading.AutoResetEvent(false);
        /// <summary>
        /// MaxValue means waiting without limit; any other value makes the worker re-check the
        /// queue and stop flags at least that often.
        /// </summary>
        private TimeSpan timeOut = TimeSpan.MaxValue;

        private BackgroundWorker BackgroundWorker = new BackgroundWorker();

        private bool _isInitialInvoking = false;
        #endregion

        /// <summary>
        /// Revision number.
        /// </summary>
        public int Revision
        {
            get
            {
                return _Revision;
            }
            protected set
            {
                _Revision = value;
            }
        }

        /// <summary>
        /// Revision after next one.
        /// </summary>
        public int NextRevision
        {
            // Revisions cycle from 1 up to 2147483646 and then back to 1, so advancing never
            // produces 0, which WaitRevision reserves for waiting until the run ends.
            get
            {
                return Revision == 0x7FFFFFFE ? 1 : (Revision + 1);
            }
        }

        public DOnExceptionAction ExceptionHandlerAction
        {
            get
            {
                return _ExceptionHandlerAction;
            }
            private set
            {
                _ExceptionHandlerAction = value;
            }
        }

        public bool ActionIsRunning
        {
            get
            {
                return _ActionIsRunning;
            }
            protected set
            {
                _ActionIsRunning = value;
            }
        }
            
        public InvokingMode ActionInvokingMode
        {
            get
            {
                return _ActionInvokingMode;
            }
            set
            {
                _ActionInvokingMode = value;
            }
        }

        public Exception ActionException
        {
            get
            {
                return _ActionException;
            }
            set
            {
                _ActionException = value;
            }
        }

        public Exception ExceptionHandlerActionException
        {
            get
            {
                return _ExceptionHandlerActionException;
            }
            set
            {
                _ExceptionHandlerActionException = value;
            }
        }

        public Exception FinallyExeption
        {
            get
            {
                return _FinallyException;
            }
            set
            {
                _FinallyException = value;
            }
        }     

        public string FullName
        {
            get
            {
                return _FullName;
            }
            set
            {
                _FullName = value;
            }
        }

        public string Name
        {
            get
            {
                return _Name;
            }
            set
            {
                _Name = value;
            }
        }
        public bool IsInitialInvoking
        {
            get
            {
                return _isInitialInvoking;
            }
            
        }



        /// <summary>
        /// Always false, so DoRun takes the BackgroundWorker path and WaitRevision does not return
        /// early on this account; the setter ignores its value.
        /// </summary>
        public bool AlwaysRunByCurrentThread
        {
            get
            {
                return false;
            }
            set
            {
            }
        }

        public TaskItem(DSubAction ActionProcess, bool initialInvoking, params object[] Params)
        {
            #region
            this.ActionProcess = ActionProcess;
            _isInitialInvoking = initialInvoking;
            this.Params = Params;
            #endregion
        }

        public TaskItem(DSubAction ActionProcess)
            : this(ActionProcess, false)
        {
        }

        public TaskItem(DSubAction ActionProcess, DOnExceptionAction ExceptionHandlerAction, bool initialInvoking, params object[] Params)
            : this(ActionProcess, initialInvoking, Params)
        {
            this.ExceptionHandlerAction = ExceptionHandlerAction;
        }

        public TaskItem(DSubAction ActionProcess, DOnExceptionAction ExceptionHandlerAction)
            : this(ActionProcess, ExceptionHandlerAction, false)
        {
        }

        public void SetTimeOut(TimeSpan timeOut)
        {
            this.timeOut = timeOut;
        }

        /// <summary>
        /// A null entry could not be told apart from an empty queue by the worker, which would end
        /// its draining pass early.
        /// </summary>
        public void Signal(params object[] Params)
        {
            #region Signal()

            Debug.Assert(Params != null);

            this.ParamsQueue.Enqueue(Params);

            this.autoResetEvent.Set();

            #endregion

        }

        private bool waitForStop = false;
        /// <summary>
        /// Only requests the stop: without force the worker first finishes every queued item, with
        /// force it stops before taking the next one. The event is set so an idle worker wakes to
        /// see the request. Returns true without waiting; Wait does the waiting.
        /// </summary>
        public bool StopTask(bool force)
        {
            waitForStop = true;
            this.bForce = force;
            this.autoResetEvent.Set();

            return true;
        }

        private void BackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            #region BackgroundWorker_DoWork(...)
            try
            {
                Object[] arrObjToCallParams = null;

                while (this.bProcessEngine)
                {
                    // Returning from a timed wait without a signal still falls through to a drain
                    // pass, which does nothing when the queue is empty.
                    if (this.timeOut == TimeSpan.MaxValue) this.autoResetEvent.WaitOne();
                    else this.autoResetEvent.WaitOne(this.timeOut);

                    // Drain pass: handles queued items one after another until the queue is empty
                    // or a forced stop is seen; a non-forced stop takes effect only once the queue
                    // is found empty.
                    while (true)
                    {
                        if (this.waitForStop && bForce)
                        {
                            this.bProcessEngine = false;
                            break;
                        }

                        arrObjToCallParams = ParamsQueue.SafeDequeue();
                        if (arrObjToCallParams != null)
                        {
                            using (AddLogExtension.AddLogBlock(II_LogCategories.ActionItem, String.Format("TaskItem {0} is dispatching", Name, this.Revision)))
                            {
                                // Any exception here leaves both loops and ends the worker for
                                // good; items still queued are not processed.
                                ActionProcess.Invoke(arrObjToCallParams);
                            }                          
                        }
                        else
                        {
                            if (this.waitForStop)
                            {
                                this.bProcessEngine = false;
                            }
                            break;
                            
                        }
                    }

                }
            }
            catch (Exception Exc)
            {
                ActionException = Exc;
            }

            // With a handler, the exception is passed to it on the UI thread and the handler's own
            // failure is recorded rather than rethrown; without one, RunWorkerCompleted reports
            // the exception.
            if (ExceptionHandlerAction != null && ActionException != null)
                ActionItem.UIThreadCall(delegate
                                 {
                                     AddLogExtension.AddLog(II_LogCategories.TaskItem, String.Format("TaskItem {0} thrown an Exception", Name), ActionException.Message, LogEntryPriority.Verbose);
                                     try
                                     {
                                         ExceptionHandlerAction(this, ActionException);
                                     }
                                     catch (Exception Exc)
                                     {
                                         ExceptionHandlerActionException = Exc;
                                     }
                                 });
            // The finally delegate runs after any error handling and is then cleared, so it
            // applies to one run only.
            if (ActionFinally != null)
            {
                try
                {
                    ActionFinally();
                }
                catch (Exception Exc)
                {
                    FinallyExeption = Exc;
                }
                ActionFinally = null;
            }

            #endregion
        }

        /// <summary>
        /// Runs when the worker ends and collects the recorded exceptions into one message, each
        /// part prefixed with ErrorMessage; ActionException is included only when no custom handler
        /// took it.
        /// </summary>
        private void BackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            #region BackgroundWorker_RunWorkerCompleted(...)
            try
            {
                try
                {
                    ActionIsRunning = false;

                    String sError = null;

                    if (ActionException != null && ExceptionHandlerAction == null)
                        sError = (String.Concat(ErrorMessage, "ActionException: ", ActionException.Message, "\n"));
                    // Appending to a null string with += starts from empty, so any combination of
                    // the three errors builds a message.
                    if (ExceptionHandlerActionException != null)
                        sError += ErrorMessage + "ExceptionHandlerActionException: " + ExceptionHandlerActionException.Message + "\n";
                    if (FinallyExeption != null)
                        sError += ErrorMessage + "FinallyExeption: " + FinallyExeption.Message;

                    if (sError != null)
                    {
                        // In peaceful mode the message goes to ALROREXDebugger.NoticeError;
                        // otherwise only the first recorded exception is thrown, in the order
                        // action, handler, finally, and the catch below shows it in a message box.
                        if (PeacefulExceptionNotification)
                            ALROREXDebugger.NoticeError(sError);
                        else
                        {
                            if (ActionException != null)
                                throw ActionException;
                            if (ExceptionHandlerActionException != null)
                                throw ExceptionHandlerActionException;
                            if (FinallyExeption != null)
                                throw FinallyExeption;
                        }
                    }

                    if (InvalidateCommandManagerOnFinish)
                        ActionItem.UIThreadCall(delegate { CommandManager.InvalidateRequerySuggested(); });

                    AddLogExtension.AddLog(II_LogCategories.TaskItem, String.Format("TaskItem {0} thread finished", Name), LogEntryPriority.Verbose);


                }
                catch (Exception Exc)
                {
                    MessageBox.Show("Error in " + Name + ": " + Exc.Message);
                }
            }
            finally
            {
                // Runs even if reporting failed: advancing Revision and pulsing wakes every thread
                // in WaitRevision, which then re-checks ActionIsRunning, already cleared above, or
                // the new revision.
                Revision = NextRevision;


                lock (ActionItemFinishedLocker)
                {
                    System.Threading.Monitor.PulseAll(ActionItemFinishedLocker);
                }
            }
            #endregion
        }

        int IActionItem.Run(params Object[] Params)
        {
            return DoRun();
        }
        public virtual int Run()
        {
            return DoRun();
        }
        /// <summary>
        /// Returns -1 when already running or without ActionProcess, otherwise the Revision current
        /// before completion advances it, which callers can pass to WaitRevision. A run found
        /// already running before the lock is taken throws instead; the catch below shows it and
        /// the current Revision is returned.
        /// </summary>
        protected virtual int DoRun()
        {
            #region DoRun()
            try
            {
                if (ActionIsRunning) throw new Exception("Task Item started already!");
                using (PreparationLock.WriteLock())
                {
                    if (ActionIsRunning || ActionProcess == null)
                        return -1;

                    if (Name == null)
                        Name = "TaskItem_" + ALROREXDebugger.RandomID;

                    // Clears stop flags and exceptions from any previous run so they neither end
                    // nor taint this one.
                    this.bForce = false;
                    this.waitForStop = false;
                    this.bProcessEngine = true;
                    ActionIsRunning = true;
                    ActionException = null;
                    ExceptionHandlerActionException = null;
                    FinallyExeption = null;

                    if (!AlwaysRunByCurrentThread)
                    {
                        // A new worker per run keeps the handlers from being attached twice to one
                        // worker.
                        BackgroundWorker = new BackgroundWorker();
                        BackgroundWorker.DoWork += new DoWorkEventHandler(BackgroundWorker_DoWork);
                        BackgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(BackgroundWorker_RunWorkerCompleted);

                        AddLogExtension.AddLog(II_LogCategories.TaskItem, String.Format("TaskItem {0} thread started to run", Name), LogEntryPriority.Verbose);

                        BackgroundWorker.RunWorkerAsync();
                    }
                    else
                    {
                        BackgroundWorker_DoWork(this, null);
                        BackgroundWorker_RunWorkerCompleted(this, null);
                    }


                    // The signal comes after the worker start; the AutoResetEvent holds it until
                    // the worker waits.
                    if (this._isInitialInvoking)
                        this.Signal(Params);
                }
            }
            catch (Exception Exc)
            {
                MessageBox.Show("Error in " + Name + ": " + Exc.Message);
            }
            return Revision;
            #endregion
        }

        public virtual int RunWithUIThreadedFinally(DSubActionNoParam ActionFinally, params Object[] Params)
        {
            // Wraps the finally so the worker dispatches it to the UI thread through
            // ActionItem.UIThreadCall; an exception it throws there is stored in FinallyExeption.
            return RunWithFinally(delegate { ActionItem.UIThreadCall(delegate { try { ActionFinally(); } catch (Exception Exc) { FinallyExeption = Exc; } }); }, Params);
        }

        public virtual int RunWithFinally(DSubActionNoParam ActionFinally, params Object[] Params)
        {
            #region RunWithFinally(DSubActionNoParam ActionFinally, params Object[] Params)
            using (PreparationLock.WriteLock())
            {
                this.ActionFinally = ActionFinally;
                // Run re-enters PreparationLock through DoRun while this write lock is held.
                return Run();
            }
            #endregion
        }

        public virtual int RunByCurrentThread(params Object[] Params)
        {
            #region RunByCurrentThread(params Object[] Params)
            using (PreparationLock.WriteLock())
            {
                // The invoking mode is switched to Sync only for the length of DoRun and then put
                // back.
                InvokingMode invWas = ActionInvokingMode;
                ActionInvokingMode = InvokingMode.Sync;
                int i = DoRun();
                ActionInvokingMode = invWas;
                return i;
            }
            #endregion
        }

        public virtual int RunByCurrentThread_ExceptUIThread(params Object[] Params)
        {
            #region RunByCurrentThread_ExceptUIThread(params Object[] Params)
            // A background thread is taken to be a non-UI thread and runs the item directly; any
            // other thread starts the worker.
            if (System.Threading.Thread.CurrentThread.IsBackground)
                return RunByCurrentThread(Params);
            else
                return Run();
            #endregion
        }

        public virtual int RunByCurrentThread_ExceptUIThread_WithFinally(DSubActionNoParam ActionFinally, params Object[] Params)
        {
            #region RunByCurrentThread_ExceptUIThread_WithFinally(...)
            IActionItem ai = this.FinallyWrap(ActionFinally);
            if (System.Threading.Thread.CurrentThread.IsBackground)
                return ai.RunByCurrentThread(Params);
            else
                return ai.Run(Params);
            #endregion
        }

        public virtual int RunByCurrentThread_ExceptUIThread_WithFinallyInUIThread(DSubActionNoParam ActionFinally, params Object[] Params)
        {
            #region RunByCurrentThread_ExceptUIThread_WithFinallyInUIThread(...)
            IActionItem ai = this.FinallyInUIThread_Wrap(ActionFinally);
            if (System.Threading.Thread.CurrentThread.IsBackground)
                return ai.RunByCurrentThread(Params);
            else
                return ai.Run(Params);
            #endregion
        }

        public int Wait()
        {
            #region Wait() : int
            return WaitRevision(0);
            #endregion
        }

        /// <summary>
        /// Blocks a background thread and returns the milliseconds waited. Revision 0 waits until
        /// ActionIsRunning is false; otherwise it waits until the item's revision passes the given
        /// one, e.g. with current revision 5, passing 5 waits for completion to set 6, while
        /// passing 4 returns 0 at once. Returns 0 without waiting when ActionItem.MaxInvokingMode
        /// is Sync.
        /// </summary>
        public int WaitRevision(int Revision)
        {
            #region WaitRevision(int Revision) : int
            DateTime now1 = DateTime.Now;

            if (ActionItem.MaxInvokingMode == InvokingMode.Sync || this.AlwaysRunByCurrentThread)
                return 0;

            // Waiting on a non-background thread is refused with an exception.
            if (!System.Threading.Thread.CurrentThread.IsBackground)
                throw new Exception("Cannot use WaitRevision() in UIThread !");

            if (Revision == 0)
            {
                lock (ActionItemFinishedLocker)
                {
                    while (ActionIsRunning)
                        System.Threading.Monitor.Wait(ActionItemFinishedLocker);
                }

                DateTime now2 = DateTime.Now;
                TimeSpan TTime = now2 - now1;
                return (Int32)TTime.TotalMilliseconds;
            }

            // Case of overflow. If the requested Revision is really far in relation to the current revision, then it is considered that it is a overflow of revision, and so we ingnore the wait.
            // It means that there is an overload of 2 billions signals/revisions on the only one TaskItem.
            if (Revision < this.Revision || Revision - this.Revision > int.MaxValue / 2)
                return 0;

            lock (ActionItemFinishedLocker)
            {
                // The condition is re-checked after each pulse because PulseAll wakes every
                // waiter, whichever revision it waits for.
                while (Revision >= this.Revision && Revision - this.Revision <= int.MaxValue / 2)
                    System.Threading.Monitor.Wait(ActionItemFinishedLocker);
            }

            DateTime now3 = DateTime.Now;
            TimeSpan TotalTime = now3 - now1;
            return (Int32)TotalTime.TotalMilliseconds;
            #endregion
        }

        public ALROREX_UserControl Parent
        {
            get { return null; }
        }

        public ArrayList UILocks   // don't use, not implemented
        {
            get { throw new System.NotSupportedException(); }
            set { throw new System.NotSupportedException(); }
        }
        public void UILock(bool bLock)
        {
            throw new System.NotSupportedException();
        }

        public void AddUILock(params object[] UILocks)
        {
            throw new System.NotSupportedException();
        }


    }


}
