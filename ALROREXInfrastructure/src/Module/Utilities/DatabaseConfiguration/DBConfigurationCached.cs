/*
 * Holds the data written to the settings file: the configuration object together with its
 * connection mode. ApplySettingAttribute is the marker that Appliable.OnApply looks for.
 */
using System;

namespace ALROREX.Infrastructure.Module.Utilities.DatabaseConfiguration
{
    [Serializable]
    public class DBConfigurationCached
    {
        DBConfiguration dbConfiguration;
        public DBConfiguration DBConfiguration
        {
            get { return dbConfiguration; }
            set { dbConfiguration = value; }
        }

        ConnectionConfigModeEnum connectionConfigMode;
        public ConnectionConfigModeEnum ConnectionConfigMode
        {
            get { return connectionConfigMode; }
            set { connectionConfigMode = value; }
        }
    }

    public class ApplySettingAttribute : Attribute
    {
    }
}
