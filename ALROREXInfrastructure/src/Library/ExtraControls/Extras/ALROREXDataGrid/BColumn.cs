/*
 * A grid column whose cells bind to a property of the row item and whose field name also registers
 * a filterable item property in the parent grid's data source. Construction first binds the cell
 * to the whole item (path ".") and then, if no field name was given, generates one starting with
 * AutoField. Setting DisplayMemberBinding, or changing Parent, leads to SetupAutoFilter, which
 * adds a DataGridItemProperty for real field names that the parent grid does not have yet.
 * Statistic settings are forwarded to a StatisticCreatorAttribute, and setting that attribute asks
 * the parent grid to rebuild its statistic row.
 */
using System;
using System.Windows;
using System.Windows.Data;
using System.Runtime.CompilerServices;

using System.Windows.Controls;
using Xceed.Wpf.DataGrid;
using SSC = System.ComponentModel.DescriptionAttribute;
using CO = System.ComponentModel.CategoryAttribute;
using DV = System.ComponentModel.DefaultValueAttribute;
using Xceed.Wpf.DataGrid.Stats;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;

#region Infrastructure.Library.ExtraControls.Extras.ALROREXDataGrid

namespace ALROREX.Infrastructure.Library.ExtraControls.Extras.ALROREXDataGrid
{
    /// <summary>
    /// Cột có Binding (trái ngược column CheckBox) nếu column có chứa CheckBox thì
    /// CheckBox cũng có Binding là "IsChecked" và dĩ nhiên là chỉ trỏ ngược lại thuộc tính của lớp
    /// chứa filed liên quan đến column này.
    /// </summary>
    public class BColumn : FColumn
    {
        #region FALSE ... (FIELDS)

        /// <summary>
        /// Shared by every BColumn created without a parent. The pre-increment in
        /// OnAutoGenerateFieldName makes the first generated name AutoField1.
        /// </summary>
        public static int _GenID = 0;
        /// <summary>
        /// Prefix that marks a generated name. FileName, SetupAutoFilter and IsAutoGenField treat
        /// such columns as not backed by a real data field.
        /// </summary>
        public const string AutoFieldNameConstant = "AutoField";
        /// <summary>
        /// Property name raised by the Parent setter and matched in OnPropertyChanged to rerun
        /// SetupAutoFilter.
        /// </summary>
        public const string ParentConstant = "Parent";
        //
        // Summary:
        //     Identifies the System.Windows.DependencyProperty dependency property of the
        //     IsGenerateFilterRow property.
        //
        // Returns:
        //     The System.Windows.DependencyProperty identifier for the IsGenerateFilterRow
        //     dependency property.
        public static readonly DependencyProperty IsGenerateFilterRowProperty = DependencyProperty.Register("IsGenerateFilterRow", typeof(bool), typeof(BColumn), new UIPropertyMetadata(true));
        public static readonly DependencyProperty IsAutoFittedWidthProperty = DependencyProperty.Register("IsAutoFittedWidth", typeof(bool), typeof(BColumn), new UIPropertyMetadata(true));
        /// <summary>
        /// Gets a value that indicates whether the XFESDataGridControl.EditItem is
        /// called. GET
        /// Gets or sets a value that determines whether the ALROREXDataGridControl.EditItem
        /// is called. SET
        /// </summary>
        public static readonly DependencyProperty ReadOnly4NewProperty = DependencyProperty.Register("ReadOnly4New", typeof(bool), typeof(BColumn), new UIPropertyMetadata(false));
        /// <summary>
        /// Gets a value that indicates whether the XFESDataGridControl.EditItem is
        /// called. GET
        /// Gets or sets a value that determines whether the ALROREXDataGridControl.EditItem
        /// is called. SET
        /// </summary>
        public static readonly DependencyProperty ReadOnly4ExistingProperty = DependencyProperty.Register("ReadOnly4Existing", typeof(bool), typeof(BColumn), new UIPropertyMetadata(false));
        /// <summary>
        /// Default TextAlignment is Center
        /// </summary>
        public static readonly DependencyProperty HeaderTextAlignmentProperty = DependencyProperty.Register("HeaderTextAlignment", typeof(TextAlignment), typeof(BColumn), new UIPropertyMetadata(TextAlignment.Center, OnHeaderTextAlignmentPropertyChanged));
        #endregion

        #region TRUE ...  (FIELDS)

