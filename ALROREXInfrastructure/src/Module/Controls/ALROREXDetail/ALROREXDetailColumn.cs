/*
 * Describes one field of a detail form, held by an ALROREXDetailControl parent, and builds the WPF
 * templates that show it. View and edit templates are generated lazily from the CLR type of the
 * entity property named by FieldName, and the generated controls are bound through
 * DisplayMemberBinding. The column's read-only and editing state combine the parent's state with
 * its own flags. Focus marks at most one column of the parent as focused and moves keyboard focus
 * into its input control; the Loaded handler added to generated controls repeats that focus when
 * they appear later. The combo-box subclass swaps the generated control for a ComboBox fed by its
 * own item properties.
 */
using System;
using System.Reflection;
using System.Linq;
using System.Windows;using System.Windows.Controls;using System.Windows.Data;using System.Windows.Media;using System.Collections.Generic;using System.Collections;using ALROREX.Infrastructure.DAL.EntityClasses;using ALROREX.Infrastructure.Module.Utilities.General;using ALROREX.Infrastructure.Module.Utilities.Types;using System.ComponentModel;using Xceed.Wpf.Controls;using System.Diagnostics; 

namespace ALROREX.Infrastructure.Module.Controls.ALROREXDetail
{
	/// <summary>
	/// A DependencyObject so the dependency properties below can be bound and styled, while the
	/// plain CLR properties (templates, IsEditing, IsReadOnly) raise PropertyChanged by hand.
	/// </summary>
	public class ALROREXDetailColumn : DependencyObject, INotifyPropertyChanged
	{
		#region Custom Property
		private ControlTemplate _ViewTemplate;
		/// <summary>
		/// Records an explicit ViewTemplate assignment so that, in design mode, the
		/// DisplayMemberBinding setter can reject using both at once.
		/// </summary>
		private bool _ViewTemplateWasSet = false;
		private ControlTemplate _EditTemplate;
		private ControlTemplate _TitleTemplate;
		private bool _IsEditing = false;
		private bool _IsReadOnly = false;
		private BindingBase _DisplayMemberBinding = null;
		/// <summary>
		/// Once any value has been assigned, the DisplayMemberBinding getter stops building its
		/// default binding from FieldName.
		/// </summary>
		private bool _DisplayMemberBindingWasSet = false;

		/// <summary>
		/// Root of the visual subtree that Focus searches for the first focusable element.
		/// </summary>
		internal Control _ControlInput;
		internal Control _ControlTitle;
		/// <summary>
		/// Invoked by the VisiblePosition property callback with the new position.
		/// </summary>
		internal Action<int> VisiblePositionChanged;

		/// <summary>
		/// Exact-type lookup tables used by GetFactoryControlTemplate to choose a control; a
		/// property type found in none of them, such as an enum, makes that method throw.
		/// </summary>
		private System.Type[] TypeOfNumberTextBox = new Type[] { typeof(byte), typeof(Int32), typeof(Int16), typeof(int), typeof(Int64), typeof(long), typeof(Decimal), typeof(Double), typeof(float), typeof(byte?), typeof(Int32?), typeof(Int16?), typeof(int?), typeof(Int64?), typeof(long?), typeof(Decimal?), typeof(Double?), typeof(float?), typeof(uint), typeof(UInt16), typeof(UInt64), typeof(UInt16?), typeof(UInt32?), typeof(UInt64?), typeof(ulong?) };
		private System.Type[] TypeOfTextBox = new Type[] { typeof(String) };
		private System.Type[] TypeOfDatepicker = new Type[] { typeof(DateTime), typeof(DateTime?) };
		private System.Type[] TypeOfCheckBox = new Type[] { typeof(Boolean), typeof(Boolean?) };
		private System.Type[] TypeOfBinary = new Type[] { typeof(byte[]) };

		/// <summary>
		/// Layout applied to the title TextBlock and, through SetDefaultProperties, to the root of
		/// every generated input control.
		/// </summary>
		private readonly Thickness Margin4Title = new Thickness(2, 2, 2, 2);
		private readonly Thickness Margin4Control = new Thickness(2, 2, 2, 2);
		private readonly VerticalAlignment VerticalAlignment4Title = VerticalAlignment.Center;
		private readonly VerticalAlignment VerticalAlignment4Control = VerticalAlignment.Center;
		private readonly HorizontalAlignment HorizontalAlignment4Title = HorizontalAlignment.Right;
		private readonly HorizontalAlignment HorizontalAlignment4Control = HorizontalAlignment.Stretch;


