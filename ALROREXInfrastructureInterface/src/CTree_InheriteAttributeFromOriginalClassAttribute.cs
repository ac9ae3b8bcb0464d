/*
 * Declares a property attribute that carries no data or behaviour, and CTreeNodeBuildupInfo, a
 * plain holder that pairs an ICTreeNode parent with a PropertyInfo.
 */
using System;
using System.Reflection;

namespace ALROREX.Infrastructure.Interface
{
    [AttributeUsage(AttributeTargets.Property, Inherited = true, AllowMultiple = false)]
    public class CTree_InheriteAttributeFromOriginalClassAttribute : Attribute
    {
        public CTree_InheriteAttributeFromOriginalClassAttribute() { }
    }

    public class CTreeNodeBuildupInfo<T> where T : IGenericCTreeNodeData<T>
    {
        public ICTreeNode<T> ParentNode;
        public PropertyInfo PI;
    }
}
