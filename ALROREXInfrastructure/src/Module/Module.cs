namespace ALROREX.Infrastructure.Module
{
    using Microsoft.Practices.CompositeUI;
    using Microsoft.Practices.ObjectBuilder;

    using ALROREX.Infrastructure.Interface;

    /// <summary>
    /// Module entry point: Load creates a controlled child WorkItem under the root and starts its
    /// controller.
    /// </summary>
    public class Module : ModuleInit
    {
        private WorkItem _rootWorkItem;
        
        // ------------------------------------------
        // The constructor forces the injection of the required services.
        // Note that all services injected into the constructor are declared using the ServiceDependency attribute.
        // ------------------------------------------
        [InjectionConstructor]
        public Module([ServiceDependency]WorkItem rootWorkItem)
        {
            _rootWorkItem = rootWorkItem;
        }

        public override void Load()
        {
            base.Load();

            // AddNew builds the child through ObjectBuilder, so the controller's dependencies are
            // injected before Run is called.
            ControlledWorkItem<M_ModuleController> sub = _rootWorkItem.WorkItems.AddNew<ControlledWorkItem<M_ModuleController>>();
            sub.Controller.Run();
        }
    }
}
