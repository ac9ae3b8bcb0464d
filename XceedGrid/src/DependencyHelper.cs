/*
 * Walks WPF element trees in both directions. Upward searches step to the visual parent, fall back
 * to a FrameworkElement's logical Parent when there is none, and recurse until they reach null.
 * Downward searches walk visual children depth-first: GetVisualTree yields descendants lazily,
 * GetVisualOfType filters that sequence, and FindChildControl returns the first match. No state is
 * kept between calls.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows;
using System.Windows.Media;

public static class DependencyHelper
{
    public static DependencyObject GetAncestorByType(DependencyObject element, Type type)
    {
        if (element == null)
        {
            return null;
        }

        // Only an exact type match counts; a subclass of type is passed over.
        if (element.GetType() == type)
        {
            return element;
        }

        var parent = VisualTreeHelper.GetParent(element);
        // The logical parent lets the climb continue when the element has no visual parent.
        if (parent == null && element is FrameworkElement frameworkElement)
        {
            parent = frameworkElement.Parent;
        }

        return GetAncestorByType(parent, type);
    }

    public static string GetPathVisual(this DependencyObject element)
    {
        if(element == null)
        {
            return string.Empty;
        }

        var parent = VisualTreeHelper.GetParent(element);
        if (parent == null && element is FrameworkElement frameworkElement)
        {
            parent = frameworkElement.Parent;
        }

        string result = string.Empty;
        var fr = element as FrameworkElement;
        // Builds "TypeName_Name", e.g. a Button named "ok" gives "Button_ok", and an unnamed one
        // gives "Button_".
        result = element.GetType().Name + "_" + (fr != null ? (string.IsNullOrEmpty(fr.Name) ? "" : fr.Name) :"");
        // A segment containing "part", in any case, is left out of the path, but the climb still
        // continues past it.
        if (result.ToLower().Contains("part"))
        {
            return GetPathVisual(parent);
        }

        // Ancestor segments come first with no separator, so a Button "ok" inside a Grid yields
        // "Grid_Button_ok".
        return GetPathVisual(parent) + result;
    }

    public static DependencyObject GetAncestorByTypeOrBaseType(this DependencyObject element, Type type)
    {
        // Starting at level 0 means the element itself is never returned, even if its type
        // matches.
        return GetAncestorByTypeOrBaseType(element, type, level: 0);
    }
    private static DependencyObject GetAncestorByTypeOrBaseType(this DependencyObject element, Type type, int level)
    {
        if (element == null)
        {
            return null;
        }
        var typeElement = element.GetType();

        // Matches the exact type or its direct base class only, not deeper base classes.
        if ((typeElement == type || typeElement.BaseType == type) && level != 0)
        {
            return element;
        }

        level++;

        var parent = VisualTreeHelper.GetParent(element);
        if (parent == null)
        {
            if (element is FrameworkElement frameworkElement)
            {
                parent = frameworkElement.Parent;
            }
            else if (typeof(Xceed.Wpf.DataGrid.Column).IsAssignableFrom(typeElement))
            {
                // A parentless non-FrameworkElement that is a Column, or derives from one, ends
                // the search with null.
                Debug.Fail("Please use ALROREX.Infrastructure.Library.ExtraControls.Extras.ALROREXDataGrid.BColumn instead Xceed.Wpf.DataGird.Column");
                return null;
            }

        }



        return GetAncestorByTypeOrBaseType(parent, type, level);
    }


    public static IEnumerable<T> GetVisualOfType<T>(this DependencyObject element)
    {
        var visualTree = GetVisualTree(element);

        // IsAssignableFrom also accepts derived types and implemented interfaces.
        return visualTree.Where(t => typeof(T) == t.GetType() || typeof(T).IsAssignableFrom(t.GetType())).Cast<T>();
    }

    public static IEnumerable<DependencyObject> GetVisualTree(this DependencyObject element)
    {
        // The starting element itself is not yielded, only its visual descendants, in pre-order.
        int childrenCount = VisualTreeHelper.GetChildrenCount(element);

        for (int i = 0; i < childrenCount; i++)
        {
            var childAt = VisualTreeHelper.GetChild(element, i);

            yield return childAt;

            foreach (var descendant in GetVisualTree(childAt))
            {
                yield return descendant;
            }
        }
    }

    private static T FindChildControl<T>(DependencyObject outerDepObj) where T : DependencyObject
    {
        T control = default(T);

        // Returns the first match in pre-order, or null if none; a match's own children are not
        // searched.
        for (int i = 0; i < VisualTreeHelper.GetChildrenCount(outerDepObj); i++)
        {
            DependencyObject innerDepObj = VisualTreeHelper.GetChild(outerDepObj, i);
            if (innerDepObj is T r)
            {
                control = r;
            }
            else if (VisualTreeHelper.GetChildrenCount(innerDepObj) > 0)
            {
                control = FindChildControl<T>(innerDepObj);
            }
            
            if (control != null)
            {
                break;
            }
        }

        return control;
    }

}
