// Stand-in for Xceed.Wpf.DataGrid (Xceed DataGrid for WPF) by Xceed Software, which no package registry here serves: only what this project calls.
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Markup;
using Xceed.Wpf.DataGrid.Settings;
using ViewBase = Xceed.Wpf.DataGrid.Views.ViewBase;

[assembly: XmlnsDefinition("http://schemas.xceed.com/wpf/xaml/datagrid", "Xceed.Wpf.DataGrid")]

namespace Xceed.Wpf.DataGrid
{
    public static class Licenser
    {
        /// <summary>
        /// This stub only stores the key; the library checks it.
        /// </summary>
        public static string LicenseKey { get; set; }
    }

    public enum ItemScrollingBehavior { Deferred, Immediate }

    [Flags]
    public enum CellEditorDisplayConditions
    {
        None = 0,
        RowIsBeingEdited = 1,
        MouseOverCell = 2,
        MouseOverRow = 4,
        CellIsCurrent = 8
    }

    [Flags]
    public enum EditTriggers
    {
        BeginEditCommand = 1,
        ActivationGesture = 2
    }

    public enum DataGridUpdateSourceTrigger { RowEndingEdit, CellEndingEdit }

    public delegate void DataGridSelectionChangedEventHandler(object sender, DataGridSelectionChangedEventArgs e);

    public class DataGridSelectionChangedEventArgs : RoutedEventArgs
    {
    }

    /// <summary>
    /// Grid control: a Selector (the project hands it where a Selector is asked) that keeps its columns, current item and selection.
    /// No cell rendering of its own.
    /// </summary>
    public class DataGridControl : Selector
    {
        public static readonly DependencyProperty ReadOnlyProperty =
            DependencyProperty.Register("ReadOnly", typeof(bool), typeof(DataGridControl), new UIPropertyMetadata(false));

        public static readonly DependencyProperty ViewProperty =
            DependencyProperty.Register("View", typeof(ViewBase), typeof(DataGridControl), new UIPropertyMetadata(null));

        public static readonly DependencyProperty AutoCreateColumnsProperty =
            DependencyProperty.Register("AutoCreateColumns", typeof(bool), typeof(DataGridControl), new UIPropertyMetadata(true));

        public static readonly DependencyProperty AutoCreateDetailConfigurationsProperty =
            DependencyProperty.Register("AutoCreateDetailConfigurations", typeof(bool), typeof(DataGridControl), new UIPropertyMetadata(false));

        public static readonly DependencyProperty ItemScrollingBehaviorProperty =
            DependencyProperty.Register("ItemScrollingBehavior", typeof(ItemScrollingBehavior), typeof(DataGridControl), new UIPropertyMetadata(ItemScrollingBehavior.Deferred));

        public static readonly DependencyProperty CellEditorDisplayConditionsProperty =
            DependencyProperty.Register("CellEditorDisplayConditions", typeof(CellEditorDisplayConditions), typeof(DataGridControl), new UIPropertyMetadata(CellEditorDisplayConditions.None));

        public static readonly DependencyProperty EditTriggersProperty =
            DependencyProperty.Register("EditTriggers", typeof(EditTriggers), typeof(DataGridControl), new UIPropertyMetadata(EditTriggers.BeginEditCommand));

        public static readonly DependencyProperty UpdateSourceTriggerProperty =
            DependencyProperty.Register("UpdateSourceTrigger", typeof(DataGridUpdateSourceTrigger), typeof(DataGridControl), new UIPropertyMetadata(DataGridUpdateSourceTrigger.RowEndingEdit));

        public static readonly DependencyProperty IsDeleteCommandEnabledProperty =
            DependencyProperty.Register("IsDeleteCommandEnabled", typeof(bool), typeof(DataGridControl), new UIPropertyMetadata(false));

        public static readonly DependencyProperty IsCopyCommandEnabledProperty =
            DependencyProperty.Register("IsCopyCommandEnabled", typeof(bool), typeof(DataGridControl), new UIPropertyMetadata(true));

        public static readonly DependencyProperty CurrentItemProperty =
            DependencyProperty.Register("CurrentItem", typeof(object), typeof(DataGridControl), new UIPropertyMetadata(null));

        public static readonly DependencyProperty CurrentColumnProperty =
            DependencyProperty.Register("CurrentColumn", typeof(ColumnBase), typeof(DataGridControl), new UIPropertyMetadata(null));

        public bool IsCopyCommandEnabled
        {
            get { return (bool)GetValue(IsCopyCommandEnabledProperty); }
            set { SetValue(IsCopyCommandEnabledProperty, value); }
        }

        public object CurrentItem
        {
            get { return GetValue(CurrentItemProperty); }
            set { SetValue(CurrentItemProperty, value); }
        }

        public ColumnBase CurrentColumn
        {
            get { return (ColumnBase)GetValue(CurrentColumnProperty); }
            set { SetValue(CurrentColumnProperty, value); }
        }

        /// <summary>The visible columns, in their visible order.</summary>
        public ReadOnlyCollection<ColumnBase> VisibleColumns
        {
            // This stub builds a new snapshot on each read; the library keeps one collection that
            // follows column changes.
            get { return new ReadOnlyCollection<ColumnBase>(Columns.Where(c => c.Visible).OrderBy(c => c.VisiblePosition).ToList()); }
        }

