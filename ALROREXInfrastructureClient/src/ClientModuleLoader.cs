using Microsoft.Practices.CompositeUI;

namespace ALROREX.Infrastructure.Client
{
    /// <summary>
    /// Starts the client module in a host's root WorkItem as the CAB shell starts its modules: the
    /// WorkItem builds the Module (which takes it as its root WorkItem) and Load adds the
    /// IC_ModuleController work item and runs it. The root WorkItem must hold the shell's
    /// IUserInterfaceService and IStatusBarService, which the controller uses for its menus, tool
    /// strip and status texts, and the workspaces its handlers show screens in
    /// (alrorex_MainWorkspace, alrorex_ModalWindows).
    /// </summary>
    public static class ClientModuleLoader
    {
        public static Module Load(WorkItem rootWorkItem)
        {
            Module module = rootWorkItem.Items.AddNew<Module>();
            module.Load();
            return module;
        }
    }
}
