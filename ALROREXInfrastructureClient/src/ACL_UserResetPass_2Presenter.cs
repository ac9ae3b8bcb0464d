using ALROREX.Infrastructure.Client.ACL2;
using ALROREX.Infrastructure.ClientServerLib.ACL2.AdminRequestHandler;
using ALROREX.Infrastructure.ClientServerLib.ACL2.ServiceEntities;
using ALROREX.Infrastructure.Interface;

namespace ALROREX.Infrastructure.Client
{
    public class ACL_UserResetPass_2Presenter : Presenter<ACL_UserResetPass_2>
    {
        /// <summary>
        /// Sends the user, with the new password set on it, to the server and reports the result
        /// to the view on the UI thread.
        /// </summary>
        public IActionItem UpdateUser(UserEntity user)
        {
            return new ActionItem(View, delegate(object[] _params)
            {
                var result = AclClient.Instance.ALROREX_ACL_AdminsRequest<AdminResult<bool>>(
                     ar => ar.UpdateUser(user, user.Disabled));

                ActionItem.UIThreadCall(() => View.Show_UpdateUser(user.UserId, result.Result, result.Error));
            },
            "UILocker_Main");
        }
    }
}
