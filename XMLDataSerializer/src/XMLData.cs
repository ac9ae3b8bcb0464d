using System;
using System.IO;
using System.Runtime.Serialization;

namespace XMLDataSerializer
{
    /// <summary>
    /// Keeps one object, or an array of them, in an XML file written by the DataContractSerializer.
    /// Reading never throws: a missing, empty or unreadable file gives null.
    /// </summary>
    public static class XMLData<T> where T : class
    {
        #region Entity
        public static T GetEntity(string path)
        {
            return GetEntity(path, null);
        }

        /// <summary>
        /// specialChars is the closing tag of the root element. Bytes after its last occurrence in
        /// the file are not part of the object and are left out before reading.
        /// </summary>
        public static T GetEntity(string path, byte[] specialChars)
        {
            return Read<T>(path, specialChars);
        }

        public static bool SaveEntity(string path, T entity)
        {
            return Write<T>(path, entity);
        }
        #endregion

        #region All entities
        public static T[] GetAllEntities(string path)
        {
            return Read<T[]>(path, null);
        }

        public static bool SaveAllEntities(string path, params T[] entities)
        {
            return Write<T[]>(path, entities);
        }
        #endregion

        #region Private
        private static TData Read<TData>(string path, byte[] specialChars) where TData : class
        {
            try
            {
                if (string.IsNullOrEmpty(path) || !File.Exists(path))
                    return null;

                byte[] data = File.ReadAllBytes(path);
                int length = data.Length;
                if (specialChars != null && specialChars.Length > 0)
                {
                    // When the closing tag is missing, the whole file is read. When it is found,
                    // the tag itself is kept, so a tag found at index 90 with 4 bytes gives length
                    // 94.
                    int end = LastIndexOf(data, specialChars);
                    if (end >= 0)
                        length = end + specialChars.Length;
                }
                if (length == 0)
                    return null;

                using (MemoryStream memStream = new MemoryStream(data, 0, length))
                {
                    // The type must match the saved one. A file written by SaveEntity fails to
                    // read as T[] and gives null.
                    DataContractSerializer dataContractSerializer = new DataContractSerializer(typeof(TData));
                    return (TData)dataContractSerializer.ReadObject(memStream);
                }
            }
            catch
            {
                // Any failure, including a bad cast or malformed XML, becomes null.
                return null;
            }
        }

        private static bool Write<TData>(string path, TData data) where TData : class
        {
            try
            {
                DataContractSerializer dataContractSerializer = new DataContractSerializer(typeof(TData));
                // Create replaces an existing file rather than appending to it.
                using (FileStream fileStream = new FileStream(path, FileMode.Create, FileAccess.Write))
                {
                    dataContractSerializer.WriteObject(fileStream, data);
                }
                return true;
            }
            catch
            {
                // Any failure, including a null path, gives false.
                return false;
            }
        }

        private static int LastIndexOf(byte[] data, byte[] pattern)
        {
            // Starting at data.Length - pattern.Length keeps i + j inside data. A pattern longer
            // than data skips the loop and gives -1.
            for (int i = data.Length - pattern.Length; i >= 0; i--)
            {
                int j = 0;
                while (j < pattern.Length && data[i + j] == pattern[j])
                    j++;
                if (j == pattern.Length)
                    return i;
            }
            return -1;
        }
        #endregion
    }
}
