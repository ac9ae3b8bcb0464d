/*
 * Saves a value of type T to a file with BinaryFormatter and reads it back. The static methods
 * take a path, and the instance overrides pass the inherited OutputPath to them. Failures become a
 * false result or default(T) instead of exceptions. Reading binds types only through
 * ExternalSerializer.RestrictedBinder built for T.
 */
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace ElvaDex.Utilities {
    public class BinarySettingSerializer<T> : SettingSerializer<T> {
        public BinarySettingSerializer() { }
        public BinarySettingSerializer(string outputPath) : base(outputPath) { }

        public override bool Serialize(T data) {
            return BinarySettingSerializer<T>.Serialize(OutputPath, data);
        }

        public override T Deserialize() {
            return BinarySettingSerializer<T>.Deserialize(OutputPath);
        }

        public static bool Serialize(string filePath, T data) {
            try {
                // A missing file is created and closed first, because the write below opens with
                // FileMode.Open, which throws on an absent file.
                if (!File.Exists(filePath)) {
                    using(FileStream scF = File.Create(filePath)) {
                        scF.Close();
                        scF.Dispose();
                    }
                }

                using (FileStream scF = new FileStream(filePath, FileMode.Open, FileAccess.ReadWrite)) {
                    BinaryFormatter _binFomatter = new BinaryFormatter(null, new StreamingContext(StreamingContextStates.File));
                    _binFomatter.Serialize(scF, data);
                    scF.Close();
                    scF.Dispose();
                }

                return true;
            } catch {
                // Any exception, whether from creating, opening or formatting, yields false
                // instead of propagating to the caller.
                return false;
            }
        }

        public static T Deserialize(string pathFile) {
            // A missing file yields default(T), for example null for a reference type, so the
            // caller cannot tell it apart from a failed read.
            if(!File.Exists(pathFile)) {
                return default(T);
            }
            FileStream scF = new FileStream(pathFile, FileMode.OpenOrCreate, FileAccess.ReadWrite);
            try {
                BinaryFormatter _binFomatter = new BinaryFormatter(null, new StreamingContext(StreamingContextStates.File));
                // Only types that RestrictedBinder accepts for T can be bound; any other type name
                // in the stream throws, lands in the catch and returns default(T).
                _binFomatter.Binder = new ExternalSerializer.RestrictedBinder(typeof(T));
                object _temp = _binFomatter.Deserialize(scF);
                scF.Close();
                scF.Dispose();
                return (T)_temp;
            } catch {
                scF.Close();
                scF.Dispose();
                return default(T);
            } finally {
                if(scF != null) {
                    scF.Dispose();
                }
            }
        }
    }
}
