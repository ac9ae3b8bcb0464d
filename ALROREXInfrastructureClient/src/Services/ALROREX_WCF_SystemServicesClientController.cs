/*
 * Keeps one duplex system-services client and tracks login state around it. Logged_in is worked
 * out from the holder alone: the holder exists and is not faulted. Login builds or reuses the
 * holder and asks the proxy for a session ID. It records WrongPassword and LoginException, turns
 * two known security messages into clock-time hints, and then catches every failure and returns
 * false. The callback object and its InstanceContext are created lazily and passed to the holder,
 * so server callbacks reach CallbackService.
 */
using System;
using System.Threading;
using System.ServiceModel;
using ALROREX.Infrastructure.Interface;
using ALROREX.Infrastructure.ClientServer;
using SD.LLBLGen.Pro.ORMSupportClasses;
using System.ServiceModel.Security;

namespace ALROREX.Infrastructure.Client.Services
{
    public  class ALROREX_WCF_SystemServicesClientController
    {

        #region  Callback Service
        /// <summary>
        /// This object receives the server-to-client calls through the InstanceContext built from
        /// it.
        /// </summary>
        private ALROREX_WCF_SystemCallbackServices _CallbackService;
        private InstanceContext _CallbackInstanceContext;
        private ReaderWriterLockSlim RWLock_Callback = new ReaderWriterLockSlim(); 
        private ReaderWriterLockSlim RWLock_CIC = new ReaderWriterLockSlim(); 
 
        public ALROREX_WCF_SystemCallbackServices CallbackService
        {
            get 
            {
                // The null check and the creation sit inside the same lock scope, so threads that
                // read this at the same time for the first time share one instance.
                using (var Lock = RWLock_Callback.UpgradableReadLock())
                {
                    if (_CallbackService == null)
                    {
                        using (var Lock2 = RWLock_Callback.WriteLock())
                        {
                            _CallbackService = new ALROREX_WCF_SystemCallbackServices();
                        }
                    }
                    return _CallbackService;
                }
            }
            set 
            { 
                // Setting this to null makes the next get build a fresh callback object.
                _CallbackService = value; 
            }
        }

        public InstanceContext CallbackInstanceContext
        {
            get 
            {
                using (var Lock = RWLock_CIC.UpgradableReadLock())
                {
                    if (_CallbackInstanceContext == null)
                    {
                        using (var Lock2 = RWLock_CIC.WriteLock())
                        {
                            // Reading CallbackService here nests RWLock_Callback inside
                            // RWLock_CIC, and the context wraps that lazily made callback object.
                            _CallbackInstanceContext = new InstanceContext(CallbackService);
                        }
                    }
                    return _CallbackInstanceContext;
                }
            }
            set 
            { 
                // Setting this to null makes the next get wrap the current CallbackService in a
                // new context.
                _CallbackInstanceContext = value; 
            }
        }
        #endregion

        #region Variables & Properties

        private string _SessionID = null;
        public string SessionID
        {
            get
            {
                // The session ID can be read only while the holder exists and is not faulted.
                if (Logged_out)
                    throw new Exception("Not logged in !");
                return _SessionID;
            }
        }

        public bool Logged_in
        {
            // _SessionID is not consulted, so a faulted channel counts as logged out even while a
            // session ID is still stored.
            get { return Service != null && !Service.Faulted ? true : false; }
        }

        public bool Logged_out
        {
            get { return !Logged_in; }
        }

        private int _LogginCount;
        public int LogginCount
        {
            get { return _LogginCount; }
            private set { _LogginCount = value; }
        }

        private bool _TryingProxyLogin;
        public bool TryingProxyLogin 
        {
            get { return this._TryingProxyLogin; }
            private set { this._TryingProxyLogin = value; }
        }


        Exception _LoginException = null;
        public Exception LoginException
        {
            get { return this._LoginException; }
            private set { this._LoginException = value; }
        }


        bool _WrongPassword;
        public bool WrongPassword
        {
            get { return this._WrongPassword; }
            private set { this._WrongPassword = value; }
        }

        ALROREX_WCF_GenericDuplexServiceClient<IFES_WCF_SystemServices> _Service = null;
        public ALROREX_WCF_GenericDuplexServiceClient<IFES_WCF_SystemServices> Service
        {
            get { return this._Service; }
            private set { this._Service = value; }
        }





        public IFES_WCF_SystemServices Proxy
        {
            get
            {
                if (Logged_out)
                    throw new Exception("Not logged in !");
                return Service.Proxy;
            }  
        }
        #endregion

        private void CreateServiceHolder()
        {
            // The shared InstanceContext is passed in here, which lets the server's duplex
            // callbacks reach CallbackService. The address comes from WCFLoginURI.
            Service = new ALROREX_WCF_GenericDuplexServiceClient<IFES_WCF_SystemServices>(CallbackInstanceContext, ALROREX_WCF_Common_Client.WCFLoginURI.AbsoluteUri);
        }


