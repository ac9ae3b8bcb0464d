/*
 * Carries a table request's paging, filter and extension parts as data members. It exposes them
 * read-only through IGetTableRequest and renders the filter and paging parts into a debug string.
 */
using System.Runtime.Serialization;
using System.Text;

namespace ALROREX.Infrastructure.ClientServerLib.InterLinq.Crud.Request
{
    [DataContract]
    public class GetTableRequest<TEntity> : IGetTableRequest where TEntity : class
    {
       
        [DataMember]
        public PagingRequest Paging;

        [DataMember]
        public FilterRequest<TEntity> Filter;

        [DataMember]
        public ExtensionRequest<TEntity> Extension;

        PagingRequest IGetTableRequest.Paging
        {
            get { return Paging; }
        }

        IFilterRequest IGetTableRequest.Filter
        {
            get { return Filter; }
        }

        IExtensionRequest IGetTableRequest.Extension
        {
            get { return Extension; }
        }

        public override string ToString()
        {
            var stb = new StringBuilder("TableRequest(");
            var bFirst = true;

            DebugPrintItems(stb, ref bFirst);

            stb.Append(")");

            return stb.ToString();
        }

        /// <summary>
        /// Appends Filter and then Paging; Extension is not printed. Subclasses can override this
        /// and add more items through DebugAppendOutput.
        /// </summary>
        protected virtual void DebugPrintItems(StringBuilder s, ref bool bFirst)
        {
            DebugAppendOutput(s, Filter, ref bFirst);
            DebugAppendOutput(s, Paging, ref bFirst);
        }
        protected static void DebugAppendOutput(StringBuilder s, object objPrint, ref bool bFirst)
        {
            if (objPrint != null)
            {
                // bFirst puts the separator only between printed items. With both items set the
                // text is "TableRequest(F, P)"; with only Paging it is "TableRequest(P)"; null
                // items are skipped.
                if (bFirst) bFirst = false; else s.Append(", ");
                s.Append(objPrint);
            }
        }
    }
}
