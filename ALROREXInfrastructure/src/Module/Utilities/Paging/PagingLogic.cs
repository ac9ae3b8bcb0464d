/*
 * Wraps a paging request and two callbacks from the caller behind the IPaging interface: one
 * callback fetches the row count and the other fetches a page. Setting PagingMode rewrites the
 * request's page index and size through RefreshPagingInfo, and RefreshPage then picks which
 * callback to run. The request object is held by reference, so changes made here are seen by
 * whatever query uses it.
 */
using System;
using System.Collections.Generic;
using ALROREX.Infrastructure.ClientServerLib.InterLinq.Crud.Request;
using ALROREX.Infrastructure.ClientServerLib.InterLinq.LLBL;
using ALROREX.Infrastructure.Interface;
using SD.LLBLGen.Pro.ORMSupportClasses;
using ALROREX.Infrastructure.ClientServerLib.LLBL;
using ALROREX.Infrastructure.Library;

namespace ALROREX.Infrastructure.Module.Utilities.Paging
{
  internal class PagingLogic : IPaging
  {
    /// <summary>
    /// Fallback page size that RefreshPagingInfo applies when the request's size is zero.
    /// </summary>
    internal const int PageSizeDefault = 20;

    private PagingRequest pagingRequest;
    private Action GetDataCount;
    private Action GetData;

    public PagingLogic(PagingRequest pagingRequest, Action GetDataCount, Action GetData)
    {
      this.pagingRequest = pagingRequest;
      this.GetDataCount = GetDataCount;
      this.GetData = GetData;
    }

    public void ReGetData()
    {
      GetData.Invoke();
    }

    public void ReCount()
    {
      GetDataCount.Invoke();
    }


    /// <summary>
    /// With paging off, or when no recount is wanted, the page is fetched directly. Otherwise only
    /// the count callback runs, so RefreshPage(true) in Paging mode calls GetDataCount and not
    /// GetData.
    /// </summary>
    public void RefreshPage(bool bReCountData)
    {
      if (this.PagingMode == PagingMode.None || bReCountData == false)
        GetData.Invoke();
      else
        GetDataCount.Invoke();
    }

    public int PageSize
    {
      get
      {
        if (pagingRequest == null)
          return 0;
        else
          return pagingRequest.nPageSize;
      }
      set
      {
        if (pagingRequest != null)
          pagingRequest.nPageSize = value;
      }
    }

    public int PageIndex
    {
      get { return pagingRequest.nPageIndex; }
      set { pagingRequest.nPageIndex = value; }
    }

    /// <summary>
    /// Starts in Paging mode. The constructor does not call RefreshPagingInfo, so the request keeps
    /// its passed values until the mode is set.
    /// </summary>
    PagingMode _PagingMode = PagingMode.Paging;

    public PagingMode PagingMode
    {
      get
      {
        return _PagingMode;
      }
      set
      {
        _PagingMode = value;
        RefreshPagingInfo();
      }
    }

    /// <summary>
    /// None resets to index 0 and size Int32.MaxValue so that one page holds everything, and
    /// Limited only pins the index to 0. A zero size is then raised to 20; for example, Paging mode
    /// with index 2 and size 0 ends at index 2 and size 20.
    /// </summary>
    public void RefreshPagingInfo()
    {
      if (pagingRequest == null)
        return;

      if (this.PagingMode == PagingMode.None)
      {
        pagingRequest.nPageIndex = 0;
        pagingRequest.nPageSize = Int32.MaxValue;
      }
      else
        if (this.PagingMode == PagingMode.Limited)
        {
          pagingRequest.nPageIndex = 0;
        }

      if (pagingRequest.nPageSize == 0)
        pagingRequest.nPageSize = PageSizeDefault;

    }

    public System.Collections.Generic.List<Action> Action_RunWhenFinishLoadData
    {
      get { throw new NotSupportedException(); }
    }

    public void WaitTillFinish()
    {
      throw new Exception("Not implemented");
    }
  }

}
