using System;
using System.ComponentModel;
using System.Windows.Data;

namespace ALROREX.Infrastructure.Client.Utilities.Converters
{
    /// <summary>
    /// Decides whether the granting checkboxes of a pane may be changed. The checkboxes bind
    /// IsEnabled to ValueCanChanged with this object as both source and converter, so each
    /// conversion asks Condition4true again; RefreshStatus makes the bindings convert anew.
    /// </summary>
    public class ACLCheckBoxIsEnable : IValueConverter, INotifyPropertyChanged
    {
        /// <summary>
        /// The rule the checkboxes follow; with none set they stay enabled.
        /// </summary>
        public Func<bool> Condition4true { get; set; }

        /// <summary>
        /// Only a binding source: its value is not read, the converter asks Condition4true.
        /// </summary>
        public bool ValueCanChanged
        {
            get { return Condition4true == null || Condition4true(); }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public void RefreshStatus()
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs("ValueCanChanged"));
        }

        #region IValueConverter Members
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return Condition4true == null || Condition4true();
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
        #endregion
    }
}
