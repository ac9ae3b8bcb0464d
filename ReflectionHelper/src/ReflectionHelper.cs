using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace ReflectionHelper
{
    /// <summary>
    /// Provice helpers on the reflection side.
    /// </summary>
    public static class ReflectionHelper
    {
        /// <summary>
        /// Retrieves the value of a given path on the given object.
        /// </summary>
        /// <param name="aValue">Base value to construct the path on.</param>
        /// <param name="aPath">The dot separated property path.</param>
        /// <returns>The value found at the end of the path, or null.</returns>
        public static object GetValue(object aValue, string aPath)
        {
            return GetValue(aValue, aPath, true);
        }

        /// <summary>
        /// Retrieves the value of a given path on the given object.
        /// </summary>
        /// <param name="aValue">Base value to construct the path on.</param>
        /// <param name="aPath">The dot separated property path.</param>
        /// <param name="returnDefaultValueIfvalueTypeOrStringIfValuFieldIsNull">returns the default value instance of the given object type or the empty string if the given type is a value type or string and the target value of the constructed path is equals to null.</param>
        /// <returns>The value found at the end of the path, or null.</returns>
        public static object GetValue(object aValue, string aPath, bool returnDefaultValueIfvalueTypeOrStringIfValuFieldIsNull)
        {
            // A null base returns null even when the flag asks for defaults, because there is no
            // property type to build a default from.
            if (aValue == null)
                return null;

            // Splitting with StringSplitOptions.None keeps empty segments. A path such as "A..B"
            // or "" therefore holds an empty name, which matches no property, so the walk ends in
            // null.
            string[] pathFields = aPath.Split(new string[] { "." }, StringSplitOptions.None);

            object result = null;

            if (pathFields != null)
            {
                result = aValue;
                // Segments apply left to right, each on the previous result. For "Address.Street",
                // a null Address gives null, while a null Street with the flag set gives "".
                foreach (string tmpPath in pathFields)
                {
                    result = GetValueSimple(result, tmpPath, returnDefaultValueIfvalueTypeOrStringIfValuFieldIsNull);
                    // A null result ends the walk early, since a later segment could only give
                    // null again.
                    if (result == null)
                        break;
                }
            }

            return result;
        }

        /// <summary>
        /// Gets a value via reflection.
        /// </summary>
        /// <param name="aValue">Base value to construct the path on.</param>
        /// <param name="aPath">The property name of the aValue object.</param>
        /// <param name="returnDefaultValueIfvalueTypeOrStringIfValuFieldIsNull">returns the default value instance of the given object type or the empty string if the given type is a value type or string and the target value of the constructed path is equals to null.</param>
        /// <returns>The value of the property, or null.</returns>
        private static object GetValueSimple(object aValue, string aPath, bool returnDefaultValueIfvalueTypeOrStringIfValuFieldIsNull)
        {
            if (aValue == null)
                return null;

            // The lookup is by exact, case-sensitive name and finds public instance or static
            // properties only. Two public properties with that name, for example one hidden with
            // new, make GetProperty throw.
            PropertyInfo propInfo = aValue.GetType().GetProperty(aPath);
            if (propInfo == null)
                return null;

            // No index arguments are passed, so only properties without parameters can be read
            // here.
            object value = propInfo.GetValue(aValue, null);

            if (value == null)
            {
                if (returnDefaultValueIfvalueTypeOrStringIfValuFieldIsNull)
                {
                    // A nullable property passes this check too, but creating its default still
                    // gives null, so the walk stops there.
                    if (propInfo.PropertyType.IsValueType)
                        return Activator.CreateInstance(propInfo.PropertyType);
                    // The string type cannot be derived from, so this matches only string
                    // properties.
                    if (typeof(string).IsAssignableFrom(propInfo.PropertyType))
                        return string.Empty;
                }
            }

            return value;
        }

        /// <summary>
        /// Gets all static properties of a given type and that are derived by the given inherit type.
        /// </summary>
        /// <param name="type">The type of which sholb be checked.</param>
        /// <param name="inheritFromType">The type, which a properties type should be derived from.</param>
        /// <param name="bindingFlags">Special binding flags.</param>
        /// <returns>The matching public static properties.</returns>
        public static PropertyInfo[] GetAllProperties(Type type, Type inheritFromType, BindingFlags bindingFlags)
        {
            if (type != null)
            {
                // Without FlattenHierarchy, static properties of base types are not returned here.
                // That is why the walk over base types below exists.
                return type.GetProperties(BindingFlags.Static | BindingFlags.Public)
                                                    .Where<PropertyInfo>(p => inheritFromType.IsAssignableFrom(p.PropertyType))
                                                    .ToArray<PropertyInfo>();
            }
            return new PropertyInfo[] { };
        }

        /// <summary>
        /// Gets all static properties of a given type and its base types that are derived by the given inherit type.
        /// </summary>
        /// <param name="type">The type of which sholb be checked.</param>
        /// <param name="inheritFromType">The type, which a properties type should be derived from.</param>
        /// <param name="lastBaseType">The last base type, where it os not necessary to check for properties.</param>
        /// <param name="bindingFlags">Special binding flags.</param>
        /// <returns>The matching public static properties.</returns>
        public static PropertyInfo[] GetAllPropertiesIncluseBaseType(Type type, Type inheritFromType, Type lastBaseType, BindingFlags bindingFlags)
        {
            List<PropertyInfo> list = new List<PropertyInfo>();
            GetAllPropertiesIncluseBaseType(type, inheritFromType, lastBaseType, bindingFlags, list);
            return list.ToArray();
        }

        /// <summary>
        /// Gets all static properties of a given type and its base types that are derived by the given inherit type.
        /// </summary>
        /// <param name="type">The type of which sholb be checked.</param>
        /// <param name="inheritFromType">The type, which a properties type should be derived from.</param>
        /// <param name="lastBaseType">The last base type, where it os not necessary to check for properties.</param>
        /// <param name="bindingFlags">Special binding flags.</param>
        /// <param name="list">The list the found properties are added to.</param>
        private static void GetAllPropertiesIncluseBaseType(Type type, Type inheritFromType, Type lastBaseType, BindingFlags bindingFlags, List<PropertyInfo> list)
        {
            if (list == null)
                return;
            // The lastBaseType itself is not searched, nor are any of its base types.
            if (type == lastBaseType)
                return;

            var properties = GetAllProperties(type, inheritFromType, bindingFlags);
            // Properties of the derived type are added before those of its bases, so the list runs
            // from most derived to least derived.
            if (properties != null)
                list.AddRange(properties);

            // recursive call
            GetAllPropertiesIncluseBaseType(type.BaseType, inheritFromType, lastBaseType, bindingFlags, list);
        }
    }
}
