/*
 * Returns the item itself for a null or empty path, otherwise reads the named public or non-public
 * instance property by reflection.
 */
using System.Windows.Controls;
using System.Reflection;
using System.Windows;

namespace Utilities.Filter
{
    public class SelectorHelper
    {
        public static object GetValueFromItem(string sValueMemberPath, object objItem)
        {
            return string.IsNullOrEmpty(sValueMemberPath) ? objItem :
                objItem.GetType().GetProperty(sValueMemberPath, BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic).GetValue(objItem, null);
        }
    }
}
