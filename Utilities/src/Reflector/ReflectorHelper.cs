/*
 * Reads a public property by name through reflection, returning null when the object is not a
 * class instance or has no such property.
 */
using System;

namespace Utilities.Reflector
{
    public class ReflectorHelper
    {
        [Obsolete("jdoe: will remove soon")]
        public static object GetProperty(object obj, string propertyName)
        {
            Type type = obj.GetType();
            if (type != null && type.IsClass)
            {
                System.Reflection.PropertyInfo proper = type.GetProperty(propertyName);

                return proper == null ? null : proper.GetValue(obj, null);
            }
            return null;
        }

    }
}