        /// <summary>
        /// Writing this public field directly skips the change notification in the Parent setter,
        /// so SetupAutoFilter does not run against the new grid.
        /// </summary>
        public ALROREXDataGrid _Parent = null;
        private BindingBase _DisplayMemberBinding;
        private event SortEventHandler _Sort;
        private System.Windows.DataTemplate filterEditorTemplate;
        private event ReOrderEventHandler _ReOrder;
        private StatisticCreatorAttribute statisticCreator;
        /// <summary>
        /// The callback forwards the new value to StatisticCreator when one is set. With no
        /// creator, the value stays only on the column.
        /// </summary>
        public static readonly DependencyProperty IsShowConfigsProperty = DependencyProperty.Register("IsShowConfigs", typeof(bool), typeof(BColumn), new UIPropertyMetadata(true, (sender, e) =>
        {
            BColumn customizeColumn = sender as BColumn;
            if (customizeColumn.StatisticCreator != null)
                customizeColumn.StatisticCreator.IsShowConfigs = (bool)e.NewValue;
        }));
        /// <summary>
        /// Same forwarding as IsShowConfigs, but for the collection of config items.
        /// </summary>
        public static readonly DependencyProperty ConfigItemsProperty = DependencyProperty.Register("ConfigItems", typeof(System.Collections.IEnumerable), typeof(BColumn), new UIPropertyMetadata(null, (sender, e) =>
        {
            BColumn customizeColumn = sender as BColumn;
            if (customizeColumn.StatisticCreator != null)
                customizeColumn.StatisticCreator.ConfigItems = (System.Collections.IEnumerable)e.NewValue;
        }));
        /// <summary>
        /// Holds the item property created by SetupAutoFilter, so OnCreateDataGridItem overrides
        /// can configure it before it is added to the grid.
        /// </summary>
        private DataGridItemProperty dataGridItem; protected DataGridItemProperty DataGridItem { get { return dataGridItem; } set { dataGridItem = value; } }
        private static PropertyChangedCallback _StarWidthPropertyChanged;
        private static PropertyChangedCallback _UnitWidthPropertyChanged;

        #endregion
        //------------------------------------------------------------------

        #region Create new object

        /// <summary>
        /// Constructor: Không tham số
        /// [Hàm khởi tạo]
        /// </summary>
        public BColumn()
        {
            // With no parent and no field name, this column is named from the static counter, for
            // example AutoField1.
            OnInitialize();
        }
        /// <summary>
        /// Constructor: Có tham số
        /// [Hàm khởi tạo]
        /// </summary>
        /// <param name="parent"></param>
        public BColumn(ALROREXDataGrid parent)
        {
            // Parent is assigned before OnInitialize, so the generated name uses the grid's GenID.
            // The Parent change also runs SetupAutoFilter while FieldName is still empty, which
            // only applies the default filter style.
            Parent = parent;
            OnInitialize();
        }
        /// <summary>
        /// Constructor: Có tham số
        /// [Hàm khởi tạo]
        /// </summary>
        /// <param name="fieldName"></param>
        /// <param name="title"></param>
        /// <param name="displayMemberBinding"></param>
        public BColumn(string fieldName, object title, BindingBase displayMemberBinding)
            : base(fieldName, title, displayMemberBinding)
        {
            // Runs after the base constructor, so the "." binding info set here replaces any
            // binding info that constructor set. A non-empty fieldName is kept as is.
            OnInitialize();
        }

