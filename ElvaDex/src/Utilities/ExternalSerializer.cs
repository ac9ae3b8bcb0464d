/*
 * Writes and reads an object graph with BinaryFormatter, using a caller-supplied
 * ISerializationSurrogate for the root type. Serialize registers the surrogate for the runtime
 * type of data. Deserialize registers it for T and also installs RestrictedBinder, which resolves
 * each type name in the stream and rejects any type outside a set derived from T.
 * BinarySettingSerializer uses the same binder when it reads.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace ElvaDex.Utilities {
    public class ExternalSerializer {
        public static void Serialize(string filePath, ISerializationSurrogate serializationSurrogate, object data) {
            IFormatter formatter = new BinaryFormatter();
            using (Stream saveData = new FileStream(filePath, System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.ReadWrite)) {
                SurrogateSelector surrogateSelector = new SurrogateSelector();
                // The surrogate is keyed to the exact runtime type of data, so only objects of
                // that type use it, and every other type in the graph serializes normally.
                surrogateSelector.AddSurrogate(data.GetType(), new StreamingContext(StreamingContextStates.All), serializationSurrogate);
                formatter.SurrogateSelector = surrogateSelector;
                try {
                    formatter.Serialize(saveData, data);
                } catch (SerializationException ex) {
                    // Only SerializationException is caught and rethrown; IO and other exceptions
                    // propagate as they are, and the using block disposes the stream either way.
                    throw ex;
                }
            }
        }

        public static T Deserialize<T>(string filePath, ISerializationSurrogate serializationSurrogate) {
            IFormatter formatter = new BinaryFormatter();
            using (Stream resetData = new FileStream(filePath, FileMode.OpenOrCreate, FileAccess.ReadWrite)) {
                SurrogateSelector surrogateSelector = new SurrogateSelector();
                surrogateSelector.AddSurrogate(typeof(T), new StreamingContext(StreamingContextStates.All), serializationSurrogate);
                formatter.SurrogateSelector = surrogateSelector;
                formatter.Binder = new RestrictedBinder(typeof(T));
                try {
                    return (T)formatter.Deserialize(resetData);
                } catch (SerializationException ex) {
                    throw ex;
                }
            }
        }

        internal sealed class RestrictedBinder : SerializationBinder {
            /// <summary>
            /// Holds the assemblies whose types are accepted outright; the constructor fills it
            /// once from the root type.
            /// </summary>
            private readonly List<Assembly> allowedAssemblies = new List<Assembly>();

            public RestrictedBinder(Type rootType) {
                AddAssemblies(rootType);
            }

            // The root type's assembly and those of its type arguments, so a List<X> root also
            // lets X's assembly through; mscorlib's types pass only as IsAllowed names them.
            private void AddAssemblies(Type type) {
                if (type.Assembly != typeof(object).Assembly) {
                    allowedAssemblies.Add(type.Assembly);
                }
                foreach (Type argument in type.GetGenericArguments()) {
                    AddAssemblies(argument);
                }
            }

            public override Type BindToType(string assemblyName, string typeName) {
                // The type is resolved from an assembly-qualified string; a name that cannot be
                // loaded gives null and is rejected the same way as a type that is not allowed.
                Type type = Type.GetType(typeName + ", " + assemblyName);
                if (type == null || !IsAllowed(type)) {
                    throw new SerializationException("Type not permitted: " + typeName);
                }
                return type;
            }

            private bool IsAllowed(Type type) {
                if (type.IsArray) {
                    // Arrays are judged by their element type, so Foo[][] passes whenever Foo
                    // does.
                    return IsAllowed(type.GetElementType());
                }
                if (type.IsGenericType && !type.IsGenericTypeDefinition) {
                    // A constructed generic needs its definition and every type argument to be
                    // allowed. For List<int>, List<> passes the namespace check below and int is
                    // primitive. For Nullable<int>, Nullable<> matches directly and int is
                    // primitive.
                    return IsAllowed(type.GetGenericTypeDefinition()) && type.GetGenericArguments().All(IsAllowed);
                }
                // Enums and primitives pass from any assembly, together with string and a fixed
                // set of common mscorlib value types.
                if (allowedAssemblies.Contains(type.Assembly) || type.IsEnum || type.IsPrimitive || type == typeof(string) || type == typeof(decimal)
                    || type == typeof(DateTime) || type == typeof(TimeSpan) || type == typeof(Guid) || type == typeof(Nullable<>)) {
                    return true;
                }
                // Any remaining mscorlib type passes only if it lives in
                // System.Collections.Generic, which admits definitions such as Dictionary<,> but
                // not types from System.Collections.
                return type.Assembly == typeof(object).Assembly && type.Namespace == "System.Collections.Generic";
            }
        }
    }
}
