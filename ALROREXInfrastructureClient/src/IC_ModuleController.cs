using System;
using System.Collections.Generic;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.Commands;
using Microsoft.Practices.CompositeUI.EventBroker;

using ALROREX.Infrastructure.Client.Usercontrols;
using ALROREX.Infrastructure.Client.Services.WCF;
using System.Windows.Threading;
using ALROREX.Infrastructure.Interface;
using ALROREX.Infrastructure.ClientServer;
using ALROREX.Infrastructure.Library.Services;
using ALROREX.Infrastructure.Client.Utilities.MessageHelper;
using System.Diagnostics;
using ALROREX.Infrastructure.Interface.Log;
using ALROREX.Infrastructure.Library.ExtraControls.Windows;
using System.Collections.Concurrent;
using ALROREX.Infrastructure.Interface.LogicalState;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using ALROREX.Infrastructure.Client.Services;
using System.ComponentModel;
using ALROREX.Infrastructure.ClientServerLib;
using ALROREX.Infrastructure.Client.Utilities;
using ALROREX.Infrastructure.Client.WorkItems;


namespace ALROREX.Infrastructure.Client
{
#pragma warning disable 1591
/// <summary>
/// Controller for the ALROREXClient module. It works as the central controller
/// for displaying views and routing user interaction with services.
///
/// The central controller can easily publish and subscribe to events from services.
///
/// commands: command should be as fine-grained as possible (e.g. don't reflect the way user use the feature) .
/// </summary>
public partial class IC_ModuleController : WorkItemController
{
    // Image name space
    public const string ImageNameSpace = "Infrastructure.Client";

    // Central controller instance
    public static IC_ModuleController Instance;

    //Store the logged-in user
    static string _CurrentLoggedinUserName;
    // UserControl user to store the logged-in user
    LoginUserInfo LoginUser;

    // Login user security
    bool bCanManagementDACL,bCanManagementACL;

    //Switch between the "login dialog" and "using username/PWD in config"
    public static bool MustLoginUsingDialog = true;

    public static bool WCFDebug = false;

    public static ALROREX_WCF_SystemServicesClientController SystemServicesController = new ALROREX_WCF_SystemServicesClientController();

    public static PolarUnit_ClientSystemService PolarUnit_ServiceClient = new PolarUnit_ClientSystemService("IC_ModuleController");

    private static ReaderWriterLockSlim rwl_Proxy = new ReaderWriterLockSlim();

    private static ReaderWriterLockSlim rwl = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);

    //Auto command
    static string AutoExecCommands = null;


    private CellConstraint constraintLogin;

	private CellConstraint constraintLogout;

	private BipolarManagedCabCommand SUMC_Login;

    private BipolarManagedCabCommand SUMC_Logout;

    public BipolarManagedCabCommandLinker SUMCL_ALROREXClientFunctions;




    #region AccessProperty (can be static (or non-static))

    /// <summary>
    /// Current logged in user
    /// we store the current login user here and display it on the tool menu
    /// </summary>
    public static string CurrentLoggedinUserName
    {
        get
        {
            return _CurrentLoggedinUserName;
        }
    }

    #endregion

}

public partial class IC_ModuleController
{
    public void RunTest()
    {

    }
}
public partial class IC_ModuleController
{

    #region SyncServices

    public static LLBL_Central_DataSyncClient Central_DB_SyncClient
    {
        get { return LLBL_Central_DataSyncClient.Instance; }
    }

    #endregion

    #region ALROREX_WCF_SystemServices

    /// <summary>
    /// Using session ID to detect whether it is a logged-in client
    /// </summary>
    public static bool IsLoggedIn
    {
        get
        {  return SystemServicesController.Logged_in; }
    }

