/*
 * Manages a lazily created duplex WCF client that connects anonymously to a fixed URI, plus the
 * callback object and InstanceContext it needs. Reading ClientServiceManager creates the client
 * under a write lock when none exists, or renews a faulted channel. A channel-fault event clears
 * the field, so the next read starts over. FI_AnonymousClientServiceManager exposes one shared
 * manager for the anonymous service, with AnonymousCallbackServices as its callback type.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.Threading;

using ALROREX.Infrastructure.Client.Services;
using Microsoft.Practices.CompositeUI;
using ALROREX.Infrastructure.ClientServerLib.ACL2;
using ALROREX.Infrastructure.Interface.Log;
using ALROREX.Infrastructure.ClientServerLib;
using ALROREX.Infrastructure.Client.ACL2;
using ALROREX.Infrastructure.Interface;

namespace ALROREX.Infrastructure.Client
{
    /// <summary>
    /// Generic Anonymous Client Service Manager
    /// All Client services must inherit this manager
    /// </summary>
    public class ALROREX_WCF_GenericAnonymousClientServiceManager<IService,CCallbackService>
        where CCallbackService : new()
    {
        static string Reporter = "ALROREX_WCF_GenericAnonymousClientServiceManager: ";
        protected string AbsoluteUri;

        public ALROREX_WCF_GenericAnonymousClientServiceManager(string _AbsoluteUri)
        {
            AbsoluteUri = _AbsoluteUri;
        }

        protected ALROREX_WCF_GenericDuplexServiceClient<IService> _ClientServiceManager = null;

        /// <summary>
        /// True only while a client object exists; the field is cleared on channel fault and by
        /// CloseCurrentChannel.
        /// </summary>
        public bool Loggedin
        {
            get
            {
                return _ClientServiceManager != null;
            }
        }
        #region ClientServiceManager

        /// <summary>
        /// The recursion policy lets a thread that already holds this write lock take it again, for
        /// example when the fault handler, which also takes it, runs on the thread that is creating
        /// or renewing the channel.
        /// </summary>
        protected ReaderWriterLockSlim RWLock_CSManager = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
        public ALROREX_WCF_GenericDuplexServiceClient<IService> ClientServiceManager
        {
            get
            {
                EnsureAnonymousClientServiceManagerWasCreatedAndConnected();
                return _ClientServiceManager;
            }
        }
        public void EnsureAnonymousClientServiceManagerWasCreatedAndConnected()
        {
            try
            {

                // Creation and fault recovery both run under this lock, so concurrent callers
                // cannot build two clients or renew one channel twice.
                using (RWLock_CSManager.WriteLock())
                {
                    if (_ClientServiceManager == null)
                    {
                        try
                        {
                            IC_LogCategories.WCFClient.AddLog(Reporter + "Creating FI_AnonymousClientServiceManager");
                            // Reading CallbackInstanceContext here makes the callback object and
                            // its context exist first; the user name is "anonymous" and the
                            // identity is the current server identity.
                            _ClientServiceManager = new ALROREX_WCF_GenericDuplexServiceClient<IService>(CallbackInstanceContext,"anonymous","",AbsoluteUri,
                                ALROREX_WCF_Common_Client.ALROREX_ServerIdentity);
                            // The handler sets the field back to null, so the next call to this
                            // method builds a fresh client.
                            _ClientServiceManager.OnChannelFault += _ClientServiceManager_OnChannelFault;
                        }
                        catch (Exception e)
                        {
                            // A creation failure is only logged and reported, so the method
                            // returns normally and ClientServiceManager yields null.
                            LogException("FI_AnonymousClientServiceManager cannot create a new ClientServiceManager", e);
                        }
                    }

                    try
                    {

                        // An existing client with a faulted channel gets a new channel in place; a
                        // failure here is logged and rethrown to the caller.
                        if (_ClientServiceManager != null && _ClientServiceManager.Faulted)
                        {
                            IC_LogCategories.WCFClient.AddLog(Reporter + "Current FI_AnonymousClientServiceManager is Faulted ! Now executing CreateNewChannel...");
                            _ClientServiceManager.CreateNewChannel();
                            IC_LogCategories.WCFClient.AddLog(Reporter + "CreateNewChannel finished");
                        }
                    }
                    catch (Exception e)
                    {
                        LogException("FI SystemConnection cannot be established, so we cannot create Module-ClientServiceManager", e);
                        throw e;
                    }
                }
            }
            catch (Exception e)
            {
                LogException("Module-ClientServiceManager ERROR, likely a deadlock...", e);
                throw e;
            }


        }

        private void LogException(string Msg, Exception e)
        {

            var msg = Reporter + Msg + ":\n" + e.Message;
            IC_LogCategories.WCFClient.AddLog(msg, ALROREX.Infrastructure.Interface.Log.LogEntryPriority.Error);
            msg.NoticeError();
        }

        private void _ClientServiceManager_OnChannelFault(IFES_WCF_GenericServiceClient<IService> obj)
        {
            IC_LogCategories.WCFClient.AddLog(Reporter + "ClientServiceManager.ChannelFault ! Current ClientServiceManager is disposed");

            using (RWLock_CSManager.WriteLock())
            {
                _ClientServiceManager = null;
            }

        }
        #endregion

        #region Callback
        private ReaderWriterLockSlim RWLock_Callback = new ReaderWriterLockSlim();
        CCallbackService _CallbackServices;
        public CCallbackService CallbackServices {
            get {
                // Only one thread can hold the upgradable lock at a time, and it is raised to a
                // write lock just for the creation.
                using (RWLock_Callback.UpgradableReadLock())
                {
                    if (_CallbackServices == null)
                    {
                        using (RWLock_Callback.WriteLock())
                        {
                            // For a reference type default is null, so a new instance is created.
                            _CallbackServices = default(CCallbackService) != null
                           ? default(CCallbackService)
                           : new CCallbackService();
                        }
                    }
                    return _CallbackServices;
                }
            }
            set { _CallbackServices = value; }
        }
        #endregion

        #region ClientInstanceContext
        private ReaderWriterLockSlim RWLock_CIC = new ReaderWriterLockSlim();
        InstanceContext _CallbackInstanceContext = null;
        public InstanceContext CallbackInstanceContext
        {
            get
            {
                using (RWLock_CIC.UpgradableReadLock())
                {
                    if (_CallbackInstanceContext == null)
                    {
                        using (RWLock_CIC.WriteLock())
                        {
                            // Wraps the object from CallbackServices, which creates that object
                            // first if needed.
                            _CallbackInstanceContext = new InstanceContext(CallbackServices);
                        }
                    }
                    return _CallbackInstanceContext;
                }
            }
            set
            {
                _CallbackInstanceContext = value;
            }
        }
        #endregion

        /// <summary>
        /// Requires a live client and throws otherwise; after closing, the field is cleared so the
        /// next ClientServiceManager read creates a new client.
        /// </summary>
        public void CloseCurrentChannel()
        {
            using (RWLock_CSManager.WriteLock())
            {
                IC_LogCategories.WCFClient.AddLog(Reporter + "Executing CloseCurrentChannel");

                if (Loggedin == false)
                    throw new Exception(Reporter + "Cannot do CloseCurrentChannel since module id not Loggedin");

                _ClientServiceManager.CloseCurrentChannel();
                _ClientServiceManager = null;
            }
        }

    }
    public class FI_AnonymousClientServiceManager
    {
        /// <summary>
        /// Created once during type initialization, reading the anonymous URI from the WCF settings
        /// at that moment.
        /// </summary>
        public static ALROREX_WCF_GenericAnonymousClientServiceManager<IAnonymousServices,AnonymousCallbackServices>
            Service = new ALROREX_WCF_GenericAnonymousClientServiceManager<IAnonymousServices, AnonymousCallbackServices>
                (ALROREX_WCF_Common_Client.WCFAnonymousURI.AbsoluteUri);

        /// <summary>
        /// Each read goes through ClientServiceManager, so the connection is created or repaired
        /// before the proxy is returned.
        /// </summary>
        public static IAnonymousServices Proxy {
            get { return Service.ClientServiceManager.Proxy; } 
        }

        public static AnonymousCallbackServices CallbackInstance {
            get {
                return Service.CallbackServices;
            }
        }
    }

    /// <summary>
    /// Callback calls may run concurrently and are not marshalled to a synchronization context such
    /// as the UI thread.
    /// </summary>
    [CallbackBehavior(ConcurrencyMode = ConcurrencyMode.Multiple, UseSynchronizationContext = false)]
    public class AnonymousCallbackServices : IAnonymousCallbackServices
    {
        public void Message(string Msg)
        {
            throw new NotImplementedException();
        }
    }
}
