// Stand-in for the Composite UI Application Block by Microsoft patterns & practices, which no package registry here serves: only what this project calls.
using System;
using System.Collections.ObjectModel;

namespace Microsoft.Practices.CompositeUI.SmartParts
{
    /// <summary>
    /// Marks a class as a view that workspaces show.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class SmartPartAttribute : Attribute
    {
    }

    /// <summary>
    /// How a workspace shows a smart part.
    /// </summary>
    public interface ISmartPartInfo
    {
        string Title { get; set; }
    }

    /// <summary>
    /// A place that shows smart parts.
    /// </summary>
    public interface IWorkspace
    {
        /// <summary>The smart parts the workspace shows now.</summary>
        ReadOnlyCollection<object> SmartParts { get; }

        void Show(object smartPart);

        void Show(object smartPart, ISmartPartInfo smartPartInfo);

        void Close(object smartPart);
    }
}
