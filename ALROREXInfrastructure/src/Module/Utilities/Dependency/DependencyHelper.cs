using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using System.Diagnostics;
using ALROREX.Infrastructure.Library.ExtraControls.Extras.ALROREXDataGrid;
using System.Reflection;

namespace ALROREX.Infrastructure.Module.Utilities.Dependency
{
    public static class DependencyHelper
    {
        /// <summary>
        /// Get the dependency object is a parent of specified type.
        /// </summary>
        /// <param name="element">A dependency object</param>
        /// <param name="type">the ancestor type.</param>
        /// <returns></returns>
        public static DependencyObject GetAncestorByType(DependencyObject element, Type type)
        {
            if (element == null) return null;

            if (element.GetType() == type)
                return element;
            DependencyObject tempParent = VisualTreeHelper.GetParent(element);

            //--经过DataGird.Add膨胀之后的列，其VisualParent是null，但是依旧有Parent.
            if (tempParent == null && element is FrameworkElement)
            {
                FrameworkElement fe = (FrameworkElement)element;
                tempParent = fe.Parent;
            }

            return GetAncestorByType(tempParent, type);
        }

        /// <summary>
        /// Get the dependency object is a parent of specified type.
        /// </summary>
        /// <param name="element">A dependency object</param>
        /// <param name="type">the ancestor type.</param>
        /// <returns></returns>
        public static DependencyObject GetAncestorByTypeOrBaseType(this DependencyObject element, Type type)
        {
            // Starts at level 0 so the element itself is never returned, only an ancestor.
            return element.GetAncestorByTypeOrBaseType(type, 0);
        }



        /// <summary>
        /// Get the dependency object is a parent of specified type.
        /// </summary>
        /// <param name="element">A dependency object</param>
        /// <param name="type">the ancestor type.</param>
        /// <returns></returns>
        private static DependencyObject GetAncestorByTypeOrBaseType(this DependencyObject element, Type type, int level)
        {
            if (element == null) return null;
            var elementType = element.GetType();
            // Matches the exact type or its direct base type only; deeper inheritance is not
            // matched.
            if ((elementType == type || elementType.BaseType == type) && level != 0)
                return element;
            level++;
            DependencyObject tempParent = VisualTreeHelper.GetParent(element);


            //--经过DataGird.Add膨胀之后的列，其VisualParent是null，但是依旧有Parent.
            if (tempParent == null)
            {
                if (element is FrameworkElement)
                {
                    FrameworkElement fe = (FrameworkElement)element;
                    tempParent = fe.Parent;
                }
                else
                {
                    // Non-visual BColumn objects reach their grid through a Parent property read
                    // by reflection, and the search continues from the grid.
                    if (typeof(BColumn).IsAssignableFrom(elementType))
                    {
                        PropertyInfo pi = elementType.GetProperty("Parent", BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic);
                        if (pi != null)
                        {
                            Xceed.Wpf.DataGrid.DataGridControl fieldALROREXDataGrid 
                                = (Xceed.Wpf.DataGrid.DataGridControl)pi.GetValue(element, null);

                            return fieldALROREXDataGrid.GetAncestorByTypeOrBaseType(type, level);
                        }
                        return null;
                    }
                    else if (typeof(Xceed.Wpf.DataGrid.Column).IsAssignableFrom(elementType))
                    {
                        Debug.Fail("Please use ALROREX.Infrastructure.Library.ExtraControls.Extras.ALROREXDataGrid.BColumn instead Xceed.Wpf.DataGird.Column");
                        return null;
                    }
                }
            }

            return GetAncestorByTypeOrBaseType(tempParent, type, level);
        }


        /// <summary>
        /// Get a sequence of child elements of a specified type from the current element.Note,The target type is not inherited from DependencyObject.
        /// </summary>
        /// <typeparam name="T">Non DependencyObject's derived type, such as System.Object or IList</typeparam>
        /// <param name="element"></param>
        /// <returns></returns>
        public static IEnumerable<T> GetVisualOfType<T>(this DependencyObject element)
        {
            return element.GetVisualTree().Where(t => t is T).Cast<T>();
        }

        /// <summary>
        /// Get a sequence of all child elements from the current element.
        /// </summary>
        /// <param name="element"></param>
        /// <returns></returns>
        public static IEnumerable<DependencyObject> GetVisualTree(this DependencyObject element)
        {
            if (element != null)
            {
                int count = VisualTreeHelper.GetChildrenCount(element);
                for (int i = 0; i < count; i++)
                {
                    DependencyObject curr = VisualTreeHelper.GetChild(element, i);
                    yield return curr;

                    foreach (DependencyObject item in curr.GetVisualTree())
                    {
                        yield return item;
                    }
                }
            }
        }

        public static T FindChildControl<T>(this DependencyObject outerDepObj) where T : DependencyObject
        {
            return FindChildControl<T>(outerDepObj, null);
        }

        /// <summary>
        /// Returns the first match in depth-first order, or null. A node of type T that fails the
        /// condition is not searched further. The recursive call keeps the condition, so nested
        /// matches are filtered too.
        /// </summary>
        public static T FindChildControl<T>(DependencyObject outerDepObj, Func<T, bool> condition) where T : DependencyObject
        {
            T curChild = default(T);

            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(outerDepObj); i++)
            {
                DependencyObject innerDepObj = VisualTreeHelper.GetChild(outerDepObj, i);
                if (innerDepObj is T)
                {
                    curChild = innerDepObj as T;
                    if (condition != null)
                    {
                        if (!condition(curChild))
                        {
                            curChild = default(T);
                        }
                    }
                }
                else if (VisualTreeHelper.GetChildrenCount(innerDepObj) > 0)
                {
                    // recursively drill down the tree
                    curChild = FindChildControl<T>(innerDepObj, condition);
                }
                if (curChild != null)
                {
                    break;
                }
            }
            return curChild;
        }
    }
}
