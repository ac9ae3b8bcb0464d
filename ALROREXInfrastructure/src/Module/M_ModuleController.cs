/*
 * Registers this module's log categories, its System > Logs menu and the handlers for the three
 * log-viewer commands, then auto-runs the configured startup commands. Run is the entry point and
 * fixes the order: the UI wait time, log categories and grid licence keys are set first, then the
 * menu, then AddViews. The menu items carry the same command names as the CommandHandler
 * attributes, so picking an item calls the matching handler. Each handler opens its view as a
 * closable tab in the "alrorex_MainWorkspace" workspace.
 */
using System;
using System.Windows;
using Microsoft.Practices.CompositeUI.Commands;
using ALROREX.Infrastructure.Interface;
using ALROREX.Infrastructure.Interface.Log;
using ALROREX.Infrastructure.Module.Utilities.DatabaseConfiguration.ConnectionConfigUIs;
using ALROREX.Infrastructure.Library;
using System.Windows.Controls;
using System.Linq;
using ALROREX.Infrastructure.Library.ExtraControls;
using ALROREX.Infrastructure.Library.Services;
using ALROREX.Infrastructure.Library.ExtraControls.Windows;

namespace ALROREX.Infrastructure.Module
{
    public class M_ModuleController : WorkItemController
    {
        /// <summary>
        /// Read once from the "ModuleConfig" configuration section when the controller is created.
        /// Run uses it for the UI-thread wait time and AddViews uses it for the startup command
        /// list.
        /// </summary>
        private ModuleConfig Config = ConfigurationBlockService.GetSection<ModuleConfig>("ModuleConfig");

        public override void Run()
        {
            // Sets the wait limit ActionItem uses for UI-thread calls, such as the UIThreadCall
            // wrappers in the filter controls.
            ActionItem.MaxUIThreadWaitTime = Config.UIThreadWaitTime;
            // Makes sure the log categories exist before any menu or view of this module can write
            // to the log.
            LogCategoriesBase<II_LogCategories>.AssureLog();
            LogCategoriesBase<IM_LogCategories>.AssureLog();

            // The licence keys are set before AddViews, whose auto-run commands may open views
            // that contain these controls.
            Xceed.Wpf.Controls.Licenser.LicenseKey = "<xceed-license-key>";
            Xceed.Wpf.DataGrid.Licenser.LicenseKey = "<xceed-license-key>";

            // Order matters: AddViews runs the configured commands last, so menus and command
            // handlers are in place when they run.
            AddServices();
            ExtendMenu();
            ExtendToolStrip();
            ExtendTaskPane();
            AddViews();
        }

        private void AddServices()
        {
        }
        private void ExtendMenu()
        {
            // "Logs" is a parent item with a null command. Each of its three children names a
            // command that one of the CommandHandler methods below handles.
            this.UIService.AddMenu("System",
                this.UIService.CreateMenuItem(WorkItem, GetNavImageUri("LogViewer.png"), "Logs", null, "",
                this.UIService.CreateMenuItem(WorkItem, GetNavImageUri("LogViewer.png"), "Log Memory Viewer", "c_System_Log_MemoryViewer", ""),
                this.UIService.CreateMenuItem(WorkItem, GetNavImageUri("LogViewer.png"), "Log Local Database Viewer", "c_System_Log_LocalDatabaseViewer", ""),
                this.UIService.CreateMenuItem(WorkItem, GetNavImageUri("LogViewer.png"), "Log Filter Manager", "c_System_Log_FilterManager", "")
                )
                );
        }
        /// <summary>
        /// Builds an image URI under the module's Navigator folder, e.g. "LogViewer.png" gives
        /// MakeImageUri("Infrastructure.Module", "Navigator/LogViewer.png").
        /// </summary>
        private string GetNavImageUri(string sFileName)
        {
            return this.UIService.MakeImageUri("Infrastructure.Module", "Navigator/" + sFileName);
        }
        private void ExtendTaskPane()
        {
        }

        private void ExtendToolStrip()
        {
        }

        //======================================================================================
        [CommandHandler("c_System_Log_MemoryViewer")]
        public void LogMemoryViewer(object sender, EventArgs e)
        {
            // A new ViewLogMemory instance is built on every invocation of the command.
            this.ShowViewInWorkspace(new ViewLogMemory(),
                "alrorex_MainWorkspace",
                new TabItemCloser ("Log Memory Viewer"));
        }
        [CommandHandler("c_System_Log_LocalDatabaseViewer")]
        public void LogLocalDatabaseViewer(object sender, EventArgs e)
        {
            // Like the memory viewer, this creates a fresh view object each time the command
            // fires.
            this.ShowViewInWorkspace(new ViewLogLocalDatabase(),
                "alrorex_MainWorkspace",
                new TabItemCloser("Log Local Database Viewer"));
        }
        //======================================================================================
        [CommandHandler("c_System_Log_FilterManager")]
        public void SystemLogFilterManager(object sender, EventArgs e)
        {
            // Looks for a filter manager view already in the main workspace, so that a second
            // invocation can show that instance rather than build another.
            var viewLogFilterConfigManager = WorkItem.Workspaces["alrorex_MainWorkspace"].SmartParts.OfType<ViewLogFilterManager>().ToArray();
            // If one exists, the first match is shown again. Otherwise the generic overload is
            // used, keyed by the command name, to create the view.
            if (viewLogFilterConfigManager.Any()) this.ShowViewInWorkspace(viewLogFilterConfigManager[0],
                "alrorex_MainWorkspace",
                new TabItemCloser("Log Filter Manager"));
            else
                this.ShowViewInWorkspace<ViewLogFilterManager>("c_System_Log_FilterManager",
                    "alrorex_MainWorkspace",
                    new TabItemCloser("Log Filter Manager"));
        }
        //======================================================================================
        private void AddViews()
        {
            //Run Command in Module_Config node
            ConfigurationBlockService.AutoRunCommands(WorkItem, Config.AutoExecCommands);
        }

    }
}
