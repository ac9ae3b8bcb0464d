using System;
using System.Diagnostics;
using System.Linq;
using ALROREX.Infrastructure.Interface.Log;
using Microsoft.Practices.CompositeUI;

namespace ALROREX.Infrastructure.Interface
{
    /// <summary>
    /// What a view asks of its presenter: the steps of its standard actions (load, save, refresh,
    /// undo, redo, close) and the view's life events.
    /// </summary>
    public interface IPresenter : IDisposable
    {
        WorkItemController ModuleController { get; }
        void OnViewLoaded();
        void OnViewShowup();
        bool HasUnsavedData();
        bool CanLoadDefaultData(ActionItemCell Caller);
        bool LoadDefaultData(ActionItemCell Caller);
        bool CanSaveData(ActionItemCell Caller);
        bool SaveData(ActionItemCell Caller);
        bool CanRefresh(ActionItemCell Caller);
        bool Refresh(ActionItemCell Caller);
        bool CanUndo(ActionItemCell Caller);
        bool CanRedo(ActionItemCell Caller);
        bool CanCloseView(ActionItemCell Caller);
        bool CloseView_LastVerification(ActionItemCell Caller);
        bool OnCloseView(ActionItemCell Caller);
    }

    /// <summary>
    /// Base of the presenters: the WorkItem builds it for its view ([CreateNew]) and gives it the
    /// WorkItem. Every step is allowed and does nothing until a presenter overrides it.
    /// </summary>
    [DebuggerStepThrough]
    public abstract class Presenter<TView> : IPresenter
    {
        public TView View { get; set; }

        [ServiceDependency]
        public WorkItem WorkItem { get; set; }

        /// <summary>
        /// The controller of the WorkItem the presenter was built in, or null.
        /// </summary>
        public WorkItemController ModuleController
        {
            get { return WorkItem == null ? null : WorkItem.Items.FindByType<WorkItemController>().FirstOrDefault(); }
        }

        public virtual void OnViewLoaded() { }
        public virtual void OnViewShowup() { }
        public virtual bool HasUnsavedData() { return false; }
        public virtual bool CanLoadDefaultData(ActionItemCell Caller) { return true; }
        public virtual bool LoadDefaultData(ActionItemCell Caller) { return true; }
        public virtual bool CanSaveData(ActionItemCell Caller) { return true; }
        public virtual bool SaveData(ActionItemCell Caller) { return true; }
        public virtual bool CanRefresh(ActionItemCell Caller) { return true; }
        public virtual bool Refresh(ActionItemCell Caller) { return true; }
        public virtual bool CanUndo(ActionItemCell Caller) { return true; }
        public virtual bool CanRedo(ActionItemCell Caller) { return true; }
        public virtual bool CanCloseView(ActionItemCell Caller) { return true; }
        public virtual bool CloseView_LastVerification(ActionItemCell Caller) { return true; }
        public virtual bool OnCloseView(ActionItemCell Caller) { return true; }

        public virtual void Dispose()
        {
            if (WorkItem != null)
                WorkItem.Items.Remove(this);
        }
    }

    /// <summary>
    /// A controller that runs a module's WorkItem.
    /// </summary>
    public interface IWorkItemController
    {
        void Run();
    }

    /// <summary>
    /// A WorkItem that builds its controller (with its dependencies) once it has been added to its
    /// parent.
    /// </summary>
    public class ControlledWorkItem<TController> : WorkItem where TController : IWorkItemController
    {
        public TController Controller { get; private set; }

        protected override void OnBuiltUp(string id)
        {
            base.OnBuiltUp(id);
            Controller = Items.AddNew<TController>();
        }
    }

    /// <summary>
    /// A header of a view's tab that can close the view.
    /// </summary>
    public interface ITabItemCloser
    {
        string Title { get; }
    }

    /// <summary>
    /// Marks the reporting of errors and messages: NoticeError only writes to the log and the
    /// debug output; Show also tells the user.
    /// </summary>
    [DebuggerStepThrough]
    public static class ALROREXDebugger
    {
        private static int lastID = new Random().Next(1000, 9000);

        /// <summary>A number not given before, to name unnamed objects.</summary>
        public static int RandomID
        {
            get { return System.Threading.Interlocked.Increment(ref lastID); }
        }

        public static void NoticeError(this string Message)
        {
            Debug.WriteLine(Message);
            II_LogCategories.Debugger.AddLog("Error noticed", Message, LogEntryPriority.Error);
        }

        public static void Show(string Message)
        {
            NoticeError(Message);
            ActionItem.UIThreadCall(() => System.Windows.MessageBox.Show(Message, "ALROREX"));
        }

        /// <summary>
        /// The message of the exception followed by those of its inner exceptions.
        /// </summary>
        public static string GetExceptionMessage(Exception e)
        {
            string message = e.Message;
            for (Exception inner = e.InnerException; inner != null; inner = inner.InnerException)
                message += "\n -> " + inner.Message;
            return message;
        }
    }
}
