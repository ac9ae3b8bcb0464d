/*
 * Reads a value out of an item by property name through reflection, or hands back the item itself
 * when the name is null or empty.
 */
using System;

namespace ALROREX.Infrastructure.Module.Utilities.Filter
{
    public class SelectorHelper
    {
        public static object GetValueFromItem(string sValueMemberPath, object objItem)
        {
            object _r;
            if (String.IsNullOrEmpty(sValueMemberPath))
            {
                _r = objItem;
            }
            else
            {
                Type _t = objItem.GetType();
                // Both public and non-public instance properties are searched, so a private
                // property of the item can be read as well.
                System.Reflection.PropertyInfo _p = _t.GetProperty(sValueMemberPath, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
                _r = _p.GetValue(objItem, null);
            }
            return _r;
        }
    }
}
