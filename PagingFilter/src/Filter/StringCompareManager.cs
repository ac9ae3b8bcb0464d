/*
 * Supplies the string comparison choices, each with display text, for a combo box, and matches one
 * string against another by the chosen kind. One static StringComparison setting controls case
 * handling for every match.
 */
namespace PagingFilter.Filter
{
    #region ComboBox data item

    public class StringCompareManager : System.Collections.Generic.List<FilterStringCompare>
    {
        public StringCompareManager()
        {
            // The order of the Add calls is the display order, so Contain becomes the default
            // choice that SetItemSource selects at index 0.
            Add(new FilterStringCompare { Type = StringCompareType.Contain, Text = "Contain" });
            Add(new FilterStringCompare { Type = StringCompareType.Equal, Text = "Equal" });
            Add(new FilterStringCompare { Type = StringCompareType.StartWith, Text = "Start with" });
            Add(new FilterStringCompare { Type = StringCompareType.EndWith, Text = "End with" });
        }

        /// <summary>
        /// Fills the combo box with a fresh list, shows each item's Text property, and selects the
        /// first item whenever the list is not empty.
        /// </summary>
        public static void SetItemSource(System.Windows.Controls.ComboBox combobox)
        {
            combobox.ItemsSource = new StringCompareManager();
            combobox.DisplayMemberPath = "Text";
            if(combobox.Items.Count > 0) { combobox.SelectedIndex = 0; }
        }

        public static bool IsTheSame(string sSource, string sCompare, StringCompareType compareType)
        {
            switch (compareType)
            {
                // sSource is searched for sCompare. For example, EndWith on "Report.txt" with
                // ".TXT" is true under the default case-insensitive setting.
                case StringCompareType.EndWith:     return sSource.EndsWith(sCompare, StringComparison);
                case StringCompareType.StartWith:   return sSource.StartsWith(sCompare, StringComparison);
                case StringCompareType.Equal:       return sSource.Equals(sCompare, StringComparison);
                case StringCompareType.Contain:
                    // string.Contains here has no comparison argument and searches ordinally. Case
                    // is therefore ignored only for CurrentCultureIgnoreCase, by lowercasing both
                    // strings first; any other setting makes Contain case-sensitive.
                    if(StringComparison == System.StringComparison.CurrentCultureIgnoreCase)
                    {
                        sSource = sSource.ToLower();
                        sCompare = sCompare.ToLower();
                    }
                    return sSource.Contains(sCompare);
            }
            // A StringCompareType value not handled above matches nothing.
            return false;
        }

        public static bool IsTheSame(string sSource, string sCompare, FilterStringCompare compare)
        {
            return IsTheSame(sSource, sCompare, compare.Type);
        }

        /// <summary>
        /// Static and mutable, so a change here affects every later match made anywhere in the
        /// process.
        /// </summary>
        public static System.StringComparison StringComparison = System.StringComparison.CurrentCultureIgnoreCase;
    }

    #endregion
}
