/*
 * Drives paging for an LLBLGen entity request in one of two ways, chosen by the constructor used.
 * Either it runs callbacks supplied by the caller, or it builds two named ActionItem objects bound
 * to a user control and UI locks and runs those. Both paths share requestInfo.Paging, whose index
 * and size are rewritten by RefreshPagingInfo and RefreshPage according to PagingMode. RefreshPage
 * either recounts or refetches, and the count and data actions are created on first use and then
 * reused. Actions added to Action_RunWhenFinishLoadData are run in order by the callback given to
 * the entity-loading ActionItem.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using ALROREX.Infrastructure.ClientServerLib.InterLinq.Crud.Request;
using ALROREX.Infrastructure.ClientServerLib.InterLinq.LLBL;
using ALROREX.Infrastructure.Interface;
using SD.LLBLGen.Pro.ORMSupportClasses;
using ALROREX.Infrastructure.ClientServerLib.LLBL;
using ALROREX.Infrastructure.Library;

namespace ALROREX.Infrastructure.Module.Utilities.Paging
{
  /// <summary>
	/// Handle with paging
	/// 1) generate Get_Entitty and Get_Count to handler Pagging sense
	/// </summary>
  internal partial class PagingLogic<TEntity> : IPaging
    where TEntity : EntityBase2
  {
    /// <summary>
    /// RefreshPagingInfo uses this value, while CheckPaging uses its own size of 10, so a freshly
    /// constructed request starts at 10, not 20.
    /// </summary>
    internal const int PageSizeDefault = 20;

    private Action GetDataCount;
    private Action GetData;

    #region Paging with Entities mode
    private LLBLGetTableRequest<TEntity> requestInfo;
    private ALROREX_UserControl parent = null;

    /// <summary>
    /// Passed unchanged to both ActionItem instances.
    /// </summary>
    private object[] UILocker = null;

    Func<ILLBLGenLinqService> getProxy = null;
    Action<TEntity[]> OnGetData = null;
    Action<Int32> OnGetDataCount = null;

		List<Action> _Action_RunWhenFinishLoadData;
		/// <summary>
		/// Created on first read so that callers can add to it without a null check. Every later
		/// data load runs the same list.
		/// </summary>
		public List<Action>  Action_RunWhenFinishLoadData 
		{ 
			get 
			{
				if (_Action_RunWhenFinishLoadData == null)
					_Action_RunWhenFinishLoadData = new List<Action>();
				return _Action_RunWhenFinishLoadData; 
			}
		}
    #endregion

    #region Public Section

    /// <summary>
    /// Records which constructor ran. ReCount and ReGetData switch on it, and the None value makes
    /// them throw.
    /// </summary>
    private enum PagingType
    {
      None,
      GetEntities,
      JustCallAction
    }
    private PagingType pagingType = PagingType.None;

    /// <summary>
    /// for getting data
    /// </summary>
    public PagingLogic(LLBLGetTableRequest<TEntity> requestInfo, Action getDataCount, Action GetData)
    {
      this.pagingType = PagingType.JustCallAction;
      this.requestInfo = requestInfo;
      this.GetDataCount = getDataCount;
      this.GetData = GetData;
      CheckPaging();
    }

    public PagingLogic(PagingRequest pagingRequest, Action getDataCount, Action GetData)
    {
      this.pagingType = PagingType.JustCallAction;
      
      this.GetDataCount = getDataCount;
      this.GetData = GetData;
    }



    public PagingLogic(
      ALROREX_UserControl parent,
      Func<ILLBLGenLinqService> getProxy,
			LLBLGetTableRequest<TEntity> requestInfo,
      Action<TEntity[]> OnGetData,
      Action<Int32> OnGetDataCount,
      object[] UILocker)
    {
      this.pagingType = PagingType.GetEntities;      
      this.getProxy = getProxy;
      this.requestInfo = requestInfo;
      this.parent = parent;
      this.UILocker = UILocker;
      this.OnGetData = OnGetData;
      this.OnGetDataCount = OnGetDataCount;

      CheckPaging();
    }

    /// <summary>
    /// Runs while PagingMode still holds its default Paging value, because constructors call it
    /// before any mode change. A missing Paging object gets size 10, an existing one with size 0 is
    /// raised to 10, and a set size such as 50 is kept.
    /// </summary>
    private void CheckPaging()
    {
      if (PagingMode != PagingMode.None && requestInfo.Paging == null)
      {
        requestInfo.Paging = new PagingRequest() { nPageSize = 10 };
      }
      if (PagingMode != PagingMode.None && requestInfo.Paging != null && requestInfo.Paging.nPageSize == 0)
      {
        requestInfo.Paging.nPageSize = 10;
      }
    }


    private IActionItem _Action_GetEntiies = null;
    /// <summary>
    /// Built once on first read and cached, so every ReGetData in entity mode reuses the same
    /// ActionItem.
    /// </summary>
    public IActionItem Action_GetEntiies
    {
      get
      {
        if (_Action_GetEntiies == null)
          _Action_GetEntiies = GetAction_Get_Entities();
        return _Action_GetEntiies;
      }
    }

    private IActionItem _Action_GetEntiies_Count = null;
    /// <summary>
    /// Cached the same way as Action_GetEntiies, so repeated recounts share one ActionItem.
    /// </summary>
    public IActionItem Action_GetEntiies_Count
    {
      get
      {
        if (_Action_GetEntiies_Count == null)
          _Action_GetEntiies_Count = GetAction_Get_Entities_Count();
        return _Action_GetEntiies_Count;
      }
    }

    /// <summary>
    /// Applies the same rules as the untyped PagingLogic: None gives index 0 and size
    /// Int32.MaxValue, Limited pins the index to 0, and a zero size becomes 20. Nothing changes
    /// when there is no Paging object.
    /// </summary>
    public void RefreshPagingInfo()
    {
      if (requestInfo == null || requestInfo.Paging == null)
        return;

      if (this.PagingMode == PagingMode.None)
      {
        requestInfo.Paging.nPageIndex = 0;
        requestInfo.Paging.nPageSize = Int32.MaxValue;
      }
      else
        if (this.PagingMode == PagingMode.Limited)
        {
          requestInfo.Paging.nPageIndex = 0;
        }

      if (requestInfo.Paging.nPageSize == 0)
        requestInfo.Paging.nPageSize = PageSizeDefault;

    }

    /// <summary>
    /// make synchronized paging providing GET entities
    /// </summary>
    /// <returns></returns>
    private IActionItem GetAction_Get_Entities()
    {

      IActionItem ageRunWithUI = new ActionItem(
        parent,
        pc,
        (_sender, e) =>
        {
          // Runs each registered finish action in list order.
          foreach (var item in Action_RunWhenFinishLoadData)
          {
            item();
          }
        },
        UILocker);

      ageRunWithUI.Name = "PagingNavigator2.Get";
      return ageRunWithUI;
    }

    IActionItem GetAction_Get_Entities_Count()
    {

      IActionItem ageRunWithUI = new ActionItem(
        parent,
        pe,
        UILocker);

      ageRunWithUI.Name = "PagingNavigator2.Count";
      return ageRunWithUI;

    }

    /// <summary>
    /// Waits for the count action first, then for the data action.
    /// </summary>
    public void WaitTillFinish()
    {
      Action_GetEntiies_Count.WaitRevision();
      Action_GetEntiies.WaitRevision();
    }

    #endregion


    #region IPaging Member

    /// <summary>
    /// Recounts only when paging is on and a recount is asked for. Otherwise the request is reset
    /// for None or Limited mode and the page is refetched; for example, Limited mode with index 3
    /// and bReCountData false sets the index to 0 and then runs ReGetData.
    /// </summary>
    public void RefreshPage(bool bReCountData)
    {
      if (this.PagingMode != PagingMode.None && bReCountData == true)
      {
        ReCount();
      }
      else
      {
        if (this.PagingMode == PagingMode.None)
        {
          if (requestInfo.Paging != null)
          {
            requestInfo.Paging.nPageIndex = 0;
            requestInfo.Paging.nPageSize = Int32.MaxValue;
          }
        }
        else
          if (this.PagingMode == PagingMode.Limited)
          {
            requestInfo.Paging.nPageIndex = 0;
          }
        ReGetData();

      }
    }

    /// <summary>
    /// The Debug.Assert reports a missing target in debug builds, and the if check then skips the
    /// call rather than failing.
    /// </summary>
    public void ReCount()
    {
      switch (pagingType)
      {
        case PagingType.GetEntities:
          Debug.Assert(this.Action_GetEntiies_Count != null);
          if (Action_GetEntiies_Count != null)
            Action_GetEntiies_Count.Run();
          break;
        case PagingType.JustCallAction:
          Debug.Assert(GetDataCount != null);
          if (GetDataCount != null)
            GetDataCount();
          break;
        case PagingType.None:
          throw new ArgumentOutOfRangeException();
      }
    }

    public void ReGetData()
    {
      switch (pagingType)
      {
        case PagingType.GetEntities:
          Debug.Assert(this.Action_GetEntiies != null);
          if (Action_GetEntiies != null)
            Action_GetEntiies.Run();
          break;
        case PagingType.JustCallAction:
          Debug.Assert(GetData != null);
          if (GetData != null)
            GetData();
          break;
        case PagingType.None:
          throw new ArgumentOutOfRangeException();
      }
    }


    public int PageSize
    {
      get
      {
        if (requestInfo.Paging == null )
          return 0;
        else
          return requestInfo.Paging.nPageSize;
      }
      set
      {
        if (requestInfo.Paging != null )
          requestInfo.Paging.nPageSize = value;
      }
    }

    /// <summary>
    /// Reports 0 in None mode or when there is no Paging object, whatever index is stored.
    /// </summary>
    public int PageIndex
    {
      get
      {
        if (this.PagingMode == PagingMode.None)
          return 0;
         if (requestInfo.Paging == null  )
            return 0;
       
      return  requestInfo.Paging.nPageIndex ;
    }
      set
      {
        if (this.PagingMode != PagingMode.None && requestInfo.Paging != null )
          requestInfo.Paging.nPageIndex = value;
        else
          requestInfo.Paging.nPageIndex = 0;
      }
    }


    /// <summary>
    /// Default mode is Paging. Setting the property reapplies RefreshPagingInfo immediately.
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
    #endregion
  }

}
