// Stand-in for the ObjectBuilder of the Composite UI Application Block by Microsoft patterns & practices, which no package registry here serves: only what this project calls.
using System;

namespace Microsoft.Practices.ObjectBuilder
{
    /// <summary>
    /// Marks a property or constructor parameter that the WorkItem fills with a newly built
    /// object of its type (the new object is added to the WorkItem's Items).
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Parameter)]
    public sealed class CreateNewAttribute : Attribute
    {
    }

    /// <summary>
    /// Marks the constructor the WorkItem uses when a class has more than one.
    /// </summary>
    [AttributeUsage(AttributeTargets.Constructor)]
    public sealed class InjectionConstructorAttribute : Attribute
    {
    }
}
