/*
 * Provides a ListBox filter whose selected items become an OR of equality tests on one field.
 * AddFilter reads each selected item's value with SelectorHelper.GetValueFromItem and
 * SelectedValuePath, then adds it to FilterParams under a numbered @n placeholder. The Delete key
 * and a "Set null" context-menu entry, built on Loaded, both call ClearFilter, which sets
 * SelectedItem to null.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Utilities.Filter
{
    /// <summary>
    /// Interaction logic for MultiCategoryFilterControl.xaml
    /// </summary>
    public partial class MultiCategoryFilterControl : ListBox, IFilterControl
    {
        public MultiCategoryFilterControl()
        {
            InitializeComponent();
            Loaded += MultiCategoryFilterControl_Loaded;
            KeyDown += MultiCategoryFilterControl_KeyDown;
        }
        void MultiCategoryFilterControl_KeyDown(object sender, KeyEventArgs e)
        {
           switch(e.Key)
            {
               case Key.Delete:
                    ClearFilter();
                   break;   
           }
        }
        void MultiCategoryFilterControl_Loaded(object sender, RoutedEventArgs e)
        {            
            SetContextMenu();
        }
        private void SetContextMenu()
        {
            // A new menu replaces ContextMenu on every Loaded event.
            var ctxMenu = new ContextMenu();
            var menuNull = new MenuItem();
            menuNull.Header = "Set null";
            ctxMenu.Items.Add(menuNull);
            ContextMenu = ctxMenu;

            menuNull.Click += menuNull_Click;
                

        }

        void menuNull_Click(object sender, RoutedEventArgs e)
        {
            ClearFilter();
        }

        #region Method IFilterControl
        public bool AddFilter(PageFilterInfo page)
        {
            Debug.Assert(page != null && page.Filter != null && page.FilterParams != null);
           string fieldName=(string)GetValue(FilterControl.FieldNameProperty);  Debug.Assert(fieldName != null);
            var fiValuePath=this.SelectedValuePath;
            // No selection means no expression and no parameters, signalled by false.
            if (SelectedItems == null || SelectedItems.Count == 0) return false;
            var sub = new StringBuilder();
            for (int i = 0; i < SelectedItems.Count; i++)
            {
                if(i>0)sub.Append(" || ");
                sub.AppendFormat("{0}=@{1}", fieldName, page.FilterParams.Count);    
                page.FilterParams.Add(SelectorHelper.GetValueFromItem(fiValuePath,SelectedItems[i]));
            }
            // Grouping depends on the total parameter count after the loop, including parameters
            // from earlier filters. One selection with one earlier parameter gives "(F=@1)"; one
            // selection with an empty list gives "F=@0".
            page.Filter += page.FilterParams.Count >= 2 ? string.Format("({0})",sub) : sub.ToString();
            return true;
        }
        public void ClearFilter()
        {
            this.SelectedItem = null;
        }
        #endregion
    }
}
