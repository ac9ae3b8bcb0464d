// Stand-in for the Composite UI Application Block by Microsoft patterns & practices, which no package registry here serves: only what this project calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.Practices.CompositeUI.Collections
{
    /// <summary>
    /// Services of a WorkItem, one per service type. A lookup that this WorkItem cannot answer
    /// goes on to its parent; enumerating lists this WorkItem's own services.
    /// </summary>
    public class ServiceCollection : IEnumerable<KeyValuePair<Type, object>>
    {
        private readonly WorkItem owner;
        private readonly List<KeyValuePair<Type, object>> services = new List<KeyValuePair<Type, object>>();

        internal ServiceCollection(WorkItem owner)
        {
            this.owner = owner;
        }

        public void Add<TService>(TService serviceInstance)
        {
            if (serviceInstance == null)
                throw new ArgumentNullException("serviceInstance");
            if (services.Any(s => s.Key == typeof(TService)))
                throw new ArgumentException("A service of type " + typeof(TService).FullName + " is already registered.");
            owner.Attach(serviceInstance, null);
            services.Add(new KeyValuePair<Type, object>(typeof(TService), serviceInstance));
        }

        /// <summary>
        /// The service registered under the type here or in a parent WorkItem, or null.
        /// </summary>
        public TService Get<TService>()
        {
            return (TService)Get(typeof(TService));
        }

        internal object Get(Type serviceType)
        {
            for (WorkItem w = owner; w != null; w = w.Parent)
                foreach (KeyValuePair<Type, object> s in w.Services.services)
                    if (s.Key == serviceType)
                        return s.Value;
            return null;
        }

        public IEnumerator<KeyValuePair<Type, object>> GetEnumerator()
        {
            return services.ToList().GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
