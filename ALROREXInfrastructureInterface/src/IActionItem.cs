using System;
using System.Collections;
using System.Diagnostics;
using System.Reflection;
using System.Threading;
using System.Windows;
using System.Windows.Threading;

namespace ALROREX.Infrastructure.Interface
{
    public delegate void DSubAction(params object[] Params);
    public delegate void DSubActionNoParam();
    public delegate T DSubActionNoParamReturn<T>();
    public delegate void DOnExceptionAction(object sender, Exception e);

    /// <summary>
    /// How an action item runs its action: in a background thread (Async) or in the calling
    /// thread (Sync, SingleThreadedMode).
    /// </summary>
    public enum InvokingMode
    {
        Async,
        Sync,
        SingleThreadedMode,
    }

    /// <summary>
    /// A piece of work that runs its action, with an error handler and a finally action, counts
    /// its runs by Revision and lets callers wait for a run to end.
    /// </summary>
    public interface IActionItem
    {
        string Name { get; set; }
        ALROREX_UserControl Parent { get; }
        bool AlwaysRunByCurrentThread { get; set; }
        InvokingMode ActionInvokingMode { get; set; }
        DOnExceptionAction ExceptionHandlerAction { get; }
        int Revision { get; }
        int NextRevision { get; }
        ArrayList UILocks { get; set; }
        bool ActionIsRunning { get; }
        Exception ActionException { get; }
        Exception ExceptionHandlerActionException { get; }
        Exception FinallyExeption { get; }
        void UILock(bool bLock);
        void AddUILock(params object[] UILocks);
        int Wait();
        int WaitRevision(int Revision = 0);
        int Run(params object[] Params);
        int RunWithFinally(DSubActionNoParam ActionFinally, params object[] Params);
        int RunWithUIThreadedFinally(DSubActionNoParam ActionFinally, params object[] Params);
        int RunByCurrentThread(params object[] Params);
        int RunByCurrentThread_ExceptUIThread(params object[] Params);
        int RunByCurrentThread_ExceptUIThread_WithFinally(DSubActionNoParam ActionFinally, params object[] Params);
        int RunByCurrentThread_ExceptUIThread_WithFinallyInUIThread(DSubActionNoParam ActionFinally, params object[] Params);
    }

    [DebuggerStepThrough]
    public static class ActionItemExtension
    {
        /// <summary>
        /// Milliseconds that DemoSleep waits; 0 (the default) makes it return at once.
        /// </summary>
        public static int DemoSleepTime = 0;

        /// <summary>
        /// Slows an action down by DemoSleepTime, to show its progress in a demonstration.
        /// </summary>
        public static void DemoSleep()
        {
            if (DemoSleepTime > 0)
                Thread.Sleep(DemoSleepTime);
        }

        /// <summary>
        /// The same action item, whose runs all end with ActionFinally.
        /// </summary>
        public static IActionItem FinallyWrap(this IActionItem actionItem, DSubActionNoParam ActionFinally)
        {
            return new FinallyWrapper(actionItem, ActionFinally, false);
        }

        /// <summary>
        /// The same action item, whose runs all end with ActionFinally called in the UI thread.
        /// </summary>
        public static IActionItem FinallyInUIThread_Wrap(this IActionItem actionItem, DSubActionNoParam ActionFinally)
        {
            return new FinallyWrapper(actionItem, ActionFinally, true);
        }

        [DebuggerStepThrough]
        private sealed class FinallyWrapper : IActionItem
        {
            private readonly IActionItem inner;
            private readonly DSubActionNoParam finallyAction;
            private readonly bool inUIThread;

            public FinallyWrapper(IActionItem inner, DSubActionNoParam finallyAction, bool inUIThread)
            {
                this.inner = inner;
                this.finallyAction = finallyAction;
                this.inUIThread = inUIThread;
            }

            private int RunInner(object[] Params)
            {
                return inUIThread ? inner.RunWithUIThreadedFinally(finallyAction, Params) : inner.RunWithFinally(finallyAction, Params);
            }

