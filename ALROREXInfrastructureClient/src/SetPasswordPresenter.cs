/*
 * Presents the set-password view. On its first showing it tells the view the presenter is ready.
 * It also builds actions that send a user update to the ACL admin service and report the outcome
 * back to the view.
 */
using Microsoft.Practices.CompositeUI;


using System.Windows.Controls;
using System.Windows;
using ALROREX.Infrastructure.Client.ACL2;
using ALROREX.Infrastructure.ClientServerLib.ACL2.ServiceEntities;
using ALROREX.Infrastructure.Interface;
using ALROREX.Infrastructure.ClientServerLib;
using ALROREX.Infrastructure.Client.Utilities.Converters;
using ALROREX.Infrastructure.Client.Services;
using ALROREX.Infrastructure.Interface.Log;
using ALROREX.Infrastructure.ClientServerLib.ACL2.AdminRequestHandler;
using ALROREX.Infrastructure.ClientServerLib.ACL2;
namespace ALROREX.Infrastructure.Client
{
    public class SetPasswordPresenter : Presenter<SetPassword>
    {
        IFES_ACL_Services Proxy {
            get { return IC_ModuleController.Proxy; }
        }
        /// <summary>
        /// Set on the first OnViewShowup so that OnPresenterFirstReady runs once and not on later
        /// showings.
        /// </summary>
        bool bFlag = false;
        public override void OnViewShowup()
        {
            base.OnViewShowup();

            if (!bFlag) {
                bFlag = true;
                View.OnPresenterFirstReady();
            }
        }


        public override bool OnCloseView(ActionItemCell Caller)
        {
            return base.OnCloseView(Caller);
        }


        /// <summary>
        /// The request, which passes the user's own Disabled flag, is sent only when the returned
        /// action runs; Result and Error are shown on the UI thread through UIThreadCall.
        /// </summary>
        public IActionItem UpdateUser(UserEntity user) { 
              return new ActionItem(View,delegate(object[] _params){
                  
                    var result = AclClient.Instance.ALROREX_ACL_AdminsRequest<AdminResult<bool>> (
                         ar => ar.UpdateUser(user, user.Disabled));

                   
                   ActionItem.UIThreadCall(() => View.Show_UpdateUser(user.UserId, result.Result, result.Error));
              
              },
              "UILocker_Master")
            ;
        }
    }
}
