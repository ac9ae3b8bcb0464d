/*
 * Lists the cells through which the client login state is driven and observed, from Login and
 * Logout requests to status and failure cells.
 */
using ALROREX.Infrastructure.Interface.LogicalState;

namespace ALROREX.Infrastructure.Client.Services.WCF
{
    public interface IClientSystemService_CellList : ICellList
    {
        ICell Login { get; }
        ICell Logout { get; }

        ICell LoggedIn { get; }
        ICell LoggedOut { get; }
        ICell LoginUsingGlobalConfig { get; }
        ICell ReLogin { get; }
        ICell LoginFailed { get; }
        ICell LogoutFailed { get; }
        ICell ChannelFaulted { get; }
    }
}
