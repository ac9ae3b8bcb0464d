/*
 * Attached string property, registered with Cell as owner, that copies its value into the
 * FieldName of the Cell it is set on, so a style or template can choose a cell's field.
 */
using System;
using System.Windows.Controls;
using System.Windows;
using Xceed.Wpf.DataGrid.Views;
using Xceed.Wpf.DataGrid;

namespace ALROREX.Infrastructure.Library.ExtraControls.Extras.ALROREXDataGrid
{
    public class CellHelper
    {
     #region FileNameSupport
     public static readonly DependencyProperty FileNameSupportProperty = DependencyProperty.RegisterAttached("FileNameSupport", typeof(string), typeof(Cell), 
      new UIPropertyMetadata(string.Empty, (sender, e) => 
      {
       // Only a changed value is copied into FieldName.
       if (!e.NewValue.Equals(e.OldValue))
       {
        Cell cell = sender as Cell;
        cell.FieldName = (string)e.NewValue;
       }
      }));

     public static string GetFileNameSupport(DependencyObject obj)
     {
      return (string)obj.GetValue(FileNameSupportProperty);
     }

     public static void SetFileNameSupport(DependencyObject obj, string value)
     {
      obj.SetValue(FileNameSupportProperty, value); 
     }
     #endregion
    }
}
