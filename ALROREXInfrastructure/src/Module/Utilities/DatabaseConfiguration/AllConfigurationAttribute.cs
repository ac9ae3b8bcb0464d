/*
 * Enumerations of database kinds and SQL Server login modes. Each member is tagged with a
 * configuration attribute, so the chosen member can be tied to its configuration from metadata.
 */
using System.Windows;
using System.Reflection;


namespace ALROREX.Infrastructure.Module.Utilities.DatabaseConfiguration
{
    #region ConnectionConfigParam

    public enum ConnectionConfigModeEnum
    {
        [SQLServerDBConfiguration]
        SqlServer,
        [AccessDBConfiguration]
        Access,
        [MySQLConfiguration]
        MySql
    }

    #endregion


    #region AuthenticationType

    public enum AuthenticationTypeEnum
    {
        [WindowAuthenticationSQLDBConfiguration]
        Window,
        [SQLAuthenticationSQLDBConfiguration]
        SqlServer
    }

    #endregion
}
