// Stand-in for the Composite UI Application Block by Microsoft patterns & practices, which no package registry here serves: only what this project calls.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using Microsoft.Practices.CompositeUI.Commands;
using Microsoft.Practices.CompositeUI.EventBroker;
using Microsoft.Practices.ObjectBuilder;

namespace Microsoft.Practices.CompositeUI
{
    /// <summary>
    /// Creates objects for a WorkItem and fills in what their attributes ask for.
    /// </summary>
    internal static class Builder
    {
        private const BindingFlags InstanceMembers = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly;

        /// <summary>
        /// Constructs an object: the [InjectionConstructor] if there is one, else the public
        /// parameterless constructor, else the only public constructor.
        /// </summary>
        public static object Create(Type type, WorkItem context)
        {
            ConstructorInfo[] ctors = type.GetConstructors();
            ConstructorInfo[] marked = ctors.Where(c => c.IsDefined(typeof(InjectionConstructorAttribute), false)).ToArray();
            ConstructorInfo ctor;
            if (marked.Length > 1)
                throw new InvalidOperationException("Type " + type.FullName + " has more than one [InjectionConstructor].");
            else if (marked.Length == 1)
                ctor = marked[0];
            else
                ctor = ctors.FirstOrDefault(c => c.GetParameters().Length == 0) ?? (ctors.Length == 1 ? ctors[0] : null);
            if (ctor == null)
            {
                if (type.IsValueType)
                    return Activator.CreateInstance(type);
                throw new InvalidOperationException("Type " + type.FullName + " has no constructor that can be chosen to build it.");
            }
            object[] args = ctor.GetParameters()
                .Select(p => p.IsDefined(typeof(CreateNewAttribute), false)
                    ? context.Items.AddNew(p.ParameterType, null)
                    : ResolveDependency(p.ParameterType, context))
                .ToArray();
            try
            {
                return ctor.Invoke(args);
            }
            catch (TargetInvocationException ex)
            {
                ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
                throw;
            }
        }

        /// <summary>
        /// Fills [CreateNew] and [ServiceDependency] properties and wires [CommandHandler] and
        /// [EventSubscription] methods to the commands and topics of the context.
        /// </summary>
        public static void BuildUp(object item, WorkItem context)
        {
            Type type = item.GetType();
            foreach (PropertyInfo property in type.GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (property.GetIndexParameters().Length > 0)
                    continue;
                bool createNew = property.IsDefined(typeof(CreateNewAttribute), true);
                bool dependency = property.IsDefined(typeof(ServiceDependencyAttribute), true);
                if (!createNew && !dependency)
                    continue;
                MethodInfo setter = property.GetSetMethod(true);
                if (setter == null)
                    throw new InvalidOperationException("Property " + type.FullName + "." + property.Name + " has no setter to inject into.");
                object value = createNew
                    ? context.Items.AddNew(property.PropertyType, null)
                    : ResolveDependency(property.PropertyType, context);
                Invoke(setter, item, value);
            }

            HashSet<MethodInfo> seen = new HashSet<MethodInfo>();
            for (Type t = type; t != null && t != typeof(object); t = t.BaseType)
            {
                foreach (MethodInfo method in t.GetMethods(InstanceMembers))
                {
                    // An override and the method it overrides are wired once.
                    if (!seen.Add(method.GetBaseDefinition()))
                        continue;
                    foreach (CommandHandlerAttribute handler in method.GetCustomAttributes(typeof(CommandHandlerAttribute), true))
                        WireCommandHandler(item, method, handler.CommandName, context);
                    foreach (EventSubscriptionAttribute subscription in method.GetCustomAttributes(typeof(EventSubscriptionAttribute), true))
                        WireSubscription(item, method, subscription, context);
                }
            }
        }

        /// <summary>
        /// A WorkItem dependency is the context itself or its nearest parent of the asked type;
        /// any other dependency is a service of the context or of a parent.
        /// </summary>
        private static object ResolveDependency(Type type, WorkItem context)
        {
            if (typeof(WorkItem).IsAssignableFrom(type))
            {
                for (WorkItem w = context; w != null; w = w.Parent)
                    if (type.IsInstanceOfType(w))
                        return w;
            }
            else
            {
                object service = context.Services.Get(type);
                if (service != null)
                    return service;
            }
            throw new InvalidOperationException("The WorkItem has no service of type " + type.FullName + " for a [ServiceDependency].");
        }

        private static void WireCommandHandler(object item, MethodInfo method, string commandName, WorkItem context)
        {
            EventHandler handler = (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), item, method);
            Command command = context.Commands[commandName];
            command.ExecuteAction += handler;
            context.AddTeardown(item, () => command.ExecuteAction -= handler);
        }

        private static void WireSubscription(object item, MethodInfo method, EventSubscriptionAttribute subscription, WorkItem context)
        {
            EventTopic topic = context.EventTopics[subscription.Topic];
            topic.AddSubscription(item, method);
            context.AddTeardown(item, () => topic.RemoveSubscription(item, method));
        }

        private static void Invoke(MethodInfo method, object target, params object[] args)
        {
            try
            {
                method.Invoke(target, args);
            }
            catch (TargetInvocationException ex)
            {
                ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
            }
        }
    }
}
