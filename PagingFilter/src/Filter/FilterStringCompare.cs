/*
 * Holds a text value and a string comparison type, both settable.
 */
using System;

namespace PagingFilter.Filter
{
    public class FilterStringCompare
    {
        public String Text { get; set; }
        public StringCompareType Type { get; set; }
    }
}
