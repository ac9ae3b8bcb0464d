/*
 * Runs work off the UI thread while WPF controls are locked, and hands actions to the application
 * dispatcher. RunInBackground starts a background thread. That thread locks the given lockers
 * synchronously on the UI thread, runs the action, then unlocks them. Any exception the action
 * threw is then rethrown on the dispatcher with its original stack trace. The other helpers pass
 * an action to a dispatcher, either waiting for it or queuing it at a chosen priority. When no
 * Application exists, RunInMainThread and UIThreadCall skip the action entirely.
 */
using Shared.ControlLocker;
using System;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows;
using System.Windows.Threading;

namespace ThreadHelper
{
    public static class Runner
    {
        public static void RunInBackground(Action action, params IControlLocker[] conrolLockers)
        {
            Thread thread = new Thread(new ParameterizedThreadStart(delegate (object state)
            {
                // Invoke blocks this worker until every locker is locked, so the action never
                // starts while controls are still enabled. Without an Application the lock step is
                // skipped but the action still runs.
                UIThreadCall(new Action(() =>
                {
                    if (conrolLockers != null)
                    {
                        foreach (var controlLocker in conrolLockers)
                        {
                            controlLocker.ChildrenIsEnabled = false;
                            controlLocker.Locked = true;
                        }
                    }
                }));

                // The exception is held instead of thrown here so that the unlock step below still
                // runs after a failure.
                Exception error = null;
                try
                {
                    action();
                }
                catch (Exception ex)
                {
                    error = ex;
                }

                UIThreadCall(new Action(() =>
                {
                    if (conrolLockers != null)
                    {
                        foreach (var controlLocker in conrolLockers)
                        {
                            controlLocker.ChildrenIsEnabled = true;
                            controlLocker.Locked = false;
                        }
                    }
                }));

                if (error != null)
                {
                    var application = Application.Current;
                    if (application != null)
                    {
                        // Capture keeps the original stack trace. BeginInvoke queues the throw so
                        // it surfaces on the UI thread without blocking this worker. With no
                        // Application, the error is dropped.
                        application.Dispatcher.BeginInvoke(new Action(() => ExceptionDispatchInfo.Capture(error).Throw()));
                    }
                }
            }));
            // A background thread does not keep the process alive once the foreground threads end.
            thread.IsBackground = true;
            thread.Start();
        }

        public static void RunInMainThread(Action action)
        {
            Application application = Application.Current;
            if (application != null)
            {
                application.Dispatcher.Invoke(new Action(delegate () { action(); }));
            }
        }

        /// <summary>
        /// Unlike the other helpers, this uses the element's own dispatcher and returns at once. A
        /// null element skips the action.
        /// </summary>
        public static void RunAfterUIAction(this FrameworkElement ui, Action action, DispatcherPriority priority)
        {
            if (ui != null)
            {
                ui.Dispatcher.BeginInvoke(new Action(delegate () { action(); }), priority, new object[0]);
            }
        }

        /// <summary>
        /// Blocks the caller until the action has run on the UI thread.
        /// </summary>
        public static void UIThreadCall(Action action)
        {
            var application = Application.Current;
            if (application != null)
            {
                application.Dispatcher.Invoke(new Action(delegate () { action(); }));
            }
        }
    }
}
