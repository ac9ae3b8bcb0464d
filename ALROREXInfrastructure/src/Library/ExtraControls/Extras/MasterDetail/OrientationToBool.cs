/*
 * Converts between an Orientation and whether it matches the orientation named by the converter
 * parameter.
 */
using System;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows;
using System.Globalization;
using System.Windows.Data;

namespace ALROREX.Infrastructure.Library.ExtraControls.Extras.MasterDetail
{
    public class OrientationToBool : IValueConverter
    {
        /// <summary>
        /// A null value gives false. The parameter is matched against the exact, case-sensitive
        /// strings Vertical and Horizontal, so any other parameter yields false.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null)
                return false;
            Orientation org = (Orientation)value;
            return Equal(org, (string)parameter);
        }

        bool Equal(Orientation org, string s)
        {
            if (org == Orientation.Vertical && s == "Vertical" || org == Orientation.Horizontal && s == "Horizontal")
                return true;
            return false;
        }
        /// <summary>
        /// Only a true value yields an orientation; false, or an unrecognized parameter, returns
        /// null.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            bool result = (bool)value;
            string s = (string)parameter;
            Orientation? org = null;
            if (result && s == "Vertical")
            {
                return Orientation.Vertical;
            }
            else if (result && s == "Horizontal")
            {
                return Orientation.Horizontal;
            }
            return org;
        }
    }
}
