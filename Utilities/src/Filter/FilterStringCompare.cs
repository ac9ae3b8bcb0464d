/*
 * Holds one string filter condition: the text to compare and a StringCompareType, stored through
 * plain properties with no checks.
 */
using System;
using PagingFilter.Filter;

namespace Utilities.Filter
{
    public class FilterStringCompare
    {
        private string text;
        /// <summary>
        /// Null and empty values are stored as given, not normalized.
        /// </summary>
        public string Text
        {
            get
            {
                return text;
            }
            set
            {
                text = value;
            }
        }

        private StringCompareType type;
        public StringCompareType Type
        {
            get
            {
                return type;
            }
            set
            {
                type = value;
            }
        }
    }
}
