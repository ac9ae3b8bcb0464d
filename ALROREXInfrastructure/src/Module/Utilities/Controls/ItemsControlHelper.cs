/*
 * Extension methods that keep an ItemsControl's full data list in its DataContext and what is
 * shown in its ItemsSource. SetData stores the list, and the Display methods copy it into
 * ItemsSource, filtered and/or ordered, then refresh the items. The getters read either the full
 * list or the shown list, and the selection helpers work on a Selector's or ListBox's selected
 * items.
 */
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Collections.Generic;
using System.Linq;
using System;

namespace ALROREX.Infrastructure.Module.Utilities.Controls

{
    public static class ItemsControlHelper
    {
        /// <summary>
        /// Only stores the list; nothing is shown until one of the Display methods copies it into
        /// ItemsSource.
        /// </summary>
        public static void SetData<T>(this ItemsControl itemsControl, IEnumerable<T> data) where T : class
        {
            itemsControl.DataContext = data;
        }
        public static int GetDataCount<T>(this ItemsControl itemsControl) where T : class
        {
            // Count() walks the whole sequence unless it is a collection, and a missing list
            // counts as 0.
            var listData = itemsControl.GetData<T>();
            return listData != null ? listData.Count() : 0;
        }
        
        public static IEnumerable<T> GetData<T>(this ItemsControl itemsControl) where T : class
        {
            // The cast throws if DataContext holds something that is not an IEnumerable<T>, and
            // gives null when DataContext is null.
            return (IEnumerable<T>)itemsControl.DataContext;
        }

        public static IEnumerable<T> GetDisplayData<T>(this ItemsControl itemsControl) where T : class
        {
            // Returns what is shown, which after a filtered or ordered Display is a deferred query
            // that reruns on each enumeration.
            return (IEnumerable<T>)itemsControl.ItemsSource;
        }
        public static IEnumerable<T> GetDatas<T>(this ItemsControl itemsControl, Func<T, Boolean> filter) where T : class
        {
            var data = itemsControl.GetData<T>();
            // Filters the full list, including items that the current display hides.
            return data == null ? null : data.Where(filter);
        }
        public static IEnumerable<T> GetDisplayData<T>(this ItemsControl itemsControl, Func<T, Boolean> filter) where T : class
        {
            var data = itemsControl.GetDisplayData<T>();
            return data == null ? null : data.Where(filter);
        }
        /// <summary>
        /// Returns null both when no data is stored and when no item matches the condition.
        /// </summary>
        public static T GetFisrtEntity<T>(this ItemsControl itemsControl, Func<T, bool> condition) where T : class
        {
            var data = itemsControl.GetData<T>();
            if (data == null) return null;
            else return data.Where(condition).FirstOrDefault();
        }
        //////////////////////////////////////////////////////
        public static T GetSelectedItem<T>(this Selector itemsControl) where T : class
        {
            // Gives null when nothing is selected, and the cast throws if the selected item is not
            // a T.
            return (T)itemsControl.SelectedItem;
        }
        public static IEnumerable<T> GetSelectedItems<T>(this ListBox itemsControl) where T : class
        {
            //Chú ý:Có 2 cách select cho CheckBoxListBox,
            //      Cách 1 ItemsControl.SelectedItems
            //      Cách 2 CheckBoxGroup.GetSelectedItems
            //      Cách 1 có ưu điểm làm việc nhanh hơn
            
            return itemsControl.SelectedItems.Cast<T>();
        }
        public static void SetSelectedItems<T>(this ListBox itemsControl, Func<T, bool> condition) where T : class
        {
            // Candidates come from the shown items, so an item that the current filter hides
            // cannot be selected.
            var data = itemsControl.GetDisplayData<T>();
            var selecteData = data == null ? null : data.Where(condition);
            // The old selection is cleared even when no data is shown, which leaves nothing
            // selected.
            itemsControl.SelectedItems.Clear();
            if (selecteData != null)
            {
                foreach (var i in selecteData)
                {
                    itemsControl.SelectedItems.Add(i);
                }
            }
        }
        //////////////////////////////////////////////////////
        #region ++++++ ItemsSource Methods ++++++
        private static void RefreshAutoWidth(this ItemsControl itemsControl)
        {
            // Only a ListView gets its column widths recalculated; other controls are left as they
            // are.
            if (itemsControl is ListView) (itemsControl as ListView).RefreshAutoWidth();
        }
        public static void Display<T>(this ItemsControl itemsControl) where T : class
        {
            // Shows the full stored list without any filter or order.
            itemsControl.ItemsSource = itemsControl.GetData<T>();
            itemsControl.Items.Refresh();//Gây trễ
            RefreshAutoWidth(itemsControl);
        }
        public static void Display<T>(this ItemsControl itemsControl, Func<T, Boolean> filter) where T : class
        {
            var data = itemsControl.GetData<T>();
            // A null filter shows the full list; Where is deferred, so the filter runs each time
            // the control enumerates its items.
            itemsControl.ItemsSource = data == null ? null : filter == null ? (IEnumerable<T>)data :
                                        data.Where(filter);
            itemsControl.Items.Refresh();//Gây trễ
            RefreshAutoWidth(itemsControl);
        }
        public static void DisplayOrder<T>(this ItemsControl itemsControl, Func<T, string> order) where T : class
        {
            var data = itemsControl.GetData<T>();
            // OrderBy uses the default string comparer, which depends on the current culture; a
            // null order shows the stored order.
            itemsControl.ItemsSource = data == null ? null : order == null ? (IEnumerable<T>)data :
                                        data.OrderBy(order);
            itemsControl.Items.Refresh();//Gây trễ
            RefreshAutoWidth(itemsControl);
        }
        public static void Display<T>(this ItemsControl itemsControl, Func<T, Boolean> filter,Func<T,string> order) where T : class
        {
            var data = itemsControl.GetData<T>();
            // The filter is applied before the order, so only the items that remain get sorted;
            // for example, filter x => x.Active then order x => x.Name.
            data = filter == null ? data : data == null ? null : data.Where(filter);
            data = order != null ? data == null ? null : data.OrderBy(order) : data;
            itemsControl.ItemsSource = data;
            itemsControl.Items.Refresh();//Gây trễ
            RefreshAutoWidth(itemsControl);
        }
        #endregion
    }
}