    public static ALROREX.Infrastructure.ClientServer.IFES_WCF_SystemServices Proxy
    {
        get
        {
            // Write lock so two callers cannot both start a login at once. The lock allows
            // recursion, so a login path that reads Proxy again on this thread does not deadlock.
            using (rwl.WriteLock()){
                // LoggedIn is tested again inside the lock. A caller that waited for the lock may
                // find that another thread already logged in.
                if (!PolarUnit_ServiceClient.Cells.LoggedIn.IsActive)
                {
                    IC_LogCategories.WCFClient.AddLog("IFES_WCF_SystemServices Proxy is accessed when Logged_in=false and is trying to login\n");
                    PolarUnit_ServiceClient.Cells.Login.TryActive(new CellPath(Instance, "Auto connect on Proxy request"));
                }
            }

			// Read outside the lock. A failed or declined login ends here with an exception, never
			// a null proxy, so every Proxy caller must be ready to catch it.
			if (!PolarUnit_ServiceClient.Cells.LoggedIn.IsActive)
			{
                IC_LogCategories.WCFClient.AddLog("IFES_WCF_SystemServices Proxy is accessed and tried to login but unsuccessfull\n");
                throw new System.Exception("FI Client error:\n Cannot get Proxy, as an attemp of autologin to ALROREX server has failed !");
            }
			return SystemServicesController.Proxy;
        }
    }
    #endregion
};

public partial class IC_ModuleController
{
    public override void Run()
	{
        // Shared config and both log categories must exist before the configuration is read and
        // any cells are wired.
        SharedConfig.SetSharedConfig();

        LogCategoriesBase<ICS_LogCategories>.AssureLog();

        //add log categories for client
        LogCategoriesBase<IC_LogCategories>.AssureLog();

        //add official instance for the central controller
        Instance = this;
        // Instance is set just above and used below. The cell handlers and the static login
        // helpers rely on it, so it must be set before this point.
        GetConfigurations();

        ExtendMenu();
        ExtendToolStrip();
        // Must run after the menus and toolstrip are built. The managed commands it creates bind
        // to the command names those entries use.
        SetupCellsLogic();
        AddServices();
        AddViews();

        //We use single login logic, so, no need to  subscribe for the login and logout events,
        //we just call the LogginDevice cell directly.

        RunTest();

    }

    /// <summary>
    /// Read configurations
    /// </summary>
    static void GetConfigurations()
    {
        // Server address, port, identity, timeouts, auto-exec commands and optional default
        // credentials all come from the ClientConfig section.
        ClientConfig section = ConfigurationBlockService.GetSection<ClientConfig>("ClientConfig");

        ALROREX_WCF_Common_Client.WCFHost = section.Address;
        // The configured port is cast to int. A value above int.MaxValue does not fit.
        ALROREX_WCF_Common.WCFPort = (int)section.Port;
        ALROREX_WCF_Common_Client.ALROREX_ServerIdentity = section.ServerIdentity;
        ALROREX_WCF_Common_Client.OperationTimeout = section.OperationTimeout;
        ALROREX_WCF_Common_Client.MaxIdleTime = section.MaxIdleTime;
        

        AutoExecCommands = section.AutoExecCommands;

        //If the information of login user has been in Configuration file, we don't need to ask user for this again
        if (section.DefaultLoginUser !=null && section.DefaultLoginUser != ""){
            ALROREX_WCF_Common_Client.Username = section.DefaultLoginUser;
            if (section.DefaultLoginPassword != null && section.DefaultLoginPassword != "")
            {
                ALROREX_WCF_Common_Client.Password = section.DefaultLoginPassword;
                MustLoginUsingDialog = false;
            }
        }

        // Only the value 1 turns on single-threaded invoking. Any other value leaves the default
        // mode.
        if (section.SingleThreaded == 1)
            ActionItem.MaxInvokingMode = InvokingMode.SingleThreadedMode;

    }


    /// <summary>
    /// Perform some initialization stuffs
    /// </summary>
    void AddServices()
    {
        //Initial message helper
        MessageHelper.messageInfoOperation = this.StatusBarService.BeginMessageOperation();


    }

