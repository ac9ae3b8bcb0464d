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
        public CancelRoutedEventArgs(RoutedEvent routedEvent) : base(routedEvent) { }
        public CancelRoutedEventArgs(RoutedEvent routedEvent, object source) : base(routedEvent, source) { }

        public bool Cancel { get; set; }
    }

    public class Cell : ContentControl
    {
        public static readonly RoutedEvent EditBeginningEvent =
            EventManager.RegisterRoutedEvent("EditBeginning", RoutingStrategy.Bubble, typeof(CancelRoutedEventHandler), typeof(Cell));
        public static readonly RoutedEvent EditBegunEvent =
            EventManager.RegisterRoutedEvent("EditBegun", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(Cell));
        public static readonly RoutedEvent EditEndingEvent =
            EventManager.RegisterRoutedEvent("EditEnding", RoutingStrategy.Bubble, typeof(CancelRoutedEventHandler), typeof(Cell));
        public static readonly RoutedEvent EditEndedEvent =
            EventManager.RegisterRoutedEvent("EditEnded", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(Cell));
        public static readonly RoutedEvent EditCancelingEvent =
            EventManager.RegisterRoutedEvent("EditCanceling", RoutingStrategy.Bubble, typeof(CancelRoutedEventHandler), typeof(Cell));
        public static readonly RoutedEvent EditCanceledEvent =
            EventManager.RegisterRoutedEvent("EditCanceled", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(Cell));

        public static readonly DependencyProperty ReadOnlyProperty =
            DependencyProperty.Register("ReadOnly", typeof(bool), typeof(Cell), new UIPropertyMetadata(false));

        public bool ReadOnly
        {
            get { return (bool)GetValue(ReadOnlyProperty); }
            set { SetValue(ReadOnlyProperty, value); }
        }

        public string FieldName { get { return ParentColumn == null ? null : ParentColumn.FieldName; } }

        public ColumnBase ParentColumn { get; set; }

        public Row ParentRow { get; set; }

        public bool IsBeingEdited { get; private set; }

        public void BeginEdit() { IsBeingEdited = true; }
        public void EndEdit() { IsBeingEdited = false; }
        public void CancelEdit() { IsBeingEdited = false; }
    }

    public class CellCollection : Collection<Cell>
    {
        public Cell this[string fieldName]
        {
            get
            {
                foreach (var cell in this)
                    if (cell.FieldName == fieldName)
                        return cell;
                return null;
            }
        }

        public Cell this[ColumnBase column]
        {
            get
            {
                foreach (var cell in this)
                    if (cell.ParentColumn == column)
                        return cell;
                return null;
            }
        }
    }

    public abstract class Row : Control
    {
        public static readonly RoutedEvent EditBeginningEvent =
            EventManager.RegisterRoutedEvent("EditBeginning", RoutingStrategy.Bubble, typeof(CancelRoutedEventHandler), typeof(Row));
        public static readonly RoutedEvent EditBegunEvent =
            EventManager.RegisterRoutedEvent("EditBegun", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(Row));
        public static readonly RoutedEvent EditEndingEvent =
            EventManager.RegisterRoutedEvent("EditEnding", RoutingStrategy.Bubble, typeof(CancelRoutedEventHandler), typeof(Row));
        public static readonly RoutedEvent EditEndedEvent =
            EventManager.RegisterRoutedEvent("EditEnded", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(Row));
        public static readonly RoutedEvent EditCancelingEvent =
            EventManager.RegisterRoutedEvent("EditCanceling", RoutingStrategy.Bubble, typeof(CancelRoutedEventHandler), typeof(Row));
        public static readonly RoutedEvent EditCanceledEvent =
            EventManager.RegisterRoutedEvent("EditCanceled", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(Row));

        private readonly CellCollection _cells = new CellCollection();

        public CellCollection Cells { get { return _cells; } }

        public bool IsDirty { get; set; }

        public bool IsBeingEdited { get; private set; }

        public void BeginEdit() { IsBeingEdited = true; }
        public void EndEdit() { IsBeingEdited = false; }
        public void CancelEdit() { IsBeingEdited = false; }
    }

    public class DataRow : Row
    {
    }

    public class DataCell : Cell
    {
    }
}
