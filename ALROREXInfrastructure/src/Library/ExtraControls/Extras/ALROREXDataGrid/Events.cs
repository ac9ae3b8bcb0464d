/*
 * Declares the event argument types used by the custom data grid and its helpers. CancelEventArgs
 * adds a settable Cancel flag to a data-carrying base, and DeleteShowMessageBoxEventArgs extends
 * it with the delete dialog's text, caption, buttons, icon and default answer, which handlers may
 * rewrite before the dialog appears. The remaining types carry a container element with its item,
 * a sort direction, and a column move.
 */
using System;
using System.Windows;

namespace ALROREX.Infrastructure.Library.ExtraControls.Extras.ALROREXDataGrid
{
    public class CancelEventArgs<TEntity> : ALROREX.Infrastructure.Interface.EventArgs<TEntity>
    {
        public CancelEventArgs(TEntity data) : base(data) { }
        /// <summary>
        /// Chains to the one-argument constructor for the data, then sets the flag.
        /// </summary>
        public CancelEventArgs(TEntity data, bool cancel) : this(data)
        {
            Cancel = cancel;
        }
        public bool Cancel { get; set; }
    }

    public class DeleteShowMessageBoxEventArgs : CancelEventArgs<object>
    {
        /// <summary>
        /// The dialog fields start empty; DeleteMessageBoxInfo fills them from its own settings
        /// when it raises the event.
        /// </summary>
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
        /// <summary>
        /// Pairs a prepared container element with the data item placed in it; both properties stay
        /// settable after construction.
        /// </summary>
        public DependencyObject Element { get; set; }
        public object Item { get; set; }
    }
}

namespace ALROREX.Infrastructure.Library.ExtraControls.Extras.ALROREXDataGrid
{
    /// <summary>
    /// Raised by a column after its sort direction changed; carries the new direction.
    /// </summary>
    public class SortEventArgs : EventArgs
    {
        public SortEventArgs(Xceed.Wpf.DataGrid.SortDirection sortDirection)
        {
            SortDirection = sortDirection;
        }
        public Xceed.Wpf.DataGrid.SortDirection SortDirection { get; private set; }
    }

    /// <summary>
    /// Raised by a column moved from one visible position to another: the moved column, the column
    /// it now stands beside, and both positions.
    /// </summary>
    public class ReOrderEventArgs : EventArgs
    {
        public ReOrderEventArgs(Xceed.Wpf.DataGrid.ColumnBase currentColumn, Xceed.Wpf.DataGrid.ColumnBase targetColumn, int oldValue, int newValue)
        {
            CurrentColumn = currentColumn;
            TargetColumn = targetColumn;
            OldValue = oldValue;
            NewValue = newValue;
        }
        public Xceed.Wpf.DataGrid.ColumnBase CurrentColumn { get; private set; }
        public Xceed.Wpf.DataGrid.ColumnBase TargetColumn { get; private set; }
        public int OldValue { get; private set; }
        public int NewValue { get; private set; }
    }
}
