using System;
using System.ComponentModel;
using Xceed.Wpf.Controls;

namespace Controls.DatePickerHelper
{
    public static class DatePickerHelper
    {
        /// <summary>
        /// Runs the handler each time the picker's date changes.
        /// </summary>
        public static void SelectedDateChanged(this DatePicker datePicker, EventHandler handler)
        {
            DependencyPropertyDescriptor.FromProperty(DatePicker.SelectedDateProperty, typeof(DatePicker)).AddValueChanged(datePicker, handler);
        }
    }
}