        /// <summary>
        /// [Hàm khởi tạo] OnInitialize
        /// </summary>
        protected virtual void OnInitialize()
        {
            // The default binding info is set before the name is generated. DisplayMemberBinding
            // can later replace that binding info.
            OnSetDefaultDisplayMemberBindingInfo();
            OnAutoGenerateFieldName();
        }
        protected virtual void OnSetDefaultDisplayMemberBindingInfo()
        {
            // Path "." binds the cell to the row item itself rather than to one of its members.
            this.DisplayMemberBindingInfo = new DataGridBindingInfo() { Path = new System.Windows.PropertyPath(".") };
        }
        protected virtual void OnAutoGenerateFieldName()
        {
            // Only null or empty names are replaced, so an explicit field name is never
            // overwritten.
            if (string.IsNullOrEmpty(this.FieldName))
            {
                if (Parent != null)
                    this.FieldName = CreateFieldName(Parent);
                else
                    this.FieldName = string.Format("{0}{1}", AutoFieldNameConstant, ++_GenID);
            }
        }
        /// <summary>
        /// The suffix comes from the grid's GenID, so a grid whose GenID is 3 gives AutoField3.
        /// </summary>
        public static string CreateFieldName(ALROREXDataGrid alrorexDataGrid)
        {
            return string.Format("{0}{1}", AutoFieldNameConstant, alrorexDataGrid.GenID);
        }
        public ALROREXDataGrid Parent
        {
            get { return _Parent; }
            // The setter is internal and raises a notification only on an actual change. Through
            // OnPropertyChanged, that notification registers the field with the new grid.
            internal set
            {
                if (_Parent != value)
                {
                    _Parent = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(ParentConstant));
                }
            }
        }
        /// <summary>
        /// Wraps FieldName and sets the sort, group and auto-filter flags from the name. For
        /// example, AutoField2 turns all three off and Price turns them on.
        /// </summary>
        public string FileName
        {
            get { return this.FieldName; }
            set
            {
                this.FieldName = value;

                if (this.FieldName.StartsWith(AutoFieldNameConstant))
                {
                    this.AllowSort = false;
                    this.AllowGroup = false;
                    this.AllowAutoFilter = false;
                }
                else
                {
                    this.AllowSort = true;
                    this.AllowGroup = true;
                    this.AllowAutoFilter = true;
                }
                // FieldName is raised explicitly because the property being set here has a
                // different name.
                OnPropertyChanged(new PropertyChangedEventArgs("FieldName"));
            }
        }
        /// <summary>
        /// [Hàm khởi tạo] DisplayMemberBinding
        /// </summary>
        public BindingBase DisplayMemberBinding
        {
            get { return _DisplayMemberBinding; }
            set
            {
                // Every assignment rebuilds the binding info, even when the same binding object is
                // assigned again.
                _DisplayMemberBinding = value;
                OnDisplayMemberBindingChanged();
            }
        }
        protected virtual void OnDisplayMemberBindingChanged()
        {
            // In the designer, the binding is left untouched and no item property is registered.
            if (DesignerProperties.GetIsInDesignMode(this))
                return;

            Debug.Assert(_DisplayMemberBinding != null, "DisplayMemberBinding is null!");

            if (_DisplayMemberBinding is Binding)
            {
                // A Default UpdateSourceTrigger on the caller's own Binding is changed to
                // PropertyChanged, so each edit is pushed to the source right away instead of on
                // lost focus.
                Binding binding = (Binding)_DisplayMemberBinding;

                #region Setup UpdateSourceTrigger = PropertyChanged if UpdateSourceTrigger = Default -----> Cập nhật giá trị tại dòng dữ liệu mới nhất

                //Data xuống Grid, update giá trị tại dòng mới nhất
                if (binding.UpdateSourceTrigger == UpdateSourceTrigger.Default)
                    binding.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;

                #endregion

                // A fresh info object replaces the "." default, so values from an earlier binding
                // do not carry over.
                this.DisplayMemberBindingInfo = new DataGridBindingInfo();
                //Custom lại properties
                System.Reflection.PropertyInfo[] propertyInfos = this.DisplayMemberBindingInfo.GetType().GetProperties();
                Type bindingType = binding.GetType();
                // Copies each writable property of DataGridBindingInfo from the Binding property
                // of the same name. For example, a Binding with Path Price and a Converter gives
                // an info with that Path and Converter. Null source values are skipped, so the
                // info keeps its own defaults there.
                for (int i = 0; i < propertyInfos.Length; i++)
                {
                    System.Reflection.PropertyInfo propertyInfo = propertyInfos[i];
                    // GetSetMethod() returns only a public setter, so read-only info properties
                    // are skipped.
                    if (propertyInfo.GetSetMethod() == null)
                        continue;
                    System.Reflection.PropertyInfo bindingProperty = bindingType.GetProperty(propertyInfo.Name);
                    if (bindingProperty != null)
                    {
                        object value = bindingProperty.GetValue(binding, null);
                        if (value != null)
                            propertyInfo.SetValue(this.DisplayMemberBindingInfo, value, null);
                    }
                }
				// Runs only after the binding info is complete, so the auto filter is set up for
				// the final field name.
				SetupAutoFilter();
            }
            else
            {
                // Bindings that are not plain Binding objects leave DisplayMemberBindingInfo as it
                // was. Outside debug builds, this branch does nothing.
                Debug.Fail("Chỉ hỗ trợ Binding Chuẩn (Binding)!\nTitle: " + Title);
            }
        }
        public event SortEventHandler Sort
        {
            add { _Sort += value; }
            remove { _Sort -= value; }
        }
        /// <summary>
        /// Sends the column's current SortDirection to subscribers. Nothing is raised when there
        /// are no handlers.
        /// </summary>
        internal virtual void OnSort()
        {
            if (_Sort != null)
                _Sort(this, new SortEventArgs(SortDirection));
        }

