/*
 * Gives every DatePicker a day/month/year custom format and automatic mask mode by handling Loaded
 * for the whole DatePicker class once SetupFormat has been called.
 */
using Xceed.Wpf.Controls;
using System.Windows;

namespace XceedHelper
{
    public class DatePickerHelper
    {
        public static void SetupFormat()
        {
            EventManager.RegisterClassHandler(typeof(DatePicker), FrameworkElement.LoadedEvent, new RoutedEventHandler(date_Loaded));
        }
        private static void Format(DatePicker date)
        {
            // The as cast yields null when the sender is not a DatePicker, and such senders are
            // left unchanged.
            if (date != null)
            {
                date.CustomFormatSpecifier = "dd/MM/yyyy";
                date.DateTimeMaskMode = DateTimeMaskMode.Auto;
            }
        }
        private static void date_Loaded(object sender, RoutedEventArgs e)
        {
            Format(sender as DatePicker);
        }
    }
}
