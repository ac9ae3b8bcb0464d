/*
 * Reads and writes values deep in an object graph by following dotted property paths resolved
 * through reflection. GetPropertyInfo walks declared property types, while GetValue and SetValue
 * walk the live objects, so the runtime type of each value decides which properties are found. The
 * two object walkers also accept a segment such as "Items[2]", which reads the Items property as
 * an IList and steps into element 2. GetValue answers null when a step cannot be taken, and
 * SetValue converts a string into the final property's type before assigning it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace ElvaDex.Utilities {
    public static class ReflectionExtension {
        /// <summary>
        /// Returns the PropertyInfo of the last segment, e.g. "Customer.Name" gives Name on
        /// Customer's type, or null as soon as a segment is not found.
        /// </summary>
        public static PropertyInfo GetPropertyInfo(
        this Type type, string path) {
            PropertyInfo propInfo = null;
            string[] props = path.Split('.');
            for (int i = 0; i < props.Length; i++) {
                propInfo = type.GetProperty(props[i]);
                if (propInfo == null) break;
                type = propInfo.PropertyType;

            }
            return propInfo;
        }

        public static object GetValue(this object subject, string path) {
            try {
                object currentobject = subject;
                string[] props = path.Split('.');
                foreach (string prop in props) {
                    // A null intermediate ends the walk and that null is returned, so "A.B" with A
                    // null yields null.
                    if (currentobject == null) break;
                    int firstIndexer = -1;
                    if ((firstIndexer = prop.IndexOf('[')) >= 0) {
                        int secondIndexer = prop.IndexOf(']');
                        // The text between the brackets must parse as an int, otherwise int.Parse
                        // throws and the exception reaches the caller.
                        int index = int.Parse(prop.Substring(firstIndexer + 1, secondIndexer - firstIndexer - 1));
                        string newProp = prop.Substring(0, firstIndexer);
                        PropertyInfo proppInfo1 = currentobject.GetType().GetProperty(newProp);
                        // boundary range check
                        if (proppInfo1 != null && index < ((System.Collections.IList)proppInfo1.GetValue(currentobject, null)).Count) {
                            // The element is read only when the property exists and the index is
                            // below the list's Count; otherwise the whole call returns null.
                            currentobject = ((System.Collections.IList)currentobject.GetType().GetProperty(newProp).GetValue(currentobject, null))[index];
                            continue;
                        }

                        return null;
                    } else {
                        PropertyInfo proppInfo2 = currentobject.GetType().GetProperty(prop);
                        if (proppInfo2 != null) {
                            currentobject = proppInfo2.GetValue(currentobject, null);
                        } else return null;
                    }
                }
                return currentobject;
            } catch {
                throw;
            }
        }

        /// <summary>
        /// Walks the path like GetValue while remembering the object that owns the last property
        /// read, then assigns the parsed value to that property on that owner. For example
        /// SetValue(order, "5", "Lines[0].Qty") steps into order.Lines[0], records it as owner with
        /// Qty as the property, and sets Qty to 5.
        /// </summary>
        public static void SetValue(object subject, object value, string path) {
            try {
                object currentobject = subject;
                object ownerobject = subject;
                Type currentType = null;
                PropertyInfo propertyInfo = null;
                string[] props = path.Split('.');
                foreach (string prop in props) {
                    if (currentobject == null) break;
                    int firstIndexer = -1;
                    if ((firstIndexer = prop.IndexOf('[')) >= 0) {
                        int secondIndexer = prop.IndexOf(']');
                        int index = int.Parse(prop.Substring(firstIndexer + 1, secondIndexer - firstIndexer - 1));
                        string newProp = prop.Substring(0, firstIndexer);
                        propertyInfo = currentobject.GetType().GetProperty(newProp);
                        // boundary range check
                        if (propertyInfo != null && index < ((System.Collections.IList)propertyInfo.GetValue(currentobject, null)).Count) {
                            PropertyInfo pInfo = currentobject.GetType().GetProperty(newProp);
                            currentobject = ((System.Collections.IList)pInfo.GetValue(currentobject, null))[index];
                            currentType = propertyInfo.PropertyType;
                        } else return;
                    } else {
                        // A name that is not found changes nothing, so the next segment is looked
                        // up on the same object.
                        propertyInfo = currentobject.GetType().GetProperty(prop);
                        if (propertyInfo != null) {
                            currentType = propertyInfo.PropertyType;
                            ownerobject = currentobject;
                            currentobject = propertyInfo.GetValue(currentobject, null);
                        }
                    }
                }
                {  // 파싱
                    // The value must be a string; any other type fails this cast.
                    string strValue = (string)value;
                    // Only int, double, bool, short and string targets are handled; a failed
                    // TryParse stores 0 or false rather than raising.
                    if (currentType.Equals(typeof(int))) {
                        int temp = 0;
                        int.TryParse(strValue, out temp);
                        propertyInfo.SetValue(ownerobject, temp, null);
                    } else if (currentType.Equals(typeof(double))) {
                        double temp = Double.NaN;
                        double.TryParse(strValue, out temp);
                        propertyInfo.SetValue(ownerobject, temp, null);
                    } else if (currentType.Equals(typeof(bool))) {
                        bool temp = false;
                        bool.TryParse(strValue, out temp);
                        propertyInfo.SetValue(ownerobject, temp, null);
                    } else if (currentType.Equals(typeof(Int16))) {
                        short temp = 0;
                        short.TryParse(strValue, out temp);
                        propertyInfo.SetValue(ownerobject, temp, null);
                    } else if (currentType.Equals(typeof(string))) {
                        propertyInfo.SetValue(ownerobject, strValue, null);
                    } else {
                        throw new Exception("Type not found!");
                    }
                }
            } catch {
                throw;
            }
        }
    }
}