            private int RunInnerByCurrentThread(object[] Params)
            {
                bool old = inner.AlwaysRunByCurrentThread;
                inner.AlwaysRunByCurrentThread = true;
                try
                {
                    return RunInner(Params);
                }
                finally
                {
                    inner.AlwaysRunByCurrentThread = old;
                }
            }

            public string Name { get { return inner.Name; } set { inner.Name = value; } }
            public ALROREX_UserControl Parent { get { return inner.Parent; } }
            public bool AlwaysRunByCurrentThread { get { return inner.AlwaysRunByCurrentThread; } set { inner.AlwaysRunByCurrentThread = value; } }
            public InvokingMode ActionInvokingMode { get { return inner.ActionInvokingMode; } set { inner.ActionInvokingMode = value; } }
            public DOnExceptionAction ExceptionHandlerAction { get { return inner.ExceptionHandlerAction; } }
            public int Revision { get { return inner.Revision; } }
            public int NextRevision { get { return inner.NextRevision; } }
            public ArrayList UILocks { get { return inner.UILocks; } set { inner.UILocks = value; } }
            public bool ActionIsRunning { get { return inner.ActionIsRunning; } }
            public Exception ActionException { get { return inner.ActionException; } }
            public Exception ExceptionHandlerActionException { get { return inner.ExceptionHandlerActionException; } }
            public Exception FinallyExeption { get { return inner.FinallyExeption; } }
            public void UILock(bool bLock) { inner.UILock(bLock); }
            public void AddUILock(params object[] UILocks) { inner.AddUILock(UILocks); }
            public int Wait() { return inner.Wait(); }
            public int WaitRevision(int Revision) { return inner.WaitRevision(Revision); }
            public int Run(params object[] Params) { return RunInner(Params); }
            public int RunWithFinally(DSubActionNoParam ActionFinally, params object[] Params) { return inner.RunWithFinally(() => { ActionFinally(); finallyAction(); }, Params); }
            public int RunWithUIThreadedFinally(DSubActionNoParam ActionFinally, params object[] Params) { return inner.RunWithUIThreadedFinally(() => { ActionFinally(); finallyAction(); }, Params); }
            public int RunByCurrentThread(params object[] Params) { return RunInnerByCurrentThread(Params); }
            public int RunByCurrentThread_ExceptUIThread(params object[] Params)
            {
                return Thread.CurrentThread.IsBackground ? RunInnerByCurrentThread(Params) : RunInner(Params);
            }
            public int RunByCurrentThread_ExceptUIThread_WithFinally(DSubActionNoParam ActionFinally, params object[] Params)
            {
                return this.FinallyWrap(ActionFinally).RunByCurrentThread_ExceptUIThread(Params);
            }
            public int RunByCurrentThread_ExceptUIThread_WithFinallyInUIThread(DSubActionNoParam ActionFinally, params object[] Params)
            {
                return this.FinallyInUIThread_Wrap(ActionFinally).RunByCurrentThread_ExceptUIThread(Params);
            }
        }
    }

    /// <summary>
    /// Moves a call into the UI thread.
    /// </summary>
    [DebuggerStepThrough]
    public static class UIThread
    {
        /// <summary>
        /// True when the caller is already in the UI thread of Element (or of the application)
        /// and should make the call itself; otherwise the method is called again with Args in
        /// that thread (waiting for it when Mode is Sync) and false is returned.
        /// </summary>
        public static bool ThreadSync(object Target, MethodBase Method, InvokingMode Mode, object Element, params object[] Args)
        {
            DispatcherObject dispatcherObject = Element as DispatcherObject;
            Dispatcher dispatcher = dispatcherObject != null ? dispatcherObject.Dispatcher
                : Application.Current != null ? Application.Current.Dispatcher : null;
            if (dispatcher == null || dispatcher.CheckAccess())
                return true;
            Action call = () => Method.Invoke(Target, Args);
            if (Mode == InvokingMode.Async)
                dispatcher.BeginInvoke(call);
            else
                dispatcher.Invoke(call);
            return false;
        }
    }
}
