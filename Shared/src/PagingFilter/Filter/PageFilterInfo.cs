/*
 * Carries a page's filter either as a string with an ArrayList of parameters or, in the generic
 * form, as a typed FilterRequest.
 */
using Shared.Filter;

namespace PagingFilter.Filter
{
    public class PageFilterInfo
    {
        public string Filter { get; set; }
        public System.Collections.ArrayList FilterParams { get; set; }
    }
    public class PageFilterInfo<TEntity> where TEntity : class
    {
        public FilterRequest<TEntity> FilterInfo { get; set; }
    }
}
