using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows;
using System.Windows.Data;
using Xceed.Wpf.DataGrid;

namespace XceedGrid
{
    /// <summary>
    /// Cột có Binding: gốc của mọi cột trong XceedDataGrid. Giữ grid cha (Parent), tự sinh
    /// FieldName "AutoField..." khi không có, và chép Binding hiển thị vào DisplayMemberBindingInfo.
    /// </summary>
    public class BColumn : Column
    {
        #region FIELDS

        /// <summary>
        /// Process-wide counter for names of columns created without a parent grid; it only grows,
        /// so each such column gets a distinct "AutoField" suffix, starting at 1.
        /// </summary>
        public static int _GenID = 0;
        /// <summary>
        /// A field name starting with this prefix marks a column with no real data field.
        /// </summary>
        public const string AutoFieldNameConstant = "AutoField";
        public const string ParentConstant = "Parent";

        /// <summary>
        /// Alignment of the cell content; a value set here wins over the column type's default
        /// (see OnApplyStyle4Content).
        /// </summary>
        public static readonly DependencyProperty HorizontalAlignmentProperty = DependencyProperty.Register("HorizontalAlignment", typeof(HorizontalAlignment), typeof(BColumn), new UIPropertyMetadata(HorizontalAlignment.Stretch));

        private XceedDataGrid _Parent = null;
        private BindingBase _DisplayMemberBinding;

        #endregion

        #region Create new object

        public BColumn()
        {
            OnInitialize();
        }

        public BColumn(XceedDataGrid parent)
        {
            // Parent is assigned before OnInitialize so the generated field name comes from the
            // grid's GenID instead of the static counter.
            Parent = parent;
            OnInitialize();
        }

        public BColumn(string fieldName, object title, BindingBase displayMemberBinding)
            : base(fieldName, title, displayMemberBinding)
        {
            OnInitialize();
        }

        protected virtual void OnInitialize()
        {
            OnSetDefaultDisplayMemberBindingInfo();
            OnAutoGenerateFieldName();
        }

        protected virtual void OnSetDefaultDisplayMemberBindingInfo()
        {
            // A path of "." binds the cell to the whole row item; a later DisplayMemberBinding
            // replaces this info.
            this.DisplayMemberBindingInfo = new DataGridBindingInfo() { Path = new PropertyPath(".") };
        }

        protected virtual void OnAutoGenerateFieldName()
        {
            // An empty or null field name is replaced with a prefixed name; an explicit name is
            // never overwritten.
            if (string.IsNullOrEmpty(this.FieldName))
            {
                if (Parent != null)
                    this.FieldName = CreateFieldName(Parent);
                else
                    this.FieldName = string.Format("{0}{1}", AutoFieldNameConstant, ++_GenID);
            }
        }

        public static string CreateFieldName(XceedDataGrid xceedDataGrid)
        {
            return string.Format("{0}{1}", AutoFieldNameConstant, xceedDataGrid.GenID);
        }

        public XceedDataGrid Parent
        {
            get { return _Parent; }
            internal set
            {
                if (_Parent != value)
                {
                    _Parent = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(ParentConstant));
                }
            }
        }

        public BindingBase DisplayMemberBinding
        {
            get { return _DisplayMemberBinding; }
            set
            {
                _DisplayMemberBinding = value;
                OnDisplayMemberBindingChanged();
            }
        }

        protected virtual void OnDisplayMemberBindingChanged()
        {
            if (DesignerProperties.GetIsInDesignMode(this))
                return;

            Debug.Assert(_DisplayMemberBinding != null, "DisplayMemberBinding is null!");

            if (_DisplayMemberBinding is Binding)
            {
                Binding binding = (Binding)_DisplayMemberBinding;

                //Data xuống Grid, update giá trị tại dòng mới nhất
                if (binding.UpdateSourceTrigger == UpdateSourceTrigger.Default)
                    binding.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;

                this.DisplayMemberBindingInfo = new DataGridBindingInfo();
                // Copies every writable property of the binding info that has a same-named
                // property on the Binding; null values are skipped.
                System.Reflection.PropertyInfo[] propertyInfos = this.DisplayMemberBindingInfo.GetType().GetProperties();
                Type bindingType = binding.GetType();
                foreach (System.Reflection.PropertyInfo propertyInfo in propertyInfos)
                {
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
            }
            else
            {
                Debug.Fail("Chỉ hỗ trợ Binding Chuẩn (Binding)!\nTitle: " + Title);
            }
        }

        #endregion

        #region HorizontalAlignment

        public HorizontalAlignment HorizontalAlignment
        {
            get { return (HorizontalAlignment)GetValue(HorizontalAlignmentProperty); }
            set { SetValue(HorizontalAlignmentProperty, value); }
        }

        /// <summary>
        /// True once HorizontalAlignment has been given a value on this column.
        /// </summary>
        public bool HorizontalAlignmentWasSet
        {
            get { return ReadLocalValue(HorizontalAlignmentProperty) != DependencyProperty.UnsetValue; }
        }

        /// <summary>
        /// Writes the column's alignment into the cell content factory when one was set.
        /// </summary>
        public virtual void OnApplyStyle4Content(FrameworkElementFactory content)
        {
            if (HorizontalAlignmentWasSet)
                content.SetValue(FrameworkElement.HorizontalAlignmentProperty, this.HorizontalAlignment);
        }

        #endregion
    }
}
