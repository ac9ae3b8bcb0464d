/*
 * Drives the login view. On load it fills empty server fields from the current connection settings
 * and attaches a boolean state unit to the Login button. Moving that unit to true copies the typed
 * server identity, port, host, user name and password into the static WCF settings before asking
 * the view to log in with them. Errors go to the view's label or a message box.
 * SetClientConfigurationInfo separately stores server address, identity and port in the
 * ClientConfig section.
 */
using System;
using System.Linq;

using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.EventBroker;
using Microsoft.Practices.CompositeUI.Services;
using ALROREX.Infrastructure.Library.Services;
using Microsoft.Practices.CompositeUI.SmartParts;
using System.Reflection;
using System.Windows.Controls;
using ALROREX.Infrastructure.Client.Utilities.Constants;
using ALROREX.Infrastructure.Client.Services;
using ALROREX.Infrastructure.Interface;
using System.ServiceModel.Security;
using System.ServiceModel;
using System.ServiceModel.Security.Tokens;
using ALROREX.Infrastructure.Client.ACL2;
using System.Windows;

using ALROREX.Infrastructure.ClientServerLib.ACL2.ServiceEntities;
using ALROREX.Infrastructure.Interface.Log;

namespace ALROREX.Infrastructure.Client
{
    public class LoginPresenter : Presenter<Login>
    {

        #region Work flow control
        public override void OnViewShowup()
        {
            base.OnViewShowup();
        }

        public override void OnViewLoaded()
        {


            LoadDataToServerConfigBox();

    

            // The first delegate decides whether a change is allowed: going to false is always
            // allowed, going to true only when both user name and password are non-empty. The
            // second delegate runs the login attempt when the state is true.
            BooleanStateUnit tryLogin = new BooleanStateUnit(this, false, 
                delegate(StateUnit<bool> Sender, bool DestineState) { 
                                  //Determine if can Login
                    if (DestineState == false)
                        return true;

                    if (View.TextBox_User.Text != "" && View.PasswordBox_Password.Password != "")
                        return true;

                    return false;
            },
            delegate(StateUnit<bool> Sender) {
                if (Sender.State)
                {
                    try
                    {

                        ALROREX_WCF_Common_Client.ALROREX_ServerIdentity = View.TextBox_ServerIdentity.Text;
                        long _Port;
                        // The port must parse as a whole number and pass the range check before
                        // WCFPort is changed; otherwise the exception reaches the outer handler
                        // and a message box.
                        bool bPortOK = long.TryParse(View.TextBox_Port.Text, out _Port);
                        bPortOK = bPortOK && _Port > 1 && _Port < 65535;

                        if (!bPortOK)
                            throw new Exception("Error: Port must be a number from 1 to 65535 !");

                        ALROREX.Infrastructure.ClientServer.ALROREX_WCF_Common.WCFPort = (int)_Port;

                        ALROREX_WCF_Common_Client.WCFHost = View.TextBox_IPAddress.Text;

                        ALROREX_WCF_Common_Client.Username = View.TextBox_User.Text;
                        ALROREX_WCF_Common_Client.Password = View.PasswordBox_Password.Password;
                        // A failure of the login call itself is shown in the invalid-login label
                        // instead of a message box; for a MessageSecurityException the inner
                        // exception's message is shown.
                        try
                        {
                            View.LoginUsingIdentityInGlobalConfig();

                        }
                        catch (Exception e)
                        {
                            string msg = null;
                            if (e is MessageSecurityException)
                                msg = ((MessageSecurityException)e).InnerException.Message;
                            else
                                msg = e.Message;

                            View.Label_InvalidLogin.Text = msg;
                            View.Label_InvalidLogin.Visibility = System.Windows.Visibility.Visible;
                        }
                        
                    }
                    
                    catch (Exception e)
                    {
                        MessageBox.Show(e.Message);
                    }
                    finally
                    {
                        // False is queued on every path, success or failure, so the unit goes back
                        // to its resting state after each attempt.
                        Sender.AddStateQueue(false);
                    }
                }
            } );
            

            // Links the Login button to tryLogin with target state true; the local is not read
            // again.
            StateUnitInvoker<bool> siTryLogin = new ALROREX.Infrastructure.Interface.StateUnitInvoker<bool>
                (main: View, _StateUnit: tryLogin, bDefinedState: true, State: true, VisibleFlags: Visibility.Visible, 
                  Controls: new FrameworkElement[] { View.Button_Login });

           

           
        }


        public override bool OnCloseView(ActionItemCell Caller)
        {
            return base.OnCloseView(Caller);
        }
        #endregion


        /// <summary>
        /// Builds a new ClientConfig by copying, through reflection, each property named in the
        /// stored section, then overrides address, port and identity and saves it under the same
        /// name. Any exception, including a bad port, is shown in a message box and nothing is
        /// saved.
        /// </summary>
        public void SetClientConfigurationInfo(string _ServerAddress, string _ServerIdentity, string _ServerPort)
        {
            try
            {
                ClientConfig section = ConfigurationBlockService.GetSection<ClientConfig>("ClientConfig");
                ClientConfig cConfigInfo = new ClientConfig();

                foreach (string key in section.ElementInformation.Properties.Keys)
                {
                    PropertyInfo prop = cConfigInfo.GetType().GetProperty(key);
                    prop.SetValue(cConfigInfo, prop.GetValue(section, null), null);
                }
                cConfigInfo.Address = _ServerAddress;

                long _Port;
                // The bounds are inclusive: "1" and "65535" are accepted, while "0", "70000" or
                // "abc" throw before SaveSection runs.
                bool bPortOK = long.TryParse(_ServerPort, out _Port);
                if (!bPortOK || _Port<1 || _Port>65535)
                    throw new Exception("Error: Port must be a number from 1 to 65535 !");

                cConfigInfo.Port = _Port;
                cConfigInfo.ServerIdentity = _ServerIdentity;

                ConfigurationBlockService.SaveSection<ClientConfig>(cConfigInfo, "ClientConfig");
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }

        }

        /// <summary>
        /// Only empty boxes are filled, so values the user has already typed are kept; the port box
        /// gets the current WCFPort as text.
        /// </summary>
        public void LoadDataToServerConfigBox()
        {
            if (View.TextBox_IPAddress.Text == "")
                View.TextBox_IPAddress.Text = ALROREX_WCF_Common_Client.WCFHost;

            if (View.TextBox_ServerIdentity.Text == "")
                View.TextBox_ServerIdentity.Text = ALROREX_WCF_Common_Client.ALROREX_ServerIdentity;

            if (View.TextBox_Port.Text == "")
                View.TextBox_Port.Text = ALROREX.Infrastructure.ClientServer.ALROREX_WCF_Common.WCFPort.ToString();
        }
    }
}
