// Stand-in for the Composite UI Application Block by Microsoft patterns & practices, which no package registry here serves: only what this project calls.
using System;

namespace Microsoft.Practices.CompositeUI
{
    /// <summary>
    /// Marks a property or constructor parameter that the WorkItem fills with the service of its
    /// type (or, for a WorkItem type, with the WorkItem that builds the object). A missing service
    /// is an error.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Parameter)]
    public sealed class ServiceDependencyAttribute : Attribute
    {
    }
}
