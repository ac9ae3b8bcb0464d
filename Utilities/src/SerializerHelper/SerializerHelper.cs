/*
 * Converts objects and arrays to and from DataContractSerializer XML held in byte arrays. The
 * array methods use a serializer for T[], so bytes from Serialize must be read back with
 * Deserialize and bytes from SerializeArray with DeserializeArray.
 */
using System.Linq;
using System.IO;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Utilities.SerializerHelper
{
    public static class SerializerHelper
    {
        public static byte[] Serialize<T>(T item)
            where T : class
        {
            DataContractSerializer formatter = new DataContractSerializer(typeof(T));
            using (MemoryStream ms = new MemoryStream())
            {
                formatter.WriteObject(ms, item);
                return ms.ToArray();
            }
        }

        public static byte[] SerializeArray<T>(T[] items)
            where T : class
        {
            DataContractSerializer formatter = new DataContractSerializer(typeof(T[]));
            using (MemoryStream ms = new MemoryStream())
            {
                formatter.WriteObject(ms, items);
                return ms.ToArray();
            }
        }

        /// <summary>
        /// Any failure while reading, such as bytes written for another type, returns null instead
        /// of throwing. A null data array still throws, from the MemoryStream constructor outside
        /// the try.
        /// </summary>
        public static T Deserialize<T>(byte[] data)
            where T : class
        {
            DataContractSerializer formatter = new DataContractSerializer(typeof(T));
            using (MemoryStream ms = new MemoryStream(data))
            {
                try
                {
                    return (T)formatter.ReadObject(ms);
                }
                catch
                {
                    return default(T);
                }
            }
        }

        /// <summary>
        /// Follows the same failure rule as Deserialize: unreadable data yields null.
        /// </summary>
        public static T[] DeserializeArray<T>(byte[] data)
            where T : class
        {
            DataContractSerializer formatter = new DataContractSerializer(typeof(T[]));
            using (MemoryStream ms = new MemoryStream(data))
            {
                try
                {
                    return (T[])formatter.ReadObject(ms);
                }
                catch
                {
                    return null;
                }
            }
        }
    }
}
