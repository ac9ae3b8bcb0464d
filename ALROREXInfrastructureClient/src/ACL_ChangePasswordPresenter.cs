/*
 * Drives the change-password view through the ACL service proxy that IC_ModuleController holds.
 * The first time the view is shown, the presenter tells the view it is ready. GetCurrentUser calls
 * the proxy on the caller's thread and gives the entity to the view. ChangePassword wraps the
 * service call in an ActionItem, whose work sends the boolean result back to the view through
 * ActionItem.UIThreadCall.
 */
using System;
using System.ServiceModel;
using ALROREX.Infrastructure.Interface;
using ALROREX.Infrastructure.ClientServerLib;
using ALROREX.Infrastructure.ClientServerLib.ACL2;
using ALROREX.Infrastructure.ClientServerLib.ACL2.ServiceEntities;

//You cannot change the class name and the namespace name of this class.
namespace ALROREX.Infrastructure.Client
{
    public class ACL_ChangePasswordPresenter : Presenter<ACL_ChangePassword>
    {
        /// <summary>
        /// Return the proxy from the controller
        /// </summary>
        private IFES_ACL_Services  Proxy
        {
            get
            {
                return IC_ModuleController.Proxy;
            }
        }
		
		/// <summary>
		/// Set by the first OnViewShowup, so View.OnPresenterFirstReady runs once per presenter
		/// even when the view is shown again.
		/// </summary>
		private bool bFlag = false;

        /// <summary>
        /// Event: when view show up
        /// </summary>
        public override void OnViewShowup()
        {
            base.OnViewShowup();

			if (bFlag == false)
			{
				bFlag = true;
				View.OnPresenterFirstReady();
			}
        }        
        
        /// <summary>
        /// Event: when view close
        /// </summary>
        public override bool OnCloseView(ActionItemCell Caller)
        {            
            return base.OnCloseView(Caller);
        }

        //-------------------------------------------------------------------------
		//define method here
        public void GetCurrentUser()
        {
            // This blocks until the service answers, and the entity is handed to the view as
            // returned, with no null check.
            UserEntity User = Proxy.ALROREX_ACL_GetCurrentUserEntity();
            View.Show_GetCurrentUser(User);
        }        

        public void ChangePassword(int nUserId, string sCurrentPassword, string sNewPassword)
        {
            ActionItem Action = new ActionItem(this.View, 
                                new DSubAction(
                                (object[] _params)=>
                                {
                                    // The captured current and new passwords are the only values
                                    // sent to the service.
                                    bool bResult = Proxy.ALROREX_ACL_ChangePassword(
                                        sCurrentPassword,
                                        sNewPassword);

                                    // The view update is wrapped in UIThreadCall instead of being
                                    // called directly, because it runs inside the sub action that
                                    // ActionItem executes.
                                    ActionItem.UIThreadCall(
                                        new DSubActionNoParam(
                                        () =>
                                        {
                                            View.Show_ChangePassword(
                                                bResult);
                                        }));
                                }),
                            "UILocker_Master");
            // The work only starts when Run is called; the constructor just packages the view, the
            // sub action and the string key.
            Action.Run();
        }        


    }
}
