/*
 * Holds one log entry shaped for WPF display, deriving its tooltip, details visibility and time
 * text from the stored fields, and linking parent and child entries into a tree.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows;

namespace ALROREX.Infrastructure.Interface.Log
{
    public class LogEntryViewItem
    {
        public int ID { get; set; }
        public DateTime Time { get; set; }
        public LogCategory Category { get; set; }        
        public LogEntryPriority Priority { get; set; }
        public int UserPriority { get; set; }
        public string Session { get; set; }        
        /// <summary>
        /// Only code in this assembly can set the parent ID.
        /// </summary>
        public int? ParentLogEntryID { get; internal set; }
        public LogEntryViewItem ParentLogEntry { get; set; }
        public ObservableCollection<LogEntryViewItem> ChildLogEntries { get; set; }

        public string Title { get; set; }
        public string Details { get; set; }

        public String CategoryName { get { return Category.Name; } }

        public String ToolTip
        {
            // Details go on a second line after a CRLF, so Title "Saved" with Details "3 rows"
            // gives "Saved\r\n3 rows".
            get { return String.IsNullOrEmpty(Details) ? Title : Title + "\r\n" + Details; }
        }

        public Visibility HasDetails
        {
            // Hidden, unlike Collapsed, still keeps the element's layout space.
            get { return String.IsNullOrEmpty(Details) ? Visibility.Hidden : Visibility.Visible; }
        }

        public string TimeAsText
        {
            // Two-digit year, 24-hour clock, no milliseconds.
            get { return Time.ToString("yy-MM-dd HH:mm:ss"); }
        }
    }
}
