/*
 * Collects filter controls and combines their conditions into one filter expression on a
 * PageFilterInfo. SetFilter resets the page's Filter and FilterParams, lets each filter append to
 * them in the order the filters were added, and joins their parts with " && ".
 */
using System.Collections.Generic;

namespace Utilities.Filter
{
    public class FilterContainer
    {
        #region members
        List<IFilterControl> _listFilter = new List<IFilterControl>();
        #endregion

        #region method
        public void AddChildFilter(IFilterControl filter)
        {
            if (_listFilter.IndexOf(filter) == -1)
                _listFilter.Add(filter);
        }

        public void SetFilter(PageFilterInfo page)
        {
            page.Filter = string.Empty;
            if (page.FilterParams == null) page.FilterParams = new System.Collections.ArrayList();
            page.FilterParams.Clear();

            int nCount = _listFilter.Count;
            string sBefore = string.Empty;
            for (int i = 0; i < nCount - 1; i++)
            {
                sBefore = page.Filter;
                // A separator follows only when the filter reports success and has actually
                // changed the text.
                if (_listFilter[i].AddFilter(page))
                    if (sBefore != page.Filter) page.Filter += " && ";
            }

            if (nCount > 0)
                _listFilter[nCount - 1].AddFilter(page);

            // Example: if the last filter adds nothing, "a && b && " loses its trailing separator
            // here.
            if (page.Filter.StartsWith(" && "))
                page.Filter = page.Filter.Remove(0, " && ".Length);
            if (page.Filter.EndsWith(" && "))
                page.Filter = page.Filter.Remove(page.Filter.Length - " && ".Length);
        }

        #endregion
    }
}
