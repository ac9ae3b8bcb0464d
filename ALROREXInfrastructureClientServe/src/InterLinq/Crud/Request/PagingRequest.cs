/*
 * Paging parameters carried as data-contract fields; ToString shows only size and index, e.g.
 * Paging(Size=20,Index=2), leaving out nCachedPageCount.
 */
using System.Runtime.Serialization;

namespace ALROREX.Infrastructure.ClientServerLib.InterLinq.Crud.Request
{
	[DataContract]
	public class PagingRequest
	{
		[DataMember]
		public int nPageSize = 0;
		[DataMember]
		public int nCachedPageCount = -1;
		[DataMember]
		public int nPageIndex = 0;

		public override string ToString()
		{
			return string.Format("Paging(Size={0},Index={1})", nPageSize,nPageIndex);
		}
	}
}
