/*
 * Lets an operator set a new password for the user in UserResetPassword, which must be assigned
 * before OnPresenterFirstReady runs. That method fills the name fields, focuses the new-password
 * box, attaches required and matching-password validators, and wires the Apply and Cancel buttons.
 * Apply copies the typed password onto the user entity and runs the presenter's UpdateUser action.
 * Show_UpdateUser takes the outcome, shows it, and either closes the view or clears both password
 * boxes for another try.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Media.Animation;

using Microsoft.Practices.ObjectBuilder;
using Microsoft.Practices.CompositeUI.SmartParts;

using ALROREX.Infrastructure.Library;
using ALROREX.Infrastructure.Client;
using ALROREX.Infrastructure.Interface;
using ALROREX.Infrastructure.Module;
using ALROREX.Infrastructure.Module.Utilities;
using ALROREX.Infrastructure.Module.Utilities.Validation;
using ALROREX.Infrastructure.ClientServerLib;
using ALROREX.Infrastructure.Library.Controls;

using ALROREX.Infrastructure.ClientServerLib.ACL2.ServiceEntities;
using ALROREX.Infrastructure.Client.Utilities;
namespace ALROREX.Infrastructure.Client
{
	[SmartPart]
    public partial class SetPassword : ALROREX_UserControl
    {
		#region - Presenter -
		private SetPasswordPresenter _presenter;
		[CreateNew]
		public SetPasswordPresenter Presenter
		{
			set
			{
				this._presenter = value;
				// Links the injected presenter back to this view, so each side refers to the
				// other.
				this._presenter.View = this;
			}
		}
		public override IPresenter Untyped_Presenter { get { return this._presenter; } set { this._presenter = (SetPasswordPresenter)value; } }
        #endregion

        /// <summary>
        /// Without a value here, OnPresenterFirstReady closes the view at once.
        /// </summary>
        internal UserEntity UserResetPassword;

        public SetPassword()
        {
            this.InitializeComponent();
        }
        public override void OnLoaded(object sender, RoutedEventArgs e)
        {
            base.OnLoaded(sender, e);
        }
        public override void OnShowup(object sender, RoutedEventArgs e)
        {
            base.OnShowup(sender, e);
        }

        protected override bool SCF_CloseView(ActionItemCell Caller)
        {
            return base.SCF_CloseView(Caller);
        }

        //вызывается только один раз!!!
        public void OnPresenterFirstReady()
        {
            // The assert fires only in debug builds; release builds fall through to the check that
            // closes the view.
            Debug.Assert(this.UserResetPassword != null);
            if (this.UserResetPassword == null)
            {
               this.CloseView(this, new EventArgs());
               return;
            }

            this.TextBox_UserName.Text = this.UserResetPassword.UserName;
            this.TextBox_DisplayName.Text = this.UserResetPassword.DisplayName;
            this.PasswordBox_NewPassword.Focus();

            this.SetupValidation();
            this.SetupLogic();
        }
        #region validation
        /// <summary>
        /// Created on first access, so SetupValidation and any later caller share one Validator for
        /// this view.
        /// </summary>
        internal Validator validator { get { if (_validator == null) _validator = new Validator(this); return _validator; } }
        private Validator _validator;
        [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope", Justification = "it is for all!!")]
        internal void SetupValidation()
        {
            this.validator.AddRequiredValidator(this.PasswordBox_NewPassword, this.PasswordBox_RetypePassword);
            this.validator.AddTheSamePasswordValidator(this.PasswordBox_NewPassword, this.PasswordBox_RetypePassword, "Please retype the password");
        }
        #endregion

        public void Show_UpdateUser(int nUserId, bool bResult, string sError)
        {
            // The message box appears whatever bResult is; nUserId is not used here.
            Utilities.MessageBoxHelper.ACLMessage.ShowUpdate("User's Password", sError);
            if (bResult)
                this.CloseView(this, new EventArgs());
            else
            {
                // Emptying both boxes also makes the Apply condition false until a matching,
                // non-empty pair is typed again.
                this.PasswordBox_NewPassword.Password = this.PasswordBox_RetypePassword.Password = String.Empty;
            }
        }
        private void SetupLogic()
        {
            // Apply is enabled only while a user is loaded, no action item is running, and both
            // boxes hold the same non-empty text: "abc" and "abc" enables it, while "abc" and ""
            // or two empty boxes do not.
            var currentButton = new StateUnitIntergratedButton(this, this.Button_Apply, () =>
            this.UserResetPassword != null &&
            !this.HasActionItemsRunning &&
            this.PasswordBox_NewPassword.Password == this.PasswordBox_RetypePassword.Password &&
            !String.IsNullOrEmpty(this.PasswordBox_NewPassword.Password)
            , () =>
            {
                // The password is written onto the entity before the action runs, so the user
                // object passed to UpdateUser carries it.
                this.UserResetPassword.Password = this.PasswordBox_NewPassword.Password;
                this._presenter.UpdateUser(this.UserResetPassword).Run();
            });
            currentButton.AutoUnholdAfterClick = true;
            
            
            // Cancel is available whenever no action item is running, and it closes the view
            // without saving.
            var currentButton2 = new StateUnitIntergratedButton(this, this.Button_Cancel, () =>
            !this.HasActionItemsRunning
            , () => { this.CloseView(this, new EventArgs()); });
            currentButton2.AutoUnholdAfterClick = true;
        }
    }
}
