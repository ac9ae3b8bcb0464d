/*
 * Drives client login and logout as a set of cells, with one handler attached to every cell.
 * GenericCanEnterState gates requests on the current status: login-type cells need LoggedOut, and
 * Logout needs LoggedIn. GenericStateChanged runs the work for whichever cell became active and
 * then activates the matching outcome cell, so a request cell leads to LoggedIn, LoginFailed,
 * LoggedOut or LogoutFailed. Entering a status cell broadcasts a global event topic through the
 * module controller's work item. Synchronizers and a constraint set up in the constructor tie the
 * status and failure cells together.
 */
using ALROREX.Infrastructure.ClientServer;
using ALROREX.Infrastructure.Interface;
using ALROREX.Infrastructure.Interface.Log;
using ALROREX.Infrastructure.Interface.LogicalState;
using ALROREX.Infrastructure.Library.Services;
using System;

namespace ALROREX.Infrastructure.Client.Services.WCF
{
    public class PolarUnit_ClientSystemService : Multipolar<ClientSystemService_Cells_Holder, IClientSystemService_CellList>
    {
        #region Definitions and Initializations



        /// <summary>
        /// Prefix added to every log block and entry written by this class, so its lines can be
        /// told apart in the shared WCFClient category.
        /// </summary>
        string Reporter = "PolarUnit_ClientSystemService: ";

        /// <summary>
        /// Set back to AutoReconnectOnFaultTry each time LoggedIn is entered.
        /// </summary>
        int Internal_AutoReconnectOnFaultCount;

        public int AutoReconnectOnFaultTry = 1;

        public override ClientSystemService_Cells_Holder Cells_Holder { get { return _Cells_Holder; } }
        public override void SetChildrenNames()
        {

        }

        public PolarUnit_ClientSystemService(object Owner) : base(Owner)
        {



            #region Create Cells
            // The holder must exist before the handler loop below, because CellsList and Cells are
            // read from it.
            _Cells_Holder = new ClientSystemService_Cells_Holder(this);


            #endregion

            #region Action Items
            // A single handler instance serves every cell, so both callbacks dispatch on which
            // cell they receive rather than being bound per cell.
            var Handler = new CellHandlerBlockSlim(this, GenericCanEnterState, GenericStateChanged, null, null, false, true);
            foreach (ICell C in this.CellsList) C.AddHandler(Handler);
            #endregion
            #region Cell Relationships
            // LoggedIn and LoggedOut are linked in Revert mode with AutoReverse. ChannelFaulted
            // and LoginFailed are synchronized with LoggedIn off and LoggedOut on. Login is
            // constrained against ChannelFaulted.
            new CellSynchronizer(this, Cells.LoggedIn, false, Cells.LoggedOut, true, CellSyncMode.Revert, false).AutoReverse = true;
            new CellSynchronizer(this, Cells.ChannelFaulted, true, Cells.LoggedIn, false, CellSyncMode.Synchronized);
            new CellSynchronizer(this, Cells.LoginFailed, true, Cells.LoggedOut, true, CellSyncMode.Synchronized);
            new CellConstraint(this,Cells.Login, true, Cells.ChannelFaulted,false);
            #endregion








        }
        #endregion

