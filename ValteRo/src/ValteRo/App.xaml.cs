/*
 * Starts the application as a single instance, sets up the culture, styles and main window, then
 * brings up the server-side services. Startup runs in a fixed order. OnStartup first registers
 * class-wide handlers for every TextBox and the Copy command. Then base.OnStartup raises the
 * Startup event. After the main window is shown, StartService reads config and starts the sync
 * engines. RunSomeExeAllTime may then begin periodically launching the executables listed in a
 * text file. Copy on Xceed grids and ListViews is replaced with tab-separated text built from each
 * row's visual tree.
 */
using ExceptionHelper;
using SuperMarkNetworkServer;
using SuperMarkNetworkShared;
using SuperMartConfig;
using SuperMartShared.CreateNewNumber;
using SuperMartShared.Data4Controls;
using SuperMartShared.DatatCache;
using SuperMartShared.Utilities;
using System;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Timers;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Threading;
using VietnameseHelper;
using BelsaZo;
using Xceed.Wpf.DataGrid;
using XceedHelper;
using SupermarkNetworkClient;
using Controls.ListViewHelper;

namespace ValteRo
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
        /// <summary>
        /// Exits at once when another copy is running, otherwise builds the UI before the services
        /// so the window appears first.
        /// </summary>
        private void Application_Startup(object sender, StartupEventArgs e)
        {
            // The single-instance check is skipped under a debugger, so a running copy does not
            // block a debug session.
            if (!Debugger.IsAttached)
            {
                //just allow one instance in a computer
                var current = Process.GetCurrentProcess();
                // Matching is by process name only, and the list includes this process itself,
                // hence the Id comparison below.
                var processes = Process.GetProcessesByName(current.ProcessName);
                foreach (var p in processes)
                {
                    if (p.Id != current.Id)
                    {
                        // Returning right after Shutdown keeps this instance from creating the
                        // window or starting any service.
                        Current.Shutdown();
                        return;
                    }
                }
            }
            // Culture is set before any window exists, so bindings format numbers with the
            // configured money and decimal precision.
            XceedHelper.XceedHelper.InitializeLicense();
            //Viet Nam language
            CultureHelper.SetupVietNamese(Config.Instance.NumDecimalOfMoney, Config.Instance.NumDecimalOfDecimal);

            // Replaces the whole application resource dictionary, and it must precede Window_Main
            // so the window picks up the style.
            Resources = new Assergs.Windows.OfficeStyle();


            var winMain = new Window_Main();
            MainWindow = winMain;
            // Closing the main window ends the application even if other windows are open.
            ShutdownMode = ShutdownMode.OnMainWindowClose;
            winMain.Show();

            // StartService runs before RunSomeExeAllTime, so configuration is read before anything
            // is launched.
            ThreadHelper.Runner.RunAfterUIAction(winMain, () =>
            {
                this.StartService();
                this.RunSomeExeAllTime();

            }, DispatcherPriority.Loaded);
        }

        /// <summary>
        /// The list file is checked only once, here. If it is absent at startup, no timer is ever
        /// created. If present, the file is re-read on every tick, so edits take effect without a
        /// restart.
        /// </summary>
        void RunSomeExeAllTime()
        {
            try
            {
                var sPath = Path.Combine(Utilities.FileFolder.FilePathHelper.ExeDirectory, "File4RunsAllTime.txt");
                if (File.Exists(sPath))
                {
                    // The first launch happens only after five minutes, not at startup. Elapsed
                    // fires on a thread-pool thread, and the timer repeats because AutoReset is
                    // left at its default.
                    var t = new System.Timers.Timer() { Interval = 5 * 60 * 1000 };  //5 minutes
                    t.Elapsed += (s, e) =>
                    {
                        try
                        {
                            if (File.Exists(sPath))
                            {
                                var vs = File.ReadAllLines(sPath);
                                if (vs != null && vs.Length > 0)
                                {
                                    // Each line is treated as a full path, and each listed file is
                                    // started again on every tick.
                                    foreach (var sExePath in vs)
                                    {
                                        // The per-line catch lets one bad path fail without
                                        // stopping the remaining lines.
                                        try{
                                            // The extension test is a case-sensitive substring
                                            // match. For example, "C:\a\tool.exe" passes, but
                                            // "TOOL.EXE" does not.
                                            if (File.Exists(sExePath) && Path.GetExtension(sExePath).Contains("exe"))
                                                Process.Start(sExePath);
                                        }catch {   
                                        }
                                    }
                                }
                            }
                        }
                        catch { }
                    };
                    t.Start();
                }
            }
            catch { }
        }

        /// <summary>
        /// ExceptionCatcher is started first so failures in the later steps are caught. The process
        /// is marked as server and not client before Services.Start and both sync directions start.
        /// </summary>
        private void StartService()
        {
            //==============
            About.AboutType = AboutType.Hand_Made;
            //===================================================
            ExceptionCatcher.Start(this, true);  //phai bat dau no trong Application_Startup
            //====================================================================
            Config.ReadConfig();
            Config.Instance.IsServer = true;
            Config.Instance.IsClient = false;
            //====================================================================
            Services.Start();
            //====================================================================

            SyncCodeEngine.Start();
            SuperMarkNetworkServer.SyncData2Client.StartSyncData();
            SupermarkNetworkClient.SyncData2Server.StartSyncData();


            // Delegates are stored instead of values, so every call reads the current
            // Config.Instance setting rather than a startup snapshot.
            ViewerHelper.FFunctionShowInView = () => Config.Instance.FunctionShowInView;
            ViewerHelper.FReportShowInView = () => Config.Instance.ReportShowInView;
            MaterialControl.FMiliSecond2FilterAtComboBox = () => Config.Instance.MiliSecond2FilterAtComboBox;
            DatatCaches.FCurrentBranchId = () => Config.Instance.Khu;
            CreateNewNumberHelper.SetCreateNewNumber(new SuperMartShared.CreateNewNumber.CreateNewNumber());
        }

        /// <summary>
        /// The class handlers affect every TextBox, grid and ListView in the app. They are
        /// registered before base.OnStartup raises Startup, so they exist before Window_Main is
        /// created.
        /// </summary>
        protected override void OnStartup(StartupEventArgs e)
        {
            //select all text of all TextBox
            EventManager.RegisterClassHandler(typeof(TextBox), TextBox.GotFocusEvent, new RoutedEventHandler(TextBox_GotFocus));

            //update the source when the TextBox is lost focus
            EventManager.RegisterClassHandler(typeof(TextBox), TextBox.LostFocusEvent, new RoutedEventHandler(TextBox_LostFocus));

            //setup the Copy action event for ListView
            ListViewHelper.SetupListViewConfig();

            //==============================
            SetupCopyCommand();

            base.OnStartup(e);
        }

        private static void SetupCopyCommand()
        {
            // Each grid's built-in copy is switched off as it loads, leaving Ctrl+C to the class
            // command binding below.
            EventManager.RegisterClassHandler(typeof(DataGridControl), DataGridControl.LoadedEvent, new RoutedEventHandler((sender, e) =>
            {
                DataGridControl grid = sender as DataGridControl;
                if (grid != null) grid.IsCopyCommandEnabled = false;
            }));

            CommandManager.RegisterClassCommandBinding(typeof(DataGridControl), new CommandBinding(ApplicationCommands.Copy, (sender, e1) =>
            {
                var dataGridControl = sender as DataGridControl;
                if (dataGridControl != null)
                {
                    // Joins the text of all TextBlocks inside the cell with single spaces. When
                    // the helper returns null, it falls back to the cell's Content.
                    Func<Cell, string> actionGetTextFromCell = (cell) =>
                    {
                        var RecordTexts = DependencyHelper.GetVisualOfType<TextBlock>(cell);
                        if (RecordTexts != null)
                        {
                            var sb = new StringBuilder();
                            foreach (var item in RecordTexts)
                            {
                                sb.AppendFormat("{0} ", item.Text);
                            }
                            return sb.ToString().TrimEnd();
                        }
                        else
                        {
                            return cell.Content.ToString();
                        }
                    };
                    // Returns an empty string when the item has no generated row container, for
                    // example a row virtualized off screen. With the flag false, only the current
                    // cell is copied unless it is an AutoField column. Both callers below pass
                    // true, so whole rows are copied.
                    Func<object, bool, string> actionRow2Text = (obj, alwayCopyRow) =>
                    {
                        var sb = new StringBuilder();
                        var row = (Row)dataGridControl.GetContainerFromItem(obj);

                        if (row == null) return string.Empty;

                        var cell = dataGridControl.CurrentColumn != null ? row.Cells[dataGridControl.CurrentColumn.Index] : null;
                        if (!alwayCopyRow && cell != null && cell.HasContent && !cell.FieldName.StartsWith("AutoField")) //copy current cell
                        {
                            sb.Append(actionGetTextFromCell(cell));
                        }
                        else //copy entire rows
                        {
                            // Cells without content are skipped rather than left blank. So cells
                            // "A", empty, "C" give "A\tC", shifting later columns left.
                            for (int i = 0; i < row.Cells.Count; i++)
                            {
                                Cell c = row.Cells[i];
                                if (c != null && c.HasContent)
                                {
                                    sb.AppendFormat("{0}\t", actionGetTextFromCell(c));
                                }
                            }
                        }
                        // Only the trailing tab from the last cell is removed.
                        return sb.ToString().TrimEnd('\t');
                    };

                    //============
                    if (dataGridControl.CurrentItem != null && dataGridControl.SelectedItems.Count == 1)
                    {
                        // With one item selected, the current item is copied, which is the focused
                        // row rather than necessarily the selected one.
                        Clipboard.SetText(actionRow2Text(dataGridControl.CurrentItem, true));
                    }
                    else if (dataGridControl.SelectedItems.Count > 1)
                    {
                        var sb = new StringBuilder();
                        foreach (var obj in dataGridControl.SelectedItems)
                        {
                            // AppendLine gives one row per line, including a newline after the
                            // last row.
                            sb.AppendLine(actionRow2Text(obj, true));
                        }
                        Clipboard.SetText(sb.ToString());
                    }
                }
            }));

            // A ListView row's text is every TextBlock and CheckBox in its visual tree, in tree
            // order, each followed by a tab.
            CommandManager.RegisterClassCommandBinding(typeof(ListView), new CommandBinding(ApplicationCommands.Copy, (sender, e1) =>
            {
                var listView = sender as ListView;
                var dataObject = new DataObject();
                if (listView != null)
                {
                    Func<ListViewItem, string> actionGetTextFromCell = cell =>
                    {
                        var RecordTexts = DependencyHelper.GetVisualTree(cell);
                        if (RecordTexts != null)
                        {
                            var sb = new StringBuilder();
                            foreach (var item in RecordTexts)
                            {
                                if (item is TextBlock)
                                {
                                    sb.AppendFormat("{0}\t", ((TextBlock)item).Text);
                                }
                                else if (item is CheckBox)
                                {
                                    // A null (indeterminate) CheckBox is written as "NULL";
                                    // otherwise IsChecked prints as True or False.
                                    if (((CheckBox)item).IsChecked == null)
                                    {
                                        sb.AppendFormat("{0}\t", "NULL");
                                    }
                                    else
                                    {
                                        sb.AppendFormat("{0}\t", ((CheckBox)item).IsChecked);
                                    }
                                }
                            }
                            // TrimEnd with no arguments strips all trailing whitespace, which
                            // includes the separating tabs.
                            return sb.ToString().TrimEnd();
                        }
                        else
                        {
                            return cell.Content.ToString();
                        }
                    };
                    Func<object, bool, string> actionRow2Text = (obj, alwayCopyRow) =>
                    {
                        var sb = new StringBuilder();
                        var row = listView.ItemContainerGenerator.ContainerFromItem(obj) as ListViewItem;

                        if (row == null) return string.Empty;

                        sb.AppendFormat("{0}", actionGetTextFromCell(row));
                        return sb.ToString().TrimEnd('\t');
                    };

                    //=================
                    if (listView.SelectedItem != null && listView.SelectedItems.Count == 1)
                    {
                        // The ListView row builder ignores the flag, so false and true produce the
                        // same text here.
                        Clipboard.SetText(actionRow2Text(listView.SelectedItem, false));
                    }
                    else if (listView.SelectedItems.Count > 1)
                    {
                        var sb = new StringBuilder();
                        foreach (var obj in listView.SelectedItems)
                        {
                            sb.AppendLine(actionRow2Text(obj, true));
                        }
                        Clipboard.SetText(sb.ToString());
                    }
                }
            }));
        }

        /// <summary>
        /// Deferred at Send priority until the focus change has been processed.
        /// </summary>
        void TextBox_LostFocus(object sender, RoutedEventArgs e)
        {
            var txt = sender as TextBox;
            if (txt != null)
            {
                ThreadHelper.Runner.RunAfterUIAction(txt, () =>
                {
                    BindingExpression b = txt.GetBindingExpression(TextBox.TextProperty);
                    if (b != null)
                    {
                        // Only TwoWay bindings that are not Explicit are pushed, so OneWay and
                        // manually committed bindings are left alone.
                        if (b.ParentBinding.Mode == BindingMode.TwoWay && b.ParentBinding.UpdateSourceTrigger != UpdateSourceTrigger.Explicit)
                        {
                            //update the source value
                            b.UpdateSource();
                            // Reading the value back makes the box show the source value as it now
                            // stands after the update.
                            b.UpdateTarget();
                        }
                    }
                }, DispatcherPriority.Send);
            }
        }

        /// <summary>
        /// Selecting all on focus lets typing replace the whole value.
        /// </summary>
        void TextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            (sender as TextBox).SelectAll();
        }
        /// <summary>
        /// Places the caret at the start with nothing selected.
        /// </summary>
        void NoSelectTextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            (sender as TextBox).Select(0, 0);
        }
    }
}