		public ALROREXDetailColumn()
		{
			// Keeps IsVisible derived from Visibility through the shared converter; IsVisible has
			// no public setter, so this binding is its source.
			BindingOperations.SetBinding(this, IsVisibleProperty, new Binding(VisibilityProperty.Name) { Source = this, Converter = ALROREXDetailConverters.Instance.IsVisible }); // sync visible with isVisible
		}

		public String FieldName { get; set; }
		public String Title { get; set; }



		private ALROREXDetailControl _Parent;
		/// <summary>
		/// Set internally when the column is attached; IsReadOnly, IsEditing and Focus dereference
		/// it without a null check, so they need an attached column.
		/// </summary>
		public ALROREXDetailControl Parent { get { return _Parent; } internal set { _Parent = value; } }

		/// <summary>
		/// property to solve view load nhieu lan.
		/// </summary>
		internal bool WasGenerate { get; private set; }
		/// <summary>
		/// The getter builds the template on first read and caches it, wrapping the factory in a
		/// ControlTemplate aimed at Control so any Control host can apply it. While Parent is null
		/// or the factory returns null, nothing is cached and the next read tries again. An
		/// assigned template is returned as is and gets none of the default margins or focus
		/// handler.
		/// </summary>
		public virtual ControlTemplate ViewTemplate
		{
			get
			{
				if (_ViewTemplate == null)
				{
					if (this.Parent != null)
					{
						var model = GetFactoryControlTemplate(false);
						if (model != null)
						{
							SetDefaultProperties(model);
							WasGenerate = true;
							_ViewTemplate = new ControlTemplate(typeof(Control)) { TargetType = typeof(Control) };
							_ViewTemplate.VisualTree = model;
						}
					}
				}
				return _ViewTemplate;
			}
			set
			{
				// In design mode only, a column cannot carry both an explicit non-null
				// DisplayMemberBinding and an explicit ViewTemplate.
				if (_DisplayMemberBindingWasSet
					&& DisplayMemberBinding != null
					&& IsDesignMode)
				{
					throw new Exception("Không được đồng thời sử dụng DisplayMemberBinding và ViewTemplate");
				}
				_ViewTemplateWasSet = true;
				if (_ViewTemplate != value)
				{
					WasGenerate = true;
					_ViewTemplate = value;
					if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs("ViewTemplate"));
				}
			}
		}

		public static readonly DependencyProperty IsFullRowProperty = DependencyProperty.Register("IsFullRow", typeof(Boolean), typeof(ALROREXDetailColumn), new UIPropertyMetadata(false));
		public bool IsFullRow { get { return (bool)GetValue(IsFullRowProperty); } set { SetValue(IsFullRowProperty, value); } }



		public void SetupValidation<TEntity>(Func<TEntity, bool> validation) where TEntity : ALROREXCommonEntityBase, new()
		{

		}

