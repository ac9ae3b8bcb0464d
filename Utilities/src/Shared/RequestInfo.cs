/*
 * Carries paging, ordering and filter settings as plain mutable properties; only the filter
 * parameter list is created up front.
 */
using System.Collections;

namespace Utilities.Shared
{
    public class RequestInfo
    {
        #region Field Region

        private int _pageSize;
        private int _pageIndex;
        private string _orderBy;
        private string _filter;
        private ArrayList _filterParams;
        #endregion
        #region Property Region

        /// <summary>
        /// Neither this nor PageIndex is range-checked, so zero or negative values are stored as
        /// given.
        /// </summary>
        public int PageSize
        {
            get { return _pageSize; }
            set { _pageSize = value; }
        }
        public int PageIndex
        {
            get { return _pageIndex; }
            set { _pageIndex = value; }
        }
        public string OrderBy
        {
            get { return _orderBy; }
            set { _orderBy = value; }
        }
        public string Filter
        {
            get { return _filter; }
            set { _filter = value; }
        }

        /// <summary>
        /// The private setter stops callers replacing or nulling the list, though they can still
        /// change its items through the getter.
        /// </summary>
        public ArrayList FilterParams
        {
            get { return _filterParams; }
            private set { _filterParams = value; }
        }
        #endregion

        /// <summary>
        /// An empty list lets callers add parameters at once without a null check.
        /// </summary>
        public RequestInfo()
        {
            FilterParams = new ArrayList();
        }
    }
}
