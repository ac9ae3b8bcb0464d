using System;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Practices.CompositeUI.SmartParts;
using ALROREX.Infrastructure.Interface;
using Microsoft.Practices.ObjectBuilder;
using ALROREX.Infrastructure.Module.Utilities.Validation;
using ALROREX.Infrastructure.Library.Services;
using ALROREX.Infrastructure.Module;

namespace ALROREX.Infrastructure.Client
{
    /// <summary>
    /// Login screen UserControl
    /// </summary>
    /// <class>Login</class>
    [SmartPart]
    public partial class Login : ALROREX_UserControl
    {
        private LoginPresenter _presenter;
        /// <summary>
        /// Acquire presenter. This is a Property that can be used by the CAB container when constructing this View/Controller
        /// </summary>
        /// <property>_presenter</property>
        [CreateNew]
        public LoginPresenter Presenter
        {
            set { _presenter = value; _presenter.View = this; }
        }


        private BooleanStateUnit StateUnit_ServerConfig;
        private StateUnitInvoker<bool> StateUnitInvoker_ServerConfig;
        private StateUnitVisibilityLink StateUnitVisibilityLink_ServerConfig;


        /// <summary>
        /// Constructor for Login.
        /// </summary>
        /// <constructor>Login</constructor>
        public Login()
        {
            // Assigned before InitializeComponent so the delegate is already set if anything reads
            // it while the XAML loads.
            LoginUsingIdentityInGlobalConfig = _LoginUsingIdentityInGlobalConfig;

            InitializeComponent();

            // The callback flips the invoker's target state, so each press of Button_ServerConfig
            // toggles the panel between open and closed.
            StateUnit_ServerConfig = new BooleanStateUnit(this,
                false,
                (a, b) => { return true; },
                (c) => { StateUnitInvoker_ServerConfig.TargetState = !StateUnitInvoker_ServerConfig.TargetState; }
                );

            // This must come before the visibility link because the state unit's callback reads
            // StateUnitInvoker_ServerConfig.
            StateUnitInvoker_ServerConfig = new StateUnitInvoker<bool>(this,
                StateUnit_ServerConfig,
                true, true, Visibility.Visible, Button_ServerConfig);
            StateUnitInvoker_ServerConfig.AllowFinishState = false;

            // Binds the server configuration panel's visibility to the toggle state, and the state
            // starts false.
            StateUnitVisibilityLink_ServerConfig = new StateUnitVisibilityLink(StateUnit_ServerConfig, UILocker_ServerConfiguration, true);


            TextBox_User.Text = ALROREX_WCF_Common_Client.Username;
            ModuleConfig _ModuleConfig = ConfigurationBlockService.GetSection<ModuleConfig>("ModuleConfig");
            // The stored password is filled in only when ModuleConfig exists and
            // DevelopmentSupport is not None; otherwise the box starts empty.
            PasswordBox_Password.Password = (_ModuleConfig != null && _ModuleConfig.DevelopmentSupport != DevelopmentSupport.None) ? 
                ALROREX_WCF_Common_Client.Password : string.Empty;


            // Only the identity is prefilled; the address and port boxes start empty, so Save
            // sends whatever the user types.
            TextBox_ServerIdentity.Text = ALROREX_WCF_Common_Client.ALROREX_ServerIdentity;

            TextBox_User.Focus();
        }

        Validator _validator;
        /// <summary>
        /// Validator for this control, created on first use
        /// </summary>
        /// <property>validator</property>
        Validator validator { get { if (_validator == null) _validator = new Validator(this); return (_validator); } }

        private void SetupValidation()
        {
        }


        public Action LoginUsingIdentityInGlobalConfig;


        /// <summary>
        /// Closes this control by calling the parent class's SCF_CloseView
        /// </summary>
        /// <method>SCF_CloseView</method>
        protected override bool SCF_CloseView(ActionItemCell Caller)
        {
            return(base.SCF_CloseView(Caller));
        }


        /// <summary>
        /// Override for OnLoaded for the Login Control
        /// </summary>
        /// <method>OnLoaded</method>
        public override void OnLoaded(object sender, System.Windows.RoutedEventArgs e)
        {
        }

        
        /// <summary>
        /// Hide the error message if text of User-ID text has been changed
        /// </summary>
        /// <method>TextBox_User_TextChanged</method>>
        private void TextBox_User_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            HideErrorMessage();
        }

        
        /// <summary>
        /// Hide the error message if the password has been changed
        /// </summary>
        /// <method>PasswordBox_Password_PasswordChanged</method>
        private void PasswordBox_Password_PasswordChanged(object sender, System.Windows.RoutedEventArgs e)
        {
            HideErrorMessage();
        }

        /// <summary>
        /// Method to hide the error message
        /// </summary>
        /// <method>HideErrorMessage</method>
        private void HideErrorMessage()
        {
            // Both change handlers can fire during InitializeComponent and the constructor's
            // prefill, so the label is only touched once the control is initialized.
            if (this.IsInitialized) this.Label_InvalidLogin.Visibility = System.Windows.Visibility.Collapsed;
        }

        private void Button_ConfigSave_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            _presenter.SetClientConfigurationInfo(TextBox_IPAddress.Text, TextBox_ServerIdentity.Text, TextBox_Port.Text);
        }

        private void _LoginUsingIdentityInGlobalConfig()
        {
            // The view closes only if this login attempt succeeded; on failure the login screen
            // stays open.
            IC_ModuleController.LoginUsingIdentityInGlobalConfig();

            if (IC_ModuleController.IsLoggedIn) CloseView(_presenter, null);
        }
    }
}