        public bool Login()
        {
            // This is captured before the try, so the outer catch can tell whether an active login
            // must be left untouched.
            bool _bool_AlreadyLoggedIn = Logged_in;
            try
            {
                // This throw goes to the outer catch, which returns false but keeps the existing
                // session, because _bool_AlreadyLoggedIn is true.
                if (Logged_in) throw new Exception("Already logged in !");

                //Recreate service
                if ((Service != null) && (WrongPassword == false))
                {
                    // A non-null Service that reaches this point is faulted, since a healthy one
                    // would have made Logged_in true above. It gets a new channel instead of a new
                    // holder.
                    if (Service.Faulted)
                    {
                        Service.CreateNewChannel();
                    }
                }
                else
                {
                    // A new holder is built when none exists, or when the last attempt was marked
                    // as a wrong password.
                    CreateServiceHolder();
                }

                // Both flags are cleared here, so after this call they describe only this attempt.
                WrongPassword = false;
                LoginException = null;

                try
                {
                    // TryingProxyLogin is true only during the server call. On failure the outer
                    // catch resets it.
                    TryingProxyLogin = true;
                    // The proxy is cast to IFES_WCF_Service to reach Login, and the string it
                    // returns becomes SessionID.
                    this._SessionID = ((IFES_WCF_Service)Service.Proxy).Login();
                    TryingProxyLogin = false;
                }
                catch (Exception _obj_Exception)
                {
                    // A non-null LoginException tells the outer catch that the failure came from
                    // the server call, not from building the channel.
                    this.LoginException = _obj_Exception;

                    if (_obj_Exception is FaultException)
                    {
                        FaultException _obj_FaultException = (FaultException)_obj_Exception;
                        // The message is matched by exact text. The new fault keeps the original
                        // Code and Action but carries a clock-time hint, and WrongPassword stays
                        // false on this path.
                        if (_obj_FaultException.Message ==
                            "The request for security token has invalid or malformed elements.")
                        {
                            throw new FaultException(
                                    "Error logging into ALROREX Server, please check if your client system time was incorrectly set" +
                                    "\r\n(Client System time is sooner than Server system time by more than 9 hours)" +
                                    "\r\n\r\nError code: " + _obj_FaultException.Message,
                                    _obj_FaultException.Code, _obj_FaultException.Action);
                        }
                        // Every other fault is treated as a wrong password.
                        WrongPassword = true;
                        throw _obj_Exception;
                    }
                    else
                        if (_obj_Exception is MessageSecurityException)
                        {
                            // This matches the outer and inner messages exactly, so it reads
                            // InnerException as well.
                            if (_obj_Exception.Message ==
                                "An unsecured or incorrectly secured fault was received from the other party. See the inner FaultException for the fault code and detail." &&
                                _obj_Exception.InnerException.Message ==
                                "An error occurred when verifying security for the message.")
                            {
                                // The hint is placed as the inner exception because the outer
                                // catch shows the inner message whenever one exists.
                                throw new MessageSecurityException(_obj_Exception.Message,
                                    new Exception(
                                    "Error logging into ALROREX Server, please check if your client system time was incorrectly set" +
                                    "\r\n(Client System time is later than Server system time by more than 23 days)"+
                                    "\r\n\r\nError code: " + _obj_Exception.InnerException.Message,
                                    _obj_Exception.InnerException.InnerException)
                                    );
                            }

                            WrongPassword = true;
                            throw _obj_Exception;
                        }
                        else
                        {
                            WrongPassword = true;
                            throw _obj_Exception;
                        }
                }
               
                LogginCount += 1;
                return true;
            }
            catch (Exception _obj_Exception)
            {
                // For example, in the clock-skew MessageSecurityException case the inner message
                // is the hint text, and that is what gets shown.
                if (LoginException != null)
                {
                    string errMsg = _obj_Exception.Message;
                    if (_obj_Exception.InnerException != null)
                        errMsg = _obj_Exception.InnerException.Message;
                    ALROREXDebugger.Show(errMsg);
                }
                else
                    ALROREXDebugger.Show("Exception when Login-CreateChannel :" + _obj_Exception.Message);
                // All failures end here; unless a login was already active, the session and holder
                // are cleared so Logged_in reads false.
                TryingProxyLogin = false;
                // When no login was active before, every failure clears the holder, so the next
                // Login builds a fresh one.
                if (!_bool_AlreadyLoggedIn)
                {
                    this._SessionID = null;
                    this.Service = null;
                }
                return false;
            }
        }

        /// <summary>
        /// Throws when not logged in. Otherwise it returns true only when the server answers 1.
        /// </summary>
        public bool Logout()
        {            
            if (Logged_out)
                throw new Exception("Not logged in !");

              try
              {
                  // Any result other than 1 leaves the session and holder in place, so Logged_in
                  // stays true.
                  int _int_Result = ((IFES_WCF_Service)Service.Proxy).Logout();
                  if (_int_Result == 1)
                  {
                      this._SessionID = null;
                      this.Service = null;
                          return true;
                  }
                  return false;
              }
              catch (Exception _obj_Exception)
              {
                  // The exception is shown rather than rethrown, and the state is left unchanged.
                  ALROREXDebugger.Show("Exception when trying to logout:" +_obj_Exception.Message);
              }
              return false;
        }
    }
}
