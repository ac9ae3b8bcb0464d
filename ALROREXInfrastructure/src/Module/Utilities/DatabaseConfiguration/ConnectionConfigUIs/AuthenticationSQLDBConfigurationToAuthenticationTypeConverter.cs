/*
 * Lets a WPF control bind an authentication choice to an AuthenticationSQLDBConfiguration. Convert
 * reads which concrete configuration class the value is, and ConvertBack asks
 * ConnectionConfigModeHelper for a configuration that matches the chosen enum value.
 */
using System;
using System.Windows;
using System.Windows.Data;
using ALROREX.Infrastructure.Module.Utilities.DatabaseConfiguration;

namespace ALROREX.Infrastructure.Module.Utilities.DatabaseConfiguration.ConnectionConfigUIs
{
    public class AuthenticationSQLDBConfigurationToAuthenticationTypeConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter,
                              System.Globalization.CultureInfo culture)
        {
            // An unset value, a null, or any other configuration type also yields SqlServer.
            AuthenticationTypeEnum authenticationTypeEnum = AuthenticationTypeEnum.SqlServer;

            if (value != DependencyProperty.UnsetValue && value != null)
            {
                if (value is SQLAuthenticationSQLDBConfiguration)
                {
                    authenticationTypeEnum = AuthenticationTypeEnum.SqlServer;
                }
                else if (value is WindowAuthenticationSQLDBConfiguration)
                {
                    authenticationTypeEnum = AuthenticationTypeEnum.Window;
                }
            }

            return authenticationTypeEnum;
        }

        public object ConvertBack(object value, Type targetType, object parameter,
                                  System.Globalization.CultureInfo culture)
        {
            AuthenticationSQLDBConfiguration result = null;

            // Unset or null returns null, and any value that is not the enum fails the cast below
            // with InvalidCastException.
            if (value != DependencyProperty.UnsetValue && value != null)
            {
                // The source receives the helper's object, not the value it held before, so
                // changing the choice swaps the bound configuration object.
                result = ConnectionConfigModeHelper.GetAuthenticationSQLDBConfiguration((AuthenticationTypeEnum)value);
            }

            return result;
        }
    }
}