        public bool IsDeleteCommandEnabled
        {
            get { return (bool)GetValue(IsDeleteCommandEnabledProperty); }
            set { SetValue(IsDeleteCommandEnabledProperty, value); }
        }

        /// <summary>
        /// This stub never raises it; the library raises it before the delete command removes the
        /// selected items.
        /// </summary>
        public event CancelRoutedEventHandler DeletingSelectedItems;
        public event DeletingSelectedItemErrorRoutedEventHandler DeletingSelectedItemError;

        private readonly ColumnCollection _columns;
        private readonly ObservableCollection<object> _selectedItems = new ObservableCollection<object>();

        public DataGridControl()
        {
            _columns = new ColumnCollection(this);
        }

        public ColumnCollection Columns { get { return _columns; } }

        public IList SelectedItems { get { return _selectedItems; } }

        public bool ReadOnly
        {
            get { return (bool)GetValue(ReadOnlyProperty); }
            set { SetValue(ReadOnlyProperty, value); }
        }

        public ViewBase View
        {
            get { return (ViewBase)GetValue(ViewProperty); }
            set { SetValue(ViewProperty, value); }
        }

        public bool AutoCreateColumns
        {
            get { return (bool)GetValue(AutoCreateColumnsProperty); }
            set { SetValue(AutoCreateColumnsProperty, value); }
        }

        public bool AutoCreateDetailConfigurations
        {
            get { return (bool)GetValue(AutoCreateDetailConfigurationsProperty); }
            set { SetValue(AutoCreateDetailConfigurationsProperty, value); }
        }

        public ItemScrollingBehavior ItemScrollingBehavior
        {
            get { return (ItemScrollingBehavior)GetValue(ItemScrollingBehaviorProperty); }
            set { SetValue(ItemScrollingBehaviorProperty, value); }
        }

        public CellEditorDisplayConditions CellEditorDisplayConditions
        {
            get { return (CellEditorDisplayConditions)GetValue(CellEditorDisplayConditionsProperty); }
            set { SetValue(CellEditorDisplayConditionsProperty, value); }
        }

        public EditTriggers EditTriggers
        {
            get { return (EditTriggers)GetValue(EditTriggersProperty); }
            set { SetValue(EditTriggersProperty, value); }
        }

        public DataGridUpdateSourceTrigger UpdateSourceTrigger
        {
            get { return (DataGridUpdateSourceTrigger)GetValue(UpdateSourceTriggerProperty); }
            set { SetValue(UpdateSourceTriggerProperty, value); }
        }

        public new event DataGridSelectionChangedEventHandler SelectionChanged;

        protected override void OnSelectionChanged(SelectionChangedEventArgs e)
        {
            base.OnSelectionChanged(e);
            // This stub holds at most the one SelectedItem, unlike the library, which allows
            // several selected items.
            _selectedItems.Clear();
            if (SelectedItem != null)
                _selectedItems.Add(SelectedItem);
            OnSelectionChanged(new DataGridSelectionChangedEventArgs());
        }

        protected virtual void OnSelectionChanged(DataGridSelectionChangedEventArgs e)
        {
            var handler = SelectionChanged;
            if (handler != null)
                handler(this, e);
        }

        /// <summary>No cell editing happens here, so an edit is only ever ended or cancelled.</summary>
        public bool IsBeingEdited { get; private set; }

        public void EndEdit()
        {
            // This stub only clears the flag; the library also commits the current item's pending
            // edit.
            IsBeingEdited = false;
        }

        public void CancelEdit()
        {
            IsBeingEdited = false;
        }

        public void BringItemIntoView(object item)
        {
            var element = GetContainerFromItem(item) as FrameworkElement;
            if (element != null)
                element.BringIntoView();
        }

        /// <summary>Puts back the layout kept in the repository (grid under "DataGridControl", columns under their field names).</summary>
        public void LoadUserSettings(SettingsRepository settingsRepository, UserSettings settings)
        {
            // This stub ignores the settings argument and applies all that is stored; the library
            // uses its flags to choose what to load.
            SettingsBase stored;
            if (settingsRepository.Settings.TryGetValue(GridSettingsKey, out stored))
                stored.ApplyTo(this);
            foreach (var column in Columns)
                if (column.FieldName != null && settingsRepository.Settings.TryGetValue(column.FieldName, out stored))
                    stored.ApplyTo(column);
        }

        /// <summary>Keeps this grid's layout in the repository, replacing what was there under the same keys.</summary>
        public void SaveUserSettings(SettingsRepository settingsRepository, UserSettings settings)
        {
            var gridSettings = settingsRepository.NewDataGridControlSettings();
            gridSettings.SettingsKey = GridSettingsKey;
            gridSettings.PersistFrom(this);
            settingsRepository.Settings[GridSettingsKey] = gridSettings;
            foreach (var column in Columns)
            {
                if (column.FieldName == null)
                    continue;
                var columnSettings = settingsRepository.NewColumnSettings();
                columnSettings.SettingsKey = column.FieldName;
                columnSettings.PersistFrom(column);
                settingsRepository.Settings[column.FieldName] = columnSettings;
            }
        }

        private const string GridSettingsKey = "DataGridControl";

        public DependencyObject GetContainerFromItem(object item)
        {
            return ItemContainerGenerator.ContainerFromItem(item);
        }
    }
}
