/*
 * Loads a chosen DLL and uses reflection to create each type in it that can be assigned to
 * UserControl and has a public parameterless constructor. Depending on the button, it shows each
 * instance as a view, calls the instance's own methods with generated arguments, or both. Loaded
 * attaches the four button handlers, and the three action buttons differ only in the two flags
 * they pass to RunMethod. RunMethod resolves the file, loads the assembly and passes
 * Testing_RunMethod.RunMethod three lambdas: a type filter, a method selector and an instance
 * factory.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Testing.Properties;
using Viewer;

using System.IO;
using FileFolder;


using FixObject = System.Windows.Controls.ComboBoxItem;
using ListFixObject = System.Collections.Generic.List<System.Windows.Controls.ComboBoxItem>;

namespace Testing
{
    /// <summary>
    /// Interaction logic for TestingView.xaml
    /// </summary>
    public partial class TestingView : Window
    {
        public TestingView()
        {
            InitializeComponent();

            Loaded += TestingView_Loaded;
        }

        private void TestingView_Loaded(object sender, RoutedEventArgs e)
        {
            Button_BrowseAssembly.Click += Button_BrowseAssembly_Click;
            Button_RunAllMethod.Click += Button_RunAllMethod_Click;
            Button_OpenThenRunAllMethod.Click += Button_OpenThenRunAllMethod_Click;
            Button_OpenView.Click += Button_OpenView_Click;
        }

        private void Button_OpenView_Click(object sender, RoutedEventArgs e)
        {
            // Open only: instances are created and shown, but the method selector returns null, so
            // no method is invoked.
            RunMethod(true, false);
        }
        private void Button_OpenThenRunAllMethod_Click(object sender, RoutedEventArgs e)
        {
            // Both flags set: each instance is shown as a view and its own methods are invoked.
            RunMethod(true, true);
        }
        private void Button_RunAllMethod_Click(object sender, RoutedEventArgs e)
        {
            // Run only: instances are created but not shown, and their methods are invoked.
            RunMethod(false, true);
        }
        void RunMethod(bool aOpenView, bool aRunMehthod)
        {
            var sAssemblyFile = TextBox_Assembly.Text;
            var sMethod = TextBox_Method.Text.Trim();

            // Path.Combine returns the second argument unchanged when it is rooted, so an absolute
            // path is used as is and a bare file name is resolved against AppInfo.AppDirectory.
            var filePath = Path.Combine(AppInfo.AppDirectory, sAssemblyFile);
            // A missing file ends the click silently, with no message.
            if (File.Exists(filePath))
            {
                var asm = Assembly.LoadFrom(filePath);
                if (asm != null)
                {

                    Testing_RunMethod.RunMethod(asm,
                         t => typeof(UserControl).IsAssignableFrom(t),
                        t =>
                        {
                            // A null result tells Testing_RunMethod.RunMethod to invoke no methods
                            // for this type.
                            if (!aRunMehthod)
                                return null;
                            // Without DeclaredOnly this list includes inherited members as well as
                            // the type's own.
                            var methods = t.GetMethods(BindingFlags.Static | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                            var methodsOfUC = typeof(UserControl).GetMethods(BindingFlags.Static | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                            return methods.Where(m =>
                            {
                                // A method is kept only if UserControl has no method with the same
                                // name and the same parameter count. For example, an override of a
                                // UserControl method is dropped, while a new LoadData(int)
                                // declared on the control is kept.
                                return !methodsOfUC.Any(m1 => m1 != null && m1.Name == m.Name &&
                                    m1.GetParameters().Count() == m.GetParameters().Count());
                            }).ToArray();

                        }, t =>
                        {
                            try
                            {
                                // Only a public parameterless constructor is looked up, so types
                                // that lack one yield null and are skipped.
                                var cons = t.GetConstructor(new Type[] { });
                                if (cons != null)
                                {
                                    var ins = Activator.CreateInstance(t);
                                    if (ins != null)
                                    {
                                        // Only instances implementing IView are shown, with the
                                        // type's short name passed for all three names.
                                        if (aOpenView && ins is IView)
                                        {
                                            ViewManager.ShowView(ins as IView, ins.GetType().Name, ins.GetType().Name, ins.GetType().Name);
                                        }
                                    }
                                    // The instance is returned whether or not it was shown, so
                                    // methods can still be run on it.
                                    return ins;
                                }
                                return null;
                            }
                            catch
                            {
                                // An exception from the constructor or from ShowView turns into
                                // null, so this type is skipped and the batch goes on.
                                return null;
                            }
                        });
                }
            }
        }

        private void Button_BrowseAssembly_Click(object sender, RoutedEventArgs e)
        {
            TextBox_Assembly.Text = ChooseFileDialog.ChooseFile("dll file(*.dll)|*.dll");
        }
    }
}
