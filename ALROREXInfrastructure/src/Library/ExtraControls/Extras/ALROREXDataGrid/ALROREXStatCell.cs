/*
 * Statistic cells for the Xceed DataGrid whose FieldName can be set three ways: through the
 * write-only FieldName2 dependency property, through a numeric auto-field index, or to a name from
 * the shared generator. A cell with no style of its own gets one based on the application's
 * StatCell style. The numeric subclass only adds right alignment.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Xceed.Wpf.DataGrid;
using Xceed.Wpf.DataGrid.Views;

namespace ALROREX.Infrastructure.Library.ExtraControls.Extras.ALROREXDataGrid
{
    public class ALROREXStatCell : StatCell
    {
     #region ALROREX Control
     public static readonly DependencyProperty FieldName2Property =
      DependencyProperty.Register("FieldName2", typeof(string), typeof(ALROREXStatCell),
      new UIPropertyMetadata(string.Empty, (sender, e) => 
      {
       ALROREXStatCell cell = (ALROREXStatCell)sender;
       cell.FieldName = (string)e.NewValue;
      }));

     /// <summary>
     /// Static, so every cell shares one counter; each GetAutoFieldName call advances it, giving
     /// "AutoField1", then "AutoField2".
     /// </summary>
     private static int GenID = 1;

     public ALROREXStatCell()
     {
      // Needs Application.Current with a resource keyed by the StatCell type.
      if (Style == null)
       Style = new Style(typeof(ALROREXStatCell), (Style)Application.Current.Resources[typeof(StatCell)]);
     }

     public string FieldName2
     {
      set { SetValue(FieldName2Property, value); }
     }

     public static string GetAutoFieldName()
     {
      return string.Format("{0}{1}", "AutoField", GenID++);
     }

     private int _AutoFieldIndex;
     public int AutoFieldIndex
     {
      get { return _AutoFieldIndex; }
      set
      {
       _AutoFieldIndex = value;
       // Uses the same prefix as GetAutoFieldName, so index 3 yields "AutoField3".
       FieldName = "AutoField" + _AutoFieldIndex.ToString();
      }
     }

     public ALROREXDataGrid ALROREXDataGridParent
     {
      get
      {
       // Null when the parent column is not a BColumn.
       var col = ParentColumn as BColumn;
       return (col != null) ? col.Parent : null;
      }
     }
     #endregion
    }

    public class ALROREXNumericStatcell : ALROREXStatCell
    {
     protected override void OnInitialized(EventArgs e)
     {
      base.OnInitialized(e);

      TextBlock.SetTextAlignment(this, TextAlignment.Right);
     }
    }
}
