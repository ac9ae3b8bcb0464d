/*
 * Abstract column that builds separate bindings for displayed cell content and for the cell
 * editor, and lets subclasses turn them into templates through four hooks. Initialization first
 * generates the name and default binding info, then asks the subclass to set up its content and
 * edit templates. Whenever the display binding changes, new content and editor bindings are
 * created before the base class copies the binding info and sets up the auto filter.
 */
using System;
using System.Windows;
using System.Windows.Data;


using System.Windows.Controls;
using Xceed.Wpf.DataGrid;

using SSC = System.ComponentModel.DescriptionAttribute;
using CO = System.ComponentModel.CategoryAttribute;
using DV = System.ComponentModel.DefaultValueAttribute;
using System.ComponentModel;
using Xceed.Wpf.DataGrid.Markup;
using System.Diagnostics;
namespace ALROREX.Infrastructure.Library.ExtraControls.Extras.ALROREXDataGrid
{
    /// <summary>
    /// Tất cả thao tác xử lý 2 chiều (two way) hoặc một chiều (one way) <code>ReadOnly4New</code>, <code>ReadOnly4Existing</code>, <code>IsGenerateFilterRow</code>
    /// for <code>CustomizeColumn</code>
    /// </summary>
    public abstract class CustomizeColumn : BColumn
    {
        #region FALSE ... (FIELDS)

        /// <summary>
        /// Content and editor template factories kept for subclasses, which fill them in their
        /// template hooks.
        /// </summary>
        protected System.Windows.FrameworkElementFactory _FactoryContentTemplate;//Show Cell Content
        protected System.Windows.FrameworkElementFactory _FactoryEditTemplate;//Show Cell Editor
        private System.Windows.Data.IValueConverter _DisplayConverter = null;

        #endregion
        #region TRUE ... (FIELDS)

        /// <summary>
        /// Both bindings are recreated on every display binding change, so subclasses should read
        /// them only inside OnBindingContentCell and OnBindingEditorCell.
        /// </summary>
        protected Binding _ContentBinding = null;
        protected Binding _CellEditorBinding = null;

        #endregion

        #region Create new object
        /// <summary>
        /// Default Constructor
        /// </summary>
        public CustomizeColumn()
        {

        }
        public CustomizeColumn(ALROREXDataGrid parent)
            : base(parent)
        {

        }
        public CustomizeColumn(string fieldName, object title, BindingBase displayMemberBinding)
            : base(fieldName, title, displayMemberBinding)
        {

        }
        #endregion

        #region FALSE ... (METHODS): OBJECT FACTORY HANDLE

        protected override void OnInitialize()
        {
            base.OnInitialize();

            OnContentTemplateInitialized();
            OnEditTemplateInitialized();

            // Unlike SetupAutoFilter, this adds the item property without checking whether the
            // grid already has one with the same name.
            if (!string.IsNullOrEmpty(this.FieldName)
                && !this.FieldName.StartsWith(AutoFieldNameConstant)
                && Parent != null)
            {
                DataGridItemProperty dataGridItem = new DataGridItemProperty();
                dataGridItem.Name = this.FieldName;
                dataGridItem.CalculateDistinctValues = true;
                Parent.DataViewSource.ItemProperties.Add(dataGridItem);
            }
        }
        protected abstract void OnContentTemplateInitialized();
        protected abstract void OnEditTemplateInitialized();
        protected abstract void OnBindingContentCell();
        protected abstract void OnBindingEditorCell();

        /// <summary>
        /// Unlike the base override, this runs before any design-mode check. The subclass hooks see
        /// the new bindings before the base class rebuilds DisplayMemberBindingInfo.
        /// </summary>
        protected override void OnDisplayMemberBindingChanged()
        {
            Debug.Assert(DisplayMemberBinding != null);
            if (DisplayMemberBinding is Binding)
            {
                Binding binding = DisplayMemberBinding as Binding;
                // Each binding comes from the cell editor binding markup extension and takes its
                // Mode from the display binding.
                _ContentBinding = new CellEditorBindingExtension().ProvideValue(null) as System.Windows.Data.Binding;
                if (binding != null) _ContentBinding.Mode = binding.Mode;

                if (DisplayConverter != null)
                {
                    _ContentBinding.Converter = DisplayConverter;
                    // With a converter, the content binding becomes OneWay so displayed values are
                    // never converted back into the source.
                    _ContentBinding.Mode = BindingMode.OneWay;//Focus on displaying data
                }
                OnBindingContentCell();

                _CellEditorBinding = new CellEditorBindingExtension().ProvideValue(null) as Binding;
                if (binding != null) _CellEditorBinding.Mode = binding.Mode;
                OnBindingEditorCell();

            }
            else
            {
                //Ignore: Ignore SeperatorColumn
            }
            // The base call also runs for non-Binding values, where it reports the unsupported
            // type in debug builds.
            base.OnDisplayMemberBindingChanged();
        }
        /// <summary>
        /// [Hàm khởi tạo] DisplayConverter: chỉ dùng nó để HIỂN THỊ
        /// </summary>
        public System.Windows.Data.IValueConverter DisplayConverter
        {
            get { return _DisplayConverter; }
            set
            {
                // If no display binding is set yet, the converter is only stored and takes effect
                // when a binding is assigned. Otherwise, the content template and both bindings
                // are rebuilt, but the edit template is not.
                _DisplayConverter = value;
                if (DisplayMemberBinding != null)
                {
                    OnContentTemplateInitialized();
                    OnDisplayMemberBindingChanged();
                }
            }
        }
        #endregion
    }
}
