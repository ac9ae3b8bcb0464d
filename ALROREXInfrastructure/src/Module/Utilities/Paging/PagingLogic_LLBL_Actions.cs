using System.Linq;
using ALROREX.Infrastructure.Client.InterLinq.LLBLGen;
using ALROREX.Infrastructure.ClientServerLib.InterLinq.LLBL;
using ALROREX.Infrastructure.Interface;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace ALROREX.Infrastructure.Module.Utilities.Paging
{
  /// <summary>
  /// The work of the two paging action items in entity mode: pc loads the current page of the
  /// request, pe counts all the entities the request's filter lets through.
  /// </summary>
  internal partial class PagingLogic<TEntity>
  {
    /// <summary>
    /// Loads the page the request's paging names and hands it to OnGetData.
    /// </summary>
    private DSubAction pc
    {
      get
      {
        return _params =>
        {
          TEntity[] entities = getProxy().GetTable(requestInfo).ToArray();
          if (OnGetData != null)
            OnGetData(entities);
        };
      }
    }

    /// <summary>
    /// Counts the entities of the request's filter, without paging, and hands the number to
    /// OnGetDataCount.
    /// </summary>
    private DSubAction pe
    {
      get
      {
        return _params =>
        {
          var countRequest = new LLBLGetTableRequest<TEntity>
          {
            Filter = requestInfo.Filter,
            Extension = requestInfo.Extension
          };
          int count = getProxy().GetTable(countRequest).Count();
          if (OnGetDataCount != null)
            OnGetDataCount(count);
        };
      }
    }
  }
}
