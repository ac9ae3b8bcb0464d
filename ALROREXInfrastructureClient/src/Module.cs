/*
 * Loads the client module. A new ControlledWorkItem driven by IC_ModuleController is added under
 * the root WorkItem that the container injects, and that controller's Run is then started.
 */
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.CompositeUI.EventBroker;
using Microsoft.Practices.CompositeUI.Services;
using Microsoft.Practices.ObjectBuilder;
using ALROREX.Infrastructure.Interface;

namespace ALROREX.Infrastructure.Client
{
    public class Module : ModuleInit
    {
        private WorkItem _rootWorkItem;

        /// <summary>
        /// Initialize main module: ALROREX_ACL_Client
        /// </summary>
        [InjectionConstructor]
        public Module([ServiceDependency] WorkItem rootWorkItem)
        {
            this._rootWorkItem = rootWorkItem;
        }

        public override void Load()
        {
            base.Load();
            // AddNew creates the child work item and adds it to the root's WorkItems collection in
            // one step.
            ControlledWorkItem<IC_ModuleController> IC_ModuleWorkItem = _rootWorkItem.WorkItems.AddNew<ControlledWorkItem<IC_ModuleController>>(); 
            IC_ModuleWorkItem.Controller.Run();
        }

    }
}
