/*
 * Loads all ConfigSync rows once, caches them for the life of the process, and indexes them by
 * TableName. GetConfigSync reads the dictionary, which is built from the cached array. The first
 * lookup therefore triggers the single database read.
 */
using System.Collections.Generic;
using System.Linq;
using ServerConfigInfo.LinQ2SQL;

namespace ServerConfigInfo
{
    public static class ConfigSyncHelper
    {
        private static ConfigSync[] _Intances = null;
        public static ConfigSync[] Intances
        {
            get
            {
                // The array is cached after the first read even when it is empty, so later changes
                // to the table are not seen.
                if (_Intances == null)
                {
                    using (ServerConfigInfo.LinQ2SQL.ConfigSyncDataContext datacontext = new LinQ2SQL.ConfigSyncDataContext(ServerConfig.Instance.connectionString))
                    {
                        _Intances = datacontext.ConfigSyncs.ToArray();
                    }
                }
                return _Intances;
            }
        }

        private static Dictionary<string, ConfigSync> _Dic_TableName_ConfigSync;
        public static Dictionary<string, ConfigSync> Dic_TableName_ConfigSync
        {
            get
            {
                // The dictionary is rebuilt when it is null or empty. With no rows it stays null,
                // and GetConfigSync then returns null.
                if (_Dic_TableName_ConfigSync == null || _Dic_TableName_ConfigSync.Count == 0)
                {
                    var Intances_ = Intances;
                    if (Intances_ != null && Intances_.Length > 0)
                    {
                        _Dic_TableName_ConfigSync = new Dictionary<string, ConfigSync>();
                        foreach (var item in Intances_)
                        {
                            // When table names repeat, the first row read is kept.
                            if (!_Dic_TableName_ConfigSync.ContainsKey(item.TableName))
                                _Dic_TableName_ConfigSync.Add(item.TableName, item);
                        }
                    }
                }
                return _Dic_TableName_ConfigSync;
            }
        }

        public static ConfigSync GetConfigSync(string tableName)
        {
            Dictionary<string, ConfigSync> _Dict = Dic_TableName_ConfigSync;
            if (_Dict != null && _Dict.ContainsKey(tableName))
                return _Dict[tableName];
            return null;
        }
    }
}
