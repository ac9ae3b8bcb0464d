/*
 * Reads and writes a DBConfigurationCached record in a binary settings file at FilePath. Load
 * returns only the stored configuration. Save first reads the existing record and merges the new
 * settings into it when the stored object is the same runtime type.
 */
using System;
using ALROREX.Infrastructure.Library.ExtraControls.Extras.ALROREXDataGrid;

namespace ALROREX.Infrastructure.Module.Utilities.DatabaseConfiguration
{
    public class DBConfigurationHandler
    {
        public DBConfigurationHandler()
        {
            FilePath = DefaultFilePath;
        }

        public DBConfigurationHandler(string filePath)
        {
            FilePath = filePath;
        }

        public DBConfiguration Load()
        {
            var serializer = new BinarySettingSerializer<DBConfigurationCached>(FilePath);
            var cached = serializer.Deserialize();
            // Null when the serializer returns nothing, so callers such as Button_Load_Click must
            // check.
            return cached == null ? null : cached.DBConfiguration;
        }

        public void Save(DBConfiguration dbConfiguration)
        {
            var serializer = new BinarySettingSerializer<DBConfigurationCached>(FilePath);
            var cached = serializer.Deserialize();
            if (cached == null)
            {
                cached = new DBConfigurationCached();
            }

            var mode = ConnectionConfigModeHelper.GetConnectionConfigModeEnum(dbConfiguration);
            // A configuration that maps to no mode is stored with the enum's default value.
            cached.ConnectionConfigMode = mode ?? default(ConnectionConfigModeEnum);
            if (cached.DBConfiguration != null && dbConfiguration != null
                && cached.DBConfiguration.GetType().Equals(dbConfiguration.GetType()))
            {
                // Same type: only [ApplySetting] properties are copied onto the stored object, and
                // its other state is kept. Otherwise the whole object is replaced.
                cached.DBConfiguration.Apply(dbConfiguration);
            }
            else
            {
                cached.DBConfiguration = dbConfiguration;
            }
            serializer.Serialize(cached);
        }

        public string FilePath { get; set; }
        /// <summary>
        /// Read only in the parameterless constructor, so changing it later does not affect
        /// handlers that already exist.
        /// </summary>
        public static string DefaultFilePath = "abc.txt";
    }
}
