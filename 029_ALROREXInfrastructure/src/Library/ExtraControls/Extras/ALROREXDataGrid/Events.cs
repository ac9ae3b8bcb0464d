using System;
using System.Windows;

namespace ALROREX.Infrastructure.Library.ExtraControls.Extras.ALROREXDataGrid
{
    /// <summary>
    /// Base args for events a handler can veto by setting Cancel.
    /// </summary>
    public class CancelEventArgs<TEntity> : ALROREX.Infrastructure.Interface.EventArgs<TEntity>
    {
        public CancelEventArgs(TEntity data) : base(data) { }
        public CancelEventArgs(TEntity data, bool cancel) : this(data)
        {
            Cancel = cancel;
        }
        public bool Cancel { get; set; }
    }

    /// <summary>
    /// Carries the delete dialog settings so ShowMessageBox handlers can change them before
    /// display.
    /// </summary>
    public class DeleteShowMessageBoxEventArgs : CancelEventArgs<object>
    {
        public DeleteShowMessageBoxEventArgs(Object data) : base(data) { }
        public DeleteShowMessageBoxEventArgs(Object data, bool cancel) : base(data, cancel) { }
        public String MessageBoxText { get; set; }

        public String Caption { get; set; }

        public MessageBoxButton MessageBoxButton { get; set; }

        public MessageBoxImage Icon { get; set; }

        public MessageBoxResult DefaultResult { get; set; }

    }

    public class PrepareContainerEventArgs : EventArgs
    {
        public DependencyObject Element { get; set; }
        public object Item { get; set; }
    }
}
