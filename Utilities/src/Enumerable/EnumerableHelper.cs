/*
 * Optionally sorts a sequence by a string key, then cuts out one page using PageSize and PageIndex
 * from requestInfo.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Utilities.Shared;
using Utilities.Filter;

namespace Utilities.Enumerable
{
    public static class EnumerableHelper
    {
        public static IEnumerable<T> GetData<T>(RequestInfo requestInfo, IEnumerable<T> source,
            Func<T, String> order) where T : class
        {
            IEnumerable<T> listT = source;
            if (order != null) listT = source == null ? null : source.OrderBy(order);

            int nPageSize = requestInfo == null ? 0 : requestInfo.PageSize;
            int nPageIndex = requestInfo == null ? 0 : requestInfo.PageIndex;

            // A null requestInfo or a PageSize of zero returns the whole sequence. A PageSize of
            // 10 with PageIndex 2 skips 20 items and takes items 21 to 30.
            if (nPageSize > 0 && nPageIndex >= 0)
                listT = requestInfo == null ? listT : listT == null ? null :
                        listT.Skip(nPageSize * nPageIndex).Take(nPageSize);

            return listT;
        }
    }
}
