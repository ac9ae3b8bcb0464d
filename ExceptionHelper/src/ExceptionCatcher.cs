/*
 * Hooks an application's dispatcher so each unhandled exception first goes through registered
 * callbacks. Unless one of them marks it handled, the exception is then reported in an ErrorReport
 * view on the main thread when showing is enabled. Start attaches the handler and sets that flag,
 * and Add registers callbacks in order, ignoring duplicates.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Threading;

namespace ExceptionHelper
{
    public static class ExceptionCatcher
    {
        static bool IsShowError;
        public static void Start(Application app, bool isShowError)
        {
            ExceptionCatcher.IsShowError = isShowError;
            app.Dispatcher.UnhandledException += Dispatcher_UnhandledException;
        }
        static void Dispatcher_UnhandledException(object sender, DispatcherUnhandledExceptionEventArgs e)
        {
            foreach (var action in ActionWhenUnhandledExceptionsHappen)
            {
                if (action != null)
                {
                    action(e);
                    // The first callback that sets Handled ends processing, so later callbacks and
                    // the report are skipped.
                    if (e.Handled)
                        return;
                }
            }
            ThreadHelper.Runner.RunInMainThread(() =>
         {
             if (IsShowError)
             {
                 ErrorReport view = new ErrorReport();
                 view.SetException(e.Exception);
                 try
                 {
                     Viewer.ViewManager.ShowView(view, "Sao Kim xin l\u1ED7i qu\u00FD kh\u00E1ch", "Sao Kim sorry you", "MimeRixReportError");
                 }
                 catch
                 {
                     // When ShowView throws, the same view is shown in a plain window sized to its
                     // content.
                     Window window = new Window { Title = "Sao Kim xin l\u1ED7i qu\u00FD kh\u00E1ch", SizeToContent = SizeToContent.WidthAndHeight };
                     window.Content = view;
                     window.Show();
                 }
             }
         });
            // Marking the event handled whether or not a view is shown keeps the application
            // running instead of terminating.
            e.Handled = true;
        }

        internal static List<Action<DispatcherUnhandledExceptionEventArgs>> ActionWhenUnhandledExceptionsHappen = new List<Action<DispatcherUnhandledExceptionEventArgs>>();
        public static void Add(Action<DispatcherUnhandledExceptionEventArgs> action)
        {
            if (!ActionWhenUnhandledExceptionsHappen.Contains(action))
                ActionWhenUnhandledExceptionsHappen.Add(action);
        }
    }
}
