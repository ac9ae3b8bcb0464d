// Stand-in for Xceed.Wpf.DataGrid (Xceed DataGrid for WPF) by Xceed Software, which no package registry here serves: only what this project calls.
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;

namespace Xceed.Wpf.DataGrid
{
    public delegate void CancelRoutedEventHandler(object sender, CancelRoutedEventArgs e);

    public class CancelRoutedEventArgs : RoutedEventArgs
    {
        public CancelRoutedEventArgs() { }
        public CancelRoutedEventArgs(RoutedEvent routedEvent, object source) : base(routedEvent, source) { }

        public bool Cancel { get; set; }
    }

    public class Cell : ContentControl
    {
        public static readonly RoutedEvent EditEndedEvent =
            EventManager.RegisterRoutedEvent("EditEnded", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(Cell));
        public static readonly RoutedEvent EditCanceledEvent =
            EventManager.RegisterRoutedEvent("EditCanceled", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(Cell));

        private string _fieldName;

        /// <summary>The set name, or the parent column's when none was set.</summary>
        public string FieldName
        {
            get { return _fieldName ?? (ParentColumn == null ? null : ParentColumn.FieldName); }
            set { _fieldName = value; }
        }

        public ColumnBase ParentColumn { get; set; }

        public Row ParentRow { get; set; }
    }

    public class CellCollection : Collection<Cell>
    {
    }

    public abstract class Row : Control
    {
        public static readonly RoutedEvent EditBeginningEvent =
            EventManager.RegisterRoutedEvent("EditBeginning", RoutingStrategy.Bubble, typeof(CancelRoutedEventHandler), typeof(Row));

        private readonly CellCollection _cells = new CellCollection();

        public CellCollection Cells { get { return _cells; } }

        public bool IsDirty { get; set; }

        public bool IsBeingEdited { get; protected set; }

        /// <summary>
        /// This stub only clears the flag; the library's Row.EndEdit also commits the edited cell
        /// values to the item.
        /// </summary>
        public void EndEdit()
        {
            IsBeingEdited = false;
        }
    }

    public class DataRow : Row
    {
    }
}
