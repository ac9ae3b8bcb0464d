/*
 * Defines a grid column that shows values in a text block and edits them in a watermarked text box
 * whose watermark comes from the column's WatermarkedText. The template hooks store the content
 * and edit factories, and the binding hooks then set the column's content and editor bindings on
 * those stored factories. Unlike TextBoxColumn, it sets no statistic, item comparer or filter
 * editor of its own.
 */
using ALROREX.Infrastructure.Module.Controls.ALROREXDataGrid.FilterSection.EditorFilters;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Xceed.Wpf.Controls;
using Xceed.Wpf.DataGrid;

namespace ALROREX.Infrastructure.Library.ExtraControls.Extras.ALROREXDataGrid
{
    public class WatermarkedTextBoxColumn : CustomizeColumn
    {
        #region Constructors
        public WatermarkedTextBoxColumn() { }

        public WatermarkedTextBoxColumn(ALROREXDataGrid parent)
            : base(parent)
        { }

        public WatermarkedTextBoxColumn(string fieldName, object title, BindingBase displayMemberBinding)
            : base(fieldName, title, displayMemberBinding)
        { }
        #endregion

        #region Overrides
        protected override void OnContentTemplateInitialized()
        {
            base.CellContentTemplate = ALROREXPrecomposedTemplate.TextBlockTemplate;
            this._FactoryContentTemplate = this.CellContentTemplate.VisualTree;
        }

        protected override void OnEditTemplateInitialized()
        {
            // The new editor gets the stock text box editor's activation gestures, so the keys
            // that start editing stay the same.
            base.CellEditor = new CellEditor();
            foreach (ActivationGesture ag in CellEditor.TextBoxEditor.ActivationGestures)
            {
                base.CellEditor.ActivationGestures.Add(ag);
            }
            // Every editor built from this template shows the column's WatermarkedText as its
            // watermark through the two-way binding set below.
            base.CellEditor.EditTemplate = ALROREXPrecomposedTemplate.WatermarkedTextBoxTemplate;
            // Kept for OnBindingEditorCell, which sets the text binding on this same factory.
            this._FactoryEditTemplate = this.CellEditor.EditTemplate.VisualTree;

            //Set WatermarkText Binding
            this._FactoryEditTemplate.SetBinding(WatermarkedTextBox.WatermarkTextProperty,
                new Binding(WatermarkedTextProperty.Name) { Mode = BindingMode.TwoWay, Source = this });
        }

        /// <summary>
        /// Override this method to bind cell content template
        /// </summary>
        protected override void OnBindingContentCell()
        {
            //set content text binding
            this._FactoryContentTemplate.SetBinding(TextBlock.TextProperty, this._ContentBinding);
        }

        /// <summary>
        /// Override this method to bind cell editor template
        /// </summary>
        protected override void OnBindingEditorCell()
        {
            //Set edit text binding
            this._FactoryEditTemplate.SetBinding(TextBox.TextProperty, this._CellEditorBinding);
        }
        #endregion

        /// <summary>
        /// Get and set watermark text
        /// </summary>
        [Category("WatermarkedTextColumn")]
        public string WatermarkedText
        {
            // Defaults to string.Empty per its metadata, and the edit template reads it through a
            // binding whose source is this column.
            get { return (string)GetValue(WatermarkedTextProperty); }
            set { SetValue(WatermarkedTextProperty, value); }
        }

        /// <summary>
        /// <see cref="WatermarkedTextBoxColumn.WatermarkedText"/> dependency property
        /// </summary>
        public static readonly DependencyProperty WatermarkedTextProperty =
            DependencyProperty.Register("WatermarkedText", typeof(string), typeof(WatermarkedTextBoxColumn), new UIPropertyMetadata(string.Empty));
    }
}
