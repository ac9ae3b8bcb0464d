using System;
using System.Reflection;

namespace EventHandlerHelper
{
    /// <summary>
    /// Detaches the handlers of an object's events, so that the object no longer keeps its
    /// subscribers alive (used by MemoryLeakHelper before a container is dropped).
    /// </summary>
    public static class EventHandlerHelper
    {
        private const BindingFlags InstanceDeclared = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

        /// <summary>
        /// Clears the delegate field behind every event that the object's type and its base types
        /// declare. A null object is ignored.
        /// </summary>
        public static void RemoveAllEvent(object obj)
        {
            if (obj == null)
                return;

            for (Type type = obj.GetType(); type != null; type = type.BaseType)
            {
                foreach (EventInfo eventInfo in type.GetEvents(InstanceDeclared))
                {
                    // A field-like event keeps its handlers in a private field of the same name.
                    FieldInfo field = type.GetField(eventInfo.Name, InstanceDeclared);
                    if (field != null && typeof(Delegate).IsAssignableFrom(field.FieldType))
                        field.SetValue(obj, null);
                }
            }
        }

        /// <summary>
        /// RemoveAllEvent for each object in turn.
        /// </summary>
        public static void RemoveAllEventMany(params object[] objs)
        {
            if (objs == null)
                return;

            foreach (object obj in objs)
                RemoveAllEvent(obj);
        }
    }
}
