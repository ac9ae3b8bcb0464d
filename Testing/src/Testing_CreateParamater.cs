/*
 * Generates argument sets for methods that are invoked through reflection. BuildParamaters gives
 * each parameter type a short list of candidate values, such as null, an empty value or a default
 * instance. CreateParamaters combines one candidate per parameter into every possible combination
 * and returns one object[] per call. When any parameter type gets no candidates (null, as for
 * EventArgs), CreateParamaters returns null for the whole method.
 */
using Viewer;

using FileFolder;

using System;
using System.Linq;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Media;
using System.Reflection;
using System.Windows.Controls;
using System.Collections.Generic;
using System.IO.IsolatedStorage;
using System.ComponentModel;

namespace Testing
{
    public static class Testing_CreateParamater
    {
        public static object GetDefaultValue(Type type)
        {
            // Value types get a boxed zero value, for example int gives 0 and bool gives false;
            // reference types give null.
            return type.IsValueType ? Activator.CreateInstance(type) : null;
        }
        public static object GetDefaultValueNotNull(Type type)
        {
            // An array type gets an empty array of its element type, for example string[] gives a
            // string array of length 0.
            if (type.IsArray)
            {
                var valueType = type.GetElementType();
                return Array.CreateInstance(valueType, 0);
            }
            else if (typeof(System.Collections.IList).IsAssignableFrom(type))
            {
                var valueType = type.GetGenericArguments()[0];
            }
            else if (type.IsClass)
                return null;
            // Non-class types such as structs reach this line and get their zeroed default.
            return Activator.CreateInstance(type);
        }
        public static void AddParamaters(List<object[]> list, object[] paras)
        {
            if (paras == null)
                return;
            // The copy is shallow: the new row keeps the same element references but does not
            // share the array with paras.
            var arr = new object[paras.Length];
            for (int i = 0; i < paras.Length; i++)
            {
                arr[i] = paras[i];
            }
            list.Add(arr);
        }
        public static bool IsNullableType(Type theType)
        {
            // For example, int? matches, while int and List<int> do not.
            return (theType.IsGenericType && theType.GetGenericTypeDefinition().Equals(typeof(Nullable<>)));
        }
        public static object[] BuildParamaters(Type type)
        {
            var list = new List<object>();
            // An array parameter gets two candidates: null and an empty array.
            if (type.IsArray)
            {
                var valueType = type.GetElementType();
                list.Add(null);
                list.Add(Array.CreateInstance(valueType, 0));
            }
            else if (type.IsValueType)
            {
                // Nullable<T> gets the default of T and then null, for example int? gives {0,
                // null}.
                if (IsNullableType(type))
                {
                    var nullableConverter = new NullableConverter(type);
                    var uType = nullableConverter.UnderlyingType;
                    list.Add(Activator.CreateInstance(uType));
                    list.Add(null);
                }
                else
                    list.Add(Activator.CreateInstance(type));
            }
            else if (type.IsClass)
            {
                // Class types start with null as their first candidate.
                list.Add(null);
                try
                {
                    // The second candidate depends on the kind: string gets string.Empty,
                    // delegates get a second null, brushes get Brushes.Black and other classes get
                    // a parameterless-constructed instance. EventArgs types return null, which
                    // cancels the whole method. If construction throws, only null remains.
                    if (typeof(string).IsAssignableFrom(type))
                        list.Add(string.Empty);
                    else if (typeof(MulticastDelegate).IsAssignableFrom(type))
                        list.Add(null);
                    else if (typeof(System.Windows.Media.Brush).IsAssignableFrom(type))
                        list.Add(System.Windows.Media.Brushes.Black);
                    else if (typeof(EventArgs).IsAssignableFrom(type))
                        return null;
                    else
                        list.Add(Activator.CreateInstance(type));
                }
                catch
                {
                    //ignore
                }
            }
            // Types that are neither array, value type nor class, such as interfaces, get a single
            // null candidate.
            if (list.Count == 0)
                list.Add(null);

            return list.ToArray();
        }

        public static object[][] CreateParamaters(ParameterInfo[] paramaters)
        {
            List<object[]> paras = new List<object[]>();
            // With no parameters the result is zero argument sets, not one empty set.
            if (paramaters == null || paramaters.Length == 0)
                return paras.ToArray();
            foreach (var paramater in paramaters)
            {
                var objs = BuildParamaters(paramater.ParameterType);
                // A single parameter without candidates aborts the method, and the null result
                // tells the caller not to invoke it.
                if (objs == null)
                    return null;
                paras.Add(objs);
            }

            // indexes holds each parameter's current candidate index and ends its candidate count.
            // Together they count like an odometer.
            var c = paramaters.Length;
            var indexes = new int[c];
            var ends = new int[c];
            for (int i = 0; i < c; i++)
            {
                indexes[i] = 0;
                ends[i] = paras[i].Length;
            }

            var data = new List<object[]>();
            var flag = true;
            while (flag)
            {
                var arr = new List<object>();
                for (int x = 0; x < c; x++)
                {
                    var para = paras[x];
                    var i = indexes[x];
                    arr.Add(para[i]);
                }
                // The row is added before the indexes advance, so both the first and the last
                // combination are included.
                data.Add(arr.ToArray());
                // The rightmost index advances first. When an index is at its last candidate it
                // resets to 0 and carries to the left, and the loop ends when the leftmost index
                // is at its end. For example, candidate counts 2 and 3 give
                // (0,0),(0,1),(0,2),(1,0),(1,1),(1,2).
                for (int m = c - 1; m >= 0; m--)
                {
                    if (indexes[m] == ends[m] - 1)
                    {
                        if (m == 0)
                        {
                            flag = false;
                            break;
                        }
                        else
                        {
                            indexes[m] = 0;
                            continue;
                        }

                    }
                    else
                    {
                        indexes[m]++;
                        break;
                    }
                }
            }

            // The number of sets is the product of the candidate counts, for example a (string,
            // int?, bool) method gets 2×2×1 = 4 sets.
            return data.ToArray();
        }
    }
}
