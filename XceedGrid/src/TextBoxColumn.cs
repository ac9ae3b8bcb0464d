using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Xceed.Wpf.Controls;
using Xceed.Wpf.DataGrid;
using XceedGrid.Columns;

namespace XceedGrid
{
    /// <summary>
    /// Text column: shows the value in a TextBlock and edits it in an AutoSelectTextBox.
    /// </summary>
    public class TextBoxColumn : CustomizeColumn
    {
        #region Constructors
        public TextBoxColumn() { }

        public TextBoxColumn(XceedDataGrid parent)
            : base(parent)
        { }

        public TextBoxColumn(string fieldName, object title, BindingBase displayMemberBinding)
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
            base.CellEditor = new CellEditor();
            // Copies the standard text editor's activation gestures so a key press starts editing
            // as in the default text column.
            foreach (ActivationGesture ag in CellEditor.TextBoxEditor.ActivationGestures)
            {
                base.CellEditor.ActivationGestures.Add(ag);
            }
            base.CellEditor.EditTemplate = ALROREXPrecomposedTemplate.AutoSelectTextBoxTemplate;
            this._FactoryEditTemplate = this.CellEditor.EditTemplate.VisualTree;

            //set the autoselect and automove properties
            this._FactoryEditTemplate.SetBinding(AutoSelectTextBox.AutoMoveFocusProperty,
                new Binding(AutoMoveFocusProperty.Name) { Mode = BindingMode.TwoWay, Source = this });
            this._FactoryEditTemplate.SetBinding(AutoSelectTextBox.AutoSelectBehaviorProperty,
                new Binding(AutoSelectBehaviorProperty.Name) { Mode = BindingMode.TwoWay, Source = this });
        }

        protected override void OnBindingContentCell()
        {
            //set content text binding
            this._FactoryContentTemplate.SetBinding(TextBlock.TextProperty, this._ContentBinding);
        }

        protected override void OnBindingEditorCell()
        {
            //Set edit text binding
            this._FactoryEditTemplate.SetBinding(TextBox.TextProperty, this._CellEditorBinding);
        }
        #endregion

        /// <summary>
        /// Get and set whether to auto move focus to next cell in case of user input max chars
        /// </summary>
        [Category("TextBoxColumn")]
        public bool AutoMoveFocus
        {
            get { return (bool)GetValue(AutoMoveFocusProperty); }
            set { SetValue(AutoMoveFocusProperty, value); }
        }

        /// <summary>
        /// Get and set how to select text when user input max chars
        /// </summary>
        [Category("TextBoxColumn")]
        public AutoSelectBehavior AutoSelectBehavior
        {
            get { return (AutoSelectBehavior)GetValue(AutoSelectBehaviorProperty); }
            set { SetValue(AutoSelectBehaviorProperty, value); }
        }

        public static readonly DependencyProperty AutoMoveFocusProperty =
            DependencyProperty.Register("AutoMoveFocus", typeof(bool),
            typeof(TextBoxColumn), new UIPropertyMetadata(true));

        public static readonly DependencyProperty AutoSelectBehaviorProperty =
            DependencyProperty.Register("AutoSelectBehavior", typeof(AutoSelectBehavior),
            typeof(TextBoxColumn), new UIPropertyMetadata(AutoSelectBehavior.OnFocus));
    }
}
