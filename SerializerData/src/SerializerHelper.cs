/*
 * Converts objects and arrays to and from DataContract XML bytes, building a new
 * DataContractSerializer for the declared T or T[] on every call. Bytes from Serialize fit
 * Deserialize, and bytes from SerializeArray fit DeserializeArray. Serializing lets exceptions
 * escape, while deserializing returns null on failure.
 */
using System.IO;
using System.Runtime.Serialization;

namespace SerializerData
{
    public static class SerializerHelper
    {
        public static byte[] Serialize<T>(T item) where T : class
        {
            // The serializer is keyed to the declared T, so an instance of an unlisted derived
            // type makes WriteObject throw.
            DataContractSerializer dataContractSerializer = new DataContractSerializer(typeof(T));
            using (MemoryStream memStream = new MemoryStream())
            {
                dataContractSerializer.WriteObject(memStream, item);
                return memStream.ToArray();
            }
        }

        public static byte[] SerializeArray<T>(T[] items) where T : class
        {
            DataContractSerializer dataContractSerializer = new DataContractSerializer(typeof(T[]));
            using (MemoryStream memStream = new MemoryStream())
            {
                dataContractSerializer.WriteObject(memStream, items);
                return memStream.ToArray();
            }
        }

        public static T Deserialize<T>(byte[] data) where T : class
        {
            // Null or zero-length input returns null, since T is a class, without reaching the
            // serializer.
            if (data == null || data.Length == 0)
            {
                return default(T);
            }

            using (Stream memStream = new MemoryStream())
            {
                try
                {
                    memStream.Write(data, 0, data.Length);
                    // Write leaves the position at the end, so without rewinding ReadObject would
                    // find no data and the catch would return null.
                    memStream.Position = 0;
                    DataContractSerializer dataContractSerializer = new DataContractSerializer(typeof(T));
                    return (T)dataContractSerializer.ReadObject(memStream);
                }
                catch
                {
                    return default(T);
                }
            }
        }

        public static T[] DeserializeArray<T>(byte[] data) where T : class
        {
            DataContractSerializer dataContractSerializer = new DataContractSerializer(typeof(T[]));
            using (MemoryStream memStream = new MemoryStream(data))
            {
                try
                {
                    return (T[])dataContractSerializer.ReadObject(memStream);
                }
                catch
                {
                    return null;
                }
            }
        }
    }
}
