// Stand-in for the Composite UI Application Block by Microsoft patterns & practices, which no package registry here serves: only what this project calls.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Microsoft.Practices.CompositeUI.EventBroker
{
    /// <summary>
    /// On which thread a subscriber is called.
    /// </summary>
    public enum ThreadOption
    {
        /// <summary>On the thread that fires the topic.</summary>
        Publisher,
    }

    /// <summary>
    /// Which subscribers a publication reaches.
    /// </summary>
    public enum PublicationScope
    {
        /// <summary>Every subscriber in the WorkItem tree.</summary>
        Global,
    }

    /// <summary>
    /// Marks a method (object sender, EventArgs e) that receives the publications of a topic
    /// once its object is added to a WorkItem.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
    public sealed class EventSubscriptionAttribute : Attribute
    {
        public EventSubscriptionAttribute(string topic, ThreadOption threadOption)
        {
            Topic = topic;
            Thread = threadOption;
        }

        public string Topic { get; private set; }

        public ThreadOption Thread { get; private set; }
    }

    /// <summary>
    /// A named event of a WorkItem tree and its subscribers.
    /// </summary>
    public class EventTopic
    {
        private readonly string name;
        private readonly List<KeyValuePair<object, MethodInfo>> subscriptions = new List<KeyValuePair<object, MethodInfo>>();

        internal EventTopic(string name)
        {
            this.name = name;
        }

        internal void AddSubscription(object subscriber, MethodInfo handler)
        {
            lock (subscriptions)
                subscriptions.Add(new KeyValuePair<object, MethodInfo>(subscriber, handler));
        }

        internal void RemoveSubscription(object subscriber, MethodInfo handler)
        {
            lock (subscriptions)
                subscriptions.RemoveAll(s => ReferenceEquals(s.Key, subscriber) && s.Value == handler);
        }

        /// <summary>
        /// Calls every subscriber in the scope, in the order they subscribed. Every subscriber is
        /// called even when one throws; the failures are then thrown together.
        /// </summary>
        public void Fire(object sender, EventArgs e, WorkItem workItem, PublicationScope scope)
        {
            KeyValuePair<object, MethodInfo>[] targets;
            lock (subscriptions)
                targets = subscriptions.ToArray();
            List<Exception> failures = new List<Exception>();
            foreach (KeyValuePair<object, MethodInfo> s in targets)
            {
                try
                {
                    s.Value.Invoke(s.Key, new object[] { sender, e });
                }
                catch (TargetInvocationException ex)
                {
                    failures.Add(ex.InnerException);
                }
            }
            if (failures.Count > 0)
                throw new AggregateException("Subscribers of topic '" + name + "' failed: "
                    + string.Join("; ", failures.Select(f => f.Message)), failures);
        }
    }
}
