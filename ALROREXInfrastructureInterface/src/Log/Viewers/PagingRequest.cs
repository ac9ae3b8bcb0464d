/*
 * Holds a page size and page index as plain mutable fields.
 */
namespace ALROREX.Infrastructure.Interface.Log.Viewers
{
    class PagingRequest
    {
        /// <summary>
        /// Defaults to one item per page.
        /// </summary>
        public int nPageSize = 1;
        public int nPageIndex = 0;
    }
}
