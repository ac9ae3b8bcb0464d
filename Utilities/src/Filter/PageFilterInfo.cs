/*
 * Holds a filter string and an untyped list of its parameter values as plain settable properties,
 * with no logic of its own.
 */
using System.Collections;

namespace Utilities.Filter
{
    public class PageFilterInfo
    {
        #region Field Region

        private string _filter;
        ArrayList _filterParams;
        #endregion
        #region Property Region

        public string Filter
        {
            get { return _filter; }
            set { _filter = value; }
        }
        /// <summary>
        /// Unlike RequestInfo, nothing creates this list, so it stays null until a caller assigns
        /// one.
        /// </summary>
        public ArrayList FilterParams
        {
            get { return _filterParams; }
            set { _filterParams = value; }
        }
        #endregion
    }
}
