using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace ALROREX.Infrastructure.Interface.Log.Viewers
{
    /// <summary>
    /// Edits which entries of each category each storage keeps: one row per category (the first
    /// being the default category), one cell per storage (the first being the default storage).
    /// </summary>
    public partial class UserControlLogFilterStorageManager : UserControl
    {
        /// <summary>Raised when the user closes the manager.</summary>
        public event Action Close;

        public UserControlLogFilterStorageManager()
        {
            InitializeComponent();
            ListBoxMinPriority.ItemsSource = ((LogEntryPriority[])Enum.GetValues(typeof(LogEntryPriority))).Reverse();
        }

        /// <summary>
        /// Builds the rows from the registered categories.
        /// </summary>
        public void Setup()
        {
            // The default row comes first and must exist before the category rows, which are each
            // linked to it.
            LogFilterStorageManagerDataItem itemDefault = new LogFilterStorageManagerDataItem(null);
            List<LogFilterStorageManagerDataItem> items = new List<LogFilterStorageManagerDataItem> { itemDefault };
            LogCategory[] categories;
            // Locked as elsewhere while reading Categories, then sorted by name.
            lock (LogManager.Instance)
                categories = LogManager.Instance.Categories.Values.OrderBy(c => c.Name).ToArray();
            foreach (LogCategory category in categories)
            {
                LogFilterStorageManagerDataItem item = new LogFilterStorageManagerDataItem(category);
                item.InheritEvent(itemDefault);
                items.Add(item);
            }
            ItemsControlCategories.ItemsSource = items;
        }

        private void HyperlinkModify_Click(object sender, RoutedEventArgs e)
        {
            Hyperlink hyperlink = (Hyperlink)sender;
            LogFilterStorageManagerDataCell cell = (LogFilterStorageManagerDataCell)hyperlink.Tag;
            LogFilterStorageSettingsItem item = cell.GetItem();
            TextBlockMinUserPriorityError.Visibility = Visibility.Hidden;
            // An undefined Enabled is shown as checked.
            CheckBoxEnabled.IsChecked = item.Enabled.HasValue ? item.Enabled.Value : true;
            ListBoxMinPriority.SelectedItem = item.MinPriority;
            TextBoxMinUserPriority.Text = item.MinUserPriority.ToString();
            // The edited cell is kept in DataContext, so ButtonUpdate_Click knows where to apply
            // the values.
            PopupEdit.DataContext = cell;
            PopupEdit.PlacementTarget = (UIElement)hyperlink.Parent;
            PopupEdit.IsOpen = true;
        }

        private void HyperlinkReset_Click(object sender, RoutedEventArgs e)
        {
            ((LogFilterStorageManagerDataCell)((Hyperlink)sender).Tag).Reset();
        }

        private void ButtonUpdate_Click(object sender, RoutedEventArgs e)
        {
            // OK and the other button share this handler. Only OK applies the values, and both
            // close the popup.
            if (sender == ButtonOK)
            {
                int nMinUserPriority;
                // A value that is not an integer keeps the popup open with the error shown, and
                // nothing is set.
                if (!int.TryParse(TextBoxMinUserPriority.Text, out nMinUserPriority))
                {
                    TextBlockMinUserPriorityError.Visibility = Visibility.Visible;
                    TextBoxMinUserPriority.Focus();
                    return;
                }
                LogFilterStorageManagerDataCell cell = (LogFilterStorageManagerDataCell)PopupEdit.DataContext;
                // With no selection, Warning is used.
                LogEntryPriority nMinPriority = ListBoxMinPriority.SelectedItem != null ? (LogEntryPriority)ListBoxMinPriority.SelectedItem : LogEntryPriority.Warning;
                // The popup always sets Enabled to true or false.
                cell.Set(CheckBoxEnabled.IsChecked == true, nMinPriority, nMinUserPriority);
            }
            PopupEdit.IsOpen = false;
        }

        private void ButtonSave_Click(object sender, RoutedEventArgs e)
        {
            if (!LogManager.Instance.FilterSettings.SaveSettings())
                MessageBox.Show("Error saving the log filter settings", "ALROREX", MessageBoxButton.OK, MessageBoxImage.Error);
        }

        private void ButtonClose_Click(object sender, RoutedEventArgs e)
        {
            // Close is null when nothing has subscribed.
            if (Close != null)
                Close();
        }
    }
}
