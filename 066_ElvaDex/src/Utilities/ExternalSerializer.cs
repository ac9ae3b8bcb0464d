using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace ElvaDex.Utilities {
    public class ExternalSerializer {
        public static void Serialize(string filePath, ISerializationSurrogate serializationSurrogate, object data) {
            IFormatter formatter = new BinaryFormatter();
            using (Stream saveData = new FileStream(filePath, System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.ReadWrite)) {
                SurrogateSelector surrogateSelector = new SurrogateSelector();
                surrogateSelector.AddSurrogate(data.GetType(), new StreamingContext(StreamingContextStates.All), serializationSurrogate);
                formatter.SurrogateSelector = surrogateSelector;
                try {
                    formatter.Serialize(saveData, data);
                } catch (SerializationException ex) {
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
                try {
                    return (T)formatter.Deserialize(resetData);
                } catch (SerializationException ex) {
                    throw ex;
                }
            }
        }
    }
}
