/*
 * Extends the Xceed DataGridControl with a table view it builds itself, whose fixed headers and
 * footers hold a group-by panel, a column manager row, four insertion rows switched by position,
 * an optional filter row and a statistics row. A default context menu toggles these features. The
 * constructor wires the view, theme, virtualization, editing options and the
 * DataGridCollectionViewSource behind ItemsSource, and new items are created, committed and
 * cancelled directly against the source list. Layout settings are saved on Unloaded and restored
 * on Loaded under a key built from the visual tree path. A static coerce hook on the source
 * property lets each grid check item property paths by reflection and veto a bad source. Up and
 * Down key presses hold back selection-changed notifications until the key is released, and column
 * widths are refitted on the dispatcher after column, item and render changes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using ALROREX.Infrastructure.Library.ExtraControls.Extras.ALROREXDataGrid;
using ALROREX.Infrastructure.Module.Utilities.Dependency;
using Xceed.Wpf.DataGrid;
using Xceed.Wpf.DataGrid.Settings;
using Xceed.Wpf.DataGrid.Views;
using DataGridControl = Xceed.Wpf.DataGrid.DataGridControl;

namespace ALROREX.Infrastructure.Library.ExtraControls.Extras.ALROREXDataGrid
{
    /// <summary>
    /// State shared across every instance lives in static members: the theme assembly, the theme
    /// object, the source-change event and its coerce callback. Everything else is kept per grid.
    /// </summary>
    public class ALROREXDataGrid : DataGridControl
    {
        #region Constructors

        public ALROREXDataGrid()
        {
            // With no style set, the grid gets a new style keyed to its own type and based on the
            // application-level DataGridControl style, so it inherits the base control's look.
            if (Style == null)
            {
                Style = new Style(typeof(ALROREXDataGrid), Application.Current.Resources[typeof(DataGridControl)] as Style);
            }
            // BColumn._GenID is reached through the type name, so it is static. It receives the
            // count of AutoField columns at this moment, and each newly constructed grid
            // overwrites it with its own count.
            BColumn._GenID = GenID;

            // Reading DefaultView builds the table view and its header and footer templates on
            // first access. This must come before ReApplyTheme, which sets the theme on that same
            // view.
            View = DefaultView;

            ReApplyTheme();

            ALROREXDatagridCachedSettings = new ALROREXDatagridCachedSettings();

            // Loaded and Unloaded can each fire more than once as the grid enters and leaves the
            // visual tree. Both handlers therefore redo their work every time: stat row creation,
            // source hook registration, and loading or saving settings.
            this.Loaded += ALROREXDataGrid_Loaded;
            this.Unloaded += ALROREXDataGrid_Unloaded;

            // These two properties wrap the VirtualizingStackPanel attached properties set on the
            // grid itself, turning on virtualization with container recycling.
            IsVirtualizing = true;
            VirtualizationMode = VirtualizationMode.Recycling;
            ItemScrollingBehavior = ItemScrollingBehavior.Deferred;

            // Editors are shown while the row is being edited or the mouse is over the cell.
            // Editing starts by command or activation gesture, and values are pushed to the source
            // only when the row ends its edit.
            CellEditorDisplayConditions = CellEditorDisplayConditions.RowIsBeingEdited | CellEditorDisplayConditions.MouseOverCell;
            EditTriggers = EditTriggers.BeginEditCommand | EditTriggers.ActivationGesture;
            UpdateSourceTrigger = DataGridUpdateSourceTrigger.RowEndingEdit;
            // Columns and detail configurations must be declared. Each change to the column
            // collection goes through Columns_CollectionChanged, which assigns the column parent
            // and schedules a width fit.
            AutoCreateColumns = false;
            AutoCreateDetailConfigurations = false;
            Columns.CollectionChanged += Columns_CollectionChanged;

            // The property defaults to true, so assigning true alone would not run its change
            // callback. Going through false first makes the callback run with true, which adds the
            // AutoNumberColumn. The false pass finds no AutoNumberColumn to remove.
            IsAutoNumberColumnVisible = false;
            IsAutoNumberColumnVisible = true;

            // ItemsSource is bound to the collection view source, so callers supply data through
            // DataViewSource.Source rather than through ItemsSource.
            this.SetBinding(ItemsSourceProperty, new Binding() { Source = DataViewSource });
            // The new-item lifecycle is handled against the source list. Only the creating,
            // committing and cancelling handlers contain code.
            DataViewSource.CreatingNewItem += DataViewSource_CreatingNewItem;
            DataViewSource.InitializingNewItem += DataViewSource_InitializingNewItem;
            DataViewSource.NewItemCreated += DataViewSource_NewItemCreated;
            DataViewSource.CommittingNewItem += DataViewSource_CommittingNewItem;
            DataViewSource.NewItemCommitted += DataViewSource_NewItemCommitted;
            DataViewSource.CancelingNewItem += DataViewSource_CancelingNewItem;
            DataViewSource.NewItemCanceled += DataViewSource_NewItemCanceled;

            // The delete command is enabled only when ReadOnly is false and AllowDelete is true,
            // recomputed whenever either property changes.
            MultiBinding deleteTriggerBinding = new MultiBinding()
            {
                Converter = new DeleteTriggerMultiConverter(),
                Mode = BindingMode.OneWay,
            };
            deleteTriggerBinding.Bindings.Add(new Binding(ReadOnlyProperty.Name)
            {
                Source = this,
                Mode = BindingMode.OneWay
            });
            deleteTriggerBinding.Bindings.Add(new Binding(AllowDeleteProperty.Name)
            {
                Source = this,
                Mode = BindingMode.OneWay
            });

            SetBinding(IsDeleteCommandEnabledProperty, deleteTriggerBinding);

            // Every delete request first passes the confirmation handler. Each item removal that
            // the view source reports then triggers a refresh of the items.
            DeletingSelectedItems += ALROREXDataGrid_DeletingSelectedItems;
            DataViewSource.RemovingItem += DataViewSource_RemovingItem;

            // ShowDefaultContextMenu defaults to true, so its change callback would not run on its
            // own. The menu is attached directly here; when the value is already false, assigning
            // true runs the callback instead.
            if (ShowDefaultContextMenu) OnShowDefaultContextMenuChanged(true);
            else ShowDefaultContextMenu = true;
        }

        /// <summary>
        /// Each render looks up the single TableViewScrollViewer in the visual tree and queues a
        /// background refit of all columns. SingleOrDefault throws if more than one element of that
        /// type is found below the grid.
        /// </summary>
        protected override void OnRender(DrawingContext drawingContext)
        {
            base.OnRender(drawingContext);
            ScrollViewer = this.GetVisualOfType<TableViewScrollViewer>().SingleOrDefault();
            OnAutoFittedWidth();
        }

        public override void EndInit()
        {
            // Runs after markup initialization, so the grid starts with FilterMode None. Any
            // FilterMode set in markup is replaced here, and a filter mode has to be set later to
            // show filtering.
            base.EndInit();
            FilterMode = FilterEnum.None;
        }


        #endregion //Constructors

        #region public ALROREXDatagridCachedSettings ALROREXDatagridCachedSettings

        /// <summary>
        /// Gets or sets the ALROREXDatagridCachedSettings.
        /// </summary>
        public ALROREXDatagridCachedSettings ALROREXDatagridCachedSettings
        {
            get { return alrorexDatagridCachedSettings; }
            set { alrorexDatagridCachedSettings = value; }
        }

        private SettingSerializer<ALROREXDatagridCachedSettings> SettingSerializer { get; set; }

        /// <summary>
        /// Created once in the constructor. OnValidateSettings rejects load and save while it is
        /// null.
        /// </summary>
        private ALROREXDatagridCachedSettings alrorexDatagridCachedSettings;

        #endregion

        #region private void OnValidate()

        /// <summary>
        /// The static source hook is removed before saving, so this grid stops taking part in
        /// source validation while it is out of the tree.
        /// </summary>
        private void ALROREXDataGrid_Unloaded(object sender, RoutedEventArgs e)
        {
            RemoveSourceChanged();
            if (IsCachedSettings)
            {
                OnSaveSettings();
            }
        }

        /// <summary>
        /// The stat row is rebuilt here because the columns exist by now, while at construction the
        /// collection was still empty.
        /// </summary>
        private void ALROREXDataGrid_Loaded(object sender, RoutedEventArgs e)
        {
            CreateALROREXStatRow();
            RegisterSourceChanged();
            if (IsCachedSettings)
            {
                // The key is recomputed on each load because the visual parent chain may differ
                // from the previous load.
                cachedSettingsKey = GetPathVisual(this);
                // Background priority defers loading until pending layout and render work has run,
                // so the restored column settings apply to a grid that is already built.
                Dispatcher.BeginInvoke(new Action(() => { OnLoadSettings(); }), DispatcherPriority.Background);
            }
        }

        #endregion

        #region private bool Validate()

        private bool OnValidateSettings()
        {
            // A non-empty Name only enables caching; the storage key itself is the visual path,
            // not the Name.
            return (!string.IsNullOrEmpty(Name) && ALROREXDatagridCachedSettings != null);
        }

        #endregion

        #region public void OnLoadLayout()

        /// <summary>
        /// Reloads the settings store, looks up this grid's entry by its visual path key, and
        /// applies every user setting category through the Xceed LoadUserSettings call. A missing
        /// entry leaves the grid as it is.
        /// </summary>
        public void OnLoadSettings()
        {
            if (!OnValidateSettings()) return;
            if (ALROREXDatagridCachedSettings != null)
            {
                ALROREXDatagridCachedSettings.Load();
                ALROREXSettingsRepository repository = ALROREXDatagridCachedSettings.GetSetting(CachedSettingsKey);
                if (repository != null)
                    LoadUserSettings(repository, UserSettings.All);

            }
        }

        #endregion

        #region public void OnSaveLayout()

        /// <summary>
        /// The store is loaded, a fresh repository is filled from the grid's current user settings,
        /// and this grid's entry is replaced or appended by key. The whole store is then saved.
        /// </summary>
        public void OnSaveSettings()
        {
            if (!OnValidateSettings()) return;
            ALROREXDatagridCachedSettings.Load();
            var newSettings = new ALROREXSettingsRepository();
            SaveUserSettings(newSettings, UserSettings.All);

            // One entry per key: an existing pair is overwritten in place, so repeated saves do
            // not add duplicates.
            SettingPair settingPair = ALROREXDatagridCachedSettings.GetPair(CachedSettingsKey);
            if (settingPair != null)
                settingPair.Value = newSettings;
            else
                ALROREXDatagridCachedSettings.Items.Add(new SettingPair() { Key = CachedSettingsKey, Value = newSettings });
            ALROREXDatagridCachedSettings.Save();
        }

        /// <summary>
        /// Computed on first use and cached. ALROREXDataGrid_Loaded overwrites it on each load.
        /// </summary>
        private string CachedSettingsKey { get { if (string.IsNullOrEmpty(cachedSettingsKey)) cachedSettingsKey = GetPathVisual(this); return cachedSettingsKey; } }
        private string cachedSettingsKey;

        /// <summary>
        /// This builds the settings key from type names, running from the visual root down to this
        /// grid, each followed by "+++". Types whose lower-cased name contains "part" are left out.
        /// For example, Window &gt; Grid &gt; ALROREXDataGrid gives
        /// "Window+++Grid+++ALROREXDataGrid+++". Two grids at the same type path share one saved
        /// layout. Changing the hierarchy above a grid orphans its saved layout.
        /// </summary>
        private string GetPathVisual(DependencyObject element)
        {
            // The walk stops once it passes above the visual root, so the root contributes an
            // empty prefix to the key.
            if (element == null) return string.Empty;
            DependencyObject parent = VisualTreeHelper.GetParent(element);
            if (parent == null)
            {
                parent = VisualTreeHelper.GetParent(element);
            }
            string s = string.Empty;
            FrameworkElement frameworkElement = element as FrameworkElement;
            s = element.GetType().Name + "+++";
            // Because the parent's path is built first and this element's segment is added after
            // it, the segments read from root to leaf.
            return s.ToLower().Contains("part") ? GetPathVisual(parent) : GetPathVisual(parent) + s;
        }

        #endregion //public void OnSaveLayout()

        #region public bool IsCachedLayout

        /// <summary>
        /// Defaults to true, so every grid with a Name saves its layout on Unloaded and restores it
        /// on Loaded unless this is turned off.
        /// </summary>
        public bool IsCachedSettings
        {
            get { return (bool)GetValue(IsCachedSettingsProperty); }
            set { SetValue(IsCachedSettingsProperty, value); }
        }
        public static readonly DependencyProperty IsCachedSettingsProperty = DependencyProperty.Register("IsCachedSettings", typeof(bool), typeof(ALROREXDataGrid), new UIPropertyMetadata(true));

        #endregion

        #region public bool IsLockingUpDownKeyPress

        /// <summary>
        /// When true, OnPreviewKeyDown marks Up and Down as handled before the base grid sees them,
        /// which blocks row navigation by those keys.
        /// </summary>
        public bool IsLockingUpDownKeyPress
        {
            get { return (bool)GetValue(IsLockingUpDownKeyPressProperty); }
            set { SetValue(IsLockingUpDownKeyPressProperty, value); }
        }
        public static readonly DependencyProperty IsLockingUpDownKeyPressProperty = DependencyProperty.Register("IsLockingUpDownKeyPress", typeof(bool), typeof(ALROREXDataGrid), new UIPropertyMetadata(false));

        #endregion

        /// <summary>
        /// OnItemsSourceChanged increments the current mark and OnSelectionChanged copies it into
        /// the old mark. A difference between the two means the items source changed since the last
        /// selection notification.
        /// </summary>
        int ItemSourceChangedMarkOld = 0;
        int ItemSourceChangedMarkCurrent = 0;
        /// <summary>
        /// True only during a single OnSelectionChanged call that follows an items source change.
        /// Handlers of the base selection event can read it, and it is reset to false before the
        /// method returns.
        /// </summary>
        public bool IsSelectionChangedWhenItemsSourceChanged = false;

        /// <summary>
        /// While an Up or Down key is held, the newest arguments are stored instead of being passed
        /// to the base. Example: pressing Down three times in a row stores three arguments in turn,
        /// and only the last reaches the base on key up.
        /// </summary>
        protected override void OnSelectionChanged(DataGridSelectionChangedEventArgs e)
        {
            IsSelectionChangedWhenItemsSourceChanged = !(ItemSourceChangedMarkOld == ItemSourceChangedMarkCurrent);
            ItemSourceChangedMarkOld = ItemSourceChangedMarkCurrent;
            // Each call overwrites the stored arguments. Outside a delayed key press the field is
            // cleared, so a stale event is never replayed.
            SelectionChangedArgs = DelayFireSelectionChanged ? e : null;
            if (!DelayFireSelectionChanged) base.OnSelectionChanged(e);
            IsSelectionChangedWhenItemsSourceChanged = false;
        }

        bool IsKeyPressing = false;
        bool DelayFireSelectionChanged = false;
        private DataGridSelectionChangedEventArgs SelectionChangedArgs = null;
        /// <summary>
        /// Counting each change lets OnSelectionChanged tell that the source was swapped, even
        /// after several changes in a row.
        /// </summary>
        protected override void OnItemsSourceChanged(IEnumerable oldValue, IEnumerable newValue)
        {
            ItemSourceChangedMarkCurrent++;
            base.OnItemsSourceChanged(oldValue, newValue);
        }

        /// <summary>
        /// On key release the stored arguments are replayed through OnSelectionChanged. The flag is
        /// cleared first, so the replay passes straight to the base. The marks were already
        /// matched, so IsSelectionChangedWhenItemsSourceChanged is false during the replay.
        /// </summary>
        protected override void OnKeyUp(KeyEventArgs e)
        {
            if (DelayFireSelectionChanged)
            {
                DelayFireSelectionChanged = false;
                if (SelectionChangedArgs != null) OnSelectionChanged(SelectionChangedArgs);
            }
            base.OnKeyUp(e);

        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            // Any key other than Up or Down clears the flag, so selection changes caused by other
            // keys or the mouse fire at once.
            if (e.Key == Key.Up || e.Key == Key.Down) DelayFireSelectionChanged = true; else DelayFireSelectionChanged = false;
            base.OnKeyDown(e);
        }

        protected override void OnPreviewKeyDown(KeyEventArgs e)
        {
            if (IsLockingUpDownKeyPress && (e.Key == Key.Up || e.Key == Key.Down))
                e.Handled = true;
            else
                base.OnPreviewKeyDown(e);
        }

        #region private void Columns_CollectionChanged

        /// <summary>
        /// Runs for every change to the column collection. Width fitting is limited to added,
        /// replaced, moved or reset columns, while parent assignment runs for all remaining
        /// columns, removals included.
        /// </summary>
        private void Columns_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            switch (e.Action)
            {
                case System.Collections.Specialized.NotifyCollectionChangedAction.Add:
                case System.Collections.Specialized.NotifyCollectionChangedAction.Replace:
                case System.Collections.Specialized.NotifyCollectionChangedAction.Move:
                case System.Collections.Specialized.NotifyCollectionChangedAction.Reset:
                    // The fit is queued on the dispatcher because a column added just now has no
                    // measured cells to fit against yet.
                    Dispatcher.BeginInvoke(new Action(() =>
                    {
                        // NewItems is null for a Reset, so a reset schedules no per-column fit
                        // here. Full refits come from OnItemsChanged and OnRender.
                        if (e.NewItems != null)
                            foreach (var item in e.NewItems)
                            {
                                // A column that is not a BColumn arrives as null. The fit then
                                // finds index -1 and leaves that column alone.
                                BColumn bColumn = item as BColumn;
                                OnAutoFittedWidth(bColumn);
                            }
                    }));
                    break;
            }

            // The Parent link is reassigned on every change so each BColumn in the collection
            // points back at this grid.
            foreach (var item in (ColumnCollection)sender)
            {
                if (item is BColumn)
                    ((BColumn)item).Parent = this;
            }
        }

        #endregion

        #region public int GenID
        /// <summary>
        /// Counts the columns whose FieldName starts with AutoField. Example: columns named
        /// AutoField0, AutoField1 and Price give 2.
        /// </summary>
        public int GenID
        {
            get
            {
                int result = 0;
                foreach (var item in Columns)
                    if (item.FieldName.StartsWith("AutoField"))
                        result++;
                return result;
            }
        }
        #endregion

        #region public void SetAllowSort
        /// <summary>
        /// Applies the same sort permission to every column present now; columns added later keep
        /// their own setting.
        /// </summary>
        public void SetAllowSort(bool allowSort)
        {
            foreach (ColumnBase c in Columns)
                c.AllowSort = allowSort;
        }
        #endregion

        #region public AutoNumberColumn AutoNumberColumn
        public AutoNumberColumn AutoNumberColumn { get { return _AutoNumberColumn; } }
        private AutoNumberColumn _AutoNumberColumn;
        #endregion //public AutoNumberColumn AutoNumberColumn

        #region public bool IsAutoNumberColumnVisible

        /// <summary>
        /// Mirrors the context menu check mark and adds or removes the numbering column.
        /// </summary>
        public bool IsAutoNumberColumnVisible
        {
            get { return (bool)GetValue(IsAutoNumberColumnVisibleProperty); }
            set { SetValue(IsAutoNumberColumnVisibleProperty, value); }
        }

        public static readonly DependencyProperty IsAutoNumberColumnVisibleProperty =
            DependencyProperty.Register("IsAutoNumberColumnVisible", typeof(bool), typeof(ALROREXDataGrid), new UIPropertyMetadata(
                true,
                delegate(DependencyObject sender, DependencyPropertyChangedEventArgs e)
                {
                    ALROREXDataGrid alrorexDataGrid = sender as ALROREXDataGrid;
                    bool newValue = (bool)e.NewValue;
                    Debug.Assert(alrorexDataGrid != null);
                    if (alrorexDataGrid.MenuItem_AutoNumberColumn != null) alrorexDataGrid.MenuItem_AutoNumberColumn.IsChecked = newValue;
                    // A new AutoNumberColumn is created on each switch to true, titled with its
                    // default title and placed first.
                    if (newValue)
                    {
                        alrorexDataGrid._AutoNumberColumn = new AutoNumberColumn()
                        {
                            Title = AutoNumberColumn.DefaultAutoNumberTitle,
                            VisiblePosition = 0
                        };
                        alrorexDataGrid.Columns.Add(alrorexDataGrid._AutoNumberColumn);
                        // VisiblePosition is set again after Add, since joining the collection can
                        // assign the column a different position.
                        alrorexDataGrid._AutoNumberColumn.VisiblePosition = 0;
                    }
                    else
                    {
                        // All AutoNumberColumn instances are collected into an array first,
                        // because removing them while enumerating Columns would change the
                        // collection during the loop.
                        ColumnBase[] autoNumberColumns = alrorexDataGrid.Columns.Where(c => c is AutoNumberColumn).ToArray();
                        foreach (ColumnBase autoNumberColumn in autoNumberColumns)
                            alrorexDataGrid.Columns.Remove(autoNumberColumn);
                    }
                }));

        #endregion

        #region public FilterEnum FilterMode

        public FilterEnum FilterMode
        {
            get { return (FilterEnum)GetValue(FilterModeProperty); }
            set { SetValue(FilterModeProperty, value); }
        }

        /// <summary>
        /// FilterMode drives two private flags, so each mode shows at most one filter UI: FilterRow
        /// turns on the filter row, AutoFilter turns on the header auto-filter, and None turns off
        /// both.
        /// </summary>
        public static readonly DependencyProperty FilterModeProperty =
            DependencyProperty.Register("FilterMode", typeof(FilterEnum), typeof(ALROREXDataGrid), new UIPropertyMetadata(
                FilterEnum.AutoFilter,
                delegate(DependencyObject sender, DependencyPropertyChangedEventArgs e)
                {
                    ALROREXDataGrid alrorexDataGrid = (ALROREXDataGrid)sender;
                    FilterEnum newFilterMode = (FilterEnum)e.NewValue;
                    alrorexDataGrid.FilterRowIsVisibled = newFilterMode == FilterEnum.FilterRow;
                    alrorexDataGrid.AutoFilter = newFilterMode == FilterEnum.AutoFilter;

                    // Keeps the filter submenu check mark in step with the mode even when the mode
                    // is set from code rather than from the menu.
                    alrorexDataGrid.OnCheckMenuFromFilterMode(newFilterMode);
                }));

        /// <summary>
        /// Private switch for the header auto-filter. Its callback pushes the value onto the column
        /// manager row when that row is already in the visual tree.
        /// </summary>
        private static readonly DependencyProperty AutoFilterProperty =
            DependencyProperty.Register("AutoFilter", typeof(bool), typeof(ALROREXDataGrid), new FrameworkPropertyMetadata(
                true,
                delegate(DependencyObject sender, DependencyPropertyChangedEventArgs e)
                {
                    ALROREXDataGrid alrorexDataGrid = sender as ALROREXDataGrid;
                    Debug.Assert(alrorexDataGrid != null);
                    // Before the column manager row exists this does nothing. The row's own Loaded
                    // handler in CreateColumnManagerRow applies the filter mode instead.
                    if (alrorexDataGrid.ColumnManagerRow != null)
                        alrorexDataGrid.ColumnManagerRow.AllowAutoFilter = (bool)e.NewValue;
                }));

        /// <summary>
        /// Private switch for the filter row. Its callback adds or removes a filter row template in
        /// FixedHeaders.
        /// </summary>
        private static readonly DependencyProperty FilterRowIsVisibledProperty =
            DependencyProperty.Register("FilterRowIsVisibled", typeof(bool), typeof(ALROREXDataGrid), new UIPropertyMetadata(
                true,
                OnFilterRowIsVisibled));

        /// <summary>
        /// Holds the template added to FixedHeaders so that exactly that instance can be removed
        /// when the filter row is turned off.
        /// </summary>
        private DataTemplate filterRowTemplate;

        /// <summary>
        /// Checks the menu item that matches the mode. Menu items are null until the context menu
        /// is built, so they are skipped until then.
        /// </summary>
        private void OnCheckMenuFromFilterMode(FilterEnum filterMode)
        {
            switch (filterMode)
            {
                case FilterEnum.None:
                    if (MenuItem_FilterSection_None != null) MenuItem_FilterSection_None.IsChecked = true;
                    break;
                case FilterEnum.AutoFilter:
                    if (MenuItem_FilterSection_AutoFilter != null) MenuItem_FilterSection_AutoFilter.IsChecked = true;
                    break;
                case FilterEnum.FilterRow:
                    if (MenuItem_FilterSection_FilterRow != null) MenuItem_FilterSection_FilterRow.IsChecked = true;
                    break;
                // Any FilterEnum value other than the three handled ones throws.
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }
        
        private bool AutoFilter
        {
            get { return (bool)GetValue(AutoFilterProperty); }
            set { SetValue(AutoFilterProperty, value); }
        }
        private bool FilterRowIsVisibled
        {
            get { return (bool)GetValue(FilterRowIsVisibledProperty); }
            set { SetValue(FilterRowIsVisibledProperty, value); }
        }

        public bool IsVirtualizing { get { return (bool)GetValue(VirtualizingStackPanel.IsVirtualizingProperty); } set { SetValue(VirtualizingStackPanel.IsVirtualizingProperty, value); } }
        public VirtualizationMode VirtualizationMode { get { return (VirtualizationMode)GetValue(VirtualizingStackPanel.VirtualizationModeProperty); } set { SetValue(VirtualizingStackPanel.VirtualizationModeProperty, value); } }

        /// <summary>
        /// The filter row is built from the columns present at the moment it is shown. Columns
        /// added later get no filter cell until the row is turned off and on again.
        /// </summary>
        private static void OnFilterRowIsVisibled(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            if (!e.OldValue.Equals(e.NewValue))
            {
                ALROREXDataGrid alrorexDataGrid = sender as ALROREXDataGrid;
                Debug.Assert(alrorexDataGrid != null);
                bool newValue = (bool)e.NewValue;
                if (newValue)
                {
                    // Each qualifying column contributes one FilterCell child to the row, in the
                    // order of the Columns collection.
                    FrameworkElementFactory filterRow = new FrameworkElementFactory(typeof(ALROREXFilterRow));
                    foreach (ColumnBase item in alrorexDataGrid.Columns)
                    {
                        // Columns without a field name, or with a generated AutoField name, get no
                        // filter cell.
                        if (!string.IsNullOrEmpty(item.FieldName) && !item.FieldName.StartsWith("AutoField"))
                        {
                            FrameworkElementFactory cell = new FrameworkElementFactory(typeof(FilterCell));
                            // A BColumn may bring its own filter editor template; any other column
                            // leaves the cell's default editor.
                            DataTemplate filterEditorTemplate = item is BColumn ? ((BColumn)item).FilterEditorTemplate : null;
                            if (filterEditorTemplate != null)
                            {
                                cell.SetValue(FilterCell.FilterEditorTemplateProperty, filterEditorTemplate);
                            }

                            // The column's field name is stored on the cell through
                            // CellHelper.FileNameSupportProperty so the cell can tell which field
                            // it filters.
                            cell.SetValue(CellHelper.FileNameSupportProperty, item.FieldName);
                            filterRow.AppendChild(cell);
                        }
                    }
                    DataTemplate dataTemplate = new DataTemplate(typeof(ALROREXFilterRow))
                    {
                        VisualTree = filterRow
                    };
                    alrorexDataGrid.filterRowTemplate = dataTemplate;
                    alrorexDataGrid.FixedHeaders.Add(alrorexDataGrid.filterRowTemplate);
                }
                else
                {
                    // When no template was ever added, filterRowTemplate is null and Remove finds
                    // nothing to take out.
                    alrorexDataGrid.FixedHeaders.Remove(alrorexDataGrid.filterRowTemplate);
                    alrorexDataGrid.filterRowTemplate = null;
                }
            }
        }

        /// <summary>
        /// Negates a boolean in both directions, for example true becomes false and false becomes
        /// true.
        /// </summary>
        private class IsEdit2ReadOnlyConverter : IValueConverter
        {
            public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
            {
                bool oldValue = (bool)value;
                return !oldValue;
            }

            public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
            {
                bool oldValue = (bool)value;
                return !oldValue;
            }
        }
        /// <summary>
        /// Expects three values in order: insertion row position, AllowNew and ReadOnly. The
        /// converter parameter is the position this row template stands for.
        /// </summary>
        private class VisibilityInsertionRow_MultiValueConverter : IMultiValueConverter
        {
            public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
            {
                InsertionRowPositionEnum insertionRowPositionEnum = (InsertionRowPositionEnum)values[0];
                bool allowNew = (bool)values[1];
                bool readOnly = (bool)values[2];

                // Visible only when the grid's position equals this template's position, new items
                // are allowed and the grid is not read-only. Example: position Headers with
                // AllowNew true and ReadOnly false shows only the Headers row, while the other
                // three collapse.
                return (insertionRowPositionEnum == (InsertionRowPositionEnum)parameter && allowNew && !readOnly)
                    ? Visibility.Visible
                    : Visibility.Collapsed;
            }

            public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
            {
                throw new NotSupportedException();
            }
        }
        private class DeleteTriggerMultiConverter : IMultiValueConverter
        {
            public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
            {
                bool isDeleteCommandEnabled = false;
                // Anything other than exactly two values leaves the command disabled.
                if (values != null && values.Length == 2)
                {
                    bool readOnly = (bool)values[0];
                    bool allowDelete = (bool)values[1];
                    // ReadOnly overrides AllowDelete: ReadOnly true and AllowDelete true still
                    // yield false.
                    isDeleteCommandEnabled = readOnly ? false : allowDelete;
                }

                return isDeleteCommandEnabled;
            }

            public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
            {
                throw new NotSupportedException();
            }
        }
        private class CellEditorDisplayConditionsConverter : IValueConverter
        {
            public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
            {
                // True shows editors only while the row is being edited; false also shows them
                // while the mouse is over the row.
                return (bool)value ? CellEditorDisplayConditions.RowIsBeingEdited : (CellEditorDisplayConditions.RowIsBeingEdited | CellEditorDisplayConditions.MouseOverRow);
            }

            public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
            {
                throw new NotSupportedException();
            }
        }
        private class ShowStatisticConverter : IValueConverter
        {
            public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
            {
                Visibility visibility = Visibility.Collapsed;
                // DependencyProperty.UnsetValue arrives while the source has no value yet, and
                // maps to Collapsed before the boolean cast is attempted.
                if (value != DependencyProperty.UnsetValue)
                {
                    visibility = (bool)value ? Visibility.Visible : Visibility.Collapsed;
                }
                return visibility;
            }

            public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
            {
                throw new NotSupportedException();
            }
        }

        #endregion

        #region public ColumnManagerRow ColumnManagerRow

        /// <summary>
        /// Looked up in the visual tree on every read, so it returns null until the view template
        /// is applied and the row has been created.
        /// </summary>
        public ALROREXColumnManagerRow ColumnManagerRow
        {
            get
            {
                return this.GetVisualOfType<ALROREXColumnManagerRow>().FirstOrDefault();
            }
        }

        public event EventHandler ColumnManagerRowLoaded;
        protected void OnColumnManagerRowLoaded()
        {
            if (ColumnManagerRowLoaded != null) ColumnManagerRowLoaded(this, new EventArgs());
        }
        /// <summary>
        /// The manager row is added to the view's FixedHeaders as a template. The actual row only
        /// exists once the view instantiates that template.
        /// </summary>
        private void CreateColumnManagerRow()
        {
            FrameworkElementFactory columnManagerRow = new FrameworkElementFactory(typeof(ALROREXColumnManagerRow));
            // Name is read now, while the view is being created, so the row's name reflects
            // whatever Name is at that point.
            columnManagerRow.SetValue(FrameworkElement.NameProperty, string.Format("{0}_{1}", Name, "ManagerRow"));
            columnManagerRow.AddHandler(FrameworkElement.LoadedEvent, new RoutedEventHandler(
                    (sender, e) =>
                    {
                        ALROREXColumnManagerRow cmr = sender as ALROREXColumnManagerRow;
                        // Applies the current filter mode when the row loads, which covers a
                        // FilterMode that was set before the row existed.
                        cmr.AllowAutoFilter = FilterMode == FilterEnum.AutoFilter;
                    }));

            DefaultView.FixedHeaders.Add(new DataTemplate() { VisualTree = columnManagerRow });
        }

        #endregion

        #region public ALROREXInsertionRow InsertionRow

        private event EventHandler _InitializedInsertionRow;
        public event EventHandler InitializedInsertionRow { add { _InitializedInsertionRow += value; } remove { _InitializedInsertionRow -= value; } }
        /// <summary>
        /// The sender passed to handlers is the insertion row at the current position, found by a
        /// visual tree search, and it is null when that row is not in the tree.
        /// </summary>
        internal virtual void OnInitializedInsertionRow()
        {
            if (_InitializedInsertionRow != null) _InitializedInsertionRow(InsertionRow, new EventArgs());
        }

        private event EventHandler _InitializedAnyInsertionRows;
        public event EventHandler InitializedAnyInsertionRows { add { _InitializedAnyInsertionRows += value; } remove { _InitializedAnyInsertionRows -= value; } }
        /// <summary>
        /// The sender is whichever insertion row reports initialization, passed in by the caller.
        /// </summary>
        internal virtual void OnInitializedAnyInsertionRows(InsertionRow insertionRow)
        {
            if (_InitializedAnyInsertionRows != null) _InitializedAnyInsertionRows(insertionRow, new EventArgs());
        }

        #endregion

        #region Columns And View

        #region public TableView DefaultView
        /// <summary>
        /// Built lazily on first read. _DefaultView is assigned before the header and footer
        /// creators run, because those creators read DefaultView again and would otherwise start a
        /// second build.
        /// </summary>
        public TableView DefaultView
        {
            get
            {
                if (_DefaultView == null)
                {
                    _DefaultView = new TableView();
                    // Once the view is initialized, these bindings make the grid's own
                    // ColumnStretchMode, AllowColumnChooser and ShowFixedColumnSplitter properties
                    // drive the view. The bindings then take over from any value set directly on
                    // the view.
                    _DefaultView.Initialized += delegate(object sender, EventArgs e)
                    {
                        TableView tableView = (TableView)sender;
                        tableView.SetBinding(TableView.ColumnStretchModeProperty, new Binding()
                        {
                            Source = this,
                            Path = new PropertyPath(ColumnStretchModeProperty.Name)
                        });
                        tableView.SetBinding(UIViewBase.AllowColumnChooserProperty, new Binding()
                        {
                            Source = this,
                            Path = new PropertyPath(AllowColumnChooserProperty.Name)
                        });
                        tableView.SetBinding(TableView.ShowFixedColumnSplitterProperty, new Binding()
                        {
                            Source = this,
                            Path = new PropertyPath(ShowFixedColumnSplitterProperty.Name)
                        });
                    };
                    // The built-in headers and footers are turned off, so only the templates added
                    // below appear.
                    _DefaultView.UseDefaultHeadersFooters = false;
                    // Creation order sets the order in FixedHeaders: group-by panel, then column
                    // manager row, then the FixedHeaders insertion row.
                    CreateGroupByControl();
                    CreateColumnManagerRow();
                    CreateALROREXInsertionRow();
                    // At construction the column collection is empty, so this call adds no stat
                    // row. ALROREXDataGrid_Loaded calls it again once columns exist.
                    CreateALROREXStatRow();

                    _DefaultView.ColumnStretchMode = ColumnStretchMode.Last;
                    _DefaultView.ShowRowSelectorPane = true;
                    // Sets the grid property to true, overriding the false registered as its
                    // default.
                    AllowColumnChooser = true;
                }

                return _DefaultView;
            }
        }
        private TableView _DefaultView;
        #endregion

        #region public ColumnStretchMode ColumnStretchMode

        public ColumnStretchMode ColumnStretchMode
        {
            get { return (ColumnStretchMode)GetValue(ColumnStretchModeProperty); }
            set { SetValue(ColumnStretchModeProperty, value); }
        }
        /// <summary>
        /// The grid property is bound to the view in DefaultView's Initialized handler. Its
        /// callback only keeps the menu check mark in step.
        /// </summary>
        public static readonly DependencyProperty ColumnStretchModeProperty = DependencyProperty.Register("ColumnStretchMode", typeof(ColumnStretchMode), typeof(ALROREXDataGrid), new UIPropertyMetadata(ColumnStretchMode.Last,
            delegate(DependencyObject sender, DependencyPropertyChangedEventArgs e)
            {
                ALROREXDataGrid alrorexDataGrid = (ALROREXDataGrid)sender;
                alrorexDataGrid.OnCheckColumnStretchMode(alrorexDataGrid.ColumnStretchMode);
            }));

        /// <summary>
        /// Only menu items that have already been built are checked. Any other ColumnStretchMode
        /// value throws.
        /// </summary>
        private void OnCheckColumnStretchMode(ColumnStretchMode columnStretchMode)
        {
            switch (columnStretchMode)
            {
                case ColumnStretchMode.None:
                    if (MenuItem_ColumnStretchMode_None != null) MenuItem_ColumnStretchMode_None.IsChecked = true;
                    break;
                case ColumnStretchMode.First:
                    if (MenuItem_ColumnStretchMode_First != null) MenuItem_ColumnStretchMode_First.IsChecked = true;
                    break;
                case ColumnStretchMode.Last:
                    if (MenuItem_ColumnStretchMode_Last != null) MenuItem_ColumnStretchMode_Last.IsChecked = true;
                    break;
                case ColumnStretchMode.All:
                    if (MenuItem_ColumnStretchMode_All != null) MenuItem_ColumnStretchMode_All.IsChecked = true;
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        #endregion

        #region public bool AllowColumnChooser

        public bool AllowColumnChooser { get { return (bool)GetValue(AllowColumnChooserProperty); } set { SetValue(AllowColumnChooserProperty, value); } }
        /// <summary>
        /// Registered as false, but DefaultView assigns true while building the view, so grids
        /// normally start with the column chooser allowed.
        /// </summary>
        public static readonly DependencyProperty AllowColumnChooserProperty = DependencyProperty.Register("AllowColumnChooser", typeof(bool), typeof(ALROREXDataGrid), new UIPropertyMetadata(false));

        #endregion

        #region public bool ShowFixedColumnSplitter

        public bool ShowFixedColumnSplitter { get { return (bool)GetValue(ShowFixedColumnSplitterProperty); } set { SetValue(ShowFixedColumnSplitterProperty, value); } }
        public static readonly DependencyProperty ShowFixedColumnSplitterProperty =
            DependencyProperty.Register("ShowFixedColumnSplitter", typeof(bool), typeof(ALROREXDataGrid), new UIPropertyMetadata(
                false,
                delegate(DependencyObject sender, DependencyPropertyChangedEventArgs e)
                {
                    ALROREXDataGrid alrorexDataGrid = sender as ALROREXDataGrid;
                    if (alrorexDataGrid != null && alrorexDataGrid.MenuItem_ShowFixedColumnSplitter != null) alrorexDataGrid.MenuItem_ShowFixedColumnSplitter.IsChecked = (bool)e.NewValue;
                }));

        #endregion

        #region public bool AllowNew

        public bool AllowNew
        {
            get { return (bool)GetValue(AllowNewProperty); }
            set { SetValue(AllowNewProperty, value); }
        }

        public static readonly DependencyProperty AllowNewProperty =
            DependencyProperty.Register("AllowNew", typeof(bool), typeof(ALROREXDataGrid), new UIPropertyMetadata(
                false,
                delegate(DependencyObject sender, DependencyPropertyChangedEventArgs e)
                {

                }));

        #endregion

        #region public bool AllowDelete

        public bool AllowDelete
        {
            get { return (bool)GetValue(AllowDeleteProperty); }
            set { SetValue(AllowDeleteProperty, value); }
        }
        public static readonly DependencyProperty AllowDeleteProperty = DependencyProperty.Register("AllowDelete", typeof(bool), typeof(ALROREXDataGrid), new UIPropertyMetadata(false));

        #endregion

        #region public InsertionRowPositionEnum InsertionRowPosition

        /// <summary>
        /// Selects which of the four prebuilt insertion rows is visible. Changing it only flips
        /// their visibility through the multi-binding; no row is rebuilt.
        /// </summary>
        public InsertionRowPositionEnum InsertionRowPosition
        {
            get { return (InsertionRowPositionEnum)GetValue(InsertionRowPositionProperty); }
            set { SetValue(InsertionRowPositionProperty, value); }
        }

        public static readonly DependencyProperty InsertionRowPositionProperty =
            DependencyProperty.Register("InsertionRowPosition", typeof(InsertionRowPositionEnum), typeof(ALROREXDataGrid), new UIPropertyMetadata(InsertionRowPositionEnum.FixedHeaders));

        /// <summary>
        /// Maps the current position to the matching template collection of the view. A value
        /// outside the four cases throws.
        /// </summary>
        private ObservableCollection<DataTemplate> CurrentInsertRowContainer
        {
            get
            {
                switch (InsertionRowPosition)
                {
                    case InsertionRowPositionEnum.FixedHeaders:
                        return DefaultView.FixedHeaders;
                    case InsertionRowPositionEnum.Headers:
                        return DefaultView.Headers;
                    case InsertionRowPositionEnum.FixedFooters:
                        return DefaultView.FixedFooters;
                    case InsertionRowPositionEnum.Footers:
                        return DefaultView.Footers;
                    default:
                        throw new Exception("Error!");
                }
            }
        }
        /// <summary>
        /// Searches the visual tree for the insertion row whose Name matches the current position.
        /// It is null until the view has generated its headers and footers.
        /// </summary>
        public ALROREXInsertionRow InsertionRow
        {
            get
            {
                return GetInsertionRow(this, InsertionRowPosition);
            }
        }

        /// <summary>
        /// The setter appends the given templates to the view's collection rather than replacing
        /// it, so the built-in templates stay. The same holds for Headers, FixedFooters and
        /// Footers.
        /// </summary>
        public ObservableCollection<DataTemplate> FixedHeaders
        {
            get { return DefaultView.FixedHeaders; }
            set
            {
                foreach (DataTemplate dataTemplate in value) DefaultView.FixedHeaders.Add(dataTemplate);
            }
        }

        public ObservableCollection<DataTemplate> Headers
        {
            get { return DefaultView.Headers; }
            set
            {
                foreach (DataTemplate dataTemplate in value) DefaultView.Headers.Add(dataTemplate);
            }
        }

        public ObservableCollection<DataTemplate> FixedFooters
        {
            get { return DefaultView.FixedFooters; }
            set
            {
                foreach (DataTemplate dataTemplate in value) DefaultView.FixedFooters.Add(dataTemplate);
            }
        }

        public ObservableCollection<DataTemplate> Footers
        {
            get { return DefaultView.Footers; }
            set
            {
                foreach (DataTemplate dataTemplate in value) DefaultView.Footers.Add(dataTemplate);
            }
        }

        /// <summary>
        /// One insertion row is created for each position. Each row's name is its position text,
        /// which is how GetInsertionRow later finds it.
        /// </summary>
        private void CreateALROREXInsertionRow()
        {
            AddInsertRowTemplate(this.FixedHeaders, this, InsertionRowPositionEnum.FixedHeaders);
            AddInsertRowTemplate(this.Headers, this, InsertionRowPositionEnum.Headers);
            AddInsertRowTemplate(this.FixedFooters, this, InsertionRowPositionEnum.FixedFooters);
            AddInsertRowTemplate(this.Footers, this, InsertionRowPositionEnum.Footers);
        }

        private static void AddInsertRowTemplate(ObservableCollection<DataTemplate> templates, ALROREXDataGrid alrorexDataGrid, InsertionRowPositionEnum insertionRowPosition)
        {
            templates.Add(CreateInsertionRowTemplate(alrorexDataGrid, insertionRowPosition, insertionRowPosition.ToString()));
        }

        private static DataTemplate CreateInsertionRowTemplate(ALROREXDataGrid alrorexDataGird, InsertionRowPositionEnum insertionRowPosition, string name)
        {
            // The precomposed template receives the position name; the template's root element is
            // then tagged with its position.
            DataTemplate dataTemplate = ALROREXPrecomposedTemplate.CreateInsertRowTemplate(name);
            dataTemplate.VisualTree.SetValue(ALROREXInsertionRow.InsertionRowPositionProperty, insertionRowPosition);

            // Visibility is recomputed from InsertionRowPosition, AllowNew and ReadOnly, with this
            // template's position as the converter parameter.
            MultiBinding multiBinding = new MultiBinding()
            {
                Converter = new VisibilityInsertionRow_MultiValueConverter(),
                ConverterParameter = insertionRowPosition,
            };

            multiBinding.Bindings.Add(new Binding(InsertionRowPositionProperty.Name)
            {
                Source = alrorexDataGird,
                Mode = BindingMode.OneWay
            });

            multiBinding.Bindings.Add(new Binding(AllowNewProperty.Name)
            {
                Source = alrorexDataGird,
                Mode = BindingMode.OneWay
            });

            multiBinding.Bindings.Add(new Binding(ReadOnlyProperty.Name)
            {
                Source = alrorexDataGird,
                Mode = BindingMode.OneWay
            });
            dataTemplate.VisualTree.SetBinding(VisibilityProperty, multiBinding);

            return dataTemplate;
        }

        /// <summary>
        /// Collects every insertion row below the given element and returns the first whose Name
        /// equals the position text, or null when none matches.
        /// </summary>
        public static ALROREXInsertionRow GetInsertionRow(DependencyObject dependencyObject, InsertionRowPositionEnum insertRowPosition)
        {
            IList<ALROREXInsertionRow> insertionRows;
            insertionRows = GetInsertionRows(dependencyObject).ToList();
            return insertionRows.Count > 0 ? insertionRows.Where(ir => ir.Name.Equals(insertRowPosition.ToString())).FirstOrDefault() : null;
        }

        public static IEnumerable<ALROREXInsertionRow> GetInsertionRows(DependencyObject dependencyObject)
        {
            return dependencyObject.GetVisualOfType<ALROREXInsertionRow>().ToArray();
        }

        public enum InsertionRowPositionEnum
        {
            FixedHeaders,
            Headers,
            FixedFooters,
            Footers,
        }

        #endregion

        #region public ALROREXStatRow ALROREXStatRow

        /// <summary>
        /// Matches on the name set when the stat row was built. If Name changes after the row is
        /// created, this lookup no longer finds it.
        /// </summary>
        public ALROREXStatRow ALROREXStatRow
        {
            get
            {
                return this.GetVisualOfType<ALROREXStatRow>().Where(sr => sr.Name.Equals(string.Format("{0}_{1}", Name, "ALROREXStatRow"))).FirstOrDefault();
            }
        }

        /// <summary>
        /// Each call first removes the previous stat row template, so repeated calls replace the
        /// row instead of stacking copies in FixedFooters.
        /// </summary>
        internal void CreateALROREXStatRow()
        {
            DefaultView.FixedFooters.Remove(DataTemplateStatRow);
            List<BColumn> bColumns = Columns.Where(c => c is BColumn && !((BColumn)c).IsAutoGenField).Cast<BColumn>().ToList();
            if (bColumns.Count > 0)
            {
                FactoryStatRow = new FrameworkElementFactory(typeof(ALROREXStatRow));
                FactoryStatRow.SetValue(FrameworkElement.NameProperty, string.Format("{0}_{1}", Name, "ALROREXStatRow"));
                // The row's visibility follows ShowStatisticRow through ShowStatisticConverter, so
                // hiding it needs no rebuild.
                FactoryStatRow.SetBinding(FrameworkElement.VisibilityProperty, new Binding()
            {
                Source = this,
                Path = new PropertyPath(ShowStatisticRowProperty.Name),
                Converter = new ShowStatisticConverter()
            });
                foreach (BColumn bColumn in bColumns)
                {
                    // Each column adds its own statistic cells to the row factory, using the
                    // functions from DataViewSource.StatFunctions.
                    bColumn.CreateStatistic(FactoryStatRow, DataViewSource.StatFunctions);
                }

                DataTemplateStatRow = new DataTemplate(typeof(ALROREXStatRow)) { VisualTree = FactoryStatRow };
                DefaultView.FixedFooters.Add(DataTemplateStatRow);
            }
        }

        public bool ShowStatisticRow
        {
            get { return (bool)GetValue(ShowStatisticRowProperty); }
            set { SetValue(ShowStatisticRowProperty, value); }
        }

        /// <summary>
        /// Turning the row on rebuilds it from the current columns. Turning it off relies only on
        /// the visibility binding and leaves the template in place.
        /// </summary>
        public static readonly DependencyProperty ShowStatisticRowProperty =
            DependencyProperty.Register("ShowStatisticRow", typeof(bool), typeof(ALROREXDataGrid), new UIPropertyMetadata(
                true,
                delegate(DependencyObject sender, DependencyPropertyChangedEventArgs e)
                {
                    ALROREXDataGrid alrorexDataGrid = (ALROREXDataGrid)sender;
                    if ((bool)e.NewValue) alrorexDataGrid.CreateALROREXStatRow();
                    if (alrorexDataGrid.MenuItem_ShowStatisticRow != null) alrorexDataGrid.MenuItem_ShowStatisticRow.IsChecked = alrorexDataGrid.ShowStatisticRow;
                }));
        #endregion

        #region public GroupByControl GroupByControl

        /// <summary>
        /// Assigned when the group-by panel loads. Each new value has its Visibility bound to the
        /// grid's GroupByVisibility property.
        /// </summary>
        public GroupByControl GroupByControl
        {
            get { return _GroupByControl; }
            protected set
            {
                if (_GroupByControl != value)
                {
                    _GroupByControl = value;
                    if (value != null) _GroupByControl.SetBinding(VisibilityProperty, new Binding(GroupByVisibilityProperty.Name)
                    {
                        Source = this,
                    });
                }
            }
        }

        public Visibility GroupByControlVisibility
        {
            get { return (Visibility)GetValue(GroupByVisibilityProperty); }
            set { SetValue(GroupByVisibilityProperty, value); }
        }
        public static readonly DependencyProperty GroupByVisibilityProperty = DependencyProperty.Register("GroupByVisibility", typeof(Visibility), typeof(ALROREXDataGrid), new UIPropertyMetadata(Visibility.Collapsed, delegate(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            ALROREXDataGrid alrorexDataGrid = sender as ALROREXDataGrid;
            if (alrorexDataGrid.MenuItem_GroupByControl != null) alrorexDataGrid.MenuItem_GroupByControl.IsChecked = alrorexDataGrid.GroupByControlVisibility == Visibility.Visible;
        }));
        private GroupByControl _GroupByControl = null;
        /// <summary>
        /// The panel is created from a template in FixedHeaders. The Loaded handler captures the
        /// actual instance into GroupByControl.
        /// </summary>
        private void CreateGroupByControl()
        {
            FrameworkElementFactory groupByControl = new FrameworkElementFactory(typeof(GroupByControl));
            groupByControl.SetValue(FrameworkElement.NameProperty, string.Format("{0}_{1}", Name, "GroupByControl"));
            groupByControl.AddHandler(FrameworkElement.LoadedEvent, new RoutedEventHandler(
                    delegate(object sender, RoutedEventArgs e)
                    {
                        // Loaded events raised by child elements are ignored; only the panel's own
                        // event stores it.
                        if (sender.Equals(e.OriginalSource))
                            GroupByControl = (GroupByControl)sender;
                    }));

            DefaultView.FixedHeaders.Add(new DataTemplate() { VisualTree = groupByControl });
        }

        #endregion

        #region public TableViewScrollViewer ScrollViewer

        /// <summary>
        /// Set from OnRender, which looks the scroll viewer up again on every render. The scroll
        /// bar setting is applied only when a different instance arrives.
        /// </summary>
        public TableViewScrollViewer ScrollViewer
        {
            get { return _ScrollViewer; }
            protected set
            {
                if (_ScrollViewer != value)
                {
                    _ScrollViewer = value;
                    if (_ScrollViewer != null)
                    {
                        _ScrollViewer.VerticalScrollBarVisibility = ScrollBarVisibility.Auto;
                    }
                }
            }
        }

        private TableViewScrollViewer _ScrollViewer;
        #endregion

        #region public DataGridCollectionViewSource DataViewSource
        /// <summary>
        /// Created on first access, which happens in the constructor through the ItemsSource
        /// binding. The hook that validates source changes is registered right after creation.
        /// </summary>
        public DataGridCollectionViewSource DataViewSource
        {
            get
            {
                if (dataViewSource == null)
                {
                    dataViewSource = new DataGridCollectionViewSource();
                    RegisterSourceChanged();
                    // Column auto-filters on this source are combined with And, so a row must
                    // satisfy every active column filter.
                    dataViewSource.AutoFilterMode = AutoFilterMode.And;
                }
                return dataViewSource;
            }
        }

        /// <summary>
        /// Installs the shared coerce callback on the Source property descriptor if none is set
        /// yet, then adds this grid's handler to the static event once. The invocation list check
        /// keeps repeated Loaded events from adding duplicate handlers.
        /// </summary>
        private void RegisterSourceChanged()
        {
            DependencyPropertyDescriptor dependencyPropertyDescriptor = DependencyPropertyDescriptor.FromProperty(DataGridCollectionViewSource.SourceProperty, dataViewSource.GetType());
            if (dependencyPropertyDescriptor.DesignerCoerceValueCallback == null) dependencyPropertyDescriptor.DesignerCoerceValueCallback = _CoerceValueCallback_Source;
            if (_SourceChanged == null || !_SourceChanged.GetInvocationList().Contains(SourceChangedDelegate)) _SourceChanged += SourceChangedDelegate;
        }

        /// <summary>
        /// Takes this grid's handler out of the static event. The coerce callback stays installed
        /// for every grid.
        /// </summary>
        private void RemoveSourceChanged()
        {
            DependencyPropertyDescriptor dependencyPropertyDescriptor = DependencyPropertyDescriptor.FromProperty(DataGridCollectionViewSource.SourceProperty, dataViewSource.GetType());
            if (dependencyPropertyDescriptor.DesignerCoerceValueCallback == null) dependencyPropertyDescriptor.DesignerCoerceValueCallback = _CoerceValueCallback_Source;
            if (_SourceChanged != null && _SourceChanged.GetInvocationList().Contains(SourceChangedDelegate)) _SourceChanged -= SourceChangedDelegate;
        }
        /// <summary>
        /// Static, so every registered grid receives each Source coercion of every
        /// DataGridCollectionViewSource. OnSourceChanged filters by sender. While registered, the
        /// static event holds a reference to this grid.
        /// </summary>
        private static EventHandler<CancelEventArgs<object>> _SourceChanged;
        private static CoerceValueCallback _coerceValueCallback_Source;

        /// <summary>
        /// Built once. The callback raises the static event with the incoming value, and a handler
        /// that sets Cancel turns the coerced Source into null.
        /// </summary>
        private static CoerceValueCallback _CoerceValueCallback_Source
        {
            get
            {
                if (_coerceValueCallback_Source == null)
                {
                    _coerceValueCallback_Source = new CoerceValueCallback(delegate(DependencyObject sender, object value)
                    {
                        CancelEventArgs<object> cancelEventArgs = new CancelEventArgs<object>(value, false);
                        if (_SourceChanged != null) _SourceChanged(sender, cancelEventArgs);
                        return cancelEventArgs.Cancel ? null : cancelEventArgs.Data;
                    });
                }
                return _coerceValueCallback_Source;
            }
        }
        private EventHandler<CancelEventArgs<object>> sourceChangedDelegate;

        /// <summary>
        /// Only reacts to coercion of this grid's own view source. Other grids' sources pass
        /// through untouched.
        /// </summary>
        private void OnSourceChanged(object sender, CancelEventArgs<object> e)
        {
            if (dataViewSource == sender)
            {
                IList<string> existedItemPropertiesFails = CheckExistedItemProperties();
                if (existedItemPropertiesFails != null && existedItemPropertiesFails.Count > 0)
                {
                    // Cancelling makes the coerced Source null, so the grid shows no data instead
                    // of binding to items whose configured paths do not resolve.
                    e.Cancel = true;
                    StringBuilder message = new StringBuilder(string.Empty);
                    message.AppendLine("Các field cấu hình không hợp lệ:");
                    foreach (string failName in existedItemPropertiesFails)
                    {
                        message.AppendLine(failName);
                    }
                    // The message lists one failing item property name per line below its heading
                    // line.
                    MessageBox.Show(message.ToString(), "ALROREXDatagrid", MessageBoxButton.OK, MessageBoxImage.Hand);
                }
            }
        }

        /// <summary>
        /// Cached so that the same delegate instance is added and removed, which the invocation
        /// list checks in RegisterSourceChanged and RemoveSourceChanged depend on.
        /// </summary>
        private EventHandler<CancelEventArgs<object>> SourceChangedDelegate
        {
            get
            {
                if (sourceChangedDelegate == null)
                    sourceChangedDelegate = new EventHandler<CancelEventArgs<object>>(OnSourceChanged);
                return sourceChangedDelegate;
            }
        }
        private DataGridCollectionViewSource dataViewSource = null;
        #endregion

        #region CreationCommands
        /// <summary>
        /// Builds the new item from the single generic argument of the source type. Example: a List
        /// of Order creates a new Order through its parameterless constructor, and Activator throws
        /// if there is none. Setting Handled makes the grid use this item.
        /// </summary>
        private void DataViewSource_CreatingNewItem(object sender, DataGridCreatingNewItemEventArgs e)
        {
            Debug.Assert(DataViewSource.Source != null);
            IEnumerable enSource = DataViewSource.Source as IEnumerable;
            Debug.Assert(enSource != null);
            Type enSourceType = enSource.GetType();
            bool isGenericType = enSourceType.IsGenericType;
            Debug.Assert(isGenericType);
            Type[] genericArgTypes = enSourceType.GetGenericArguments();
            Debug.Assert(genericArgTypes.Length == 1);
            Type itemType = genericArgTypes[0];
            Debug.Assert(itemType != null);

            e.NewItem = Activator.CreateInstance(itemType);
            e.Handled = true;
        }

        private void DataViewSource_NewItemCreated(object sender, DataGridItemEventArgs e)
        {
        }

        private void DataViewSource_InitializingNewItem(object sender, DataGridItemEventArgs e)
        {
        }

        /// <summary>
        /// The committed item is appended to the source list. Example: with three items already
        /// present, the new item gets Index 2 and NewCount becomes 4.
        /// </summary>
        private void DataViewSource_CommittingNewItem(object sender, DataGridCommittingNewItemEventArgs e)
        {
            IList insertableSource = DataViewSource.Source as IList;

            insertableSource.Add(e.Item);

            e.Index = insertableSource.Count - 1; //index of the new item -> at the end of the list 
            e.NewCount = insertableSource.Count;

            e.Handled = true;
        }

        private void DataViewSource_NewItemCommitted(object sender, DataGridItemEventArgs e)
        {
        }

        /// <summary>
        /// Takes the cancelled item back out of the source list and marks the event handled.
        /// </summary>
        private void DataViewSource_CancelingNewItem(object sender, DataGridItemHandledEventArgs e)
        {
            IList insertableSource = DataViewSource.Source as IList;
            insertableSource.Remove(e.Item);
            e.Handled = true;
        }

        private void DataViewSource_NewItemCanceled(object sender, DataGridItemEventArgs e)
        {
        }

        #endregion

        private FrameworkElementFactory FactoryStatRow = null;
        private DataTemplate DataTemplateStatRow = null;
        #endregion //Columns And View

        #region Deleting

        /// <summary>
        /// Created on first use and reused for every later delete confirmation.
        /// </summary>
        public DeleteMessageBoxInfo DeleteMessageBoxInfo
        {
            get
            {
                if (deleteMessageBoxInfo == null)
                    deleteMessageBoxInfo = new DeleteMessageBoxInfo();
                return deleteMessageBoxInfo;
            }
        }
        private DeleteMessageBoxInfo deleteMessageBoxInfo;
        #endregion

        #region Deleting Events

        /// <summary>
        /// With AllowDelete false the deletion is cancelled without asking. Otherwise the
        /// confirmation box is shown with SelectedItem as its data, and any answer other than Yes
        /// cancels.
        /// </summary>
        private void ALROREXDataGrid_DeletingSelectedItems(object sender, CancelRoutedEventArgs e)
        {
            Debug.Assert(!ReadOnly);
            if (!AllowDelete)
            {
                e.Cancel = true;
            }
            else
            {
                Debug.Assert(DeleteMessageBoxInfo != null);
                // Only SelectedItem is passed to the box, even when several rows are selected.
                DeleteMessageBoxInfo.Data = SelectedItem;
                DeleteMessageBoxInfo.Show();
                e.Cancel = DeleteMessageBoxInfo.Result == MessageBoxResult.Yes ? false : true;
            }
        }

        /// <summary>
        /// When the view source has no Source, the list bound as ItemsSource is expected to hold
        /// the items instead.
        /// </summary>
        private void DataViewSource_RemovingItem(object sender, DataGridRemovingItemEventArgs e)
        {
            Debug.Assert(Items.Count > 0 && 0 <= e.Index && e.Index < Items.Count);
            IList removableSource = null;
            if (DataViewSource.Source == null)
            {
                Debug.Assert(ItemsSource != null && ItemsSource is IList);
                removableSource = ItemsSource as IList;
            }
            else removableSource = DataViewSource.Source as IList;
            Debug.Assert(removableSource != null);

            // Refreshing rebuilds the grid's view from the current source after a removal is
            // reported.
            Items.Refresh();
        }

        #endregion

        #region public bool IsCheckExistedItemProperties

        /// <summary>
        /// Defaults to true. When false, CheckExistedItemProperties returns null and no source is
        /// ever rejected.
        /// </summary>
        public bool IsCheckExistedItemProperties
        {
            get { return (bool)GetValue(IsCheckExistedItemPropertiesProperty); }
            set { SetValue(IsCheckExistedItemPropertiesProperty, value); }
        }
        public static readonly DependencyProperty IsCheckExistedItemPropertiesProperty =
            DependencyProperty.Register("IsCheckExistedItemProperties", typeof(bool), typeof(ALROREXDataGrid), new UIPropertyMetadata(true));

        /// <summary>
        /// Checks each declared item property whose DataType is unset by resolving its dotted path
        /// on the source element type. Unresolved paths are returned by name, and resolved ones get
        /// their DataType filled in. Properties that already carry a DataType are not checked.
        /// </summary>
        private IList<string> OnCheckExistedItemProperties()
        {
            List<string> invalidItemProperties = new List<string>();

            // With no source there is nothing to check, so the empty list lets the change pass.
            if (DataViewSource.Source == null) return invalidItemProperties;

            Type sourceElementType = GetElementType(DataViewSource.Source as IEnumerable);

            foreach (DataGridItemPropertyBase item in DataViewSource.ItemProperties)
            {
                PropertyInfo propertyInfo = CheckPathInType(sourceElementType, item.Name);
                if (item.DataType == null)
                {
                    if (propertyInfo == null)
                        invalidItemProperties.Add(item.Name);
                    else
                    {
                        // Filling in DataType means this property is skipped on later checks, even
                        // if the next source has a different element type.
                        item.DataType = propertyInfo.PropertyType;
                    }
                }

            }
            return invalidItemProperties;
        }

        private IList<string> CheckExistedItemProperties()
        {
            if (IsCheckExistedItemProperties) return OnCheckExistedItemProperties();
            else return null;
        }

        /// <summary>
        /// Arrays give their element type, and generic types give their first type argument. For
        /// example, a List of Order gives Order, while a Dictionary gives its key type. Any other
        /// enumerable throws ArgumentOutOfRangeException.
        /// </summary>
        private static Type GetElementType(IEnumerable source)
        {
            if (source == null) return null;
            Type type = null;
            Type eSourceType = source.GetType();
            if (eSourceType.IsArray)
            {
                type = eSourceType.GetElementType();
            }
            else if (eSourceType.IsGenericType)
            {
                type = eSourceType.GetGenericArguments().First();
            }
            else
            {
                throw new ArgumentOutOfRangeException("!!!");
            }

            return type;
        }

        /// <summary>
        /// Walks a dotted path one segment at a time. Example: "Customer.Name" looks up Customer on
        /// the type, then Name on Customer's property type, and returns the PropertyInfo for Name.
        /// A missing segment returns null, and an empty path also returns null.
        /// </summary>
        public static PropertyInfo CheckPathInType(Type type, string path)
        {
            // Empty segments are dropped, so "A..B" is read as A then B.
            string[] propertyItems = path.Split(new char[] { '.' }, StringSplitOptions.RemoveEmptyEntries);
            PropertyInfo result = null;
            Type t = type;
            foreach (string item in propertyItems)
            {
                result = t.GetProperty(item);
                if (result == null)
                {
                    break;
                }
                t = result.PropertyType;
            }
            return result;
        }

        #endregion //public bool IsCheckExistedItemProperties

        #region ContextMenu
        #region public bool ShowDefaultContextMenu

        /// <summary>
        /// True attaches the lazily built default menu as ContextMenu; false removes any
        /// ContextMenu.
        /// </summary>
        public bool ShowDefaultContextMenu
        {
            get { return (bool)GetValue(ShowDefaultContextMenuProperty); }
            set { SetValue(ShowDefaultContextMenuProperty, value); }
        }
        public static readonly DependencyProperty ShowDefaultContextMenuProperty =
            DependencyProperty.Register("ShowDefaultContextMenu", typeof(bool), typeof(ALROREXDataGrid), new UIPropertyMetadata(
                true,
                OnShowDefaultContextMenuChanged));
        #endregion

        #region private ContextMenu DefaultContextMenu

        /// <summary>
        /// Built once on first use. Each toggle reads its initial check state from the current
        /// property values, and the property callbacks keep the states in step afterwards.
        /// </summary>
        private ContextMenu DefaultContextMenu
        {
            get
            {
                if (defaultContextMenu == null)
                {
                    defaultContextMenu = new ContextMenu();
                    CreateGroupByControlMenu();
                    CreateAutoNumberMenu();
                    CreateShowStatisticRowMenu();
                    CreateFilterSectionMenu();
                    CreateIsAutoFittedWidthMenu();
                    CreateColumnStretchModeSectionMenu();
                    CreateShowFixedColumnSplitter();

                    // The menu order is group-by, auto number, statistic row, filter submenu,
                    // auto-fit, stretch mode submenu, fixed column splitter.
                    defaultContextMenu.Items.Add(MenuItem_GroupByControl);
                    defaultContextMenu.Items.Add(MenuItem_AutoNumberColumn);
                    defaultContextMenu.Items.Add(MenuItem_ShowStatisticRow);
                    defaultContextMenu.Items.Add(MenuItem_FilterSection);
                    defaultContextMenu.Items.Add(MenuItem_IsAutoFittedWidth);
                    defaultContextMenu.Items.Add(MenuItem_ColumnStretchModeSection);
                    defaultContextMenu.Items.Add(MenuItem_ShowFixedColumnSplitter);
                }
                return defaultContextMenu;
            }
            set { defaultContextMenu = value; }
        }
        private ContextMenu defaultContextMenu = null;
        #endregion

        #region private void CreateGroupByControlMenu()

        private MenuItem MenuItem_GroupByControl;

        /// <summary>
        /// Starts checked when the group-by panel is visible. Its click handler sets
        /// GroupByControlVisibility from the check state.
        /// </summary>
        private void CreateGroupByControlMenu()
        {
            MenuItem_GroupByControl = new MenuItem()
            {
                Name = "MenuItem_GroupByControl",
                Header = "Show GroupByControl",
                IsChecked = GroupByControlVisibility == Visibility.Visible,
                IsCheckable = true
            };
            MenuItem_GroupByControl.Click += MenuItem_GroupByControl_Click;
        }

        #endregion

        #region private void CreateAutoNumberMenu();

        private MenuItem MenuItem_AutoNumberColumn;

        private void CreateAutoNumberMenu()
        {
            MenuItem_AutoNumberColumn = new MenuItem()
            {
                Name = "MenuItem_AutoNumberColumn",
                Header = "Show AutoNumber Column",
                IsChecked = IsAutoNumberColumnVisible,
                IsCheckable = true
            };
            MenuItem_AutoNumberColumn.Click += MenuItem_AutoNumberColumn_Click;
        }

        #endregion

        #region private void CreateShowStatisticRowMenu()

        private MenuItem MenuItem_ShowStatisticRow;

        private void CreateShowStatisticRowMenu()
        {
            MenuItem_ShowStatisticRow = new MenuItem()
            {
                Name = "MenuItem_StatisticRow",
                Header = "Show Statistic Row",
                IsChecked = ShowStatisticRow,
                IsCheckable = true
            };
            MenuItem_ShowStatisticRow.Click += MenuItem_ShowStatisticRow_Click;
        }

        #endregion

        #region private void CreateFilterSectionMenu()

        private MenuItem MenuItem_FilterSection;
        private MenuItem MenuItem_FilterSection_FilterRow;
        private MenuItem MenuItem_FilterSection_AutoFilter;
        private MenuItem MenuItem_FilterSection_None;

        /// <summary>
        /// Builds the filter submenu with three checkable modes. Each click applies its mode only
        /// if the clicked item is checked afterwards.
        /// </summary>
        private void CreateFilterSectionMenu()
        {
            MenuItem_FilterSection = new MenuItem()
            {
                Name = "MenuItem_FilterSection",
                Header = "Filter",
            };

            MenuItem_FilterSection_None = new MenuItem()
            {
                Name = "MenuItem_FilterSection_None",
                Header = "None",
                IsCheckable = true
            };
            MenuItem_FilterSection_None.Click += delegate(object sender, RoutedEventArgs e)
                                                      {
                                                          if (MenuItem_FilterSection_None.IsChecked) FilterMode = FilterEnum.None;
                                                      };
            MenuItem_FilterSection.Items.Add(MenuItem_FilterSection_None);

            MenuItem_FilterSection_FilterRow = new MenuItem()
            {
                Name = "MenuItem_FilterSection_FilterRow",
                Header = "FilterRow",
                IsCheckable = true
            };
            MenuItem_FilterSection_FilterRow.Click += delegate(object sender, RoutedEventArgs e)
                                                      {
                                                          if (MenuItem_FilterSection_FilterRow.IsChecked) FilterMode = FilterEnum.FilterRow;
                                                      };
            MenuItem_FilterSection.Items.Add(MenuItem_FilterSection_FilterRow);

            MenuItem_FilterSection_AutoFilter = new MenuItem()
            {
                Name = "MenuItem_FilterSection_AutoFilter",
                Header = "Header Filter",
                IsCheckable = true
            };
            MenuItem_FilterSection_AutoFilter.Click += delegate(object sender, RoutedEventArgs e)
                                                      {
                                                          if (MenuItem_FilterSection_AutoFilter.IsChecked) FilterMode = FilterEnum.AutoFilter;
                                                      };
            MenuItem_FilterSection.Items.Add(MenuItem_FilterSection_AutoFilter);

            // The three filter items are handed together to RecusiveConstraintMenuItems.
            RecusiveConstraintMenuItems recusiveConstraintMenuItems = new RecusiveConstraintMenuItems(
                MenuItem_FilterSection_None,
                MenuItem_FilterSection_AutoFilter,
                MenuItem_FilterSection_FilterRow);
            // The initial check mark comes from the current FilterMode, since the item callbacks
            // only react to later changes.
            OnCheckMenuFromFilterMode(FilterMode);
        }

        #endregion

        #region private void CreateIsAutoFittedWidthMenu()

        private MenuItem MenuItem_IsAutoFittedWidth;

        private void CreateIsAutoFittedWidthMenu()
        {
            MenuItem_IsAutoFittedWidth = new MenuItem()
            {
                Name = "MenuItem_IsAutoFittedWidth",
                Header = "Is Auto Fitted Width",
                IsChecked = IsAutoFittedWidth,
                IsCheckable = true
            };
            MenuItem_IsAutoFittedWidth.Click += MenuItem_IsAutoFittedWidth_Click;
        }
        #endregion

        #region private void CreateColumnStretchModeSectionMenu()

        private MenuItem MenuItem_ColumnStretchModeSection;
        private MenuItem MenuItem_ColumnStretchMode_None;
        private MenuItem MenuItem_ColumnStretchMode_First;
        private MenuItem MenuItem_ColumnStretchMode_Last;
        private MenuItem MenuItem_ColumnStretchMode_All;

        /// <summary>
        /// The four stretch mode items are created without IsCheckable; the mode changes only when
        /// the clicked item is checked at click time.
        /// </summary>
        private void CreateColumnStretchModeSectionMenu()
        {
            MenuItem_ColumnStretchModeSection = new MenuItem()
                                                    {
                                                        Name = "MenuItem_ColumnStretchModeSection",
                                                        Header = "ColumnStretchMode",
                                                        IsCheckable = false
                                                    };

            MenuItem_ColumnStretchMode_None = new MenuItem()
                                                  {
                                                      Name = "MenuItem_ColumnStretchMode_None",
                                                      Header = ColumnStretchMode.None.ToString()
                                                  };
            MenuItem_ColumnStretchMode_None.Click += delegate(object sender, RoutedEventArgs e)
                                                     {
                                                         MenuItem_ColumnStretchMode_CheckMode((MenuItem)sender, ColumnStretchMode.None);
                                                     };

            MenuItem_ColumnStretchMode_First = new MenuItem()
                                                   {
                                                       Name = "MenuItem_ColumnStretchMode_First",
                                                       Header = ColumnStretchMode.First.ToString()
                                                   };
            MenuItem_ColumnStretchMode_First.Click += delegate(object sender, RoutedEventArgs e)
                                                       {
                                                           MenuItem_ColumnStretchMode_CheckMode((MenuItem)sender, ColumnStretchMode.First);
                                                       };

            MenuItem_ColumnStretchMode_Last = new MenuItem()
                                                  {
                                                      Name = "MenuItem_ColumnStretchMode_Last",
                                                      Header = ColumnStretchMode.Last.ToString()
                                                  };
            MenuItem_ColumnStretchMode_Last.Click += delegate(object sender, RoutedEventArgs e)
                                                     {
                                                         MenuItem_ColumnStretchMode_CheckMode((MenuItem)sender, ColumnStretchMode.Last);
                                                     };

            MenuItem_ColumnStretchMode_All = new MenuItem()
                                                 {
                                                     Name = "MenuItem_ColumnStretchMode_All",
                                                     Header = ColumnStretchMode.All.ToString()
                                                 };
            MenuItem_ColumnStretchMode_All.Click += delegate(object sender, RoutedEventArgs e)
                                                    {
                                                        MenuItem_ColumnStretchMode_CheckMode((MenuItem)sender, ColumnStretchMode.All);
                                                    };

            RecusiveConstraintMenuItems recusiveConstraintMenuItems = new RecusiveConstraintMenuItems(
                MenuItem_ColumnStretchMode_None,
                MenuItem_ColumnStretchMode_First,
                MenuItem_ColumnStretchMode_Last,
                MenuItem_ColumnStretchMode_All);
            // Marks the item for the current stretch mode before the items are added to the
            // submenu.
            OnCheckColumnStretchMode(ColumnStretchMode);

            MenuItem_ColumnStretchModeSection.Items.Add(MenuItem_ColumnStretchMode_None);
            MenuItem_ColumnStretchModeSection.Items.Add(MenuItem_ColumnStretchMode_First);
            MenuItem_ColumnStretchModeSection.Items.Add(MenuItem_ColumnStretchMode_Last);
            MenuItem_ColumnStretchModeSection.Items.Add(MenuItem_ColumnStretchMode_All);
        }

        #endregion

        #region private void CreateShowFixedColumnSplitter();

        private MenuItem MenuItem_ShowFixedColumnSplitter;

        private void CreateShowFixedColumnSplitter()
        {
            MenuItem_ShowFixedColumnSplitter = new MenuItem()
            {
                Name = "MenuItem_ShowFixedColumnSplitter",
                Header = "Show Fixed Column Splitter",
                IsChecked = ShowFixedColumnSplitter,
                IsCheckable = true
            };
            MenuItem_ShowFixedColumnSplitter.Click += MenuItem_ShowFixedColumnSplitter_Click;
        }
        #endregion

        #region Events

        /// <summary>
        /// The Source and OriginalSource comparison limits the reaction to clicks on this item
        /// itself. The same check guards the other toggle handlers below.
        /// </summary>
        private void MenuItem_GroupByControl_Click(object sender, RoutedEventArgs e)
        {
            if (e.Source == e.OriginalSource)
                GroupByControlVisibility = MenuItem_GroupByControl.IsChecked ? Visibility.Visible : Visibility.Collapsed;
        }

        private void MenuItem_AutoNumberColumn_Click(object sender, RoutedEventArgs e)
        {
            if (e.Source == e.OriginalSource)
            {
                IsAutoNumberColumnVisible = MenuItem_AutoNumberColumn.IsChecked;
            }
        }

        private void MenuItem_ShowStatisticRow_Click(object sender, RoutedEventArgs e)
        {
            if (e.Source == e.OriginalSource)
            {
                ShowStatisticRow = MenuItem_ShowStatisticRow.IsChecked;
            }
        }

        private void MenuItem_IsAutoFittedWidth_Click(object sender, RoutedEventArgs e)
        {
            if (e.Source == e.OriginalSource) IsAutoFittedWidth = MenuItem_IsAutoFittedWidth.IsChecked;
        }

        /// <summary>
        /// Shared by the four stretch mode items. An unchecked item leaves ColumnStretchMode as it
        /// is.
        /// </summary>
        private void MenuItem_ColumnStretchMode_CheckMode(MenuItem menuItem, ColumnStretchMode columnStretchMode)
        {
            if (menuItem.IsChecked) ColumnStretchMode = columnStretchMode;
        }

        private void MenuItem_ShowFixedColumnSplitter_Click(object sender, RoutedEventArgs e)
        {
            if (e.Source == e.OriginalSource) ShowFixedColumnSplitter = MenuItem_ShowFixedColumnSplitter.IsChecked;
        }

        #endregion

        #region private void OnShowDefaultContextMenuChanged(bool value)

        private void OnShowDefaultContextMenuChanged(bool value)
        {
            ContextMenu = value ? DefaultContextMenu : null;
        }

        /// <summary>
        /// Static change callback for ShowDefaultContextMenu; it forwards the new value to the
        /// instance method.
        /// </summary>
        private static void OnShowDefaultContextMenuChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            bool newValue = (bool)e.NewValue;
            ALROREXDataGrid alrorexDataGrid = (ALROREXDataGrid)sender;
            alrorexDataGrid.OnShowDefaultContextMenuChanged(newValue);
        }
        #endregion
        #endregion

        #region Theme
        #region public static string ThemeAssemblyPath
        /// <summary>
        /// Static and shared by all grids. Setting it loads the assembly from the new path at once,
        /// but a theme already created is kept until TypeThemeName is set.
        /// </summary>
        public static string ThemeAssemblyPath
        {
            get { return _ThemeAssemblyPath; }
            set { _ThemeAssemblyPath = value; OnLoadThemeAssembly(); }
        }
        /// <summary>
        /// By default the theme pack is looked for in the process's current directory, which
        /// depends on where the process was started.
        /// </summary>
        private static string _ThemeAssemblyPath = string.Format("{0}\\\\{1}", Directory.GetCurrentDirectory(), "Xceed.Wpf.DataGrid.ThemePack.1.dll");
        #endregion

        #region public static bool OnLoadThemeAssembly()

        /// <summary>
        /// Loads the assembly at the configured path and reports success. Any exception, such as a
        /// missing file, is swallowed and yields false.
        /// </summary>
        public static bool OnLoadThemeAssembly()
        {
            try
            {
                _ThemeAssembly = Assembly.LoadFile(_ThemeAssemblyPath);
                return true;
            }
            catch
            {
                return false;
            }
        }
        #endregion

        #region private static bool MakeSureThemeAssemblyWasLoaded()

        /// <summary>
        /// Loads the theme assembly only when none is held yet, and reports whether one is
        /// available afterwards.
        /// </summary>
        private static bool MakeSureThemeAssemblyWasLoaded()
        {
            bool result = false;
            if (_ThemeAssembly == null)
                result = OnLoadThemeAssembly();
            else result = true;

            return result;
        }
        #endregion

        #region public static string TypeThemeName
        /// <summary>
        /// Setting it forces the shared theme to be recreated from the new type name. Existing
        /// grids keep their current theme until ReApplyTheme runs on them.
        /// </summary>
        public static string TypeThemeName
        {
            get { return _TypeThemeName; }
            set { _TypeThemeName = value; OnCreateDefaultTheme(true); }
        }
        private static string _TypeThemeName = "Xceed.Wpf.DataGrid.ThemePack.Office2007BlueTheme";
        #endregion

        #region private static void OnCreateDefaultTheme(bool bForceCreate)

        /// <summary>
        /// Returns quietly when the assembly cannot be loaded. Otherwise it creates the theme,
        /// either always when forced or only when none exists yet. A name that does not resolve to
        /// a Theme leaves the theme null.
        /// </summary>
        private static void OnCreateDefaultTheme(bool bForceCreate)
        {
            bool wasThemeAssemblyLoaded = MakeSureThemeAssemblyWasLoaded();
            if (!wasThemeAssemblyLoaded)
            {
                return;
            }

            try
            {
                if (bForceCreate)
                {
                    _DefaultTheme = _ThemeAssembly.CreateInstance(_TypeThemeName) as Theme;
                }
                else if (_DefaultTheme == null)
                {
                    _DefaultTheme = _ThemeAssembly.CreateInstance(_TypeThemeName) as Theme;
                }
            }
            catch
            {
                Debug.WriteLine("Theme not found!");
            }
        }

        private static void OnCreateDefaultTheme()
        {
            OnCreateDefaultTheme(false);
        }
        #endregion

        #region public void ReApplyTheme()
        /// <summary>
        /// Applies the shared theme to this grid's view. When no theme could be created the view
        /// keeps its current theme.
        /// </summary>
        public void ReApplyTheme()
        {
            OnCreateDefaultTheme();
            if (_DefaultTheme != null) DefaultView.Theme = _DefaultTheme;
        }
        #endregion


        /// <summary>
        /// Static, so the assembly is loaded once and the same theme instance is handed to every
        /// grid's view.
        /// </summary>
        private static Assembly _ThemeAssembly;
        private static Theme _DefaultTheme;
        #endregion

        #region public event PrepareContainerEventHandler PrepareContainer

        private event EventHandler<PrepareContainerEventArgs> _PrepareContainer;
        public event EventHandler<PrepareContainerEventArgs> PrepareContainer { add { _PrepareContainer += value; } remove { _PrepareContainer -= value; } }

        /// <summary>
        /// Base preparation runs first, so PrepareContainer handlers see a fully prepared
        /// container.
        /// </summary>
        protected override void PrepareContainerForItemOverride(DependencyObject element, object item)
        {
            base.PrepareContainerForItemOverride(element, item);
            OnPrepareContainer(element, item);
        }

        /// <summary>
        /// Raises PrepareContainer with the container element and its item. Subclasses may override
        /// this to react without subscribing.
        /// </summary>
        protected virtual void OnPrepareContainer(DependencyObject element, object item)
        {
            PrepareContainerEventArgs eventArgs = new PrepareContainerEventArgs()
                                                      {
                                                          Element = element,
                                                          Item = item
                                                      };
            if (_PrepareContainer != null) _PrepareContainer(this, eventArgs);
        }
        #endregion

        #region IsAutoFittedWidth
        #region private void OnAutoFittedWidth()
        /// <summary>
        /// Only a Reset of the items triggers a refit, and only while IsAutoFittedWidth is on.
        /// Single adds and removes leave widths as they are.
        /// </summary>
        protected override void OnItemsChanged(System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            base.OnItemsChanged(e);
            if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Reset)
            {
                if (IsAutoFittedWidth) OnAutoFittedWidth();
            }
        }

        /// <summary>
        /// Background priority lets pending layout finish, so the cells exist to be measured before
        /// widths are fitted.
        /// </summary>
        private void OnAutoFittedWidth()
        {
            Dispatcher.BeginInvoke(new Action(() => { OnAutoFittedWidth(Columns); }), DispatcherPriority.Background);
        }
        #endregion

        #region private void OnAutoFittedWidth(IList<ColumnBase> bColumns)
        /// <summary>
        /// Visible order is computed once for the whole batch rather than once per column.
        /// </summary>
        private void OnAutoFittedWidth(IList<ColumnBase> bColumns)
        {
            List<ColumnBase> orderedColumns = Columns.OrderBy(c => c.VisiblePosition).ToList();
            foreach (ColumnBase bColumn in bColumns)
            {
                OnAutoFittedWidth(bColumn, orderedColumns);
            }
        }
        #endregion

        #region private void OnAutoFittedWidth(ColumnBase column)
        /// <summary>
        /// Used for a single column, for example a column just added to the collection.
        /// </summary>
        private void OnAutoFittedWidth(ColumnBase column)
        {
            List<ColumnBase> orderedColumns = Columns.OrderBy(c => c.VisiblePosition).ToList();
            OnAutoFittedWidth(column, orderedColumns);
        }
        #endregion

        #region private void OnAutoFittedWidth(ColumnBase column, IList<ColumnBase> orderedColumns)
        /// <summary>
        /// The column's own index in the list ordered by visible position selects its entry.
        /// The fitted width of that entry is applied to the column. A width is applied only when it
        /// is positive. Non-BColumn entries are always fitted, and BColumns only when their own
        /// IsAutoFittedWidth is set.
        /// </summary>
        private void OnAutoFittedWidth(ColumnBase column, IList<ColumnBase> orderedColumns)
        {
            // A null ordered list, or a column missing from it, gives an index outside the range,
            // and the column is left unchanged.
            int columnIndex = orderedColumns == null ? -1 : orderedColumns.IndexOf(column);
            double fittedWidth;
            if (orderedColumns != null && 0 <= columnIndex && columnIndex < orderedColumns.Count)
            {
                var columnOrderd = orderedColumns[columnIndex];
                if (columnOrderd is BColumn)
                {
                    if (((BColumn)columnOrderd).IsAutoFittedWidth)
                    {
                        fittedWidth = ((BColumn)columnOrderd).GetFittedWidth();
                        if (fittedWidth > 0) column.Width = fittedWidth;
                    }
                }
                else
                {
                    fittedWidth = columnOrderd.GetFittedWidth();
                    if (fittedWidth > 0) column.Width = fittedWidth;
                }
            }
        }
        #endregion

        #region IsAutoFittedWidth
        public bool IsAutoFittedWidth
        {
            get { return (bool)GetValue(IsAutoFittedWidthProperty); }
            set { SetValue(IsAutoFittedWidthProperty, value); }
        }
        /// <summary>
        /// Defaults to true. Switching it on refits all columns in the background, while switching
        /// it off keeps the current widths. In both cases the menu check mark is updated.
        /// </summary>
        public static readonly DependencyProperty IsAutoFittedWidthProperty =
            DependencyProperty.Register("IsAutoFittedWidth", typeof(bool), typeof(ALROREXDataGrid), new UIPropertyMetadata(
                true,
                delegate(DependencyObject sender, DependencyPropertyChangedEventArgs e)
                {
                    ALROREXDataGrid alrorexDataGrid = (ALROREXDataGrid)sender;
                    bool newValue = (bool)e.NewValue;
                    if (alrorexDataGrid.MenuItem_IsAutoFittedWidth != null) alrorexDataGrid.MenuItem_IsAutoFittedWidth.IsChecked = newValue;
                    if (newValue) alrorexDataGrid.OnAutoFittedWidth();
                }));
        #endregion
        #endregion

        protected override void OnPreviewMouseUp(System.Windows.Input.MouseButtonEventArgs e)
        {
            base.OnPreviewMouseUp(e);
        }

        #region public enum SelectionChangedModeEnum
        public enum SelectionChangedModeEnum
        {
            Default,
            Extension,
        }
        #endregion
    }
}
