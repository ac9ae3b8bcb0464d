using System;
using System.Collections.Generic;
using System.Reflection;

namespace ALROREX.Infrastructure.Interface
{
    /// <summary>
    /// The data kept at each node of a CTree.
    /// </summary>
    public interface IGenericCTreeNodeData<T> where T : IGenericCTreeNodeData<T>
    {
    }

    /// <summary>
    /// A node of a tree built from the properties of a class: each property whose type is a node
    /// becomes a child node.
    /// </summary>
    public interface ICTreeNode<T> where T : IGenericCTreeNodeData<T>
    {
        string Name { get; }
        string FullName { get; }
        List<object> Attributes { get; }
        List<object> AttributesTobeInherited { get; }
        ICTreeNode<T> ParentNode { get; }
        List<ICTreeNode<T>> ChildrenNodes { get; }
        T Data { get; set; }
        void BuildUpTree(CTreeNodeBuildupInfo<T> TreeInitInfo);
    }

    /// <summary>
    /// An attribute that passes attributes on to every node below the one it marks.
    /// </summary>
    public interface ICTree_InheritedAttribute
    {
        IEnumerable<object> GetInheritedAttributes();
    }
}
