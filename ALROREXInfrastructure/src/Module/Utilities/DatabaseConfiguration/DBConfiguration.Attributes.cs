/*
 * Attribute types that build database configuration objects, and a helper that converts between
 * configuration-mode enum values and those objects. The helper reads the attribute for an enum
 * value through AttributeHelper and calls its GetItem. GetItem returns a new configuration object
 * on every call. The reverse lookups check every enum value in turn, build that value's
 * configuration, and test it against the requested type. Authentication configurations follow the
 * same pattern with their own attribute family and AuthenticationTypeEnum.
 */
using System;
using System.Linq;
using ALROREX.Infrastructure.Module.Utilities;
using System.Diagnostics;
using System.Xml.Serialization;

namespace ALROREX.Infrastructure.Module.Utilities.DatabaseConfiguration
{
    /// <summary>
    /// Base of the database attributes; its constructor is protected, so only the derived
    /// attributes can be applied, and its own GetItem throws NotImplementedException.
    /// </summary>
    public class DBConfigurationAttribute : Attribute, IGenerateItem<DBConfiguration>
    {
        protected DBConfigurationAttribute() { }

        public virtual DBConfiguration GetItem()
        {
            throw new NotImplementedException();
        } 
    }

    public class AccessDBConfigurationAttribute : DBConfigurationAttribute
    {
        public AccessDBConfigurationAttribute() { }

        public override DBConfiguration GetItem()
        {
            return new AccessDBConfiguration();
        } 
    }

    public class SQLServerDBConfigurationAttribute : DBConfigurationAttribute
    {
        public SQLServerDBConfigurationAttribute() { }

        public override DBConfiguration GetItem()
        {
            return new SQLDBConfiguration();
        } 
    }

    public class MySQLConfigurationAttribute : DBConfigurationAttribute
    {
        public MySQLConfigurationAttribute() { }

        public override DBConfiguration GetItem()
        {
            return new MySQLDBConfiguration();
        }
    }

    /// <summary>
    /// Base of the authentication attributes; its GetItem throws NotImplementedException, so only
    /// the derived attributes yield a configuration.
    /// </summary>
    public class AuthenticationSQLDBConfigurationAttribute : Attribute, IGenerateItem<AuthenticationSQLDBConfiguration>
    {
        public AuthenticationSQLDBConfigurationAttribute() { }

        public virtual AuthenticationSQLDBConfiguration GetItem()
        {
            throw new NotImplementedException();
        }
    }

    public class WindowAuthenticationSQLDBConfigurationAttribute : AuthenticationSQLDBConfigurationAttribute
    {
        public WindowAuthenticationSQLDBConfigurationAttribute() { }

        public override AuthenticationSQLDBConfiguration GetItem()
        {
            return new WindowAuthenticationSQLDBConfiguration();
        }
    }

    public class SQLAuthenticationSQLDBConfigurationAttribute : AuthenticationSQLDBConfigurationAttribute
    {
        public SQLAuthenticationSQLDBConfigurationAttribute() { }

        public override AuthenticationSQLDBConfiguration GetItem()
        {
            return new SQLAuthenticationSQLDBConfiguration();
        }
    }

    public class ConnectionConfigModeHelper
    {
        /// <summary>
        /// Returns null when the enum value carries no DBConfigurationAttribute; otherwise it
        /// returns a fresh object from that attribute's GetItem.
        /// </summary>
        public static DBConfiguration GetDBConfiguration(ConnectionConfigModeEnum connectionConfigModeEnum)
        {
            DBConfiguration dbConfiguration = null;

            ConnectionConfigModeEnum value = connectionConfigModeEnum;
            DBConfigurationAttribute attribute
                = AttributeHelper.GetCustomAttribute<DBConfigurationAttribute>(value);

            if (attribute != null)
                dbConfiguration = attribute.GetItem();

            return dbConfiguration;
        }

        /// <summary>
        /// Enum.GetValues yields values in ascending numeric order, so the first match in that
        /// order wins. The "is T" test also matches subclasses of T, and values without an
        /// attribute give null, which never passes it; null is returned when nothing matches.
        /// </summary>
        public static ConnectionConfigModeEnum? GetConnectionConfigModeEnum<T>()
        {
            ConnectionConfigModeEnum? returnValue = null;

            foreach (var item in Enum.GetValues(typeof(ConnectionConfigModeEnum)).Cast<ConnectionConfigModeEnum>())
            {
                if (GetDBConfiguration(item) is T)
                {
                    returnValue = item;

                    break;
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Unlike the generic overload, this compares exact runtime types, so a subclass instance
        /// only matches an enum value whose attribute builds that very subclass.
        /// </summary>
        public static ConnectionConfigModeEnum? GetConnectionConfigModeEnum(DBConfiguration dbConfiguration)
        {
            // The assertion runs only in debug builds; in release builds a null argument reaches
            // GetType.
            Debug.Assert(dbConfiguration != null);

            Type type = dbConfiguration.GetType();
            ConnectionConfigModeEnum? returnValue = null;

            foreach (var item in Enum.GetValues(typeof(ConnectionConfigModeEnum)).Cast<ConnectionConfigModeEnum>())
            {
                if (GetDBConfiguration(item).GetType().Equals(type))
                {
                    returnValue = item;

                    break;
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Same lookup as GetDBConfiguration, keyed by AuthenticationTypeEnum; it returns null when
        /// no attribute is found.
        /// </summary>
        public static AuthenticationSQLDBConfiguration GetAuthenticationSQLDBConfiguration(AuthenticationTypeEnum authenticationTypeEnum)
        {
            AuthenticationSQLDBConfiguration authenticationSQLDBConfiguration = null;

            AuthenticationTypeEnum value = authenticationTypeEnum;
            AuthenticationSQLDBConfigurationAttribute attribute
                = AttributeHelper.GetCustomAttribute<AuthenticationSQLDBConfigurationAttribute>(value);

            if (attribute != null)
                authenticationSQLDBConfiguration = attribute.GetItem();

            return authenticationSQLDBConfiguration;
        }
    }
}
