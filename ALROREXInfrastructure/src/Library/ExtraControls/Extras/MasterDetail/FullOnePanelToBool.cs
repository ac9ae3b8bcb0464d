/*
 * Converts a FullOnePanel value to a checked state for the one option named by the converter
 * parameter, and back again. Convert yields true only when the value matches the named option; for
 * example, Details with "Details" gives true. A null value or a different option gives false.
 */
using System;
using System.Windows.Data;

namespace ALROREX.Infrastructure.Library.ExtraControls.Extras.MasterDetail
{
    public class FullOnePanelToBool : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value == null) return false;
            FullOnePanel fullOnePanel = (FullOnePanel)value;

            return Equal(fullOnePanel, (string)parameter);
        }

        /// <summary>
        /// Parameter names compare case-sensitively, so "details" never matches.
        /// </summary>
        private bool Equal(FullOnePanel org, string s)
        {
            return
                (org == FullOnePanel.Master && s == "Master") ||
                (org == FullOnePanel.Details && s == "Details") ||
                (org == FullOnePanel.CurrentDirect && s == "CurrentDirect");
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            bool IsChecked = (bool)value;
            string s = (string)parameter;
            FullOnePanel fullOnePanel = FullOnePanel.NotSet;

            // Unchecking an option writes nothing back: the option checked in its place sets the
            // value. An unknown parameter yields NotSet.
            if (!IsChecked)
                return Binding.DoNothing;
            // Checked with "Master" returns FullOnePanel.Master, which the binding then writes to
            // its source.
            if (IsChecked && s == "Master")
            {
                return FullOnePanel.Master;
            }
            else if (IsChecked && s == "Details")
            {
                return FullOnePanel.Details;
            }
            else if (IsChecked && s == "CurrentDirect")
            {
                return FullOnePanel.CurrentDirect;
            }

            return fullOnePanel;
        }
    }
}
