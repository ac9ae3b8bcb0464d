/*
 * Pairs a UI element with an action and runs that action once on the element's dispatcher at Send
 * priority, posting it from a new thread. After the action returns, IsFinished is set and the
 * private Finished event is raised.
 */
using System;
using System.Threading;
using System.Windows;
using System.Windows.Threading;

namespace ThreadHelper
{
    public class UILoaderItem
    {
        public bool IsFinished = false;

        public UILoaderItem(UIElement ui, Action action )
            : this( ui, action, false )
        {
        }

        public UILoaderItem(UIElement ui, Action action , bool bRunNow)
		{
			IsFinished = false;
			UIElementItem = ui;
			ActionItem = action;
			if (bRunNow)
			{
				this.Run();
			}
		}

        public void Run()
        {
            // Without an element or an action, Run does nothing and IsFinished stays false.
            if (UIElementItem == null || ActionItem == null)
                return;

            Thread thread = new Thread(new ThreadStart(() =>
            {
                // Send is the highest dispatcher priority, so the action runs ahead of already
                // queued input and layout work.
                UIElementItem.Dispatcher.BeginInvoke(DispatcherPriority.Send, new Action(() =>
                {
                    ActionItem();
                    // This runs only if the action returns normally, so an exception leaves
                    // IsFinished false.
                    dispatcherOp_Completed(this, EventArgs.Empty);
                }));
            }));
            thread.Start();
        }

        private event EventHandler Finished;

        private void dispatcherOp_Completed(object sender, EventArgs e)
        {
            IsFinished = true;
            if (Finished != null)
            {
                Finished(this, new EventArgs());
            }
        }

        private UIElement UIElementItem;
        private Action ActionItem;
    }
}
