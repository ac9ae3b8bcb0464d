/*
 * Keeps one duplex WCF client per service address, created lazily and guarded by a recursive
 * reader-writer lock. Reading ClientServiceManager runs a login check, creates the client if there
 * is none, and rebuilds its channel if it is faulted. The client's channel-fault event clears the
 * field under the same lock, so the next access builds a new client. The callback service and the
 * InstanceContext wrapping it are created lazily under their own locks and handed to each new
 * client. CloseCurrentChannel closes and discards the client, and Loggedin only reports whether
 * one is held.
 */
using System;
using System.ServiceModel;

using ALROREX.Infrastructure.ClientServerLib;
using ALROREX.Infrastructure.Interface;
using ALROREX.Infrastructure.Interface.Log;
using System.ServiceModel.Description;
using System.ServiceModel.Channels;
using System.Threading;
using ALROREX.Infrastructure.ClientServer;



namespace ALROREX.Infrastructure.Client.Services.WCF
{
   public class ALROREX_WCF_GenericClientServiceManager<IService, CCallbackService>
      where IService : IFES_WCF_Service
      where CCallbackService : ALROREX_WCF_GenericCallbackService, new()
   {
      /// <summary>
      /// Service address handed to every duplex client this manager creates.
      /// </summary>
      protected string AbsoluteUri;
      /// <summary>
      /// Null means no client; it becomes null again after a channel fault or CloseCurrentChannel.
      /// </summary>
      protected  ALROREX_WCF_GenericDuplexServiceClient<IService> _ClientServiceManager;

      /// <summary>
      /// True just when a client object is held; the server is not contacted.
      /// </summary>
      public bool Loggedin
      {
         get { return _ClientServiceManager != null; }
      }

      public ALROREX_WCF_GenericDuplexServiceClient<IService> ClientServiceManager
      {
         get
         {
            // Can create a client or a new channel; errors from channel recovery propagate out of
            // this getter.
            EnsureClientServiceManagerWasCreatedAndConnected();
            return _ClientServiceManager;
         }
      }

      /// <summary>
      /// Recursion is allowed so the thread holding the write lock can take it again, for example
      /// from overridden hooks called while it is held.
      /// </summary>
      protected ReaderWriterLockSlim RWLock_CSManager = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
      /// <summary>
      /// The callback locks are separate and non-recursive; CallbackInstanceContext takes
      /// RWLock_CIC and then RWLock_Callback, never the same lock twice.
      /// </summary>
      private ReaderWriterLockSlim RWLock_Callback = new ReaderWriterLockSlim();
      private ReaderWriterLockSlim RWLock_CIC = new ReaderWriterLockSlim();


      public ALROREX_WCF_GenericClientServiceManager(string _AbsoluteUri)
      {
         this.AbsoluteUri = _AbsoluteUri;
      }

      

     
      
      private static string Reporter = "ALROREX_WCF_GenericClientServiceManager: ";

      #region EnsureClientServiceManagerWasCreatedAndConnected

      /// <summary>
      /// Order is login check, then create if missing, then repair if faulted, all under one write
      /// lock. Creation errors are logged and swallowed, leaving the field null, while repair
      /// errors are logged and rethrown; the outer handlers log again, so one failure can be logged
      /// up to three times.
      /// </summary>
      protected virtual void EnsureClientServiceManagerWasCreatedAndConnected()
      {
         try
         {
            using (RWLock_CSManager.WriteLock())
            {
               try
               {
                  // check if user has previously logged-in

                  EnsureUniqueLogin();

                  // then instantiate the _ClientServiceManager 

                  
                  if (_ClientServiceManager == null)
                  {
                     try
                     {
                         IC_LogCategories.WCFClient.AddLog(Reporter + "Creating ClientServiceManager", LogEntryPriority.Verbose);
                         _ClientServiceManager = CreateDuplexServiceClient();
                        // Subscribing here lets a later channel fault clear the field and force a
                        // fresh client.
                        _ClientServiceManager.OnChannelFault += new Action<IFES_WCF_GenericServiceClient<IService>>(_ClientServiceManager_OnChannelFault);
                     }
                     catch (Exception e)
                     {
                        // Swallowed, so ClientServiceManager can return null after a failed
                        // creation.
                        LogException("Module-ClientServiceManager cannot create a new ClientServiceManager", e);
                     }

                  }

                  try
                  {
                     // The null check is needed because the creation step above may have failed.
                     if (_ClientServiceManager != null &&_ClientServiceManager.Faulted)
                     {
                        // because if the ClientServiceManager was faulted, the channel also faulted and case once ClientServiceManager was faulted, it cant never be used !!
                        // so close it and rebound a new one... you reinitialize all ... procedures before ClientServiceManager_OnChannelFault
                         IC_LogCategories.WCFClient.AddLog(Reporter + "Current ClientServiceManager is Faulted ! Now executing CreateNewChannel...", LogEntryPriority.Verbose);
                        _ClientServiceManager.CreateNewChannel();
                         IC_LogCategories.WCFClient.AddLog(Reporter + "CreateNewChannel finished", LogEntryPriority.Verbose);
                     }
                  }
                  catch (Exception e)
                  {
                     LogException("FI SystemConnection cannot be established, so we cannot create Module-ClientServiceManager", e);
                     throw e;
                  }

               }
               catch (Exception e)
               {
                  LogException("Error on trying to ensure FI SystemConnection is On", e);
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

      /// <summary>
      /// Overridable factory; reading CallbackInstanceContext here also creates the callback
      /// service if it does not exist yet.
      /// </summary>
      protected virtual ALROREX_WCF_GenericDuplexServiceClient<IService> CreateDuplexServiceClient()
      {
         return new ALROREX_WCF_GenericDuplexServiceClient<IService>(CallbackInstanceContext,
                        ALROREX_WCF_Common_Client.Username, IC_ModuleController.SystemServicesController.SessionID, AbsoluteUri, ALROREX_WCF_Common_Client.ALROREX_ServerIdentity);
      }

      /// <summary>
      /// Reads the module controller's proxy and discards it; overrides can replace this check,
      /// which runs under the write lock before creation and repair.
      /// </summary>
      protected virtual void EnsureUniqueLogin()
      {
         
         var service = IC_ModuleController.Proxy;
         
      }

     

      private void LogException(string Msg, Exception e)
      {
         // Shadows the static Reporter. Example: Msg "X" and exception message "Y" give the prefix
         // followed by "X:" then a newline and "Y".
         string Reporter = string.Format("{0}{1}:\n{2}",
                              ALROREX_WCF_GenericClientServiceManager<IService, CCallbackService>.Reporter,
                              Msg,
                              e.Message);
         IC_LogCategories.WCFClient.AddLog(Reporter, LogEntryPriority.High);
         ALROREXDebugger.NoticeError(Reporter);
      }

      #endregion

      #region ClientServiceManager_OnChannelFault

      //if the ClientServiceManager was faulted, the channel also faulted and case once ClientServiceManager was faulted, it cant never be used !!
      // so close it and rebound a new one...you reinitialize all ... procedures before ClientServiceManager_OnChannelFault
      private void _ClientServiceManager_OnChannelFault(IFES_WCF_GenericServiceClient<IService> obj)
      {
          IC_LogCategories.WCFClient.AddLog(Reporter + "ClientServiceManager.ChannelFault ! Current ClientServiceManager is disposed", LogEntryPriority.Verbose);
         // Taking the same write lock keeps the clearing from interleaving with an ensure or close
         // in progress.
         using (RWLock_CSManager.WriteLock())
         {

            _ClientServiceManager = null;
         }
      }

      #endregion

      #region CallbackServices

      /// <summary>
      /// Created on first read with the parameterless constructor the type constraint requires.
      /// </summary>
      private CCallbackService _CallbackServices;

      public CCallbackService CallbackServices
      {
         get
         {
            // Only one thread can hold the upgradeable lock at a time, so two first readers cannot
            // both create an instance.
            using (RWLock_Callback.UpgradableReadLock())
            {
               if (_CallbackServices == null)
               {
                  using (RWLock_Callback.WriteLock())
                  {
                     _CallbackServices = new CCallbackService();
                  }
               }
               return _CallbackServices;
            }
         }
         set
         {
            // Assigned without taking the lock; clients already created keep the earlier callback
            // object.
            _CallbackServices = value;
         }
      }

      #endregion

      #region CallbackInstanceContext

      /// <summary>
      /// Wraps CallbackServices and is passed into every duplex client created afterwards.
      /// </summary>
      private InstanceContext _CallbackInstanceContext;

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
                     // Reading CallbackServices here takes RWLock_Callback inside RWLock_CIC and
                     // may create the callback service.
                     _CallbackInstanceContext = new InstanceContext(CallbackServices);
                  }
               }
               return _CallbackInstanceContext;
            }
         }
         set
         {
            // Replaced without the lock; only clients created after this use the new context.
            _CallbackInstanceContext = value;
         }
      }

      #endregion

      #region CloseCurrentChannel

      /// <summary>
      /// Throws a plain Exception when no client is held; otherwise it closes the channel and
      /// clears the field, so the next ClientServiceManager read creates a new client.
      /// </summary>
      public void CloseCurrentChannel()
      {
         using (RWLock_CSManager.WriteLock())
         {
             IC_LogCategories.WCFClient.AddLog(Reporter + "Executing CloseCurrentChannel", LogEntryPriority.Verbose);
            if (!Loggedin)
               throw new Exception(Reporter + "Cannot do CloseCurrentChannel since module id not Loggedin");
            _ClientServiceManager.CloseCurrentChannel();
            _ClientServiceManager = null;
         }
      }

      #endregion
   }
}