        // OVERRIDES: ItemProperties
        protected virtual void OnCreateDataGridItem()
        {

        }
        /// <summary>
        /// Applies the shared filter style only when none is set, then registers the field with the
        /// grid at most once. Without a Parent, result stays true and nothing is added. A missing
        /// field gets a DataGridItemProperty with CalculateDistinctValues on, and the hook runs
        /// before that property is added.
        /// </summary>
        protected virtual void SetupAutoFilter()
        {
            if (AutoFilterControlStyle == null)
                AutoFilterControlStyle = ALROREXDataGridFilterHelper.AutoFilterControlStyle;

            if (!string.IsNullOrEmpty(this.FieldName) && !this.FieldName.StartsWith(AutoFieldNameConstant))
            {
                bool result;
                // The match is on Name with ordinal, case-sensitive Equals, so Price and price
                // count as different fields.
                if (Parent != null)
                    result = Parent.DataViewSource.ItemProperties.FirstOrDefault(c => c.Name.Equals(this.FieldName)) != null;
                else
                    result = true;
                if (!result)
                {
                    this.DataGridItem = new DataGridItemProperty();
                    DataGridItem.Name = this.FieldName;
                    DataGridItem.CalculateDistinctValues = true;
                    OnCreateDataGridItem();
                    Parent.DataViewSource.ItemProperties.Add(DataGridItem);
                }
            }
        }

