/*
 * Carries a filter string together with its parameter values; both are plain properties with no
 * checks and stay null until set.
 */
using System.Collections;

namespace ALROREX.Infrastructure.Module.Utilities.Filter
{
    public class PageFilterInfo
    {
        string _Filter;

        public string Filter
        {
            get { return _Filter; }
            set { _Filter = value; }
        }

        ArrayList _FilterParams;

        public ArrayList FilterParams
        {
            get { return _FilterParams; }
            set { _FilterParams = value; }
        }
    }
}
