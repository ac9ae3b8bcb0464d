/*
 * Configures an Xceed DataGridControl with virtualization and editing defaults, no automatic
 * columns, and a row-number column added during construction. Whenever the Columns collection
 * changes, the grid is set as Parent of each BColumn. Row and cell edit events keep an IsDirty
 * attached flag on row containers and a set of dirty items. The flag is applied again whenever a
 * container is prepared for an item, so it survives container recycling. ColumnStretchMode is kept
 * locally and passed to the view whenever the view is a TableView.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Xceed.Wpf.DataGrid;
using Xceed.Wpf.DataGrid.Stats;
using Xceed.Wpf.DataGrid.Converters;
using Xceed.Wpf.DataGrid.Markup;
using System.Windows.Data;
using XceedGrid.Columns;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Runtime.CompilerServices;
using System.Diagnostics;
using Xceed.Wpf.DataGrid.Views;

namespace XceedGrid
{
    public class XceedDataGrid : DataGridControl
    {
        public static int Column_AutoNumber_MinWidth;
        public XceedDataGrid()
        {
            // Gan cac thuoc tinh mac dinh
            BColumn._GenID = GenID;
            IsVirtualizing = true;
            VirtualizationMode = VirtualizationMode.Recycling;
            ItemScrollingBehavior = Xceed.Wpf.DataGrid.ItemScrollingBehavior.Immediate;
            this.CellEditorDisplayConditions = CellEditorDisplayConditions.CellIsCurrent;
            // Editing starts only through the BeginEdit command or an activation gesture, and
            // values are written to the source when a cell ends its edit.
            this.EditTriggers = EditTriggers.BeginEditCommand | EditTriggers.ActivationGesture;
            this.UpdateSourceTrigger = DataGridUpdateSourceTrigger.CellEndingEdit;
          
            this.AutoCreateColumns = false;
            this.AutoCreateDetailConfigurations = false;

            // Handlers registered on the grid receive these routed events from every row and cell
            // inside it.
            this.AddHandler(Row.EditBeginningEvent, new CancelRoutedEventHandler(RowEditBeginningRoutedEventHandler));
            this.AddHandler(Cell.EditEndedEvent, new RoutedEventHandler(this.CellEditEndedRoutedEventHandler));
            this.AddHandler(Cell.EditCanceledEvent, new RoutedEventHandler(this.CellEditCancelRoutedEventHandler));
           
            // Removing the handler before adding it keeps it from being attached twice.
            Columns.CollectionChanged -= Columns_CollectionChanged;
            Columns.CollectionChanged += Columns_CollectionChanged;

            ColumnStretchMode = ColumnStretchMode.Last;

            // The property's default is already true, so setting it to true alone would raise no
            // change. Going to false and back to true runs the callback, which adds the row-number
            // column.
            IsAutoNumberColumnVisible = false;
            IsAutoNumberColumnVisible = true;
            this.Loaded += XceedDataGrid_Loaded;
        }

        void XceedDataGrid_Loaded(object sender, RoutedEventArgs e)
        {
            var tv = View as TableView;
            if (tv != null)
                tv.ColumnStretchMode = _ColumnStretchMode;

            // The row-number column is sized two units wider than its fitted width. Its minimum
            // width comes from the shared static value, which becomes 44 if nothing set it
            // earlier.
            AutoNumberColumn.Width = AutoNumberColumn.GetFittedWidth() + 2;
            if (Column_AutoNumber_MinWidth == 0)
                Column_AutoNumber_MinWidth = 44;
            AutoNumberColumn.MinWidth = Column_AutoNumber_MinWidth;
        }

        void Columns_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            var columns = sender as ColumnCollection;
            // Every column is visited, not only the added ones, so each BColumn's Parent is set to
            // this grid again on any collection change.
            foreach (var col in columns)
            {
                if (col is BColumn)
                    (col as BColumn).Parent = this;
            }
        }

        /// <summary>
        /// Tinh GenID
        /// </summary>
        public int GenID
        {
            get
            {
                // Counts the columns whose FieldName begins with "AutoField"; with three such
                // columns it returns 3.
                var genid = 0;
                foreach (var col in Columns)
                    if (col.FieldName.StartsWith("AutoField"))
                        genid++;

                return genid;
            }
        }

        ColumnStretchMode _ColumnStretchMode = ColumnStretchMode.Last;
        public ColumnStretchMode ColumnStretchMode
        {
            get { return _ColumnStretchMode; }
            set
            {
                // When View is not a TableView, the value is only stored; the Loaded handler
                // applies it again.
                if (_ColumnStretchMode == value)
                    return;

                _ColumnStretchMode = value;
                var tv = View as TableView;
                if (tv != null)
                    tv.ColumnStretchMode = _ColumnStretchMode;
            }
        }

        /// <summary>
        /// These wrap VirtualizingStackPanel's attached properties, set on the grid itself.
        /// </summary>
        public bool IsVirtualizing
        {
            get
            {
                return (bool)GetValue(VirtualizingStackPanel.IsVirtualizingProperty);
            }
            set
            {
                SetValue(VirtualizingStackPanel.IsVirtualizingProperty, value);
            }
        }

        public VirtualizationMode VirtualizationMode
        {
            get
            {
                return (VirtualizationMode)GetValue(VirtualizingStackPanel.VirtualizationModeProperty);
            }
            set
            {
                SetValue(VirtualizingStackPanel.VirtualizationModeProperty, value);
            }
        }

        #region Datarow
        /// <summary>
        /// Holds whether the row being edited was already marked dirty when its edit began. One
        /// field serves every row, so it reflects the most recent edit start.
        /// </summary>
        bool _RowIsDirty = false;

        /// <summary>
        /// Items whose row an edit made dirty. Recycling hands a row container on to other items, so
        /// the flag is kept by item and put on whichever container shows the item.
        /// </summary>
        readonly HashSet<object> _DirtyItems = new HashSet<object>();

        protected override void PrepareContainerForItemOverride(DependencyObject element, object item)
        {
            base.PrepareContainerForItemOverride(element, item);
            // A recycled container takes the flag of the item it now shows, not the flag of its
            // previous item.
            XceedRow.SetIsDirty(element, _DirtyItems.Contains(item));
        }
        
        private void RowEditBeginningRoutedEventHandler(object sender, CancelRoutedEventArgs e)
        {
            var row = e.OriginalSource as Row;
            // Saves the row's flag as it was before editing.
            _RowIsDirty = XceedRow.GetIsDirty(row);
        } 
        
        private void CellEditEndedRoutedEventHandler(object sender, RoutedEventArgs e)
        {
            var cell = e.OriginalSource as Cell;
            var drow = cell.ParentRow as DataRow;
            // The row is marked and its item recorded only when Xceed's DataRow reports pending
            // changes and the row was not already marked. For example, a clean row whose cell
            // value changed becomes dirty; a row that was already dirty is left as it is.
            if (drow.IsDirty && !_RowIsDirty)
            {
                XceedRow.SetIsDirty(drow, true);
                _DirtyItems.Add(drow.DataContext);
            }
        }

        private void CellEditCancelRoutedEventHandler(object sender, RoutedEventArgs e)
        {
            var cell = e.OriginalSource as Cell;
            var drow = cell.ParentRow as DataRow;
            // On cancel, a row that was clean before the edit and holds no committed change is set
            // back to clean; a row that was already dirty is left alone.
            if (!_RowIsDirty && !drow.IsDirty)
            {
                XceedRow.SetIsDirty(drow, _RowIsDirty);
                _DirtyItems.Remove(drow.DataContext);
            }
        } 
        #endregion

        #region Prepaircontainer //Dùng cho hàm auto number
        /// <summary>
        /// Private delegate behind the public event. OnPrepareContainer raises it with the
        /// container and its item, and AutoNumberColumn subscribes to it.
        /// </summary>
        event EventHandler<PrepareContainerEventArgs> _PrepareContainer;
        public event EventHandler<PrepareContainerEventArgs> PrepareContainer
        {
            add
            {
                _PrepareContainer += value;
            }
            remove
            {
                _PrepareContainer -= value;
            }
        }

        protected virtual void OnPrepareContainer(DependencyObject element, object item)
        {
            PrepareContainerEventArgs args = new PrepareContainerEventArgs();
            args.Element = element;
            args.Item = item;
            if (_PrepareContainer != null)
                _PrepareContainer(this, args);
        } 
        #endregion

        #region AutoNumberColumn
        AutoNumberColumn _AutoNumberColumn;
        public AutoNumberColumn AutoNumberColumn { get { return _AutoNumberColumn; } }

        public bool IsAutoNumberColumnVisible
        {
            get { return (bool)GetValue(IsAutoNumberColumnVisibleProperty); }
            set { SetValue(IsAutoNumberColumnVisibleProperty, value); }
        }

        public static readonly DependencyProperty IsAutoNumberColumnVisibleProperty =
            DependencyProperty.Register("IsAutoNumberColumnVisible", typeof(bool), typeof(XceedDataGrid),
                                        new UIPropertyMetadata(true, (sender, e) =>
                                        {
                                            var @this = sender as XceedDataGrid;
                                            var newValue = (bool)e.NewValue;
                                            Debug.Assert(@this != null);
                                            // When true, a new AutoNumberColumn titled with the
                                            // shared default is created and added, and its
                                            // VisiblePosition is set to 0 again once it belongs to
                                            // the collection. When false, every AutoNumberColumn
                                            // is removed.
                                            if (newValue)
                                            {
                                                @this._AutoNumberColumn = new AutoNumberColumn() { Title = XceedGrid.Columns.AutoNumberColumn.DefaultAutoNumberTitle, VisiblePosition = 0 };
                                                @this.Columns.Add(@this._AutoNumberColumn);
                                                @this._AutoNumberColumn.VisiblePosition = 0;
                                            }
                                            else
                                            {
                                                // ToArray copies the matching columns first, so
                                                // removing them from Columns does not disturb the
                                                // enumeration.
                                                var columns = @this.Columns.Where(c => c is AutoNumberColumn).ToArray();
                                                foreach (var c in columns)
                                                    @this.Columns.Remove(c);
                                            }
                                        }));
        #endregion
    }
  
    /// <summary>
    /// Data for PrepareContainer: the container element and the item it shows.
    /// </summary>
    public class PrepareContainerEventArgs : EventArgs
    {
        public DependencyObject Element { get; set; }
        public object Item { get; set; }
    }

    

    


  
}
