/*
 * Resolves dotted property paths by reflection and reads or writes values at their end.
 * GetPropertyInfo follows each segment through declared property types and returns metadata only.
 * GetValue and SetValue walk live objects by their runtime types and also accept a numeric index
 * in a segment, such as "Lines[2]", to step into an IList. SetValue keeps the owner of the last
 * resolved property and converts its string argument to that property's type before assigning.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Diagnostics;

namespace ALROREX.Infrastructure.Module.Utilities.General
{
    public static class ReflectionExtension
    {
        /// <summary>
        /// GetPropertyInfo
        /// </summary>
        /// <param name="type"></param>
        /// <param name="path">just like nameof.ExtPricings.Name but a could not contain [ ] </param>
        /// <returns></returns>
        public static System.Reflection.PropertyInfo GetPropertyInfo(this Type type, string path)
        {
            Debug.Assert(type != null, "Type is invalid!");
            Debug.Assert(!path.Contains('[') && !path.Contains(']'), "Can not Support '[ ]'!");

            PropertyInfo prop = null;
            // Each segment is looked up on the previous property's declared type. The result is
            // the last segment's PropertyInfo, or null as soon as any segment is not found; for
            // "A.B" it is B looked up on A's property type.
            foreach (string part in path.Split('.'))
            {
                prop = type.GetProperty(part);
                if (prop == null) 
                { 
                    break;
                }
                type = prop.PropertyType;
            }
            return prop;
        }

       
        /// <summary>
        /// Walks the path on each object's runtime type. A null intermediate value ends the walk
        /// and yields null, as does an unknown property name.
        /// </summary>
        static public object GetValue(object subject, string path)
        {
            try
            {
                object obj = subject;
                foreach (string part in path.Split('.'))
                {
                    if (obj == null)
                    {
                        break;
                    }

                    int pos = -1;
                    if ((pos = part.IndexOf('[')) >= 0)
                    {
                        int end = part.IndexOf(']');
                        // For "Rows[3]", pos is 4 and end is 6, so Substring(5, 1) gives "3" and
                        // name is "Rows". Non-numeric text between the brackets throws
                        // FormatException.
                        int index = int.Parse(part.Substring(pos + 1, end - pos - 1));

                        string name = part.Substring(0, pos);
                        PropertyInfo prop = obj.GetType().GetProperty(name);
                        if (prop == null)
                            return null;

                        // An index at or past Count returns null instead of letting the list
                        // indexer throw.
                        if (index >= ((System.Collections.IList)prop.GetValue(obj, null)).Count)
                            return null;
                        obj = ((System.Collections.IList)obj.GetType().GetProperty(name).GetValue(obj, null))[index];
                    }
                    else
                    {
                        PropertyInfo prop = obj.GetType().GetProperty(part);
                        if (prop == null)
                            return null;
                        obj = prop.GetValue(obj, null);
                    }
                }
                return obj;
            }
            catch
            {
                // Rethrows unchanged, so parse, cast and getter exceptions reach the caller with
                // their original stack.
                throw;
            }
        }

        /// <summary>
        /// Sets the property at the end of a dotted path from a string value. As in GetValue, an
        /// indexed segment whose list is missing or too short ends the walk and nothing is set;
        /// any other segment that is not found is skipped, so later segments resolve against the
        /// last object reached.
        /// </summary>
        static public void SetValue(object subject, object value, string path)
        {
            try
            {
                object obj = subject;
                object owner = subject;
                Type type = null;
                // Both keep the last resolved property, and the conversion after the loop reads
                // them.
                PropertyInfo prop = null;
                // On the final segment obj becomes the property's value, so the owner is kept
                // and prop.SetValue below targets that owner.
                foreach (string part in path.Split('.'))
                {
                    if (obj == null)
                    {
                        break;
                    }

                    int pos = -1;
                    #region let, Processing Collection
                    if ((pos = part.IndexOf('[')) >= 0)
                    {
                        int end = part.IndexOf(']');
                        int index = int.Parse(part.Substring(pos + 1, end - pos - 1));
                        string name = part.Substring(0, pos);

                        prop = obj.GetType().GetProperty(name);
                        if (prop == null)
                            return;

                        if (index >= ((System.Collections.IList)prop.GetValue(obj, null)).Count)
                            return;

                        PropertyInfo propCollection = obj.GetType().GetProperty(name);
                        owner = obj;
                        obj = ((System.Collections.IList)propCollection.GetValue(obj, null))[index];

                        // For an indexed segment, prop and type describe the collection property
                        // itself, not its element.
                        type = prop.PropertyType;
                        #endregion
                    }
                    else
                    {
                        #region let, Processing basic
                        prop = obj.GetType().GetProperty(part);
                        if (prop == null)
                            continue;

                        type = prop.PropertyType;

                        owner = obj;
                        obj = prop.GetValue(obj, null);
                        #endregion
                    }

                }
                obj = owner;


                #region let, Convert String to Object
                // The value must be a string. Only exact int, double, bool, short and string
                // targets are handled; any other type, nullable ones included, throws.
                string valueString = (string)value;

                if (type.Equals(typeof(int)))
                {
                    int v = 0;
                    // On parse failure TryParse writes the type's default, so unparsable text
                    // stores 0, 0.0 or false rather than throwing; for example "abc" into an int
                    // property stores 0.
                    int.TryParse(valueString, out v);
                    prop.SetValue(obj, v, null);
                }
                else if (type.Equals(typeof(double)))
                {
                    double v = Double.NaN;
                    double.TryParse(valueString, out v);
                    prop.SetValue(obj, v, null);
                }
                else if (type.Equals(typeof(bool)))
                {
                    bool v = false;
                    bool.TryParse(valueString, out v);
                    prop.SetValue(obj, v, null);
                }
                else if (type.Equals(typeof(short)))
                {
                    short v = 0;
                    short.TryParse(valueString, out v);
                    prop.SetValue(obj, v, null);
                }
                else if (type.Equals(typeof(string)))
                {
                    prop.SetValue(obj, valueString, null);
                }
                else
                {
                    throw new Exception("Type not found!");
                }
                #endregion
            }
            catch
            {
                throw;
            }

        }
    }
}