        /// <summary>
        /// Returns whether a cell may be activated, using only which status cell is currently
        /// active; the requested State is not consulted.
        /// </summary>
        protected virtual bool GenericCanEnterState(ICell CellToActive, bool State,CellPath SenderLog)
        {
            // Status cells are always accepted so that outcome branches in GenericStateChanged can
            // always record a result.
            if (CellToActive == Cells.LoggedIn) return true;
            else if (CellToActive == Cells.LoggedOut) return true;
            else if (CellToActive == Cells.Login)
            {
                // Login, ReLogin and LoginUsingGlobalConfig are refused unless LoggedOut is
                // active, so a second login cannot start over an existing session. Any cell not
                // listed here falls through to true.
                if (!Cells.LoggedOut.IsActive) return false;
            }
            else if (CellToActive == Cells.Logout)
            {
                // Logout is refused unless LoggedIn is active.
                if (!Cells.LoggedIn.IsActive) return false;
            }
            else if (CellToActive == Cells.ReLogin)
            {
                if (!Cells.LoggedOut.IsActive) return false;
            }
            else if (CellToActive == Cells.LoginUsingGlobalConfig)
            {
                if (!Cells.LoggedOut.IsActive) return false;
            }

            return true;
        }
        /// <summary>
        /// Runs the action for the cell that just became active. SenderLog.RecordPath wraps each
        /// follow-up activation, so the chain of cells that led to an outcome is recorded.
        /// </summary>
        protected virtual PostStateChanged GenericStateChanged(ICell ActivedCell, CellPath SenderLog)
        {
            #region Login Action
            // LoginAuto's boolean result selects the outcome: true activates LoggedIn and false
            // activates LoginFailed.
            if (ActivedCell == Cells.Login)
            {
                using (IC_LogCategories.WCFClient.AddLogBlock(Reporter + "Executing Action_Login", LogEntryPriority.MediumHigh))
                {
                    if (IC_ModuleController.LoginAuto())
                    {
                        using (SenderLog.RecordPath(Cells.Login, "LoginAuto success"))
                        {
                            Cells.LoggedIn.Active(SenderLog);
                        }
                    }
                    else
                    {
                        using (SenderLog.RecordPath(Cells.Login, "LoginAuto failed"))
                        {
                            Cells.LoginFailed.Active(SenderLog);
                        }
                    }
                }
            }
            #endregion

            #region LoginUsingConfiguration
            else if (ActivedCell == Cells.LoginUsingGlobalConfig)
            {
                using (IC_LogCategories.WCFClient.AddLogBlock(Reporter + "Executing Action_LoginUsingGlobalConfig", LogEntryPriority.MediumHigh))
                {
                    if (IC_ModuleController.LoginUsingIdentityInGlobalConfig())
                    {
                        IC_LogCategories.WCFClient.AddLog(Reporter + "Action_LoginUsingGlobalConfig success, going to Status_Loggedin", LogEntryPriority.High);
                        using (SenderLog.RecordPath(Cells.LoginUsingGlobalConfig, "LoginUsingIdentityInGlobalConfig success"))
                        {
                            Cells.LoggedIn.Active(SenderLog);
                        }
                    }
                    else
                    {
                        IC_LogCategories.WCFClient.AddLog(Reporter + "Action_LoginUsingGlobalConfig failed, going to Event_LoginFailed", LogEntryPriority.High);
                        using (SenderLog.RecordPath(Cells.LoginUsingGlobalConfig, "LoginUsingIdentityInGlobalConfig failed"))
                        {
                            Cells.LoginFailed.Active(SenderLog);
                        }
                    }
                }
            }
            #endregion

            #region ReLogin
            else if (ActivedCell == Cells.ReLogin)
            {
                using (IC_LogCategories.WCFClient.AddLogBlock(Reporter + "Executing AutoAction_ReLogin", LogEntryPriority.MediumHigh))
                {
                    // Makes at most two attempts (i = 1 and i = 2) and stops early once LoggedIn
                    // is on. Example: the first attempt fails, so i becomes 2 and a second attempt
                    // runs; whatever its result, i becomes 3 and the loop ends. An attempt ends
                    // the loop early only if LoggedIn has become active by the time the condition
                    // is checked again.
                    for (int i = 1; ((i < 3) && (!Cells.LoggedIn.State)); i++)
                    {
                        using (SenderLog.RecordPath(Cells.ReLogin, "ReLogin"))
                        {
                            Cells.LoginUsingGlobalConfig.Active(SenderLog);
                        }
                    }
                }
            }
            #endregion

            #region LoggedIn
            else if (ActivedCell == Cells.LoggedIn)
            {
                using (IC_LogCategories.WCFClient.AddLogBlock(Reporter + "Entering Status Loggedin", LogEntryPriority.MediumHigh))
                {
                    // Entering LoggedIn resets the counter to the configured number of tries.
                    Internal_AutoReconnectOnFaultCount = AutoReconnectOnFaultTry;

                    try
                    {
                        IC_LogCategories.WCFClient.AddLog(Reporter + "Broadcasting ALROREX_Loggedin_event", LogEntryPriority.High);
                        // Broadcast errors are logged and reported but not rethrown, so the
                        // LoggedIn state stands even if a subscriber throws.
                        IC_ModuleController.Instance.WorkItem.EventTopics["ALROREX Logged-in event"].Fire(IC_ModuleController.Instance,
                               EventArgs.Empty, null, Microsoft.Practices.CompositeUI.EventBroker.PublicationScope.Global);
                    }
                    catch (Exception err)
                    {
                        string ErrMessage = "Exception when broadcasting loggedin event:" + err.Message + ".\n";
                        IC_LogCategories.WCFClient.AddLog(ErrMessage, LogEntryPriority.Highest);
                        ALROREXDebugger.NoticeError(ErrMessage);
                    }
                }
            }
            #endregion

            #region LoginFailed
            else if (ActivedCell == Cells.LoginFailed)
            {
            }
            #endregion

            #region Logout
            else if (ActivedCell == Cells.Logout)
            {
                using (IC_LogCategories.WCFClient.AddLogBlock(Reporter + "Executing Logout", LogEntryPriority.MediumHigh))
                {
                    try
                    {
                        // The prepare-to-logout broadcast has its own try so a failing subscriber
                        // only logs an error, and the server logout below still runs.
                        try
                        {
                            IC_LogCategories.WCFClient.AddLog("Broadcasting ALROREX_Prepare_to_Logout_event", LogEntryPriority.High);
                            IC_ModuleController.Instance.WorkItem.EventTopics["ALROREX Prepare to Logout event"].Fire(IC_ModuleController.Instance,
                                                                                                     EventArgs.Empty, null, Microsoft.Practices.CompositeUI.EventBroker.PublicationScope.Global);
                        }
                        catch (Exception err)
                        {
                            string ErrMessage = "Exception when asking modules preparing for logout\n:" + err.Message + ".\n Continuing to logout...";
                            IC_LogCategories.WCFClient.AddLog(ErrMessage, LogEntryPriority.High);
                            ALROREXDebugger.NoticeError(ErrMessage);
                        }
                        IC_LogCategories.WCFClient.AddLog(Reporter + "Calling Logout function", LogEntryPriority.High);
                        // An exception here skips LoggedOut and goes to the outer catch, which
                        // records the failure instead.
                        IC_ModuleController.SystemServicesController.Logout();
                        using (SenderLog.RecordPath(Cells.Logout, "Logout success"))
                        {
                            Cells.LoggedOut.Active(SenderLog);
                        }
                    }
                    catch (Exception LogoutErr)
                    {
                        // The exception is stored on LogoutFailed before activation, because the
                        // LogoutFailed branch reads it back with GetStateData and casts it to
                        // Exception.
                        Cells.LogoutFailed.SetStateData(true, LogoutErr);
                        using (SenderLog.RecordPath(Cells.Logout, "Logout failed"))
                        {
                            Cells.LogoutFailed.Active(SenderLog);
                        }
                    }
                }
            }
            #endregion

            #region LoggedOut
            else if (ActivedCell == Cells.LoggedOut)
            {
                using (IC_LogCategories.WCFClient.AddLogBlock(Reporter + "Entering status Logged out", LogEntryPriority.MediumHigh))
                {
                    try
                    {
                        IC_LogCategories.WCFClient.AddLog("Broadcasting ALROREX_Loggedout_event", LogEntryPriority.High);
                        IC_ModuleController.Instance.WorkItem.EventTopics["ALROREX Logged-out event"].Fire(IC_ModuleController.Instance, EventArgs.Empty, null, Microsoft.Practices.CompositeUI.EventBroker.PublicationScope.Global);

                        var InCfg = ConfigurationBlockService.GetSection<ClientConfig>("ClientConfig");
                        // Keeps the stored password only when both username and password equal the
                        // configured defaults. Otherwise the password is cleared, so the next
                        // login needs it again. Example: the signed-in username differs from
                        // DefaultLoginUser, so Password becomes "".
                        if (InCfg.DefaultLoginUser != ALROREX_WCF_Common_Client.Username || InCfg.DefaultLoginPassword != ALROREX_WCF_Common_Client.Password) ALROREX_WCF_Common_Client.Password = "";

                    }
                    catch (Exception err)
                    {
                        string ErrMessage = "Exception when broadcasting loggedout event:" + err.Message + ".\n";
                        IC_LogCategories.WCFClient.AddLog(ErrMessage, LogEntryPriority.High);
                        ALROREXDebugger.NoticeError(ErrMessage);

                    }
                }
            }
            #endregion

            #region LogoutFailed
            else if (ActivedCell == Cells.LogoutFailed)
            {
                // Reads back the exception stored by the Logout branch.
                Exception err2 = (Exception)Cells.LogoutFailed.GetStateData();
                string ErrorMsg = "Error when trying to logout ALROREX:" + err2.Message;
                IC_LogCategories.WCFClient.AddLog(ErrorMsg, LogEntryPriority.High);
                // The error notice is passed to ActionItem.UIThreadCall; only the log entry is
                // written on the calling thread.
                ActionItem.UIThreadCall(() => { ALROREXDebugger.NoticeError(ErrorMsg); });
            }
            #endregion

            #region ChannelFaulted
            else if (ActivedCell == Cells.ChannelFaulted)
            {
                TimeSpan TSP = DateTime.Now - ALROREX_WCF_Common_Client.LastWCFCall;

                using (IC_LogCategories.WCFClient.AddLogBlock(Reporter + "Channel is faulted", LogEntryPriority.Highest))
                {
                    IC_LogCategories.WCFClient.AddLog("Trying to reconnect...", LogEntryPriority.Normal);
                    // This branch returns an empty post-state callback instead of null; every
                    // other branch reaches the final return null.
                    return (ICell C, bool B, int I) => { };
                }
            }
            #endregion
            return null;
        }
    }
}