    public static void SetLoggedinDependency(ALROREX_UserControl FU)
    {

        // Uses Instance, so this may be called only after Run has set it. The control is enabled
        // on LoggedIn and disabled on LoggedOut.
        PolarUnit_ServiceClient.Cells.LoggedIn.AddHandler(
            new CellHandlerBlockSlim(Instance, null,
                (C, SenderLog) => { FU.IsEnabled = true; return null; },
                null, null)
            );

        PolarUnit_ServiceClient.Cells.LoggedOut.AddHandler(
            new CellHandlerBlockSlim(Instance, null,
                (C, SenderLog) => { FU.IsEnabled = false; return null; },
                null, null)
            );


    }


    [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
    public void DisabledLoginLogoutFeature()
    {
        //Instead of disabling the whole login feature.
        //We simplly disable the finctuality of login/logout menu
        SUMC_Login.IsEnabled = false;
        SUMC_Logout.IsEnabled = false;
        // The status is set as well as the flags, so the commands show as unavailable in the UI
        // and not only disabled in the cell logic.
        this.WorkItem.Commands["c_ALROREX_Login"].Status = CommandStatus.Unavailable;
        this.WorkItem.Commands["c_ALROREX_Logout"].Status = CommandStatus.Unavailable;



    }


	private void SetupCellsLogic()
	{
        SUMC_Login = new BipolarManagedCabCommand(this, this.WorkItem, "c_ALROREX_Login");
        SUMC_Logout = new BipolarManagedCabCommand(this, this.WorkItem, "c_ALROREX_Logout");

        //SunnyUnit Managed Ribbon Command (SUMRBC) linked to login/logout function.
        BipolarManagedCabCommand SUMC_DACLManagement = new BipolarManagedCabCommand(this, this.WorkItem, "c_ALROREX_DACLManagement");
        BipolarManagedCabCommand SUMC_ACLPermission = new BipolarManagedCabCommand(this, this.WorkItem, "c_ALROREX_ACL_Permission");
        BipolarManagedCabCommand SUMC_ACLRoleManagement = new BipolarManagedCabCommand(this, this.WorkItem, "c_ALROREX_ACL_RoleManagement");
        BipolarManagedCabCommand SUMC_ACLUserManagement = new BipolarManagedCabCommand(this, this.WorkItem, "c_ALROREX_ACL_UserManagement");
        BipolarManagedCabCommand SUMC_ACLChangePassword = new BipolarManagedCabCommand(this, this.WorkItem, "c_ALROREX_ACL_ChangePassword");

        //To avoid the issue of disabled menu from SNR.SameDay cluster, we setup this logic in here
        //Instead of SNR.SameDay

        constraintLogin = new CellConstraint(this, SUMC_Login.Cells.Enabled, true, PolarUnit_ServiceClient.Cells.LoggedOut, true );
        constraintLogout = new CellConstraint(this, SUMC_Logout.Cells.Enabled, true, PolarUnit_ServiceClient.Cells.LoggedIn, true);

        //Dynamically enable/disable the button on the alrorex-client ribbon based on the ALROREX login state
        new CellConstraint(this, SUMC_DACLManagement.Cells.Enabled, true, PolarUnit_ServiceClient.Cells.LoggedIn, true);
		// bCanManagementDACL is read when the cell is evaluated. It is filled in by the login
		// event handler, so the result depends on when re-evaluation runs.
		SUMC_DACLManagement.Cells.Enabled.AddHandler(
			new CellHandlerBlockSlim(this,
			 (C, B, SenderLog)=>{ return bCanManagementDACL; },
			 null, null, null)
		);

		new CellConstraint(this, SUMC_ACLPermission.Cells.Enabled, true, PolarUnit_ServiceClient.Cells.LoggedIn, true);
		SUMC_ACLPermission.Cells.Enabled.AddHandler(
			new CellHandlerBlockSlim(this,
			 (C, B, SenderLog)=>{ return bCanManagementACL; },
			 null, null, null)
		);

		new CellConstraint(this, SUMC_ACLRoleManagement.Cells.Enabled, true, PolarUnit_ServiceClient.Cells.LoggedIn, true);
		SUMC_ACLRoleManagement.Cells.Enabled.AddHandler(
			new CellHandlerBlockSlim(this,
			 (C, B, SenderLog)=>{ return bCanManagementACL; },
			 null, null, null)
		);

		new CellConstraint(this, SUMC_ACLUserManagement.Cells.Enabled, true, PolarUnit_ServiceClient.Cells.LoggedIn, true);
		SUMC_ACLUserManagement.Cells.Enabled.AddHandler(
			new CellHandlerBlockSlim(this,
			 (C, B, SenderLog)=>{ return bCanManagementACL; },
			 null, null, null)
		);

		// Change Password needs only the logged-in state and no permission flag.
		new CellConstraint(this, SUMC_ACLChangePassword.Cells.Enabled, true, PolarUnit_ServiceClient.Cells.LoggedIn, true);
        //Dynamically enable/disable the ComboLogin/Logout button and the DACCL / ACL permission / roles / user management button
        SUMCL_ALROREXClientFunctions = new BipolarManagedCabCommandLinker(this).Add_ManagedCabCommand(SUMC_Login, SUMC_Logout,
            SUMC_DACLManagement, SUMC_ACLPermission, SUMC_ACLRoleManagement, SUMC_ACLUserManagement, SUMC_ACLChangePassword);


        //If the login and logout state is changed (the logged-in state)


		new CellHandlerBlockSlim(this, null,
						(C, SenderLog) => {
							// Re-evaluates all linked commands on every login or logout, so the
							// menu and toolstrip follow the current state.
							SUMCL_ALROREXClientFunctions.ReEvaluate();
							return null;
						},
						null, null)
			.AddOwnerCells(
				PolarUnit_ServiceClient.Cells.LoggedIn, PolarUnit_ServiceClient.Cells.LoggedOut
				);

        //Subscribe the OnChannelFault event
        new CellHandlerBlockSlim(this, null,
                        (C, SenderLog) => {
                            // Adds the fault handler each time LoggedIn becomes active.
                            SystemServicesController.Service.OnChannelFault += OnConnectionFault;
                            return null;
                        },
                        null, null)
            .AddOwnerCells(
            PolarUnit_ServiceClient.Cells.LoggedIn
            );

        new CellHandlerBlockSlim(this, null,
            (C, SenderLog) => { return null; },
            null, null)
            .AddOwnerCells(
            PolarUnit_ServiceClient.Cells.Logout
            );


        new CellHandlerBlockSlim(this, null,
                (C, SenderLog) => {
                    try
                    {
                        //No use at this moment
                    }
                    catch (Exception except)
                    {
                        ALROREXDebugger.NoticeError("Exception in ALROREX_Logged out event:" + except.Message);
                    }
                    return null;
                }, null, null)
                .AddOwnerCells(
                    PolarUnit_ServiceClient.Cells.LoggedOut
                    );

        new CellHandlerBlockSlim(this, null,
                (C, SenderLog) => {
                    ActionItem.UIThreadCall(() =>
                    {
                    });

                    return null;
                }, null, null)
            .AddOwnerCells(
                PolarUnit_ServiceClient.Cells.ChannelFaulted
                );


        // Applies the initial enabled state once at startup, before any login has happened.
        SUMCL_ALROREXClientFunctions.ReEvaluate();
    }

    void OnConnectionFault(IFES_WCF_GenericServiceClient<ClientServer.IFES_WCF_SystemServices> GSC)
    {
        // The channel fault can be raised on a WCF thread. The ChannelFaulted cell is activated on
        // the UI thread.
        ActionItem.UIThreadCall(() =>
        {
            PolarUnit_ServiceClient.Cells.ChannelFaulted.AssureActive(new CellPath(this, "IC_ModuleController.ConnectionFault"));
        });
    
    }

}

public partial class IC_ModuleController
{
    private void ExtendMenu()
	{
        //Extend menu here
        UIService.AddMenu("System", this.UIService.CreateMenuItem(this.WorkItem
            , this.UIService.MakeImageUri(IC_ModuleController.ImageNameSpace, "Login.png")
            , "Login", "c_ALROREX_Login", "Ctrl+L"),
            this.UIService.CreateMenuItem(this.WorkItem
            , this.UIService.MakeImageUri(IC_ModuleController.ImageNameSpace, "logout.png")
            , "Logout", "c_ALROREX_Logout", "Ctrl+O"),
            this.UIService.CreateMenuItem(this.WorkItem
            , this.UIService.MakeImageUri(IC_ModuleController.ImageNameSpace, "database.png")
            , "Database Access Management", "c_ALROREX_DACLManagement", "Ctrl+M"),
            this.UIService.CreateMenuItem(this.WorkItem
            , this.UIService.MakeImageUri(IC_ModuleController.ImageNameSpace, "security.png")
            , "ACL Permission", "c_ALROREX_ACL_Permission", "Ctrl P"),
            this.UIService.CreateMenuItem(this.WorkItem
            , this.UIService.MakeImageUri(IC_ModuleController.ImageNameSpace, "security.png")
            , "Roles Management", "c_ALROREX_ACL_RoleManagement", "Ctrl+R"),
            this.UIService.CreateMenuItem(this.WorkItem
            , this.UIService.MakeImageUri(IC_ModuleController.ImageNameSpace, "security.png")
            , "Users Management", "c_ALROREX_ACL_UserManagement","Ctrl+U"),
            this.UIService.CreateMenuItem(this.WorkItem
            , this.UIService.MakeImageUri(IC_ModuleController.ImageNameSpace, "security.png")
            , "Change Password", "c_ALROREX_ACL_ChangePassword", "Ctrl+P")
            );
    }

