namespace Shared.DBML
{
    public class RequestInfo
    {
        public int PageSize { set; get; }
        public int PageIndex { set; get; }

        /// <summary>
        /// Order By That is The string where property is separated with comma
        /// </summary>
        /// <example>
        /// orderBy=""Name, Date desc""
        /// </example>
        public string OrderBy { set; get; }
        /// <summary>
        /// Created in the constructor and never replaced, so it is never null. Callers add to it.
        /// </summary>
        public System.Collections.ArrayList FilterParams { get; private set; }
        public string Filter { set; get; }
        public RequestInfo()
        {
            FilterParams = new System.Collections.ArrayList();
        }
    }
}
