/*
 * Internal paging contract: recount, refetch or refresh a page with optional recount, wait until
 * loading finishes, hold page size, index and mode, and keep a list of actions named for running
 * when loading finishes.
 */
using System;
using System.Collections.Generic;

namespace ALROREX.Infrastructure.Module.Utilities.Paging
{
    internal interface IPaging
    {
        void ReCount();

        void ReGetData();

        void RefreshPage(bool bReCountData);

        void WaitTillFinish();

        int PageSize { get; set; }

        int PageIndex { get; set; }

        PagingMode PagingMode { get; set; }

        List<Action> Action_RunWhenFinishLoadData { get; }

        void RefreshPagingInfo();
    }

    public enum PagingMode
    {
        Paging,
        None,
        Limited
    }
}