		/// <summary>
		/// A column that is read-only, itself or through its parent, always shows the view
		/// template. When generation yields no edit control, as for an empty FieldName or a byte[]
		/// property, the view template is returned instead, so callers get null only when both are
		/// missing.
		/// </summary>
		public virtual ControlTemplate EditTemplate
		{
			get
			{
				if (IsReadOnly) return ViewTemplate;
				if (_EditTemplate == null)
				{
					if (this.Parent != null)
					{
						var model = GetFactoryControlTemplate(true);
						if (model != null)
						{
							SetDefaultProperties(model);
							WasGenerate = true;
							_EditTemplate = new ControlTemplate(typeof(Control)) { TargetType = typeof(Control) };
							_EditTemplate.VisualTree = model;
						}
					}
				}
				if (_EditTemplate == null) return ViewTemplate;
				return _EditTemplate;
			}
			set
			{
				if (_EditTemplate != value)
				{
					_EditTemplate = value;
					if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs("EditTemplate"));
				}
			}
		}

		/// <summary>
		/// Built once as a TextBlock bound to this column's Title. The Label.*Property fields are
		/// the same dependency properties UIElement and FrameworkElement define, so they apply to
		/// the TextBlock.
		/// </summary>
		public ControlTemplate TitleTemplate
		{
			get
			{
				if (_TitleTemplate == null)
				{
					_TitleTemplate = new ControlTemplate(typeof(Control)) { TargetType = typeof(Control) };
					FrameworkElementFactory label = new FrameworkElementFactory(typeof(TextBlock));
					_TitleTemplate.VisualTree = label;
					label.SetBinding(TextBlock.TextProperty, new Binding("Title") { Source = this });
					label.SetValue(Label.FocusableProperty, false);
					label.SetValue(Label.MarginProperty, Margin4Title);
					label.SetValue(Label.VerticalAlignmentProperty, VerticalAlignment4Title);
					label.SetValue(Label.HorizontalAlignmentProperty, HorizontalAlignment4Title);
				}
				return _TitleTemplate;
			}
			set
			{
				if (_TitleTemplate != value)
				{
					_TitleTemplate = value;
					if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs("TitleTemplate"));
				}
			}
		}

		/// <summary>
		/// First clears IsFocused on every column of the parent. The assignment inside the
		/// condition marks this column focused only when Focusable is true. IsFocused stays true
		/// even when no focusable descendant exists yet, so the Loaded handler from
		/// SetDefaultProperties focuses the control once it is created. Returns whether keyboard
		/// focus was actually moved.
		/// </summary>
		public virtual bool Focus()
		{
			ClearIsFocus();

			var bFocus = true;
			if (IsFocused = Focusable)
			{
				var control = GetChildControlsIsFocusable(_ControlInput).FirstOrDefault();
				if (control != null)
					bFocus = control.Focus();
				else
					bFocus = false;
			}
			else bFocus = false;
			return bFocus;
		}

		private void ClearIsFocus()
		{
			foreach (ALROREXDetailColumn Column in Parent.Columns)
				Column.IsFocused = false;
		}


		public static readonly DependencyProperty IsFocusedProperty = DependencyProperty.Register("IsFocused", typeof(Boolean), typeof(ALROREXDetailColumn), new UIPropertyMetadata(false));
		public bool IsFocused { get { return (bool)GetValue(IsFocusedProperty); } protected set { SetValue(IsFocusedProperty, value); } }
		public static readonly DependencyProperty FocusableProperty = DependencyProperty.Register("Focusable", typeof(Boolean), typeof(ALROREXDetailColumn), new UIPropertyMetadata(true));
		public bool Focusable { get { return (bool)GetValue(FocusableProperty); } set { SetValue(FocusableProperty, value); } }
		/// <summary>
		/// Walks the visual tree depth-first, adding each element before its descendants and
		/// descending even through non-focusable elements. The first entry is therefore the
		/// outermost focusable element in visual order, which may be a container rather than the
		/// editor itself. Children that are not UIElements are skipped together with their
		/// subtrees.
		/// </summary>
		private static List<UIElement> GetChildControlsIsFocusable(DependencyObject element)
		{
			var childrenList = new List<UIElement>();
			int childrenCount = VisualTreeHelper.GetChildrenCount(element);
			for (int i = 0; i < childrenCount; i++)
			{
				var child = VisualTreeHelper.GetChild(element, i) as UIElement;
				if (child != null)
				{
					if (child.Focusable)
						childrenList.Add(child);
					var nextList = GetChildControlsIsFocusable(child);
					childrenList.AddRange(nextList);
				}
			}
			return childrenList;
		}

		public Control ControlInput { get { return _ControlInput; } }

		public Control ControlTitle { get { return _ControlTitle; } }

		/// <summary>
		/// True only when the parent is editing, the column is not read-only and its own flag is
		/// set. The setter raises both IsReadOnly and IsEditing even when the value did not change,
		/// because each getter depends on state the other also reads.
		/// </summary>
		public bool IsEditing
		{
			get
			{
				if (!_Parent.IsEditing)
					return false;
				if (IsReadOnly)
					return false;
				return _IsEditing;
			}
			set
			{
				if (_IsEditing != value)
				{
					_IsEditing = value;
				}
				if (PropertyChanged != null)
				{
					PropertyChanged(this, new PropertyChangedEventArgs("IsReadOnly"));
					PropertyChanged(this, new PropertyChangedEventArgs("IsEditing"));
				}
			}
		}
		public bool IsReadOnly
		{
			get
			{
				// A read-only parent overrides the column's own flag.
				if (Parent.IsReadOnly)
					return true;
				return _IsReadOnly;
			}
			set
			{
				if (_IsReadOnly != value)
				{
					_IsReadOnly = value;
				}
				if (PropertyChanged != null)
				{
					PropertyChanged(this, new PropertyChangedEventArgs("IsReadOnly"));
					PropertyChanged(this, new PropertyChangedEventArgs("IsEditing"));
				}
			}
		}
		public static readonly DependencyProperty ReadOnly4NewProperty = DependencyProperty.Register("ReadOnly4New", typeof(Boolean), typeof(ALROREXDetailColumn), new UIPropertyMetadata(false));
		public Boolean ReadOnly4New { get { return (Boolean)GetValue(ReadOnly4NewProperty); } set { SetValue(ReadOnly4NewProperty, value); } }
		public static readonly DependencyProperty ReadOnly4ExistingProperty = DependencyProperty.Register("ReadOnly4Existing", typeof(Boolean), typeof(ALROREXDetailColumn), new UIPropertyMetadata(false));
		public Boolean ReadOnly4Existing { get { return (Boolean)GetValue(ReadOnly4ExistingProperty); } set { SetValue(ReadOnly4ExistingProperty, value); } }

		public static readonly DependencyProperty VisibilityProperty = DependencyProperty.Register("Visibility", typeof(Visibility), typeof(ALROREXDetailColumn), new UIPropertyMetadata(Visibility.Visible));
		public Visibility Visibility { get { return (Visibility)GetValue(VisibilityProperty); } set { SetValue(VisibilityProperty, value); } }

		/// <summary>
		/// Defaults to -1. WPF calls the callback only when the value actually changes, and the
		/// callback forwards the new position to VisiblePositionChanged.
		/// </summary>
		public static readonly DependencyProperty VisiblePositionProperty = DependencyProperty.Register("VisiblePosition", typeof(Int32), typeof(ALROREXDetailColumn), new UIPropertyMetadata(-1,
			new PropertyChangedCallback((s, e) =>
			{
				ALROREXDetailColumn column = (ALROREXDetailColumn)s;
				if (column.VisiblePositionChanged != null)
					column.VisiblePositionChanged((int)e.NewValue);
			})));
		public Int32 VisiblePosition { get { return (Int32)GetValue(VisiblePositionProperty); } set { SetValue(VisiblePositionProperty, value); } }


		public static readonly DependencyProperty IsVisibleProperty = DependencyProperty.Register("IsVisible", typeof(Boolean), typeof(ALROREXDetailColumn), new UIPropertyMetadata(true));
		public Boolean IsVisible { get { return (Boolean)GetValue(IsVisibleProperty); } }


		/// <summary>
		/// Without an assigned binding, the getter creates one to FieldName, or to "." (the data
		/// item itself) when FieldName is empty, and caches it, so later FieldName changes are not
		/// picked up. An assigned value must be a Binding, because the getter casts to Binding.
		/// </summary>
		public BindingBase DisplayMemberBinding
		{
			get
			{
				if ((_DisplayMemberBinding == null) && (!_DisplayMemberBindingWasSet))
				{
					if (String.IsNullOrEmpty(FieldName))
						_DisplayMemberBinding = new Binding(".");
					else
						_DisplayMemberBinding = new Binding(FieldName);
				}
				// Forces source updates on every change instead of on lost focus. The comparison
				// matters because WPF forbids modifying a Binding after it has been used. After
				// the first read the trigger already matches, so the setter is not reached again.
				if (((Binding)_DisplayMemberBinding).UpdateSourceTrigger != UpdateSourceTrigger.PropertyChanged)
					((Binding)_DisplayMemberBinding).UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
				return _DisplayMemberBinding;
			}
			set
			{
				if (_ViewTemplateWasSet && ViewTemplate != null && IsDesignMode)
				{
					throw new Exception("Không được đồng thời sử dụng DisplayMemberBinding và ViewTemplate");
				}
				_DisplayMemberBindingWasSet = true;
				_DisplayMemberBinding = value;
			}
		}
		#endregion
		#region INotifyPropertyChanged Members

		/// <summary>
		/// Raises change notifications without clearing the cached templates, so hosts re-read the
		/// getters. These return the cached templates, or try generation again where none was
		/// built, for example after Parent became available.
		/// </summary>
		internal void RefreshTemplate()
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new PropertyChangedEventArgs("ViewTemplate"));
				PropertyChanged(this, new PropertyChangedEventArgs("EditTemplate"));
			}
		}
		public event PropertyChangedEventHandler PropertyChanged;
		internal void RaisePropertyChanged(string propertyName)
		{
			if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}
		#endregion INotifyPropertyChanged Members

		#region virtual method
		/// <summary>
		/// Virtual method for get default control for Column
		/// </summary>
		/// <param name="forEdit">render for Edit state</param>
		/// <returns></returns>
		public virtual FrameworkElementFactory GetFactoryControlTemplate(bool forEdit)
		{
			// Parent.PropertyInfos is only checked for null here. Its absence means the parent is
			// not ready, so no control is produced.
			if (Parent == null) return null;
			PropertyInfo[] propertyInfos = Parent.PropertyInfos;
			if (propertyInfos == null) return null;

			// A column with no field shows the whole item in a read-only TextBox and offers no
			// edit control, so EditTemplate falls back to this view.
			if (String.IsNullOrEmpty(FieldName) || FieldName == ".")
			{
				if (forEdit) return null;

				var control = new FrameworkElementFactory(typeof(TextBox));
				control.SetBinding(TextBox.TextProperty, DisplayMemberBinding);
				control.SetValue(TextBox.IsReadOnlyProperty, !forEdit);
				return control;
			}

			var info = Parent.TypeOfEntity.GetPropertyInfo(FieldName);
			if (info == null) return null;

			Type type = info.PropertyType;

			if (TypeOfNumberTextBox.Contains(type))
			{
				FrameworkElementFactory control = null;
				if (forEdit)
				{
					control = new FrameworkElementFactory(typeof(NumericTextBox));
					control.SetValue(TextBox.IsReadOnlyProperty, !forEdit);
					// The numeric box receives the property type passed through GetNotNullType,
					// together with the shared binding.
					control.SetValue(NumericTextBox.ValueDataTypeProperty, type.GetNotNullType());
					control.SetBinding(NumericTextBox.ValueProperty, DisplayMemberBinding);
				}
				else
				{
					control = new FrameworkElementFactory(typeof(NumericTextBox));
					control.SetValue(TextBox.IsReadOnlyProperty, !forEdit);
					control.SetValue(NumericTextBox.ValueDataTypeProperty, type.GetNotNullType());
					control.SetBinding(NumericTextBox.ValueProperty, DisplayMemberBinding);
				}
				return control;
			}
			else if (TypeOfTextBox.Contains(type))
			{
				var control = new FrameworkElementFactory(typeof(TextBox));
				control.SetBinding(TextBox.TextProperty, DisplayMemberBinding);
				control.SetValue(TextBox.IsReadOnlyProperty, !forEdit);
				return control;
			}
			else if (TypeOfDatepicker.Contains(type))
			{
				var control = new FrameworkElementFactory(typeof(Xceed.Wpf.Controls.DatePicker));
				control.SetBinding(Xceed.Wpf.Controls.DatePicker.SelectedDateProperty, DisplayMemberBinding);
				// In view mode the date picker is disabled rather than made read-only.
				control.SetValue(UIElement.IsEnabledProperty, forEdit);
				control.SetValue(FrameworkElement.HorizontalAlignmentProperty, HorizontalAlignment.Left);
				control.SetValue(Control.HorizontalContentAlignmentProperty, HorizontalAlignment.Left);
				return control;
			}
			else if (TypeOfCheckBox.Contains(type))
			{
				var checkBox = new FrameworkElementFactory(typeof(CheckBox));
				checkBox.SetBinding(CheckBox.IsCheckedProperty, DisplayMemberBinding);
				// In view mode the check box is left out of Tab navigation. A transparent Border
				// in the same Grid cell covers it and takes mouse clicks, because a Transparent
				// brush is hit-testable where a null one is not. In edit mode the Border is
				// collapsed, and a nullable bool allows the third, indeterminate state.
				checkBox.SetValue(Control.IsTabStopProperty, forEdit);
				checkBox.SetValue(CheckBox.IsThreeStateProperty, type.IsNullableType());
				var focusControl = new FrameworkElementFactory(typeof(Border));
				focusControl.SetValue(Border.BackgroundProperty, Brushes.Transparent);
				focusControl.SetValue(UIElement.VisibilityProperty, forEdit ? Visibility.Collapsed : Visibility.Visible);
				var control = new FrameworkElementFactory(typeof(Grid));
				control.AppendChild(checkBox);
				control.AppendChild(focusControl);
				return control;
			}
			else if (TypeOfBinary.Contains(type))
			{
				// Binary data gets no control. Since EditTemplate's fallback is also null, such a
				// column renders nothing.
				return null;
			}
			else
				throw new ArgumentOutOfRangeException();
		}
		#endregion virtual method

		#region private method

		/// <summary>
		/// Applied only to generated templates. The Loaded handler gives focus to the new root
		/// element whenever the column is still marked focused, which restores focus after a switch
		/// between view and edit templates.
		/// </summary>
		internal void SetDefaultProperties(FrameworkElementFactory control)
		{
			control.SetValue(FrameworkElement.MarginProperty, Margin4Control);
			control.SetValue(FrameworkElement.VerticalAlignmentProperty, VerticalAlignment4Control);
			control.SetValue(FrameworkElement.HorizontalAlignmentProperty, HorizontalAlignment4Control);
			control.AddHandler(FrameworkElement.LoadedEvent, new RoutedEventHandler((sender, e) =>
			{
				if (IsFocused)
				{
					var elementControl = (FrameworkElement)sender;
					elementControl.Focus();
				}
			}));
		}

		private bool IsDesignMode
		{
			get
			{
				// Without a parent, design mode is reported as off, so the design-time checks only
				// apply to attached columns.
				if (Parent == null) return false;
				return DesignerProperties.GetIsInDesignMode(Parent);
			}
		}
		#endregion
	}
	public class ALROREXDetailComboBoxColumn : ALROREXDetailColumn
	{
		/// <summary>
		/// Unlike the base method, this override ignores the property type and reads Parent without
		/// a null check. ItemsSource and both paths are bound to this column, and those properties
		/// raise PropertyChanged, so assignments made after generation still reach the control. The
		/// field's value comes from SelectedValue, meaning the value at SelectedValuePath of the
		/// chosen item.
		/// </summary>
		public override FrameworkElementFactory GetFactoryControlTemplate(bool forEdit)
		{
			if (!Parent.IsReadOnly)
			{
				FrameworkElementFactory control = null;
				control = new FrameworkElementFactory(typeof(ComboBox));
				control.SetBinding(ComboBox.ItemsSourceProperty, new Binding("ItemsSource") { Source = this });
				control.SetBinding(ComboBox.SelectedValuePathProperty, new Binding("SelectedValuePath") { Source = this });
				control.SetBinding(ComboBox.DisplayMemberPathProperty, new Binding("DisplayMemberPath") { Source = this });
				control.SetBinding(ComboBox.SelectedValueProperty, DisplayMemberBinding);
				// In view mode the ComboBox keeps its selection logic, but its template becomes a
				// read-only TextBox showing the chosen item's display text. With DisplayMemberPath
				// "Name", the path is "SelectedItem.Name". The path is fixed when the template is
				// generated, so later changes to DisplayMemberPath do not alter it.
				if (!forEdit)
				{
					var textBox = new FrameworkElementFactory(typeof(TextBox));
					textBox.SetValue(TextBox.IsReadOnlyProperty, true);
					textBox.SetBinding(TextBox.TextProperty, new Binding(string.Format("SelectedItem.{0}", DisplayMemberPath)) { RelativeSource = RelativeSource.TemplatedParent });
					control.SetValue(ComboBox.TemplateProperty, new ControlTemplate(typeof(ComboBox)) { VisualTree = textBox });
				}
				return control;
			}
			else
			{
				// Under a read-only parent the raw bound value is shown, not the display text of
				// any item.
				var control = new FrameworkElementFactory(typeof(TextBox));
				control.SetValue(TextBox.IsReadOnlyProperty, true);
				control.SetBinding(TextBox.TextProperty, DisplayMemberBinding);
				return control;
			}
		}
		#region Custom Property

		private IEnumerable _ItemsSource;
		public IEnumerable ItemsSource
		{
			get
			{
				return _ItemsSource;
			}
			set
			{
				if (_ItemsSource != value)
				{
					_ItemsSource = value;
					RaisePropertyChanged("ItemsSource");
				}
			}
		}
		private string _DisplayMemberPath;
		public string DisplayMemberPath
		{
			get
			{
				return _DisplayMemberPath;
			}
			set
			{
				if (_DisplayMemberPath != value)
				{
					_DisplayMemberPath = value;
					RaisePropertyChanged("DisplayMemberPath");
				}
			}
		}

		private string _SelectedValuePath;
		public string SelectedValuePath
		{
			get
			{
				return _SelectedValuePath;
			}
			set
			{
				if (_SelectedValuePath != value)
				{
					_SelectedValuePath = value;
					RaisePropertyChanged("SelectedValuePath");
				}
			}
		}
		#endregion
	}
}
