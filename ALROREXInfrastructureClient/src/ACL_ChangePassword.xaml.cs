/*
 * A WPF view for changing the current user's password, driven by an ACL_ChangePasswordPresenter.
 * Once the presenter is ready, the Apply and Reset buttons get their command bindings and the
 * presenter is asked for the current user. Show_GetCurrentUser is the view's entry point for that
 * reply: it fills the user name box and focuses the current-password box. Apply sends the user id
 * and the typed passwords to the presenter, and Show_ChangePassword handles the outcome. The
 * Presenter setter must run before OnPresenterFirstReady, because that method calls _presenter and
 * the setter is what links the presenter back to this view.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using ALROREX.Infrastructure.Module.Utilities.CommandBinding;
using ALROREX.Infrastructure.Client.Utilities.MessageHelper;
using ALROREX.Infrastructure.Interface;
using ALROREX.Infrastructure.Module.Utilities.Validation;
using ALROREX.Infrastructure.Library.Controls;
using ALROREX.Infrastructure.ClientServerLib.ACL2.ServiceEntities;
using Microsoft.Practices.ObjectBuilder;
using Microsoft.Practices.CompositeUI.SmartParts;

namespace ALROREX.Infrastructure.Client
{
    // ---------------------------------------------------------
    [SmartPart]
    public partial class ACL_ChangePassword : ALROREX_UserControl
    {
        /// <summary>
        /// Set only through Current_User so that the user name box stays in step with it. It is
        /// null until a user is reported, and Apply stays disabled while it is null.
        /// </summary>
        UserEntity _Current_User;
        Validator validator;
        /// <summary>
        /// Assigned by either the Presenter setter or the Untyped_Presenter setter. Only the
        /// Presenter setter also sets the presenter's View.
        /// </summary>
        ACL_ChangePasswordPresenter _presenter;

        public ACL_ChangePassword()
        {
            InitializeComponent();
        }
        // ---------------------------------------------------------
        // ---------------------------------------------------------
        public override void OnLoaded(object sender, RoutedEventArgs e)
        {
            base.OnLoaded(sender, e);
        }
        // ---------------------------------------------------------
        public override void OnShowup(object sender, RoutedEventArgs e)
        {
            base.OnShowup(sender, e);
        }
        // ---------------------------------------------------------
        protected override bool SCF_CloseView(ActionItemCell Caller)
        {
            return base.SCF_CloseView(Caller);
            
        }
        // ---------------------------------------------------------
        // ---------------------------------------------------------

        // ---------------------------------------------------------
        public void OnPresenterFirstReady()
        {
            // The bindings come first, so both buttons already have their can-execute checks
            // before the user request goes out.
            SetupCommandBinding();
            _presenter.GetCurrentUser();
        }
        // ---------------------------------------------------------
        UserEntity Current_User
        {
            get { return _Current_User; }
            set
            {
                _Current_User = value;
                // A null user clears the name box instead of throwing.
                TextBox_UserName.Text = _Current_User != null ? _Current_User.UserName : string.Empty;
                // Moves focus so the user can type the current password straight away.
                PasswordBox_CurrentPassword.Focus();
            }
        }
        // ---------------------------------------------------------
        // ---------------------------------------------------------
        // ---------------------------------------------------------
        
        // ---------------------------------------------------------
        void SetUpValidator()
        {
            validator = new Validator(this);
        }// SetUpValidator
        // ---------------------------------------------------------
        // ---------------------------------------------------------

        // ---------------------------------------------------------
        public void SetupCommandBinding()
        {
            // Each button gets its execute handler together with its matching can-execute check,
            // so the button's state follows that check.
            CommandBindingHelper.AssignCondition(this, Button_Apply, ExecutedCommand_Apply, CanExecuteCommand_Apply);
            CommandBindingHelper.AssignCondition(this, Button_Reset, ExecutedCommand_Reset, CanExecuteCommand_Reset);
        }
        // ---------------------------------------------------------
        // ---------------------------------------------------------
        public void ExecutedCommand_Apply(object sender, ExecutedRoutedEventArgs e)
        {
            // This can only run while CanExecuteCommand_Apply allows it, so Current_User is
            // non-null here. The current password is sent as typed. Only the new and retyped
            // passwords are compared in this view.
            _presenter.ChangePassword(Current_User.UserId
                , PasswordBox_CurrentPassword.Password
                , PasswordBox_NewPassword.Password);
        }

        // ---------------------------------------------------------
        public void CanExecuteCommand_Apply(object sender, CanExecuteRoutedEventArgs e)
        {
            // Apply is enabled only when a user is loaded, the new password is non-empty, the
            // retyped password matches exactly, and no action items are running. For example, a
            // new password "abc" with a retype of "abC" keeps Apply disabled. An empty current
            // password does not block Apply.
            CommandBindingHelper.OnCanExecute_SyncButtonVisibility(e, true, (Current_User != null)
                                                                            && (!string.IsNullOrEmpty(PasswordBox_NewPassword.Password))
                                                                            && (PasswordBox_NewPassword.Password == PasswordBox_RetypePassword.Password)
                                                                            && (!HasActionItemsRunning));
        }

        public void ExecutedCommand_Reset(object sender, ExecutedRoutedEventArgs e)
        {
            // Clearing the new password also disables Apply until it is typed again. The user name
            // is left unchanged.
            PasswordBox_CurrentPassword.Password = string.Empty;
            PasswordBox_NewPassword.Password = string.Empty;
            PasswordBox_RetypePassword.Password = string.Empty;
            PasswordBox_CurrentPassword.Focus();
        }

        public void CanExecuteCommand_Reset(object sender, CanExecuteRoutedEventArgs e)
        {
            // Reset is blocked only while action items are running.
            CommandBindingHelper.OnCanExecute_SyncButtonVisibility(e, true, !HasActionItemsRunning);
        }

        // ---------------------------------------------------------
        // ---------------------------------------------------------

        // --------------------------------
        // Events From Presenter
        // --------------------------------
        #region From Presenter

        // ---------------------------------------------------------
        public void Show_GetCurrentUser(UserEntity user)
        {
            // Assigned through the property so the name box and the focus update too.
            Current_User = user;
        }
        // ---------------------------------------------------------
        // ---------------------------------------------------------
        public void Show_ChangePassword(bool nResult)
        {
            // On success, the view shows a confirmation and then closes. On failure, it shows a
            // message and stays open with the typed passwords kept, so the user can try again.
            if (nResult)
            {
                MessageHelper.ShowMesageSuccess(@"Your Password was changed successful");
                CloseView(this, new EventArgs());
            }
            else { MessageHelper.ShowMesageFail(@"Your Password was changed failed"); }
        }



        // ---------------------------------------------------------
        #endregion
        // ---------------------------------------------------------
        // ---------------------------------------------------------

        // -----------------------------------------
        // ------- Binding --------
        // -----------------------------------------
        [CreateNew]
        public ACL_ChangePasswordPresenter Presenter
        {
            set
            {
                // [CreateNew] has the object builder supply a fresh presenter. Setting View gives
                // that presenter the reference it uses to call back into this view.
                _presenter = value;
                _presenter.View = this;
            }
        }
        //_______________
        // Connect presenter to View
        //_______________
        public override IPresenter Untyped_Presenter
        {
            get { return _presenter; }
            // The cast throws InvalidCastException for any other presenter type. Unlike the
            // Presenter setter, this setter does not assign View.
            set { _presenter = (ACL_ChangePasswordPresenter)value; }
        }
        // -----------------------------------------
        // ------- Binding --------
        // -----------------------------------------
    }
}
