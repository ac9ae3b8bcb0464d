/*
 * Queues an action on a user control's dispatcher at Normal priority from a new worker thread, so
 * the caller returns at once and the action runs later on the control's thread.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Threading;
using System.Windows.Threading;

namespace ThreadHelper
{
    public static class UILoader
    {
        public static void RunAfterShowUI(this UserControl userControl, Action action)
        {
            var thread = new Thread(StartNew);
            thread.Start();

            void StartNew()
            {
                userControl.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(() =>
                {
                    action();
                }));
            }
        }
    }
}
