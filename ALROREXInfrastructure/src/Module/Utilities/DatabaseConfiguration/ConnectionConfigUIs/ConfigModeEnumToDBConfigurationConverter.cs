using System;
using System.Windows;
using System.Windows.Data;
using ALROREX.Infrastructure.Module.Utilities.DatabaseConfiguration;

namespace ALROREX.Infrastructure.Module.Utilities.DatabaseConfiguration.ConnectionConfigUIs
{
    /// <summary>
    /// A connection mode gives a new, empty configuration of the type its attribute names; a
    /// configuration gives back its mode.
    /// </summary>
    public class ConfigModeEnumToDBConfigurationConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter,
                              System.Globalization.CultureInfo culture)
        {
            // UnsetValue arrives while the binding has no resolved source; both it and null give
            // null.
            if (value == DependencyProperty.UnsetValue || value == null)
                return null;
            // A value of any other type throws InvalidCastException on this unboxing cast.
            return ConnectionConfigModeHelper.GetDBConfiguration((ConnectionConfigModeEnum)value);
        }

        public object ConvertBack(object value, Type targetType, object parameter,
                                  System.Globalization.CultureInfo culture)
        {
            var dbConfiguration = value as DBConfiguration;
            if (dbConfiguration == null)
                return DependencyProperty.UnsetValue;
            return ConnectionConfigModeHelper.GetConnectionConfigModeEnum(dbConfiguration);
        }
    }
}