    private void ExtendToolStrip()
	{
        //Extend toolstrip here
        FrameworkElement Holder = this.UIService.CreateRootNavigationCommandStack(
            
             //Additional command images goes here
            this.UIService.CreateNavigationCommand(this.WorkItem
                , this.UIService.MakeImageUri(IC_ModuleController.ImageNameSpace, "Login.png")
                , "Login", "c_ALROREX_Login"),
            this.UIService.CreateNavigationCommand(this.WorkItem
                , this.UIService.MakeImageUri(IC_ModuleController.ImageNameSpace, "logout.png")
                , "Logout", "c_ALROREX_Logout"),
            this.UIService.CreateNavigationCommand(this.WorkItem
                , this.UIService.MakeImageUri(IC_ModuleController.ImageNameSpace, "database.png")
                , "Database Access Management", "c_ALROREX_DACLManagement"),
            this.UIService.CreateNavigationCommand(this.WorkItem
            , this.UIService.MakeImageUri(IC_ModuleController.ImageNameSpace, "security.png")
            , "ACL Permission", "c_ALROREX_ACL_Permission"),
            this.UIService.CreateNavigationCommand(this.WorkItem
            , this.UIService.MakeImageUri(IC_ModuleController.ImageNameSpace, "security.png")
            , "Roles Management", "c_ALROREX_ACL_RoleManagement"),
            this.UIService.CreateNavigationCommand(this.WorkItem
            , this.UIService.MakeImageUri(IC_ModuleController.ImageNameSpace, "security.png")
            , "Users Management", "c_ALROREX_ACL_UserManagement")
            );

         // One navigation pane item holds the whole login and management command stack. Change
         // Password appears only in the menu.
         this.UIService.AddNavigationPaneHolderItem(this.WorkItem, this.UIService.MakeImageUri(IC_ModuleController.ImageNameSpace, "database.png"), "System Configurations", "c_System configurations", Holder);
    }