        protected override void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);

            // A Parent change reruns the auto-filter setup so the field is registered in the new
            // grid's data source.
            if (e.PropertyName.Equals(ParentConstant))
            {
                SetupAutoFilter();
            }
        }
        #endregion

        #region FALSE ... (METHODS): Handle DependencyProperty "IsGenerateFilterRow"

        /// <summary>
        /// [Hàm tính toán] FilterEditorTemplate
        /// </summary>
        public virtual System.Windows.DataTemplate FilterEditorTemplate
        {
            get
            {
                // The template is built lazily, and only when filter rows are wanted. The base
                // factory returns null, so the factory is called again on each read until a
                // template is created.
                if (filterEditorTemplate == null)
                    if (this.IsGenerateFilterRow)
                        filterEditorTemplate = OnCreateFilterEditorTemplate();
                return filterEditorTemplate;
            }
            // A template assigned here is returned even when IsGenerateFilterRow is false.
            set { filterEditorTemplate = value; }
        }
        protected virtual DataTemplate OnCreateFilterEditorTemplate()
        {


            // Subclasses override this to supply the filter row editor; the base class offers
            // none.
            return null;
        }
        /// <summary>
        /// [Hàm tính toán] IsGenerateFilterRow
        /// </summary>
        public bool IsGenerateFilterRow
        {
            get { return (bool)GetValue(IsGenerateFilterRowProperty); }
            set { SetValue(IsGenerateFilterRowProperty, value); }
        }
        #endregion

        #region FALSE ... (METHODS): Handle DependencyProperty "IsAutoFittedWidth"

        public event ReOrderEventHandler ReOrder
        {
            add { _ReOrder += value; }
            remove { _ReOrder -= value; }
        }
        /// <summary>
        /// The target is the neighbour on the side the column came from. Moving from position 5 to
        /// 2 targets position 3, and from 2 to 5 targets 4. Parent must be set, and Single requires
        /// exactly one column at that VisiblePosition.
        /// </summary>
        internal virtual void OnReOrder(int oldValue, int newValue)
        {
            ColumnBase currentColumn = this;
            int targetColumnOrderIndex = (oldValue > newValue) ? newValue + 1 : newValue - 1;
            ColumnBase targetColumn = Parent.Columns.Single(c => c.VisiblePosition == targetColumnOrderIndex);

            if (_ReOrder != null)
                _ReOrder(this, new ReOrderEventArgs(currentColumn, targetColumn, oldValue, newValue));
        }
        /// <summary>
        /// [Hàm tính toán] IsAutoFittedWidth
        /// </summary>
        public bool IsAutoFittedWidth
        {
            get { return (bool)GetValue(IsAutoFittedWidthProperty); }
            set { SetValue(IsAutoFittedWidthProperty, value); }
        }
        /// <summary>
        /// <code>GetFittedWidth()+10</code>
        /// </summary>
        /// <returns></returns>
        public virtual double GetFittedWidth()
        {
            // Adds 10 units of padding. Because this is declared virtual rather than override, the
            // padding applies only when the method is called through a BColumn-typed reference.
            return base.GetFittedWidth() + 10;
        }
        #endregion

        #region FALSE ... (METHODS): Handle DependencyProperty "ReadOnly4New" && "ReadOnly4Existing" (New is priority)

        /// <summary>
        /// Gets a value that indicates whether the XFESDataGridControl.EditItem is
        /// called. GET
        /// Gets or sets a value that determines whether the ALROREXDataGridControl.EditItem
        /// is called. SET
        /// [Hàm tính toán] ReadOnly4New
        /// </summary>
        public bool ReadOnly4New
        {
            get { return (bool)GetValue(ReadOnly4NewProperty); }
            set { SetValue(ReadOnly4NewProperty, value); }
        }
        /// <summary>
        /// Gets a value that indicates whether the XFESDataGridControl.EditItem is
        /// called. GET
        /// Gets or sets a value that determines whether the ALROREXDataGridControl.EditItem
        /// is called. SET
        /// [Hàm tính toán] ReadOnly4Existing
        /// </summary>
        public bool ReadOnly4Existing
        {
            get { return (bool)GetValue(ReadOnly4ExistingProperty); }
            set { SetValue(ReadOnly4ExistingProperty, value); }
        }

        #endregion

        #region FALSE ... (METHODS): Handle DependencyProperty "HeaderTextAlignment"

        /// <summary>
        /// [Hàm tính toán] HeaderTextAlignment
        /// </summary>
        public TextAlignment HeaderTextAlignment
        {
            get { return (TextAlignment)GetValue(HeaderTextAlignmentProperty); }
            set { SetValue(HeaderTextAlignmentProperty, value); }
        }
        /// <summary>
        /// Follows column to grid, to column manager row, to this column's header cell, and sets
        /// TextBlock.TextAlignment on that cell. If any link is missing, the value stays only on
        /// the property.
        /// </summary>
        private static void OnHeaderTextAlignmentPropertyChanged(object sender, System.Windows.DependencyPropertyChangedEventArgs e)
        {
            BColumn column = sender as BColumn;
            if (column != null)
            {
                ALROREXDataGrid dataGrid = column.Parent;
                ALROREXColumnManagerRow columnRowContainer = dataGrid == null ? null : dataGrid.ColumnManagerRow;
                Cell targetCell = columnRowContainer == null ? null : columnRowContainer.Cells.FirstOrDefault(c => c.ParentColumn.Equals(column));
                if (targetCell != null)
                {
                    TextBlock.SetTextAlignment(targetCell, (TextAlignment)e.NewValue);
                }
            }
        }
        #endregion

        #region FALSE ... (METHODS): Handle DependencyProperty "StatisticCreatorProperty"

        /// <summary>
        /// [propertyValue] tự kiểm tra tính không hợp lệ (không tồn tại trường này trong database)
        /// ... khi sử dụng hàm thống kê
        /// </summary>
        public bool IsAutoGenField
        {
            // True for generated names. Such columns have no real data field to compute statistics
            // over.
            get { return this.FieldName.StartsWith(AutoFieldNameConstant); }
        }
        public virtual StatisticCreatorAttribute StatisticCreator
        {
            get { return statisticCreator; }
            set
            {
                // Each assignment makes the parent grid rebuild its statistic row, including when
                // the value is null.
                statisticCreator = value;
                if (Parent != null)
                    Parent.CreateALROREXStatRow();
            }
        }
        /// <summary>
        /// StatisticRowFactory: không thể untouch
        /// </summary>
        /// <param name="statisticRowFactory"></param>
        internal virtual void CreateStatistic(FrameworkElementFactory statisticRowFactory, System.Collections.ObjectModel.ObservableCollection<StatFunction> statFunctions)
        {
            // Copies the creator's IsShowConfigs onto the column first, which writes the same
            // value back through the property callback. The creator then builds the statistic for
            // this column's FieldName into the given factory.
            Debug.Assert(statisticRowFactory != null);
            if (StatisticCreator != null)
            {
                this.IsShowConfigs = StatisticCreator.IsShowConfigs;
                StatisticCreator.CreateStatistic(this.FieldName, statisticRowFactory, statFunctions);
            }
        }
        public bool IsShowConfigs
        {
            get { return (bool)GetValue(IsShowConfigsProperty); }
            set { SetValue(IsShowConfigsProperty, value); }
        }
        public System.Collections.IEnumerable ConfigItems
        {
            get { return (System.Collections.IEnumerable)GetValue(ConfigItemsProperty); }
            set { SetValue(ConfigItemsProperty, value); }
        }
        #endregion
    }
}
#endregion
