/*
 * Lists the four string comparisons with display labels, fills a ComboBox with them, and tests a
 * source string against a pattern using the chosen comparison. The static StringComparison field
 * controls case and culture handling for every test.
 */
using System;
using System.Collections.Generic;
using System.Windows.Controls;

namespace ALROREX.Infrastructure.Module.Utilities.Filter
{
    public class StringCompareManager : List<FilterStringCompare>
    {
         /// <summary>
         /// Public, static and writable, so changing it alters every later IsTheSame call in the
         /// process.
         /// </summary>
         static public StringComparison StringComparison = StringComparison.CurrentCultureIgnoreCase;

        public StringCompareManager()
        {
            Add(new FilterStringCompare { Type = StringCompareType.Contain, Text= "Contain"});
            Add(new FilterStringCompare { Type = StringCompareType.Equal, Text = "Equal" });
            Add(new FilterStringCompare { Type = StringCompareType.StartWith, Text = "Start with" });
            Add(new FilterStringCompare { Type = StringCompareType.EndWith, Text = "End with" });
        }

        /// <summary>
        /// Each call binds a fresh list, shows the Text labels and selects the first entry,
        /// Contain.
        /// </summary>
        static public void SetItemSource(ComboBox combobox)
        {
            combobox.ItemsSource = new StringCompareManager();
            combobox.DisplayMemberPath = "Text";
            if (combobox.Items.Count > 0) combobox.SelectedIndex = 0;
        }

        /// <summary>
        /// A null sSource throws NullReferenceException. A null sCompare makes the EndsWith,
        /// StartsWith and Contains calls throw ArgumentNullException.
        /// </summary>
        static public bool IsTheSame(string sSource, string sCompare, StringCompareType compareType )
        {
            switch (compareType)
            {
                case StringCompareType.EndWith:
                    return sSource.EndsWith(sCompare, StringComparison);
                case StringCompareType.StartWith:
                    return sSource.StartsWith(sCompare, StringComparison);
                case StringCompareType.Equal:
                    return sSource.Equals(sCompare, StringComparison);
                case StringCompareType.Contain:
                    // Contain lowercases both strings in the current culture and then runs an
                    // ordinal Contains, so "Hello World" contains "WORLD" under
                    // CurrentCultureIgnoreCase. Under any other StringComparison value this case
                    // is ordinal and case-sensitive.
                    if (StringComparison == StringComparison.CurrentCultureIgnoreCase)
                    {
                        sSource = sSource.ToLower();
                        sCompare = sCompare.ToLower();
                    }
                    
                        return sSource.Contains(sCompare); 
                default:
                    return false;
            }

        }

        static public bool IsTheSame(string sSource, string sCompare, FilterStringCompare compare)
        {
            return IsTheSame(sSource, sCompare, compare.Type);
        }
    }
}
