/*
 * A WPF smart-part view for resetting one user's password. The user entity is held in DataContext,
 * and the new password is read from a text box. SetStateUnit, run on load, wires the reset and
 * cancel buttons. The injected presenter performs the update and reports back through
 * Show_UpdateUser, which shows a status message and closes the view on success.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;
using ALROREX.Infrastructure.ClientServerLib.ACL2.ServiceEntities;
using ALROREX.Infrastructure.Interface;
using ALROREX.Infrastructure.Client.Utilities.MessageHelper;
using ALROREX.Infrastructure.ClientServerLib.InterLinq.Crud.Request;
using System.Windows.Controls.Primitives;
namespace ALROREX.Infrastructure.Client
{
    [SmartPart]
    public partial class ACL_UserResetPass_2 : ALROREX_UserControl
    {
        /// <summary>
        /// Reads and writes DataContext directly, so the cast throws if DataContext holds anything
        /// other than a UserEntity; null passes through.
        /// </summary>
        public UserEntity userNeedResetPass
        {
            get { return (UserEntity)DataContext; }
            set { DataContext = value; }
        }

        private ACL_UserResetPass_2Presenter _presenter;
        public ACL_UserResetPass_2()
        {
            InitializeComponent();
        }

        #region implement functions
        public override void OnLoaded(object sender, RoutedEventArgs e)
        {
            base.OnLoaded(sender, e);
            SetStateUnit();
        }

        public override void OnShowup(object sender, RoutedEventArgs e)
        {
            base.OnShowup(sender, e);
            // Focus moves to the password box each time the view is shown, not only on first load.
            TextBox_Password.Focus();
        }

        /// <summary>
        /// Nothing is loaded here because the user to edit arrives through DataContext; returning
        /// true reports success.
        /// </summary>
        protected override bool SCF_LoadDefaultData(ActionItemCell Caller)
        {
            return true;
        }



        public override void OnUnloaded(object sender, RoutedEventArgs e)
        {
            base.OnUnloaded(sender, e);
        }
        #endregion


        #region UI Logic and Handling
        public void SetStateUnit()
        {
            // Each button gets a condition and a click action. Reset requires a bound user, no
            // running action items and a password that is not blank after trimming, so "   " does
            // not qualify.
            StateUnitIntergratedButton _su_update = new StateUnitIntergratedButton(this, Button_ResetPass,
              () => (userNeedResetPass != null) && (!HasActionItemsRunning) &&
                  !string.IsNullOrEmpty(TextBox_Password.Text.Trim()),

              () =>
              {
                  // The trimmed text is written onto the bound entity before the update runs, so "
                  // abc " is sent as "abc".
                  userNeedResetPass.Password = TextBox_Password.Text.Trim();
                  _presenter.UpdateUser(userNeedResetPass).Run();
              })
            {
                AutoUnholdAfterClick = true
            };

            StateUnitIntergratedButton _su_cancel = new StateUnitIntergratedButton(this, Button_Cancel,
              () => (!HasActionItemsRunning),
              () =>
              {
                  CloseView(this, null);
              })
            {
                AutoUnholdAfterClick = true
            };
        }

        public void Show_UpdateUser(int nUserId, bool bResult, string sError)
        {
            // Only sError decides the outcome here: an empty or null error means success and
            // closes the view.
            if (string.IsNullOrEmpty(sError))
            {
                MessageHelper.ShowInfoStatus(string.Format("{0} reset successfully!", "User's Password"));
                CloseView(this, null);
            }
            else
            {
                MessageHelper.ShowErrorStatus(string.Format("{0} reset failed!. {1}", "User's Password", sError));
            }
        }
        #endregion

        #region Finalization    
        [CreateNew]
        public ACL_UserResetPass_2Presenter Presenter
        {
            set
            {
                // Links the presenter back to this view so it can call Show_UpdateUser.
                _presenter = value;
                _presenter.View = this;
            }
        }

        public override IPresenter Untyped_Presenter
        {
            get
            {
                return _presenter;
            }
            set
            {
                // Unlike Presenter, this assigns the field without setting the presenter's View.
                _presenter = (ACL_UserResetPass_2Presenter)value;
            }
        }

        /// <summary>
        /// Paging request preset to 15 items per page.
        /// </summary>
        internal ALROREX.Infrastructure.ClientServerLib.InterLinq.Crud.Request.PagingRequest request = new ALROREX.Infrastructure.ClientServerLib.InterLinq.Crud.Request.PagingRequest { nPageSize = 15 }; 
        #endregion        
    }
}
