/*
 * Holds an ordered list of filter controls, each kept once, and turns their current values into
 * one text filter on a PageFilterInfo. SetFilter empties the page's filter text and parameter
 * list, then asks each control in insertion order to append its clause, joining the clauses with
 * FilterControlHelper.AndKeyWord. ClearFilter empties every registered control.
 */
using System.Collections.Generic;

namespace PagingFilter.Filter
{
    public class FilterContainer
    {
        /// <summary>
        /// Insertion order is the order in which clauses appear in the filter text.
        /// </summary>
        private List<IFilterControl> _listFilter = new List<IFilterControl>();

        /// <summary>
        /// A new array is built on every read, so changing it does not change the container.
        /// </summary>
        public IFilterControl[] ListFilter
        {
            get { return _listFilter.ToArray(); } 
        }

        public void AddChildFilter(IFilterControl filter)
        {
            // IndexOf compares with Equals, so adding the same control twice keeps one entry.
            if (_listFilter.IndexOf(filter) == -1)
                _listFilter.Add(filter);
        }

        public void ClearFilter()
        {
            var count = _listFilter.Count;
            for (var i = 0; i < count; i++)
            {
                _listFilter[i].ClearFilter();
            }
        }

        public void SetFilter(PageFilterInfo page)
        {
            // Starting from empty text and an empty list keeps repeated calls from piling up
            // clauses. The list is created when null because controls append their parameters to
            // it.
            page.Filter = string.Empty;
            if (page.FilterParams == null)
                page.FilterParams = new System.Collections.ArrayList();
            page.FilterParams.Clear();
            var count = _listFilter.Count;
            var sFilter = string.Empty;
            // Every control but the last is handled here. AND is appended only when the control
            // returned true and actually changed the text. Example: with controls A, B and C where
            // B has no value, the text grows as "A && ", is unchanged by B, then becomes "A && C".
            for (var i = 0; i < count - 1; i++)
            {
                sFilter = page.Filter;
                if (_listFilter[i].AddFilter(page))
                {
                    if (sFilter != page.Filter)
                        page.Filter += FilterControlHelper.AndKeyWord;
                }
            }

            // The last control gets no trailing AND. If it adds nothing, the AND left by an
            // earlier control is removed below.
            if (count > 0)
                _listFilter[count - 1].AddFilter(page);

            // A leading AND is removed as well, so the text never starts or ends with the joiner.
            if (page.Filter.StartsWith(FilterControlHelper.AndKeyWord))
                page.Filter = page.Filter.Remove(0, FilterControlHelper.AndKeyWord.Length);

            if (page.Filter.EndsWith(FilterControlHelper.AndKeyWord))
                page.Filter = page.Filter.Remove(page.Filter.Length - FilterControlHelper.AndKeyWord.Length);
        }
    }
}
