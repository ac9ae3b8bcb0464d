/*
 * Reads a named public property from a class instance by reflection, returning null for value
 * types or names with no matching property.
 */
using System;
using System.Reflection;

namespace PagingFilter.Reflector
{
    public class ReflectorHelper
    {
        [Obsolete("DevUser: will remove soon")]
        public static object GetProperty(object obj, string propertyName)
        {
            Type objType = obj.GetType();
            if (objType == null || objType.IsClass == false)
                return null;

            PropertyInfo pInfo = objType.GetProperty(propertyName);
            return pInfo == null ? null : pInfo.GetValue(obj, null);
        }
    }
}
