/*
 * A check-box grid column that shows the cell value in a disabled CheckBox and edits it in an
 * enabled one. It binds IsChecked in both templates each time the display binding changes.
 */
using Xceed.Wpf.DataGrid;
using System.Windows;
using System.Windows.Data;
using Xceed.Wpf.DataGrid.Markup;
using System.Windows.Controls.Primitives;
using System.Diagnostics;
namespace XceedGrid
{
    public class CheckBoxColumn : BColumn
    {
        public CheckBoxColumn()
        { 
        }

        public CheckBoxColumn(XceedDataGrid parent):base(parent)
        { 
        }

        public CheckBoxColumn(string fieldName, object title, BindingBase displayMemberBinding) :
            base(fieldName, title, displayMemberBinding)
        { 
        }
        FrameworkElementFactory _FactoryEditTemplate;
        FrameworkElementFactory _FactoryContentTemplate;
        /// <summary>
        /// Each read of CheckBoxTemplate returns a new template, so disabling the display copy
        /// leaves the editor's copy enabled. Both factory fields stay null until this runs, and
        /// OnDisplayMemberBindingChanged writes to them.
        /// </summary>
        protected override void OnInitialize()
        {
            base.OnInitialize();
            CellContentTemplate = ALROREXPrecomposedTemplate.CheckBoxTemplate;
            _FactoryContentTemplate = CellContentTemplate.VisualTree;
            _FactoryContentTemplate.SetValue(UIElement.IsEnabledProperty, false);
            CellEditor = new CellEditor();
            // Copying the activation gestures of the stock CheckBoxEditor lets the same keys or
            // clicks that start Xceed's own check-box editor start this one.
            foreach (ActivationGesture s in CellEditor.CheckBoxEditor.ActivationGestures)
            { 
                CellEditor.ActivationGestures.Add(s);
            }
            CellEditor.EditTemplate = ALROREXPrecomposedTemplate.CheckBoxTemplate;
            _FactoryEditTemplate = CellEditor.EditTemplate.VisualTree;
        }

        protected override void OnDisplayMemberBindingChanged()
        {
            Debug.Assert(DisplayMemberBinding != null);
            // A plain Binding is replaced on IsChecked by one CellEditorBinding shared by both
            // templates, and the base method then runs. Any other BindingBase, such as a
            // MultiBinding, goes straight onto IsChecked and the base method is skipped.
            if(DisplayMemberBinding is Binding)
            {
                Binding binding = new CellEditorBindingExtension().ProvideValue(null) as Binding;
                _FactoryContentTemplate.SetBinding(ToggleButton.IsCheckedProperty, binding);
                _FactoryEditTemplate.SetBinding(ToggleButton.IsCheckedProperty, binding);
                base.OnDisplayMemberBindingChanged();
            }
            else
            {
                _FactoryContentTemplate.SetBinding(ToggleButton.IsCheckedProperty, DisplayMemberBinding);
                _FactoryEditTemplate.SetBinding(ToggleButton.IsCheckedProperty, DisplayMemberBinding);
            }
        }
    }
}
