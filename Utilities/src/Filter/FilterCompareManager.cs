/*
 * Lists of compare choices for filter UIs, built in a fixed order with display text. Static
 * helpers test one value against another using the chosen compare type, and an unknown type
 * matches nothing. StringCompareManager can also fill a ComboBox with its items, showing Text and
 * selecting the first one. The static StringComparison field is shared by every string test in the
 * process.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using PagingFilter.Filter;

namespace Utilities.Filter
{
    public class StringCompareManager : List<FilterStringCompare>
    {
        /// <summary>
        /// Mutable and static, so changing it affects all later string IsTheSame calls everywhere.
        /// </summary>
        public static StringComparison StringComparison = StringComparison.CurrentCultureIgnoreCase;

        /// <summary>
        /// The order of Add sets the ComboBox order, so Contain becomes the default selection in
        /// SetItemSource.
        /// </summary>
        public StringCompareManager()
        {
            var feContain = new FilterStringCompare();
            feContain.Type = StringCompareType.Contain;
            feContain.Text = "Contain";
            this.Add(feContain);

            var feEqual = new FilterStringCompare();
            feEqual.Type = StringCompareType.Equal;
            feEqual.Text = "Equal";
            this.Add(feEqual);

            var feStartWith = new FilterStringCompare();
            feStartWith.Type = StringCompareType.StartWith;
            feStartWith.Text = "Start with";
            this.Add(feStartWith);

            var feEndWith = new FilterStringCompare();
            feEndWith.Type = StringCompareType.EndWith;
            feEndWith.Text = "End with";
            this.Add(feEndWith);
        }

        public static void SetItemSource(ComboBox combobox)
        {
            // A new list is built on each call, so separate combos do not share item instances.
            combobox.ItemsSource = new StringCompareManager();
            combobox.DisplayMemberPath = "Text";
            // The constructor adds four items, so this test passes here. It guards the
            // SelectedIndex assignment.
            if (combobox.Items.Count > 0) combobox.SelectedIndex = 0;
        }

        /// <summary>
        /// Check if sSource is the same with sCompare with compareType
        /// </summary>
        public static bool IsTheSame(string sSource, string sCompare, StringCompareType compareType)
        {
            // sSource is the record text and sCompare the filter text. A null sSource throws on
            // the first member call.
            switch (compareType)
            {
                case StringCompareType.EndWith:
                    return sSource.EndsWith(sCompare, StringComparison);
                case StringCompareType.StartWith:
                    return sSource.StartsWith(sCompare, StringComparison);
                case StringCompareType.Equal:
                    return sSource.Equals(sCompare, StringComparison);
                case StringCompareType.Contain:
                    // Contains here takes no StringComparison, so only the current-culture
                    // ignore-case setting is honored, by lowering both strings with the current
                    // culture. Any other setting gives an ordinal, case-sensitive test.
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

        public static bool IsTheSame(string sSource, string sCompare, FilterStringCompare compare)
        {
            // compare must not be null, since its Type is read directly.
            return IsTheSame(sSource, sCompare, compare.Type);
        }
    }

    public class IntCompareManager : List<FilterIntCompare>
    {
        /// <summary>
        /// The order of Add is the display order, with Equal listed first.
        /// </summary>
        public IntCompareManager()
        {
            var feEqual = new FilterIntCompare();
            feEqual.Type = IntCompareType.Equal;
            feEqual.Text = "Equal";
            this.Add(feEqual);

            var feLessThan = new FilterIntCompare();
            feLessThan.Type = IntCompareType.LessThan;
            feLessThan.Text = "Less Than";
            this.Add(feLessThan);

            var feLessThanOrEqual = new FilterIntCompare();
            feLessThanOrEqual.Type = IntCompareType.LessThanOrEqual;
            feLessThanOrEqual.Text = "Less Than Or Equal";
            this.Add(feLessThanOrEqual);

            var feGreaterThan = new FilterIntCompare();
            feGreaterThan.Type = IntCompareType.GreaterThan;
            feGreaterThan.Text = "Greater than";
            this.Add(feGreaterThan);

            var feGreaterThanOrEqual = new FilterIntCompare();
            feGreaterThanOrEqual.Type = IntCompareType.GreaterThanOrEqual;
            feGreaterThanOrEqual.Text = "Greater Than Or Equal";
            this.Add(feGreaterThanOrEqual);
        }

        /// <summary>
        /// Check if sSource is the same with sCompare with compareType
        /// </summary>
        public static bool IsTheSame(int sSource, int sCompare, IntCompareType compareType)
        {
            // Reads as "sSource op sCompare", so LessThan with 3 and 5 returns true.
            switch (compareType)
            {
                case IntCompareType.Equal:
                    return sSource == sCompare;
                case IntCompareType.LessThan:
                    return sSource < sCompare;
                case IntCompareType.LessThanOrEqual:
                    return sSource <= sCompare;
                case IntCompareType.GreaterThan:
                    return sSource > sCompare;
                case IntCompareType.GreaterThanOrEqual:
                    return sSource >= sCompare;
                default:
                    return false;
            }
        }

        public static bool IsTheSame(int sSource, int sCompare, FilterIntCompare compare)
        {
            return IsTheSame(sSource, sCompare, compare.Type);
        }
    }
}
