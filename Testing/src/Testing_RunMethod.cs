/*
 * Drives a reflection test run over an assembly and records failures on disk. RunMethod selects
 * types with the caller's filter and gets an instance from the caller's factory. For each method
 * from the caller's selector, it builds argument sets with
 * Testing_CreateParamater.CreateParamaters and invokes the method once per set inside an action
 * passed to ThreadHelper.Runner.RunInMainThread. Failures are collected in a dictionary that maps
 * a type name to method names, and Save rewrites the report after each failure.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Reflection;
using System.Threading;
using System.Windows.Controls;

using Annonation = System.String;
using DisplayText = System.String;
using KeyValuePair = System.Collections.Generic.KeyValuePair<System.String, System.String>;
using ListValueString = System.Collections.Generic.List<System.Windows.Controls.ComboBoxItem>;
using ListValueConvert = System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<System.String, System.String>>;
using Testing.Properties;
using System.IO;

namespace Testing
{
    public static class Testing_RunMethod
    {
        /// <summary>
        /// Matches a method to the property it belongs to. A method with one parameter and a void
        /// return is matched against setters, and one with no parameters and a return value against
        /// getters. For example, void M() and int F(int) give null. Only public properties are
        /// searched, and accessors with more parameters, such as indexers, are never matched.
        /// </summary>
        static PropertyInfo GetProperty(MethodInfo method)
        {
            var hasParameter = method.GetParameters().Length == 1;
            var hasReturn = method.ReturnType != typeof(void);
            if (hasParameter == hasReturn)
                return null;

            if (hasParameter)
                return
                    method.DeclaringType.GetProperties()
                    .Where(prop => prop.GetSetMethod() == method)
                    .FirstOrDefault();
            else
                return
                    method.DeclaringType.GetProperties()
                    .Where(prop => prop.GetGetMethod() == method)
                    .FirstOrDefault();
        }
        /// <summary>
        /// The lock is held while each method's action is built and handed to
        /// ThreadHelper.Runner.RunInMainThread, so threads sharing this object pass methods one at
        /// a time.
        /// </summary>
        public static object LockObject = new object();
        /// <param name="asm">Assembly</param>
        /// <param name="conditionType2Run">Condition to filter type in assembly.</param>
        /// <param name="getMethodFromType2Run">get Method to run with Type. Return null to don't run any method withi assembly.</param>
        /// <param name="getIntance">Get Intance without Paramaters from Type.</param>
        public static void RunMethod(
            Assembly asm,
            Func<Type, bool> conditionType2Run,
            Func<Type, MethodInfo[]> getMethodFromType2Run,
            Func<Type, object> getIntance)
        {
            var types2Run = new List<Type>();
            types2Run.AddRange(asm.GetTypes().Where(conditionType2Run));
            // Maps a type's full name to the names of its failed calls. A method is added once for
            // every failing argument set, so its name can repeat.
            var dicDate = new Dictionary<string, List<string>>();
            try
            {
                foreach (var type in types2Run)
                {
                    try
                    {
                        Action test = null;
                        // A null instance skips the type without any report entry.
                        var intance = getIntance.Invoke(type);

                        if (intance == null)
                            continue;

                        test = () =>
                        {
                            // Method failures are keyed by the instance's runtime type name, while
                            // a failure of the whole type uses type.FullName.
                            var sALROREXName = intance.GetType().FullName;
                            var methods = getMethodFromType2Run(type);
                            if (methods == null)
                                return;

                            foreach (var method in methods)
                            {
                                // Waits 100 ms before handling each method.
                                Thread.Sleep(100);
                                var paramaters = method.GetParameters();
                                lock (LockObject)
                                {
                                    var run = new Action(() =>
                                    {
                                        // Argument sets are built inside the action: a null result
                                        // skips the method, and an empty result means the loop
                                        // below never runs.
                                        var paras = Testing_CreateParamater.CreateParamaters(paramaters.ToArray());
                                        if (GetProperty(method) != null)
                                        {
                                        }
                                        if (paras != null)
                                        {
                                            foreach (var para in paras)
                                            {
                                                try
                                                {
                                                    // Any exception from the call, including a
                                                    // TargetInvocationException wrapping one from the
                                                    // method or an argument mismatch, records the method
                                                    // name under the type.
                                                    method.Invoke(intance, para);
                                                }
                                                catch (Exception)
                                                {
                                                    if (!dicDate.ContainsKey(sALROREXName))
                                                    {
                                                        dicDate.Add(sALROREXName, new List<string>());
                                                    }
                                                    dicDate[sALROREXName].Add(method.Name);
                                                    // Saving after each failure keeps the report file up
                                                    // to date with every failure recorded so far.
                                                    Save(dicDate);
                                                }
                                            }
                                        }
                                    });
                                    ThreadHelper.Runner.RunInMainThread(run);
                                }
                            }
                        };

                        // The action runs at once on the calling thread. Exceptions that escape
                        // it, for example from the method selector, are recorded under the type
                        // name as "dont know".
                        test();
                    }
                    catch (Exception)
                    {
                        if (!dicDate.ContainsKey(type.FullName))
                        {
                            dicDate.Add(type.FullName, new List<string>());
                        }
                        dicDate[type.FullName].Add("dont know");
                        Save(dicDate);
                    }
                }
            }
            catch (Exception ex)
            {

            }
        }
        /// <summary>
        /// Writes each type name, then its failing method names, then a blank line, replacing the
        /// whole TestReport.txt on the current user's desktop each time.
        /// </summary>
        static void Save(Dictionary<string, List<string>> dicDate)
        {
            var sb = new StringBuilder();
            if (dicDate.Keys != null)
            {
                foreach (var key in dicDate.Keys)
                {
                    sb.AppendLine(key);
                    foreach (var val in dicDate[key])
                    {
                        sb.AppendLine(val);
                    }
                    // The blank line separates type blocks, for example "Ns.MyView", then "Load"
                    // twice, then an empty line.
                    sb.AppendLine("");
                }
            }
            System.IO.File.WriteAllText(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory), "TestReport.txt"), sb.ToString());
        }
    }
}