    #region CommandHandlers
    //Add the command handers
    [CommandHandler("c_ALROREX_Login")]
    public void Login(object sender, EventArgs e)
    {
        PolarUnit_ServiceClient.Cells.Login.TryActive();

   
    }

    [CommandHandler("c_ALROREX_Logout")]
    public void Logout(object sender, EventArgs e)
    {
        PolarUnit_ServiceClient.Cells.Logout.TryActive();
    }

    [CommandHandler("c_ALROREX_DACLManagement")]
    public void DACLManagerment(object sender, EventArgs e)
    {
        TabItemCloser closer = new TabItemCloser("Database Access Management");
        this.ShowViewInWorkspace<DACL_Managerment>("c_ALROREX_DACLManagement", "alrorex_MainWorkspace", closer);
    }

    [CommandHandler("c_ALROREX_ACL_Permission")]
    public void ACL_Permission(object sender, EventArgs e)
    {
        TabItemCloser closer = new TabItemCloser("ACL Permission");
        this.ShowViewInWorkspace<ACL_PermissionManagerment>("c_ALROREX_ACL_Permission", "alrorex_MainWorkspace", closer);
    }

    [CommandHandler("c_ALROREX_ACL_RoleManagement")]
    public void ACL_RoleManagement(object sender, EventArgs e)
    {
        TabItemCloser closer = new TabItemCloser("Roles Management");
        this.ShowViewInWorkspace<ACL_RoleManagement_2>("c_ALROREX_ACL_RoleManagement", "alrorex_MainWorkspace", closer);
    }

