/*
 * Reads a named property, public or non-public, from an item through reflection; with an empty
 * path the item itself is returned.
 */
using System;
using System.Windows;
using System.Reflection;

namespace PagingFilter.Filter
{
    public class SelectorHelper
    {
        public static object GetValueFromItem(string sValueMemberPath, object objItem)
        {
            object objValue;
            if (string.IsNullOrEmpty(sValueMemberPath))
            {
                objValue = objItem;
            }
            else
            {
                Type typeItem = objItem.GetType();
                PropertyInfo pi = typeItem.GetProperty(sValueMemberPath, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                objValue = pi.GetValue(objItem, null);
            }
            return objValue;
        }
    }
}
