/*
 * Connects WPF grids and buttons to callbacks. ViewCategory_2 forwards a grid's Delete key and
 * three button clicks to an IViewCategory_2. ViewCategory_4 loads entities of one type through
 * DataContextHelper into an Xceed grid and turns the grid's insert, edit and delete events into
 * DataContextHelper insert, update and delete calls. It finds rows with the predicate
 * FuncExpressionCompare builds and names them in messages with FuncDisplayObject. Its constructor
 * only stores callbacks, so LoadData must run before the grid shows anything. ViewCategory_3 binds
 * a command control's Apply and Cancel buttons to delegates gated by optional conditions.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

using System.Linq.Expressions;
using XceedGrid;
using Xceed.Wpf.DataGrid;
using ReportShared;
using System.Windows.Data;
using System.ComponentModel;
using Utilities.CommandBinding;

using DBMLHelper;

namespace Viewer
{
    /// <summary>
    /// Holds only the target view; each handler below is a one-line forward to it.
    /// </summary>
    public class ViewCategory_2
    {
        private IViewCategory_2 iViewCategory;

        /// <summary>
        /// The new instance needs no stored reference, because the delegates it subscribes on the
        /// grid and buttons keep it reachable for as long as those controls are.
        /// </summary>
        public static void SetupView<T>(IViewCategory_2 view, DataGridControl dataGridControl, Button Button_Apply, Button Button_Cancel, Button Button_Close) where T : class
        {
            var c = new ViewCategory_2(view, dataGridControl, Button_Apply, Button_Cancel, Button_Close);
        }

        public ViewCategory_2(IViewCategory_2 view, DataGridControl dataGridControl, Button Button_Apply, Button Button_Cancel, Button Button_Close)
        {
            iViewCategory = view;
            // A preview event tunnels down from the grid before its child elements get it, so a
            // Delete released inside a cell still reaches DoRemove.
            dataGridControl.PreviewKeyUp += dataGridControl_PreviewKeyUp;

            Button_Apply.Click += Button_Apply_Click;
            Button_Cancel.Click += Button_Cancel_Click;
            Button_Close.Click += Button_Close_Click;
        }

        private void dataGridControl_PreviewKeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Delete)
            {
                iViewCategory.DoRemove();
            }
        }

        private void Button_Close_Click(object sender, RoutedEventArgs e)
        {
            iViewCategory.DoClose();
        }

        private void Button_Cancel_Click(object sender, RoutedEventArgs e)
        {
            iViewCategory.DoCancel();
        }

        private void Button_Apply_Click(object sender, RoutedEventArgs e)
        {
            iViewCategory.DoApply();
        }
    }

    public class ViewCategory_4<TEntityG> : IView
        where TEntityG : class, INotifyPropertyChanged, INotifyPropertyChanging
    {
        /// <summary>
        /// Each call rebuilds the view source from a fresh query and discards the previous one.
        /// </summary>
        public void LoadData()
        {
            ReloadData();
        }

        /// <summary>
        /// When FuncCondition4LoadData is set, only entities it accepts are fetched; otherwise all
        /// entities of the type are fetched.
        /// </summary>
        private void ReloadData()
        {
            TEntityG[] lst;
            if (FuncCondition4LoadData != null)
                lst = DataContextHelper.GetGenericEntities<TEntityG>(FuncCondition4LoadData);
            else
                lst = DataContextHelper.GetGenericEntities<TEntityG>();

            // A null result becomes an empty array, so the grid still binds to an empty list.
            if (lst == null) lst = new TEntityG[0];

            // A new source always differs from the current one, so the DataViewSource setter wires
            // the edit, insert and delete handlers before the grid is rebound below.
            DataViewSource = new DataGridCollectionViewSource
            {
                Source = lst.ToList()
            };
            DataViewSource.Filter += Data_Filter;
            // The grid binds to the source, and its ItemsSource then becomes the view that
            // RefreshFilter and FilterPanel refresh.
            Summary.SetBinding(DataGridControl.ItemsSourceProperty, new Binding() { Source = DataViewSource });
        }

        /// <summary>
        /// Refreshing runs Data_Filter again over every loaded item; before LoadData, or when
        /// ItemsSource is some other type, nothing happens.
        /// </summary>
        public void RefreshFilter()
        {
            var view = Summary.ItemsSource as DataGridCollectionView;
            if (view != null) view.Refresh();
        }

        private DataGridCollectionViewSource _Data = null;

        /// <summary>
        /// Only hides rows in the grid: a null item or a null FuncFilter is accepted, and the
        /// loaded list and the database stay untouched.
        /// </summary>
        private void Data_Filter(object sender, FilterEventArgs e)
        {
            var model = (TEntityG)e.Item;
            e.Accepted = model == null || FuncFilter == null || FuncFilter(model);
        }
        public DataGridCollectionViewSource DataViewSource
        {
            get
            {
                return _Data;
            }
            // Handlers are wired only when a different, non-null source is assigned; assigning the
            // same instance again or null wires nothing.
            set
            {
                if (_Data != value)
                {
                    _Data = value;

                    if (_Data != null)
                    {
                        SetupEditEntities();
                        SetupNewEntities();
                        SetupDeleteEntities();
                    }
                }
            }
        }

        /// <summary>
        /// Given an entity, builds a predicate that matches the stored row with the same key;
        /// delete, update and the re-read after insert all depend on it.
        /// </summary>
        private Func<TEntityG, Expression<Func<TEntityG, bool>>> _FuncExpressionCompare = null;
        /// <summary>
        /// Use for finding object in collection, and make primary key
        /// </summary>
        public Func<TEntityG, Expression<Func<TEntityG, bool>>> FuncExpressionCompare
        { get => _FuncExpressionCompare; set => _FuncExpressionCompare = value;
        }

        Func<TEntityG, string> _FuncDisplayObject = null;
        /// <summary>
        /// Use for displaying, error message, question box, information displaying
        /// </summary>
        public Func<TEntityG, string> FuncDisplayObject
        { get => _FuncDisplayObject; set => _FuncDisplayObject = value; }

        Func<TEntityG, bool> _FuncFilter = null;
        /// <summary>
        /// Use for displaying in DataGrid only
        /// </summary>
        public Func<TEntityG, bool> FuncFilter
        { get => _FuncFilter; set => _FuncFilter = value; }

        Func<TEntityG, bool> _FuncCondition4LoadData = null;
        /// <summary>
        /// use for load data from database
        /// </summary>
        public Func<TEntityG, bool> FuncCondition4LoadData
        { get => _FuncCondition4LoadData; set => _FuncCondition4LoadData = value; }

        /// <summary>
        /// When this is null, Data_NewItemCommitted rejects every new row as invalid, so it must be
        /// set before rows can be inserted.
        /// </summary>
        Func<TEntityG, bool> _FuncIsValidEntity = null;
        public Func<TEntityG, bool> FuncIsValidEntity
        { get => _FuncIsValidEntity; set => _FuncIsValidEntity = value; }

        Action<TEntityG> _ActionInit = null;
        /// <summary>
        /// The action to init data for object after inserting
        /// </summary>
        public Action<TEntityG> ActionInit
        { get => _ActionInit; set => _ActionInit = value; }

        Action<TEntityG, TEntityG> _ActionCopyPrimaryKey = null;
        /// <summary>
        /// The action to copy primary key for current entity, after there is change by trigger in database
        /// </summary>
        public Action<TEntityG, TEntityG> ActionCopyPrimaryKey
        { get => _ActionCopyPrimaryKey; set => _ActionCopyPrimaryKey = value; }

        ColumnBase _ColumnFocusAfterInsertNew = null;
        /// <summary>
        /// after inserting, move focus to this control
        /// </summary>
        public ColumnBase ColumnFocusAfterInsertNew
        {
            // When null, Summary_KeyUp fills it with the first visible column the first time Enter
            // is handled.
            get => _ColumnFocusAfterInsertNew;
            set => _ColumnFocusAfterInsertNew = value;
        }

        /// <summary>
        /// Set to each item the grid creates for its insertion row, before ActionInit runs; nothing
        /// here clears it on commit or cancel.
        /// </summary>
        TEntityG _LastInertEntity = null;
        public TEntityG LastInertEntity { get => _LastInertEntity; private set => _LastInertEntity = value; }
        private System.Windows.UIElement UIOwner;
        private XceedDataGrid Summary;

        /// <summary>
        /// Only stores its arguments; LoadData must be called to fetch data and attach the grid
        /// handlers.
        /// </summary>
        public ViewCategory_4(
            UIElement uiOwner,
            XceedDataGrid summary,
            Func<TEntityG, Expression<Func<TEntityG, bool>>> funcExpressionCompare,
            Func<TEntityG, string> funcDisplayObject,
            Action<TEntityG, TEntityG> actionCopyPrimaryKey
            )
        {
            // Checked only in debug builds; release builds accept nulls here and fail later when
            // the callbacks are used.
            System.Diagnostics.Debug.Assert(uiOwner != null && summary != null && funcExpressionCompare != null && funcDisplayObject != null && actionCopyPrimaryKey != null);
            this.UIOwner = uiOwner;
            this.Summary = summary;
            this.FuncExpressionCompare = funcExpressionCompare;
            this.FuncDisplayObject = funcDisplayObject;
            this.ActionCopyPrimaryKey = actionCopyPrimaryKey;
        }

        private void SetupDeleteEntities()
        {
            // Removing before adding keeps exactly one subscription per handler, however often
            // LoadData replaces the source, so each delete asks only once.
            Summary.DeletingSelectedItems -= Summary_DeletingSelectedItems;
            Summary.DeletingSelectedItems += Summary_DeletingSelectedItems;
            Summary.DeletingSelectedItemError -= Summary_DeletingSelectedItemError;
            Summary.DeletingSelectedItemError += Summary_DeletingSelectedItemError;

        }

        /// <summary>
        /// Asks once, naming the selected item, then deletes every selected entity through
        /// DataContextHelper one by one. A failed delete shows a message for that item and the loop
        /// carries on with the rest.
        /// </summary>
        private void Summary_DeletingSelectedItems(object sender, CancelRoutedEventArgs e)
        {
            var entity = (TEntityG)Summary.SelectedItem;
            // Nothing selected: returns without cancelling or asking.
            if (entity == null) return;
            e.Cancel = !MessageBoxHelper.QuesionWhenDelete("Bạn có chắc là muốn xóa ", FuncDisplayObject(entity));
            if (!e.Cancel)
            {
                // The selection is copied to a list first, so the loop does not walk the live
                // collection while items are deleted.
                foreach (var item in Summary.SelectedItems.OfType<TEntityG>().ToList())
                {
                    var ok = DataContextHelper.DeleteGenericEntity(this.FuncExpressionCompare(item));
                    if (!ok)
                        MessageBoxHelper.ShowMessageBox_DeleteFail(this, FuncDisplayObject(item));
                }
            }
        }
        private void Summary_DeletingSelectedItemError(object sender, DeletingSelectedItemErrorRoutedEventArgs e)
        {
            // On an error the grid stops deleting the remaining selected items.
            e.Action = DeletingSelectedItemErrorAction.Abort;
        }
        private void SetupNewEntities()
        {
            DataViewSource.NewItemCreated += Data_NewItemCreated;
            DataViewSource.NewItemCommitted += Data_NewItemCommitted;
            Summary.KeyUp += Summary_KeyUp;
        }

        /// <summary>
        /// Enter with no selected item moves the current column to ColumnFocusAfterInsertNew. When
        /// that is unset it becomes the first visible column; with zero visible columns the current
        /// column stays as it was.
        /// </summary>
        private void Summary_KeyUp(object sender, KeyEventArgs e)
        {
            if (Summary.SelectedItem == null && e.Key == Key.Return)
            {
                if (ColumnFocusAfterInsertNew == null && Summary.VisibleColumns.Count > 0)
                {
                    ColumnFocusAfterInsertNew = Summary.VisibleColumns[0];
                }
                if (ColumnFocusAfterInsertNew != null)
                {
                    Summary.CurrentColumn = ColumnFocusAfterInsertNew;
                }
            }
        }

        private void Data_NewItemCreated(object sender, DataGridItemEventArgs e)
        {
            // The item is the new row the grid just created; ActionInit, when set, fills its
            // defaults.
            TEntityG entity = (TEntityG)e.Item;
            LastInertEntity = entity;
            if (ActionInit != null)
                ActionInit(entity);
        }

        /// <summary>
        /// A committed new row that fails validation is reported and removed from the view, and any
        /// exception thrown by that removal is swallowed. A valid row is inserted; if the insert
        /// succeeds, the stored row is read back by key and its key is copied onto the grid's
        /// instance, so later edits and deletes match the stored row.
        /// </summary>
        private void Data_NewItemCommitted(object sender, DataGridItemEventArgs e)
        {
            TEntityG entity = (TEntityG)e.Item;
            if (entity != null)
            {
                if (FuncIsValidEntity == null || !FuncIsValidEntity(entity))
                {
                    MessageBoxHelper.ShowMessageBox("Dữ liệu không hợp lệ");
                    try
                    {
                        e.CollectionView.Remove(entity);
                    }
                    catch { }
                }
                else
                {
                    var ok = DataContextHelper.InsertGenericEntity(entity);
                    if (!ok)
                        MessageBoxHelper.ShowMessageBox_InsertFail(this, FuncDisplayObject(entity));
                    else
                    {
                        // The re-read uses the entity's current values, so FuncExpressionCompare
                        // must match on fields that stay the same when the row is stored.
                        var entityNew = DataContextHelper.GetGenericEntity(FuncExpressionCompare(entity));
                        if (entityNew != null)
                        {
                            // Called with the grid's entity first and the freshly read one second.
                            ActionCopyPrimaryKey(entity, entityNew);
                        }
                    }
                }
            }
        }

        private void InsertionRow_EditBeginning(object sender, CancelRoutedEventArgs e)
        {

        }

        private void SetupEditEntities()
        {
            DataViewSource.EditCommitted += Data_EditCommitted;
        }

        /// <summary>
        /// Runs after the grid commits an edit of an existing row; a failed update shows a message,
        /// and the edited values stay in the grid.
        /// </summary>
        private void Data_EditCommitted(object sender, DataGridItemEventArgs e)
        {
            TEntityG entity = (TEntityG)e.Item;
            if (entity != null)
            {
                var ok = DataContextHelper.UpdateGenericEntity(entity, true, FuncExpressionCompare(entity));
                if (!ok)
                    MessageBoxHelper.ShowMessageBox_UpdateFail(this, FuncDisplayObject(entity));
            }
        }

        /// <summary>
        /// Set-only: the panel's filter action refreshes the grid's view, which runs Data_Filter
        /// again with FuncFilter; a null panel is ignored.
        /// </summary>
        public PagingFilter.Filter.FilterPanel FilterPanel
        {
            set
            {
                if (value != null) value.ActionFilter = () =>
                {
                    var view = Summary.ItemsSource as DataGridCollectionView;
                    if (view != null) view.Refresh();
                };
            }
        }
    }

    public class ViewCategory_3 : IView
    {
        private UIElement UIMain;

        private Func<bool> conditionApply;
        private Func<bool> actionApply;
        private Func<bool> conditionCancel;
        private Action actionCancel;
        private UserControls.View_Command_3 command;
        public ViewCategory_3(
          System.Windows.FrameworkElement UIMain,
          System.Windows.Controls.ItemsControl grid,
          UserControls.View_Command_3 command, Func<bool> conditionApply, Func<bool> actionApply, Func<bool> conditionCancel, Action actionCancel, Func<string> objName)
        {
            UIMain.Loaded += UIMain_Loaded;
        }

        private void UIMain_Loaded(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// actionApply and actionCancel are required (asserted only in debug builds); null
        /// conditions count as always true in SetBinding.
        /// </summary>
        public ViewCategory_3(
          UIElement UIMain,
          UserControls.View_Command_3 command, Func<bool> conditionApply, Func<bool> actionApply, Func<bool> conditionCancel, Action actionCancel, Func<string> objName)
        {
            System.Diagnostics.Debug.Assert(actionApply != null);
            System.Diagnostics.Debug.Assert(actionCancel != null);

            this.actionApply = actionApply;
            this.actionCancel = actionCancel;
            this.conditionApply = conditionApply;
            this.conditionCancel = conditionCancel;

            this.UIMain = UIMain;
            this.command = command;

            SetBinding();
        }

        /// <summary>
        /// Without a command control nothing is bound. For each button, the first lambda runs the
        /// action and the second passes true and the condition's result to
        /// CommandBindingHelper.OnCanExecute_SyncButtonVisibility.
        /// </summary>
        private void SetBinding()
        {
            if (command != null)
            {
                UIMain.AssignCondition(
                   command.Button_Apply,
                   (o, e) => actionApply(),
                   (s, e) =>
                   {
                       CommandBindingHelper.OnCanExecute_SyncButtonVisibility(e, true, conditionApply == null ? true : conditionApply());
                   });
                UIMain.AssignCondition(
                    command.Button_Cancel,
                    (o, e) => actionCancel(),
                    (s, e) =>
                    {
                        CommandBindingHelper.OnCanExecute_SyncButtonVisibility(e, true, conditionCancel == null ? true : conditionCancel());
                    });
            }
        }
    }
}
