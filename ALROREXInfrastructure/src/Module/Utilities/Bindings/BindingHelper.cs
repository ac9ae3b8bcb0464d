/*
 * Helpers that rework WPF bindings. UpdateSource and UpdateTarget walk a control's logical subtree
 * and push or pull one binding on each element, chosen from an optional list or by control type.
 * The Setup methods replace an existing TextBox Text binding or GridViewColumn
 * DisplayMemberBinding with a new one on the same path that adds a date, number or nullable
 * converter. Each Setup method needs a binding already in place with no converter.
 * NullableConverter turns empty text into null or a default on the way back to the source.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Linq;
using Xceed.Wpf.Controls;
using System.Diagnostics;
using ALROREX.Infrastructure.Library.Controls;

namespace ALROREX.Infrastructure.Module.Utilities.Bindings
{
 #region BindingHelper Class

    public static class BindingHelper
    {  
 #region Methods
  #region Update

  /// <summary>
  /// Extension method: commits the chosen binding of the control and every logical descendant to
  /// the source; list picks the property for specific elements.
  /// </summary>
  public static void UpdateSource(this UIElement control, params UI_DependencyProperty[] list)
  { 
   WalkDownVisualTreeToUpdate(control, be => be.UpdateSource(), list);
  }

  public static void UpdateTarget(this UIElement control, params UI_DependencyProperty[] list)
  { 
   WalkDownVisualTreeToUpdate(control, be => be.UpdateTarget(), list);
  }

  /// <summary>
  /// Skips objects that are not DependencyObjects, such as strings among logical children. Only
  /// FrameworkElements have a binding updated, at most one property each, but the walk still goes
  /// through every DependencyObject's children.
  /// </summary>
  private static void WalkDownVisualTreeToUpdate(object obj, Action<BindingExpressionBase> action, params UI_DependencyProperty[] list)
  {
   if ((obj is DependencyObject) == false)
    return;

   var element = (obj as FrameworkElement);
   if (element != null)
   {
    DependencyProperty dp = null;

    if ((list != null) && (list.Length > 0))
    {
     // Elements are matched by reference; the first matching entry wins.
     var d = list.FirstOrDefault(tdp => tdp.UI == element);
     if (d != null)
      dp = d.DependencyProperty;
    }

    if (dp == null)
    {
     // Without a list entry, the property comes from the element's type; an element of no listed
     // type is passed over but its children are still visited.
     dp = FactoryDependencyPropertyCommon(element);
    }

    if (dp != null)
    {
     BindingExpression be = element.GetBindingExpression(dp);
     if ((be != null) && (action != null))
     {
      action(be);
     }
    }
   }

   // LogicalTreeHelper returns logical children only, so parts created by control templates are
   // not visited.
   foreach (var child in LogicalTreeHelper.GetChildren(obj as DependencyObject))
    WalkDownVisualTreeToUpdate(child, action, list);
  }

  /// <summary>
  /// Types are tested in order and the first match wins, so a subclass tested after its base type
  /// gets the base type's property.
  /// </summary>
  private static DependencyProperty FactoryDependencyPropertyCommon(FrameworkElement element)
  {
   if (element is TextBox)
    return TextBox.TextProperty;
   else if (element is CheckBox)
    return CheckBox.IsCheckedProperty;
   else if (element is CheckBox4State)
    return CheckBox4State.CurrentStateProperty;
   else if (element is ComboBox)
    return ComboBox.SelectedValueProperty;
   else if (element is Xceed.Wpf.Controls.DatePicker)
    return Xceed.Wpf.Controls.DatePicker.SelectedDateProperty;
   else
    return null;
  }

  #endregion
  #region Date
   
  /// <summary>
  /// The new binding keeps only the old Path; Mode, Source and the other settings of the old
  /// binding are not copied, so it binds against the DataContext.
  /// </summary>
  public static void SetupDate(params TextBox[] textboxes)
  {
   foreach (var textbox in textboxes)
   {
    Binding OldBinding = BindingOperations.GetBinding(textbox, TextBox.TextProperty);
    // OldBinding is used without a null check, so Text must already be bound; the converter check
    // runs only in debug builds.
    Debug.Assert(OldBinding.Converter == null);

    BindingOperations.SetBinding(textbox, 
     TextBox.TextProperty, 
     new Binding(OldBinding.Path.Path)
     {
      Converter = new DateTimeFormatConverter(OldBinding.Path.Path, "d", DateTimeStyles.None)               
     });
   }
  } 

  public static void SetupDate(params GridViewColumn[] columns)
  {
   foreach (var col in columns)
   {
    // The cast requires DisplayMemberBinding to be a Binding; the column must already have one.
    Binding OldBinding = (Binding)col.DisplayMemberBinding;
    Debug.Assert(OldBinding.Converter == null);

    col.DisplayMemberBinding =
     new Binding(OldBinding.Path.Path)
     {
      Converter = new DateTimeFormatConverter(OldBinding.Path.Path, "d", DateTimeStyles.None)               
     };
   }
  }

  public static void SetupDateTime(params TextBox[] textboxes)
  {
   foreach (var textbox in textboxes)
   {
    Binding OldBinding = BindingOperations.GetBinding(textbox, TextBox.TextProperty);
    Debug.Assert(OldBinding.Converter == null);

    // "HH" is the 24-hour clock, so 14:30 shows and parses back as 14:30.
    BindingOperations.SetBinding(textbox, 
     TextBox.TextProperty, 
     new Binding(OldBinding.Path.Path)
     {
      Converter = new DateTimeFormatConverter(OldBinding.Path.Path, "dd/MM/yyyy HH:mm:ss", DateTimeStyles.None)               
     });
   }
  } 

  public static void SetupDateTime(params GridViewColumn[] columns)
  {
   foreach (var col in columns)
   {
    Binding OldBinding = (Binding)col.DisplayMemberBinding;
    Debug.Assert(OldBinding.Converter == null);

    col.DisplayMemberBinding =
     new Binding(OldBinding.Path.Path)
     {
      Converter = new DateTimeFormatConverter(OldBinding.Path.Path, "dd/MM/yyyy HH:mm:ss", DateTimeStyles.None)               
     };
   }
  }
     
  public static void SetupTime(params TextBox[] textboxes)
  {
   foreach (var textbox in textboxes)
   {
    Binding OldBinding = BindingOperations.GetBinding(textbox, TextBox.TextProperty);
    Debug.Assert(OldBinding.Converter == null);

    // "t" is the standard short-time format specifier.
    BindingOperations.SetBinding(textbox, 
     TextBox.TextProperty, 
     new Binding(OldBinding.Path.Path)
     {
      Converter = new DateTimeFormatConverter(OldBinding.Path.Path, "t", DateTimeStyles.None)               
     });
   }
  } 

  public static void SetupTime(params GridViewColumn[] columns)
  {
   foreach (var col in columns)
   {
    Binding OldBinding = (Binding)col.DisplayMemberBinding;
    Debug.Assert(OldBinding.Converter == null);

    col.DisplayMemberBinding =
     new Binding(OldBinding.Path.Path)
     {
      Converter = new DateTimeFormatConverter(OldBinding.Path.Path, "t", DateTimeStyles.None)               
     };
   }
  }

  #endregion
  #region NumberFormat
     
  public static void SetupCurrency(params TextBox[] textboxes)
  {
   foreach (var textbox in textboxes)
   {
    Binding OldBinding = BindingOperations.GetBinding(textbox, TextBox.TextProperty);
    Debug.Assert(OldBinding.Converter == null);

    BindingOperations.SetBinding(textbox, 
     TextBox.TextProperty, 
     new Binding(OldBinding.Path.Path)
     {
      Converter = new NumberConverter(OldBinding.Path.Path, "C", NumberStyles.Currency),
      Mode = OldBinding.Mode
     });

    textbox.TextAlignment = TextAlignment.Right;
   }
  } 

  public static void SetupNumber(params TextBox[] textboxes)
  {
   foreach (var textbox in textboxes)
   {
    Binding OldBinding = BindingOperations.GetBinding(textbox, TextBox.TextProperty);
    Debug.Assert(OldBinding.Converter == null);

    BindingOperations.SetBinding(textbox, 
     TextBox.TextProperty, 
     new Binding(OldBinding.Path.Path)
     {
      Converter = new NumberConverter(OldBinding.Path.Path, "N", NumberStyles.Number),
      Mode = OldBinding.Mode
     });

    textbox.TextAlignment = TextAlignment.Right;
   }
  }

  public static void SetupPercent(params TextBox[] textboxes)
  {
   foreach (var textbox in textboxes)
   {
    Binding OldBinding = BindingOperations.GetBinding(textbox, TextBox.TextProperty);
    Debug.Assert(OldBinding.Converter == null);

    BindingOperations.SetBinding(textbox, 
     TextBox.TextProperty, 
     new Binding(OldBinding.Path.Path)
     {
      Converter = new NumberConverter(OldBinding.Path.Path, "P", NumberStyles.Number),
      Mode = OldBinding.Mode
     });

    textbox.TextAlignment = TextAlignment.Right;
   }
  }
     
  public static void SetupCurrency(params GridViewColumn[] columns)
  {
   foreach (var col in columns)
   {
    Binding OldBinding = (Binding)col.DisplayMemberBinding;
    Debug.Assert(OldBinding.Converter == null);

    // GridViewColumn ignores CellTemplate while DisplayMemberBinding is set, so the binding is
    // moved into a template with a right-aligned TextBlock and DisplayMemberBinding is cleared.
    HierarchicalDataTemplate DT = new HierarchicalDataTemplate();
    FrameworkElementFactory factory = new FrameworkElementFactory(typeof(TextBlock));

    Debug.Assert(factory != null);

    factory.SetValue(TextBlock.TextAlignmentProperty, TextAlignment.Right);
    factory.SetBinding(TextBlock.TextProperty,
     new Binding(OldBinding.Path.Path)
     {
      Converter = new NumberConverter(OldBinding.Path.Path, "C", NumberStyles.Currency),
      Mode = OldBinding.Mode
     });

    DT.VisualTree = factory;
    col.DisplayMemberBinding = null;
    col.CellTemplate = DT;
   }
  }

  public static void SetupNumber(params GridViewColumn[] columns)
  {
   foreach (var col in columns)
   {
    Binding OldBinding = (Binding)col.DisplayMemberBinding;
    Debug.Assert(OldBinding.Converter == null);

    // Number and percent columns keep DisplayMemberBinding, so unlike currency columns they are
    // not right-aligned.
    col.DisplayMemberBinding =
     new Binding(OldBinding.Path.Path)
     {
      Converter = new NumberConverter(OldBinding.Path.Path, "N", NumberStyles.Number),
      Mode = OldBinding.Mode
     };
   }
  }

  public static void SetupPercent(params GridViewColumn[] columns)
  {
   foreach (var col in columns)
   {
    Binding OldBinding = (Binding)col.DisplayMemberBinding;
    Debug.Assert(OldBinding.Converter == null);

    col.DisplayMemberBinding =
     new Binding(OldBinding.Path.Path)
     {
      Converter = new NumberConverter(OldBinding.Path.Path, "P", NumberStyles.Number),
      Mode = OldBinding.Mode
     };
   }
  }
     
  #endregion
  #region ConvertNullable
     
  /// <summary>
  /// Empty text is written back to the source as null.
  /// </summary>
  public static void SetupNullable(params TextBox[] textboxes)
  {
   foreach (var textbox in textboxes)
   {
    Binding OldBinding = BindingOperations.GetBinding(textbox, TextBox.TextProperty);
    Debug.Assert(OldBinding.Converter == null);

    BindingOperations.SetBinding(textbox, 
     TextBox.TextProperty, 
     new Binding(OldBinding.Path.Path)
     {
      Converter = new NullableConverter(OldBinding.Path.Path)
     });
   }
  }     

  /// <summary>
  /// Empty text is written back as defaultValue instead of null.
  /// </summary>
  public static void SetupDefaultValueWhenEmpty(object defaultValue, params TextBox[] textboxes)
  {
   foreach (var textbox in textboxes)
   {
    Binding OldBinding = BindingOperations.GetBinding(textbox, TextBox.TextProperty);
    Debug.Assert(OldBinding.Converter == null);

    BindingOperations.SetBinding(textbox,
     TextBox.TextProperty,
     new Binding(OldBinding.Path.Path)
     {
      Converter = new NullableConverter(OldBinding.Path.Path, defaultValue)
     });
   }
  }    
     
  #endregion
 #endregion
 #region NullableConverter

  /// <summary>
  /// Passes values to the TextBox unchanged and parses the text back into an int, double or
  /// decimal, or into oDefaultValue when empty. sPath is used only in debug messages.
  /// </summary>
  internal class NullableConverter : IValueConverter
  {
   private readonly string sPath;
   private readonly object oDefaultValue;

   public NullableConverter(string sPath)
   {
    this.sPath = sPath;
    this.oDefaultValue = null;
   }

   public NullableConverter(string sPath, object defaultValue)
   {
    this.sPath = sPath;
    this.oDefaultValue = defaultValue;    
   }

   public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
   {
    return value;
   }

   public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
   {
    // Nullable<int> gives one generic argument, int; a plain int gives none and is used as is.
    Type[] generics = targetType.GetGenericArguments();
    if (generics.Length > 0)
    {
     Debug.Assert(targetType.IsGenericType && (targetType.GetGenericTypeDefinition() == typeof(Nullable<>)), 
      string.Format("Calling SetupNullable(Path={0}) required Nullable<T> target, but parameter is {1}", 
       sPath, 
       targetType.FullName));
    }
    
    Type outputType = (generics.Length == 0) ? targetType : targetType.GetGenericArguments()[0];

    // Other types pass this check only in release builds and then reach the last return, which
    // sends the raw string back.
    Debug.Assert((outputType == typeof(int)) || (outputType == typeof(double)) || (outputType == typeof(decimal)),
     string.Format("Calling SetupNullable(Path={0}) with unsupported {1} type in Nullable<{1}>", 
      sPath, 
      outputType.FullName));

    //======================================

    var output = (string)value;
    if (string.IsNullOrEmpty(output))
     return oDefaultValue;

    if (outputType == typeof(int))
    {
     int valueInt;
     // Text that does not parse is rejected (UnsetValue), so "abc" leaves the source value as it was.
     // int parsing uses the current culture, not the shared number format.
     return int.TryParse(output, out valueInt) ? valueInt : DependencyProperty.UnsetValue;
    }

    if (outputType == typeof(double))
    {
     double valueInt;
     // double and decimal use NumberStyles.Currency with the shared NumberConverter.nfiALROREX
     // format, so text shown by the number setups parses back.
     return double.TryParse(output, NumberStyles.Currency, NumberConverter.nfiALROREX, out valueInt) ? valueInt : DependencyProperty.UnsetValue;
    }

    if (outputType == typeof(decimal))
    {
     decimal valueInt;
     return decimal.TryParse(output, NumberStyles.Currency, NumberConverter.nfiALROREX, out valueInt) ? valueInt : DependencyProperty.UnsetValue;
    }

    // Reached only for types other than int, double and decimal.
    return value;
   }
  }
 #endregion
    }

 #endregion
}
