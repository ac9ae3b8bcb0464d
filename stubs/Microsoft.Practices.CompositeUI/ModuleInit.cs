// Stand-in for the Composite UI Application Block by Microsoft patterns & practices, which no package registry here serves: only what this project calls.

namespace Microsoft.Practices.CompositeUI
{
    /// <summary>
    /// Base of a module's entry class; the host builds it and calls Load.
    /// </summary>
    public abstract class ModuleInit
    {
        public virtual void Load()
        {
        }
    }
}