    [CommandHandler("c_ALROREX_ACL_UserManagement")]
    public void ACL_UserManagement(object sender, EventArgs e)
    {
        TabItemCloser closer = new TabItemCloser("Users Management");
        this.ShowViewInWorkspace<ACL_UserManagement_2>("c_ALROREX_ACL_UserManagement", "alrorex_MainWorkspace", closer);
    }

	[CommandHandler("c_ALROREX_ACL_ChangePassword")]
    public void ACL_ChangePassword(object sender, EventArgs e)
    {
        TabItemCloser closer = new TabItemCloser("Change Password");
        // Change Password opens in the modal windows workspace. The other management views open as
        // closable tabs in the main workspace.
        this.ShowViewInWorkspace<ACL_ChangePassword>("c_ALROREX_ACL_ChangePassword", "alrorex_ModalWindows", closer);
    }
    #endregion

    #region AddViews
    private void AddViews()
	{
        //Execute auto commands that specified in config file
        ConfigurationBlockService.AutoRunCommands(this.WorkItem, AutoExecCommands); AutoExecCommands = null;

    }
    #endregion

    void LetUserLogin(object sender, EventArgs e)
    {
        ActionItem.UIThreadCall(() =>
        {
            try
            {
                // Pack URI into the Bitmaps resources of this module's assembly.
                string ImageUrl = "pack://application:,,,/" + ImageNameSpace + ";component/Resources/Bitmaps/Network.png";

                this.ShowViewInWorkspace<Login>("v_ALROREXLogin", "alrorex_ModalWindows", UIService.CreateWindowSmartPartInfo("Login", ImageUrl));
            }
            catch (Exception except)
            {
                ALROREXDebugger.Show("Error in LetUserLogin :" + except.Message);
            }
        });
    }

    #region Login/Logout logic

    /// <summary>
    /// This method add assurance for implicit log-in state. It will silently login the client if
    /// the client have not logged in yet (err, log in to the MDM server)
    /// </summary>
    /// <returns></returns>
    public static bool AssureLoggedin()
    {
        // Returns at once when already logged in. Otherwise it starts the login cell and returns
        // whatever that reports.
        if (PolarUnit_ServiceClient.Cells.LoggedIn.IsActive)
            return true;
        else
        {
            return PolarUnit_ServiceClient.Cells.Login.TryActive();
        }
    }

    /// <summary>
    /// The module will login using the windows client identity that configured in the global 
    /// MAIN client configuration file (ALROREX.Infrastructure.Client.dll.config. this is the main setting that affects
    /// ALL AND EVERY process of the WPF module). In general, it is used by the testing / automating logic orhers.
    ///
    /// NOTE: this will occupy a license (device/document)
    /// </summary>
    /// <returns></returns>
    public static bool LoginUsingIdentityInGlobalConfig()
    {
        //Logout first
        if (SystemServicesController.Logged_in)
            SystemServicesController.Logout();
        // The name is recorded before the login result is known. It keeps this value even if the
        // login fails.
        _CurrentLoggedinUserName = ALROREX_WCF_Common_Client.Username;
        
        //Then, perform login again using the configured identiy in the global config file
        return SystemServicesController.Login();
    }


