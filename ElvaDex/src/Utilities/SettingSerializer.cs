namespace ElvaDex.Utilities {
    /// <summary>
    /// Saves and loads a setting object of type T at OutputPath; the subclasses pick the format.
    /// </summary>
    public abstract class SettingSerializer<T> {
        public SettingSerializer() { }

        public SettingSerializer(string outputPath) {
            OutputPath = outputPath;
        }

        public string OutputPath { get; set; }

        public abstract bool Serialize(T data);

        public abstract T Deserialize();
    }
}
