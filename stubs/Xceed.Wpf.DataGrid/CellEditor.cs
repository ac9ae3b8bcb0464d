// Stand-in for Xceed.Wpf.DataGrid (Xceed DataGrid for WPF) by Xceed Software, which no package registry here serves: only what this project calls.
using System.Collections.ObjectModel;
using System.Windows;

namespace Xceed.Wpf.DataGrid
{
    public abstract class ActivationGesture
    {
    }

    public class ActivationGestureCollection : Collection<ActivationGesture>
    {
    }

    /// <summary>The template a column's cells use while they are being edited.</summary>
    public class CellEditor : DependencyObject
    {
        public static readonly DependencyProperty EditTemplateProperty =
            DependencyProperty.Register("EditTemplate", typeof(DataTemplate), typeof(CellEditor), new PropertyMetadata(null));

        private readonly ActivationGestureCollection _activationGestures = new ActivationGestureCollection();

        public DataTemplate EditTemplate
        {
            get { return (DataTemplate)GetValue(EditTemplateProperty); }
            set { SetValue(EditTemplateProperty, value); }
        }

        public ActivationGestureCollection ActivationGestures { get { return _activationGestures; } }

        private static CellEditor _textBoxEditor, _checkBoxEditor, _datePickerEditor;

        public static CellEditor TextBoxEditor { get { return _textBoxEditor ?? (_textBoxEditor = new CellEditor()); } }
        public static CellEditor CheckBoxEditor { get { return _checkBoxEditor ?? (_checkBoxEditor = new CellEditor()); } }
        public static CellEditor DatePickerEditor { get { return _datePickerEditor ?? (_datePickerEditor = new CellEditor()); } }
    }
}