    /// <summary>
    /// Try to login with the username/password that the module already know (no matter where from).
    /// Or by asking the user to login (by a login dialog)
    ///
    /// NOTE: this will occupy a license (device/document)
    /// </summary>
    /// <returns></returns>
    internal static bool LoginAuto()
    {
	
        // Fast path without the lock. Logged_in is checked once more by the return below.
        if (SystemServicesController.Logged_in)
            return true;
			//Warning on threading and locking!
            using (rwl.WriteLock())
            {
                // Both the username and the password must be non-null and non-empty. One of them
                // alone does not count.
                bool haveUserNamePassword = (ALROREX_WCF_Common_Client.Username != null) && (ALROREX_WCF_Common_Client.Password != null)
                                             && ALROREX_WCF_Common_Client.Username != "" && ALROREX_WCF_Common_Client.Password != "";

				// A silent login happens only when the last attempt did not fail on the password,
				// both credentials exist, and the dialog was not required.
				bool silentLoginPossible = (!SystemServicesController.WrongPassword) && haveUserNamePassword && (!MustLoginUsingDialog);

				// Example: LogginCount 0, MustLoginUsingDialog false, credentials set, no wrong
				// password. Then silentLoginPossible is true and showLoginDialog is false, so the silent branch runs.
				// If MustLoginUsingDialog is true, silentLoginPossible is false and the dialog is shown.
				bool showLoginDialog = ((SystemServicesController.LogginCount == 0) || MustLoginUsingDialog) && (!silentLoginPossible);
				try
				{
					//If we have'n given .username and .pass (or changed the login credentials or according to case 4)
					if (showLoginDialog && !silentLoginPossible)
					{
						// The dialog is queued on the UI thread and does not block. Logged_in is
						// usually still false when this method returns.
						Instance.LetUserLogin(Instance, null);
					}
					else //Other case, we will login regardless
					{
						//Try to login without user intreference
						LoginUsingIdentityInGlobalConfig();
						// After one silent login, later calls in this session go through the
						// dialog again.
						MustLoginUsingDialog = true;
					}
				}
					catch (Exception ex)
				{
					// Login errors are shown and swallowed. The caller finds out only through the
					// returned Logged_in state.
					ALROREXDebugger.Show("Error: Exception while trying to login:" + ex.Message);
				}
            }

        return SystemServicesController.Logged_in;
    }


    [EventSubscription("ALROREX Logged-in event", ThreadOption.Publisher)]
    public void LoginEventHandler(object sender, EventArgs e)
    {
        #region Implement Login Action logic

            // Runs on the publisher's thread. The Proxy calls here can throw when not logged in,
            // and then the user info and flags are not updated.
            var userLogin = Proxy.ALROREX_ACL_GetCurrentUserEntity();
            System.Diagnostics.Debug.Assert(userLogin != null);
            // Adding to the menu extender must happen on the UI thread. The rights flags below are
            // set without waiting for it.
            ActionItem.UIThreadCall(() => {
                LoginUser = new LoginUserInfo() { DisplayName= userLogin.DisplayName, Tooltip= userLogin.Description};
                UIService.MenuExtender.Children.Add(LoginUser);
            });
            
            // These flags feed the enable handlers of the ACL and DACL commands. Commands
            // evaluated before this line still see the old values.
            this.bCanManagementACL = Proxy.ALROREX_ACL_CanManageACL();
            this.bCanManagementDACL = Proxy.ALROREX_DACL_CanManageDACL();

        #endregion //Implement Login Action Logic

    }

    [EventSubscription("ALROREX Logged-out event", ThreadOption.Publisher)]
    public void LogoutEventHandler(object sender, EventArgs e)
    {
        // Checked first, because LoginUser is set only by a successful login handler. A logout
        // without a prior login has nothing to remove.
        if (UIService.MenuExtender.Children.Contains(LoginUser))
        {
            UIService.MenuExtender.Children.Remove(LoginUser);
        }
    }

    #endregion

}
#pragma warning restore 1591
}
