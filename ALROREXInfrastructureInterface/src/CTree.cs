/*
 * Builds a tree of nodes by reflection, then fills each node with data. BuildUpTree gathers
 * attributes from the node's own property and from its class, and keeps some on the node while
 * passing others down to descendants. It then creates a child for every public instance property
 * whose type implements ICTreeNode<T>, recursing through CreateTreeNode. BuildUpData is called
 * afterwards on the built tree: it walks the nodes parent-first through ChildrenNodes and sets
 * Data from a caller-supplied function.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows;

namespace ALROREX.Infrastructure.Interface
{
    /// <summary>
    /// Can be placed several times on one method and is seen on overriding methods; it only stores
    /// the name it is given.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true, Inherited = true)]
    public class ActionAttribute : Attribute
    {
        string _actionName;


        public ActionAttribute(string actionName)
        {
            _actionName = actionName;
        }


        public string ActionName
        {
            get { return _actionName; }
            set { _actionName = value; }
        }
    }

    public class CTreeNode<T> : ICTreeNode<T>, LogicalState.IBasicNamedObject where T : IGenericCTreeNodeData<T>
    {
        private string name;
        private List<object> attributes;
        private List<object> attributes_to_be_inherited;
        private PropertyInfo pi;
        private ICTreeNode<T> parent_node ;
        private List<ICTreeNode<T>> children_sub_nodes ;
        private T data;

        public string Name
        {
            get { return name; }
            private set { name = value; }
        }

        /// <summary>
        /// Walks up the parents and joins the names with dots, e.g. a root named "Root" with a
        /// child property "Users" gives "Root.Users".
        /// </summary>
        public string FullName
        {
            get
            {
                if (ParentNode != null)
                    return ParentNode.FullName + "." + Name;
                else
                    return Name;
            }
        }

        public bool IsRoot
        {
            get { return (ParentNode == null); }
        }

        public List<object> Attributes
        {
            get { return attributes; }
            private set { attributes = value; }
        }

        public List<object> AttributesTobeInherited
        {
            get { return attributes_to_be_inherited; }
            private set { attributes_to_be_inherited = value; }
        }

        public PropertyInfo PropertyInfo
        {
            get { return pi; }
            private set { pi = value; }
        }

        public ICTreeNode<T> ParentNode
        {
            get { return parent_node; }
            private set { parent_node = value; }
        }

        public List<ICTreeNode<T>> ChildrenNodes
        {
            get { return children_sub_nodes; }
            private set { children_sub_nodes = value; }
        }

        public T Data
        {
            get { return data; }
            set { data = value; }
        }

        public void BuildUpTree(CTreeNodeBuildupInfo<T> TreeInitInfo)
        {
            // A null info makes this node a root with no property, so its name comes from its
            // runtime type.
            if (TreeInitInfo == null)
                TreeInitInfo = new CTreeNodeBuildupInfo<T>();

            ParentNode = TreeInitInfo.ParentNode;

            try
            {
                PropertyInfo = TreeInitInfo.PI;

                List<object> BeInherited = new List<object>();
                AttributesTobeInherited = new List<object>();

                Attributes = new List<object>();

                if (PropertyInfo != null)
                {
                    BeInherited = TreeInitInfo.PI.GetCustomAttributes(true).ToList<object>();

                    Name = PropertyInfo.Name;
                }

                bool HasInheritedAttributeFromOtherClass = false;

                if (BeInherited.Count > 0)
                    foreach (object o in BeInherited)
                    {
                        Attribute a = (Attribute)o;
                        if ((o as CTree_InheriteAttributeFromOriginalClassAttribute) != null)
                        {
                            HasInheritedAttributeFromOtherClass = true;
                            break;
                        }
                    }

                // Class-level attributes are added only when the property has none, or when the
                // property carries CTree_InheriteAttributeFromOriginalClassAttribute.
                if (BeInherited.Count == 0 || HasInheritedAttributeFromOtherClass)
                    BeInherited.AddRange(this.GetType().GetCustomAttributes(true));

                foreach (object o in BeInherited)
                {
                    Attribute a = (Attribute)o;
                    // Attributes implementing ICTree_InheritedAttribute are expanded only into
                    // AttributesTobeInherited, so they reach this node's descendants but not this
                    // node's own Attributes.
                    if ((o as ICTree_InheritedAttribute) != null)
                        AttributesTobeInherited.AddRange(((ICTree_InheritedAttribute)o).GetInheritedAttributes());
                    else Attributes.Add(o);
                }

                // The parent's list goes into both lists, so it applies here and keeps passing
                // down to every deeper level.
                if (!IsRoot && ParentNode.AttributesTobeInherited != null)
                {
                    Attributes.AddRange(ParentNode.AttributesTobeInherited.ToArray());
                    AttributesTobeInherited.AddRange(ParentNode.AttributesTobeInherited.ToArray());
                }

                if (Name == null)
                    Name = GetType().Name;

                // Runs before any children are created, so an override sees this node's attributes
                // while ChildrenNodes is still unset.
                foreach (object o in Attributes)
                    ImportAttribute(o);

                // Empty lists are replaced with null, so readers must check for null rather than
                // for zero count.
                if (Attributes.Count == 0)
                    Attributes = null;

                if (AttributesTobeInherited.Count == 0)
                    AttributesTobeInherited = null;

                // The test is on the declared property type: its implemented interfaces must
                // include ICTreeNode<T>.
                PropertyInfo[] NotDataPropertiesInfo = GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public).Where(pi => pi.PropertyType.GetInterfaces().Where(U => U == typeof(ICTreeNode<T>)).ToArray().Length > 0).ToArray();

                ChildrenNodes = new List<ICTreeNode<T>>();

                ICTreeNode<T> new_child;

                foreach (PropertyInfo pi in NotDataPropertiesInfo)
                {
                    new_child = CreateTreeNode(TreeInitInfo, pi);
                    // The new child overwrites whatever the property held before.
                    pi.SetValue(this, new_child, null);
                    ChildrenNodes.Add(new_child);
                }

                if (ChildrenNodes.Count == 0)
                    ChildrenNodes = null;
            }
            catch (Exception e)
            {

                // On any exception the remaining steps are skipped, and a message is shown instead
                // of the exception being rethrown.
                MessageBox.Show("Error in ACLNode { " + Name + " }: " + e.Message);
            }
        }

        public virtual ICTreeNode<T> CreateTreeNode(CTreeNodeBuildupInfo<T> ParentNodeInitInfo, PropertyInfo SubNodePropertyInfo)
        {
            CTreeNodeBuildupInfo<T> tniinfo = new CTreeNodeBuildupInfo<T>()
            {
                ParentNode = this,
                PI = SubNodePropertyInfo
            };

            // The declared property type is instantiated, so it needs a public parameterless
            // constructor.
            ICTreeNode<T> sub_node = (ICTreeNode<T>)Activator.CreateInstance(
                SubNodePropertyInfo.PropertyType);

            // Recursion happens here, so the whole subtree is built before the next sibling.
            sub_node.BuildUpTree(tniinfo);

            return sub_node;
        }

        public virtual void BuildUpData(Func<ICTreeNode<T>, T> DataCreator)
        {
            // The parent gets its data before its children, so the creator can read the parent's
            // Data when it runs for a child.
            Data = DataCreator(this);

            if (ChildrenNodes == null)
                return;

            // Each child must be a CTreeNode<T>, since the loop variable cast throws otherwise.
            foreach (CTreeNode<T> child_node in ChildrenNodes)
                child_node.BuildUpData(DataCreator);
        }

        /// <summary>
        /// Default hook does nothing; subclasses override it to react to each collected attribute.
        /// </summary>
        public virtual void ImportAttribute(object Attribute)
        {
        }
    }
}
