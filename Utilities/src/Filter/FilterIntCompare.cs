/*
 * Holds one integer filter condition as a value kept as text plus an IntCompareType, with plain
 * properties that store whatever is set.
 */
using System;
using PagingFilter.Filter;

namespace Utilities.Filter
{
    public class FilterIntCompare
    {
        private string text;
        /// <summary>
        /// Stored unparsed, so null or non-numeric text is accepted.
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

        private IntCompareType type;
        public IntCompareType Type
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
