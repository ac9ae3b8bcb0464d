/*
 * Saves and loads a value of T as an XML file using XmlSerializer. The instance methods pass the
 * inherited OutputPath to the static methods, which do the file work. Saving reports failure as
 * false, and loading yields default(T) when the file is missing or cannot be read as T.
 */
using System.IO;
using System.Xml.Serialization;

namespace ElvaDex.Utilities {
    public class XmlSettingSerializer<T> : SettingSerializer<T> {
        public XmlSettingSerializer() { }
        public XmlSettingSerializer(string outputPath) : base(outputPath) { }

        public override bool Serialize(T data) {
            return XmlSettingSerializer<T>.Serialize(OutputPath, data);
        }

        public override T Deserialize() {
            return XmlSettingSerializer<T>.Deserialize(OutputPath);
        }

        public static bool Serialize(string pathFile, T data) {
            try {
                // FileMode.Create replaces any existing file's contents.
                using (FileStream scF = new FileStream(pathFile, FileMode.Create, FileAccess.ReadWrite)) {
                    XmlSerializer xmlSerializer = new XmlSerializer(typeof(T));
                    xmlSerializer.Serialize(scF, data);
                    scF.Close();
                    scF.Dispose();
                }
                return true;
            } catch {
                return false;
            }
        }

        public static T Deserialize(string pathFile) {
            if (!File.Exists(pathFile)) {
                return default(T);
            }

            // The stream is opened outside the try, so errors opening an existing file propagate
            // instead of returning default(T).
            FileStream scF = new FileStream(pathFile, FileMode.Open, FileAccess.Read);
            try {
                XmlSerializer xmlSerializer = new XmlSerializer(typeof(T));
                T config = (T)xmlSerializer.Deserialize(scF);
                scF.Close();
                scF.Dispose();
                return config;
            } catch {
                scF.Close();
                scF.Dispose();
                return default(T);
            } finally {
                if (scF != null) {
                    scF.Dispose();
                }
            }
        }
    }
}
