/*
 * Builds the main shell window and routes every menu command to a screen. The constructor wires
 * the modal container, opens the change-password view and binds the maximize-all and restore-all
 * commands to the `content` dock panel. On the first Loaded event, deferred work syncs the shared
 * constant tables and loads the current IO type, default supplier, company and counter into
 * SharedData and Config. It then shows the full menu, runs the machine check and opens the modal
 * login, after which CheckPowerUser trims the ribbon for the signed-in user. The remaining
 * handlers each build a view or report and pass it to ViewManager or ViewerHelper, and the ribbon
 * height switches between the two height fields.
 */
using Assergs.Windows;
using Assergs.Windows.Controls;
using WelviNix;
using SuperMartShared;
using SuperMartShared.SharedData;
using SuperMartShared.Utilities;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using Utilities;
using Xceed.Wpf;
using Xceed.Wpf.DataGrid;
using Viewer;
using SuperMartShared.Constants;
using SuperMartConfig;
using System.Windows.Threading;
using CheckMAC_WPF;
using System.Windows.Input;
using WelviNix.Data;
using VietnameseHelper;
using DBMLHelper;

namespace ValteRo
{
	public partial class Window_Main : Window
    {
        //Chiều cao của menubar khi mở
        Double nHeightMenubarShow = 130;
        //Chiều cao thu nhỏ của menubar
        Double nHeightMenubarHide = 30;

        /// <summary>
        /// Stays null until the greeting text block raises its own Loaded event.
        /// SetTextBlock_UserLogin does nothing while it is null, so the greeting is written by
        /// whichever runs last: that event or the login.
        /// </summary>
        TextBlock TextBlock_UserLogin;

        /// <summary>
        /// Sets up the window only. All data loading and the login wait for the Loaded event, so
        /// the constructor runs no database code.
        /// </summary>
        public Window_Main()
        {
            InitializeComponent();
            
            // This static panel is assigned before the next step opens the first view, so any
            // ToolWindow opened from then on can find it.
            ToolWindow.ModalContainerPanel = _ModalContainer;

			// Runs the change-password handler directly at start-up. The handler ignores both
			// arguments, so passing null for them is harmless.
			btnHelp_Click(null, null);

            // The CanExecute handlers scan content.OpenedWindows, so the maximize and restore
            // commands are enabled or disabled from the live state of the open tool windows.
            CommandBinding bindingMaximizeAll = new CommandBinding(
                ToolWindowDockPanel.MaximizeAllWindowsCommand, //Command
                MaximizeAllWindow_Executed, //Executed Event
                CanExecuteMaximizeCommand); //Can Execute Event

            // Registering the binding on the window lets the routed command from
            // ToolWindowDockPanel reach these handlers through the command route.
            this.CommandBindings.Add(bindingMaximizeAll);


            CommandBinding bindingRestoreAll = new CommandBinding(
               ToolWindowDockPanel.RestoreAllWindowsCommand, //Command
               RestoreAllWindow_Executed, //Executed Event
               CanExecuteRestoreCommand); //Can Execute Event


            this.CommandBindings.Add(bindingRestoreAll);

            // Start-up is hooked to Loaded instead of done here so that the visual tree and named
            // ribbon items exist before they are read or hidden.
            this.Loaded += Window_Main_Loaded;
            
		}

        /// <summary>
        /// Guards one-time start-up. WPF can raise Loaded again, for example when an element
        /// re-enters the tree, and without this flag the data sync and the login would repeat.
        /// </summary>
        Boolean Isload = false;
        void Window_Main_Loaded(object sender, RoutedEventArgs e)
        {
            if (Isload == true) return;
            Isload = true;
            // Registers this window and its dock panel with ViewManager, which every later
            // ShowView and ShowPopup call in this file relies on.
            Viewer.ViewManager.Register(this, content);
            // The body is queued through ThreadHelper.Runner at DispatcherPriority.Loaded, so it
            // runs on the UI thread after this handler returns and the layout has settled.
            ThreadHelper.Runner.RunAfterUIAction(this, () =>
            {
                // These SyncData calls refresh the shared constant tables. Later handlers read
                // values such as Supplier_Type.Customer.TypeId and Supplier_Type.Supplier.TypeId,
                // so these tables are loaded before any menu can be used.
                SuperMartShared.Constants.RuleUserHelper.SyncData();

	            SuperMartShared.Constants.ConfigIOType.SyncData();

	            SuperMartShared.Constants.ConfigSupplier.SyncData();
				SuperMartShared.Constants.Supplier_Type.SyncData();
				SuperMartShared.Constants.ConfigSupplierSystem.SyncData();

				// Sets the IO type whose code is "XB" as SharedData.CurrentIOType. If no such row
				// exists, the lookup gives whatever GetGenericEntity returns for no match.
				SuperMartShared.SharedData.SharedData.CurrentIOType = DBMLHelper.DataContextHelper.GetGenericEntity<IOTypeInfo>(i => i.IOTypeCode == "XB");
				
				// Looks up the supplier whose code is "000" and stores its id as
				// Config.Instance.KhachHang. The next line dereferences the result without a null
				// check.
				var supplier = DBMLHelper.DataContextHelper.GetGenericEntity<SupplierInfo>(s => s.SupplierCode == "000");
				Config.Instance.KhachHang = supplier.SupplierId;
				//Lấy cty
				SuperMartShared.SharedData.SharedData.CurrentCompany = DataContextHelper.GetGenericEntities<CompanyInfo>().FirstOrDefault();
                //Lấy Quầy hàng hiện tại
                SuperMartShared.SharedData.SharedData.CurrentCounter = DataContextHelper.GetGenericEntity<CounterInfo>(c => c.CounterId == Config.Instance.Quay);
                

                // Reloads the first CompanyInfo row. If the table is empty, the user is told to
                // declare a company, and Config.Instance.CongTy keeps whatever value it already
                // held.
                SuperMartShared.SharedData.SharedData.CurrentCompany = DataContextHelper.GetGenericEntities<CompanyInfo>().FirstOrDefault();
                if (SuperMartShared.SharedData.SharedData.CurrentCompany == null)
                {
                    MessageBoxHelper.ShowMessageBox("Bạn chưa khai báo tên công ty!");
                }
                else Config.Instance.CongTy = SuperMartShared.SharedData.SharedData.CurrentCompany.CompanyId;
                
                // The serial-number stock card menu item is hidden unless the report configuration
                // turns serial numbers on. SetDefauld does not touch this item, so the choice
                // survives a later change of login.
                if (!SuperMartConfig.VMConfig.ReportConfigInstane.UseSerialNumber)
                    DropDownMenuItem_BaoCaoTheKho4SerialNumber.Visibility = Visibility.Collapsed;

                // SetDefauld restores every menu item and opens the ribbon at full height. The
                // next line then folds it back to the small height, so the login starts with all
                // items available but the ribbon collapsed.
                SetDefauld();
                Ribbon_Main.Height = nHeightMenubarHide;
                // The machine check runs before the login dialog and uses the company just loaded
                // above. If no company was found, it gets an empty company string.
                CheckMacAddress();
                // Login comes last, so the role rules in CheckPowerUser act on a menu already
                // reset by SetDefauld.
                New_Login();
            }, DispatcherPriority.Loaded);
        }

        /// <summary>
        /// Builds two strings and passes them, with the application and this window, to
        /// Checker.Check. The first string is the company name, address, phone and tax code joined
        /// by hyphens, or empty when there is no current company. The second string is the host
        /// name.
        /// </summary>
        void CheckMacAddress()
        {
            // Any exception from building the strings, reading the host name or the check itself
            // is caught and discarded, and start-up continues.
            try
            {
                String strCompInforToEncode = String.Empty;

                String strMacToDecode = String.Empty;

                if (SharedData.CurrentCompany != null)
                {
                    var company = SharedData.CurrentCompany;
                    // Example: a company named A at address B, phone C and tax code D gives the
                    // string "A-B-C-D". A null field leaves an empty slot between its hyphens.
                    strCompInforToEncode = String.Format("{0}-{1}-{2}-{3}",

                        company.CompanyName,
                        company.Address,
                        company.Phone,
                        company.TaxCode
                        );
                }

                // Dns.GetHostName returns this computer's host name, not an address.
                strMacToDecode = Dns.GetHostName();

                Checker.Check(Application.Current, this, strCompInforToEncode, strMacToDecode);

            }
            catch
            {

            }
        }
        
        /// <summary>
        /// Puts the menu back to the full layout. It makes the system-info and function tabs, the
        /// catalogue panel and seven report items visible, hides the data tab, opens the ribbon to
        /// full height and selects the system-info tab. This undoes the items CheckPowerUser_Basic
        /// hides for the Defauld and Manager roles, but it leaves Ribbon_Main.Visibility as it is.
        /// </summary>
        private void SetDefauld()
        {
            this.TabItem_BasicSystemInfo.Visibility = Visibility.Visible;
            this.TabItem_Function.Visibility = Visibility.Visible;
            this.RibbonPanel_Catelogy.Visibility = Visibility.Visible;
            this.RibbonTabItem_Data.Visibility = Visibility.Collapsed;

            this.DropDownMenuItem_BaoCaoNXT.Visibility = Visibility.Visible;
            this.DropDownMenuItem_BaoCaoChuyenKho.Visibility = Visibility.Visible;
            this.DropDownMenuItem_NhatKyNhap.Visibility = Visibility.Visible;
            this.DropDownMenuItem_NhatKyXuat.Visibility = Visibility.Visible;
            this.DropDownMenuItem_BaoCaoTheKho.Visibility = Visibility.Visible;
            this.DropDownMenuItem_NhatKyNhap_CT.Visibility = Visibility.Visible;
            this.DropDownMenuItem_NhatKyXuat_CT.Visibility = Visibility.Visible;
            Ribbon_Main.Height = nHeightMenubarShow;
            Ribbon_Main.SelectedItem = this.TabItem_BasicSystemInfo;
        }

        /// <summary>
        /// The login window is owned by this window, and ShowDialog blocks until it closes. Only
        /// then are the user checks run, so they see whatever SharedData.CurrentUser holds after
        /// the dialog.
        /// </summary>
        private void New_Login()
        {
            var logon = new UserLogin(this) { Owner = this };
            logon.ShowDialog();

            // If no user is set after the dialog, CheckPowerUser shuts the application down. It
            // must run before the birthday check so the ribbon is trimmed before any prompt
            // appears.
            CheckPowerUser();
            // This check also requires a non-null CurrentUser, so after a failed login it does
            // nothing while the shutdown proceeds.
            CheckBrithdayCusFriendly();
            
        }
        //Kiểm tra khách hàng thân thiết sinh nhật
        //Nhắc nhở
        void CheckBrithdayCusFriendly()
        {
            // Runs only when the birthday reminder is turned on in Config and a user is logged in.
            if (Config.Instance.CheckBrithdayCustomerFriendly &&
                SharedData.CurrentUser != null)
            {
                List<sp_GetBrithdayCusFriendlyResult> maxiCard = new List<sp_GetBrithdayCusFriendlyResult>();

                DateTime today = DateTime.Now;
                // The window runs from now to now plus the configured number of days. Example:
                // with 3, a call at 09:00 on day D asks for birthdays from D 09:00 to D+3 09:00.
                // With 0, both ends are the same moment, which is why the message below says
                // "today" in that case.
                DateTime dayForward = today.AddDays(Config.Instance.NumCheckBrithdayCustomerFriendly);

                // The data context is created on the configured SQL Server address and disposed
                // when the block ends.
                using (var db = new SuperMartProcDataContext(DataConfigurations.SQLServerAddress))
                {
                    // ToList reads the stored procedure's rows before the context is disposed.
                    // Enumerating the result after the using block would need a context that is
                    // already gone.
                    maxiCard = db.sp_GetBrithdayCusFriendly(today, dayForward).ToList();
                }

                // No rows means no prompt at all.
                if (maxiCard != null && maxiCard.Count > 0)
                {
                    var message =
                        Config.Instance.NumCheckBrithdayCustomerFriendly == 0 ?
                        "Hôm nay có sinh nhật khách hàng thân thiết." :
                        "Sắp có sinh nhật khách hàng thân thiết.";
                    message += "\nBạn có muốn kiểm tra danh sách không?";

                    // The list is shown only if the user answers Yes. The already-loaded rows are
                    // handed to the popup, so it does not query the database again.
                    if (MessageBoxHelper.ShowMessageBox(message, "Warning", MessageBoxButton.YesNo) ==
                        MessageBoxResult.Yes)
                    {
                        SuperMartSecurity.Views_BrithdayCusFriendly v = new SuperMartSecurity.Views_BrithdayCusFriendly();
                        v.listData = maxiCard;
                        Viewer.ViewManager.ShowPopup(v);
                    }
                }
            }
        }

        /// <summary>
        /// Decides what the logged-in user may see. A missing user ends the application. Otherwise
        /// it sets the testing tab, applies the configured menu-limiting mode and writes the
        /// greeting.
        /// </summary>
        void CheckPowerUser()
        {
            if (SharedData.CurrentUser == null)
            {
                // Shutdown is requested here, so a cancelled or failed login, whether at start-up
                // or from a change of login, closes the whole program.
                Application.Current.Shutdown();
            }
            else
            {
                // Contains is case-sensitive, so only user names with exactly "ViMa" somewhere in
                // them get the testing tab. Every other user has it collapsed again, which also
                // resets it after a change of login.
                if (SharedData.CurrentUser.UserName.Contains("ViMa"))
                {
                    RibbonTabItem_Testing.Visibility = Visibility.Visible;
                }
                else RibbonTabItem_Testing.Visibility = Visibility.Collapsed;

                // The configured mode chooses how menus are limited. Menu4RoleBasic uses the fixed role
                // rules below, and Menu4User lets RegisterUser refresh the ribbon for this user
                // name.
                switch (SuperMartConfig.VMConfig.SecurityConfigInstane.CheckUserRoleType)
                {
                    case SuperMartConfig.eCheckUserRoleType.Menu4RoleBasic:
                        CheckPowerUser_Basic();
                        break;
                    case SuperMartConfig.eCheckUserRoleType.Menu4User:
                        SuperMartSecurity.RegisterUser.RefreshMenu(Ribbon_Main, SharedData.CurrentUser.UserName);
                        break;
                    case SuperMartConfig.eCheckUserRoleType.Menu4Role:
                        throw new NotImplementedException("Chưa code chổ này");
                }

                // Refreshes the greeting for the new user. If the text block has not loaded yet,
                // its own Loaded handler will write it later.
                SetTextBlock_UserLogin();
            }
            
        }
        /// <summary>
        /// Applies the fixed role rules to the menu that SetDefauld has reset. It reads
        /// SharedData.CurrentUser.RuleId without a null check, so callers must make sure a user is
        /// logged in, as CheckPowerUser does. A RuleId that matches none of the three cases leaves
        /// the full default menu unchanged.
        /// </summary>
        public void CheckPowerUser_Basic()
        {
            switch (SharedData.CurrentUser.RuleId)
            {
                // For this role, the ribbon is only made visible. Everything SetDefauld showed
                // stays available.
                case (int)Enum_UserRole.Boss:
                    Ribbon_Main.Visibility = Visibility.Visible;
                    break;
                case (int)Enum_UserRole.Defauld:
                    // The sales screen needs a configured counter and area. If either is 0, the
                    // user is told, and the break leaves the full default menu in place instead of
                    // the limited one.
                    if (Config.Instance.Quay == 0 || Config.Instance.Khu == 0)
                    {
                        MessageBoxHelper.ShowMessageBox("Bạn phải cấu hình chung phần mềm");
                        break;
                    }
                    // Hides the system and function tabs and the seven report items that
                    // SetDefauld shows. The ribbon is then shrunk with the report tab selected.
                    this.TabItem_BasicSystemInfo.Visibility = Visibility.Collapsed;
                    this.TabItem_Function.Visibility = Visibility.Collapsed;

                    this.DropDownMenuItem_BaoCaoNXT.Visibility = Visibility.Collapsed;
                    this.DropDownMenuItem_BaoCaoChuyenKho.Visibility = Visibility.Collapsed;
                    this.DropDownMenuItem_NhatKyNhap.Visibility = Visibility.Collapsed;
                    this.DropDownMenuItem_NhatKyXuat.Visibility = Visibility.Collapsed;
                    this.DropDownMenuItem_BaoCaoTheKho.Visibility = Visibility.Collapsed;
                    this.DropDownMenuItem_NhatKyNhap_CT.Visibility = Visibility.Collapsed;
                    this.DropDownMenuItem_NhatKyXuat_CT.Visibility = Visibility.Collapsed;

                    Ribbon_Main.Height = nHeightMenubarHide;
                    Ribbon_Main.SelectedItem = this.TabItem_Report;

                    // This role goes straight to the sales screen once the login succeeds.
                    SuperMartPos.SellShop view = new SuperMartPos.SellShop();
                    ViewManager.ShowView(view, "Bán hàng", "Sales", "CheckPowerUser");
                    break;
                case (int)Enum_UserRole.Manager:
                    // Keeps the function tab and the remaining reports. It hides the system-info
                    // tab and the catalogue panel and selects the function tab.
                    Ribbon_Main.Visibility = Visibility.Visible;
                    this.TabItem_BasicSystemInfo.Visibility = Visibility.Collapsed;
                    this.RibbonPanel_Catelogy.Visibility = Visibility.Collapsed;
                    this.TabItem_Function.IsSelected = true;



                    break;
            }
        }

        /*Khai bao button*/
		#region Khai bao button
		void MaximizeAllWindow_Executed(object sender,
			ExecutedRoutedEventArgs e)
		{
			content.MaximizeAllWindows();
		}

		void RestoreAllWindow_Executed(object sender,
			ExecutedRoutedEventArgs e)
		{
			content.RestoreAllWindows();
		}


		/// <summary>
		/// Enabled when at least one open tool window is not maximized. With no open windows, the
		/// loop finds none and the command is disabled. Example: one maximized window and one
		/// normal window enables both this command and restore.
		/// </summary>
		void CanExecuteMaximizeCommand(object sender, CanExecuteRoutedEventArgs e)
		{
			foreach (var toolWindow in content.OpenedWindows)
			{
				if (!toolWindow.IsMaximized)
				{
					e.CanExecute = true;
					return;
				}
			}

			e.CanExecute = false;
		}

		/// <summary>
		/// The mirror of the maximize check: enabled when any open window is maximized, and
		/// disabled when none are or none are open.
		/// </summary>
		void CanExecuteRestoreCommand(object sender, CanExecuteRoutedEventArgs e)
		{
			foreach (var toolWindow in content.OpenedWindows)
			{
				if (toolWindow.IsMaximized)
				{
					e.CanExecute = true;
					return;
				}
			}

			e.CanExecute = false;
		}

		void WindowsSubmenu_Opened(object sender, RoutedEventArgs e)
		{
		}

		void btn_ToolTipOpening(object sender, ToolTipEventArgs e)
		{

		}

		/// <summary>
		/// Opens the change-password view. It passes the same key as Menu_ChangePassword_Click and
		/// is also called once from the constructor.
		/// </summary>
		void btnHelp_Click(object sender, RoutedEventArgs e)
		{
            SuperMartSecurity.LoginChange view = new SuperMartSecurity.LoginChange();
            ViewManager.ShowView(view, "Thay đổi mật khẩu", "Change Password", "Menu_ChangePassword_Click");
		}

		void OnClick3(object sender, RoutedEventArgs e)
		{

		}

		/// <summary>
		/// The About window is modal, so the main window waits until it closes.
		/// </summary>
		void Information_Click(object sender, MouseButtonEventArgs e)
		{
			BelsaZo.About AboutFrm = new BelsaZo.About();
			AboutFrm.ShowDialog();
		}

		void Maximize_Click(object sender, RoutedEventArgs e)
		{
			content.MaximizeAllWindows();
		}

		void Restore_Click(object sender, RoutedEventArgs e)
		{
			content.RestoreAllWindows();
		}

		/// <summary>
		/// Each window-list button carries the ToolWindow it stands for in its Tag. The button is
		/// taken from e.Source, the element actually clicked, not from sender.
		/// </summary>
		void WindowsSubmenu_ButtonClick(object sender, RoutedEventArgs e)
		{
			ReflectedButton button = e.Source as ReflectedButton;
			content.ShowWindow(button.Tag as ToolWindow);
			// When the click came through a drop-down menu item, its item list is closed after the
			// window is shown.
			if (sender is DropDownMenuItem) ((DropDownMenuItem)sender).CloseMenuItems();
		}
		#endregion

        private void Menu_Exit_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

		private void Menu_LoginChange_Click(object sender, RoutedEventArgs e)
		{
			// As at start-up: the full menu again, so the next user's rules start from it.
			SetDefauld();
			// SetDefauld leaves the ribbon at full height, so it is folded back here to match
			// start-up before the next login.
			Ribbon_Main.Height = nHeightMenubarHide;
			// A new login replaces SharedData.CurrentUser and reapplies the role rules. If it ends
			// without a user, the application shuts down.
			New_Login();
		}

		private void Menu_ChangePassword_Click(object sender, RoutedEventArgs e)
		{
            SuperMartSecurity.LoginChange view = new SuperMartSecurity.LoginChange();
            ViewManager.ShowView(view, "Thay đổi mật khẩu", "Change Password", "Menu_ChangePassword_Click");
		}

		/// <summary>
		/// Views in this file are opened with ShowView using a Vietnamese title, an English title
		/// and, in most calls, the handler's own name as the third string.
		/// </summary>
		private void Menu_RegisterUser_Click(object sender, RoutedEventArgs e)
		{
            SuperMartSecurity.RegisterUser view = new SuperMartSecurity.RegisterUser();
            ViewManager.ShowView(view, "Quản lý người dùng", "User Managerment", "Menu_RegisterUser_Click");
		}
#region Danh mục
		private void Company_Click(object sender, RoutedEventArgs e)
		{
            SuperMartCategory.Views_1.View_Company view = new SuperMartCategory.Views_1.View_Company();
            ViewManager.ShowView(view, "Danh mục công ty", "Company", "Company_Click");
        }
		private void Branch_Click(object sender, RoutedEventArgs e)
		{
            SuperMartCategory.Views_1.View_Branch view = new SuperMartCategory.Views_1.View_Branch();
            ViewManager.ShowView(view, "Danh mục khu vực", "Branch", "Branch_Click");
        }

		private void Counter_Click(object sender, RoutedEventArgs e)
		{
            SuperMartCategory.Views_1.View_Counter view = new SuperMartCategory.Views_1.View_Counter();
            ViewManager.ShowView(view, "Danh mục quầy hàng", "Counter", "Counter_Click");
        }

		private void Supplier_Click(object sender, RoutedEventArgs e)
		{
            SuperMartCategory.Views_1.View_Supplier view = new SuperMartCategory.Views_1.View_Supplier();
            ViewManager.ShowView(view, "Danh mục NCC", "Supplier", "Supplier_Click");
        }

		private void Customer_Click(object sender, RoutedEventArgs e)
		{
            SuperMartCategory.Views_1.View_Customer view = new SuperMartCategory.Views_1.View_Customer();
            ViewManager.ShowView(view, "Danh mục KH", "Customer", "Customer_Click");
        }

		private void TradeGoods_Click(object sender, RoutedEventArgs e)
		{
            SuperMartCategory.Views_1.View_TradeGoods view = new SuperMartCategory.Views_1.View_TradeGoods();
            ViewManager.ShowView(view, "Danh mục ngành hàng", "Trade Goods", "TradeGoods_Click");
        }

		private void TypeGoods_Click(object sender, RoutedEventArgs e)
		{
            SuperMartCategory.Views_1.View_TypeGoods view = new SuperMartCategory.Views_1.View_TypeGoods();
            ViewManager.ShowView(view, "Danh mục loại hàng", "Type Goods", "TypeGoods_Click");
        }

		private void GrpMaterial_Click(object sender, RoutedEventArgs e)
		{
            SuperMartCategory.Views_1.View_GrpMaterial view = new SuperMartCategory.Views_1.View_GrpMaterial();
            ViewManager.ShowView(view, "Danh mục nhóm hàng", "Group Material", "GrpMaterial_Click");
        }

		/// <summary>
		/// The material handlers all open the same View_Material_Xceed class. Only the
		/// Enum_MaterialType value differs, and it selects which kind of material the list works
		/// on.
		/// </summary>
		private void Material_Click(object sender, RoutedEventArgs e)
        {
            var view = new SuperMartCategory.Views_1.View_Material_Xceed(Enum_MaterialType.Material);
            ViewManager.ShowView(view, "Danh mục hàng hoá", "Material", "Material_Click");
        }

        private void ConsignMaterial_Click(object sender, RoutedEventArgs e)
        {
            var view = new SuperMartCategory.Views_1.View_Material_Xceed(Enum_MaterialType.ConsignMaterial);
            ViewManager.ShowView(view, "Hàng ký gửi", "Consign Material", "ConsignMaterial_Click");
        }

        private void MaterialOpenCode_Click(object sender, RoutedEventArgs e)
        {
            var view = new SuperMartCategory.Views_1.View_Material_Xceed(Enum_MaterialType.MaterialOpenCode);
            ViewManager.ShowView(view, "Hàng hóa mã mở", "Material Open Code", "MaterialOpenCode_Click");
        }

        private void MaterialMaGop_Click(object sender, RoutedEventArgs e)
        {
            var view = new SuperMartCategory.Views_1.View_Material_Xceed(Enum_MaterialType.MaterialMaGop);
            ViewManager.ShowView(view, "Hàng hóa mã gộp", "Material Ma Gop", "MaterialMaGop_Click");
        }

		private void Unit_Click(object sender, RoutedEventArgs e)
		{
            SuperMartCategory.Views_1.View_Unit view = new SuperMartCategory.Views_1.View_Unit();
            ViewManager.ShowView(view, "Danh mục ĐVT", "Unit", "Unit_Click");
        }

		private void Stock_Click(object sender, RoutedEventArgs e)
		{
            SuperMartCategory.Views_1.View_Stock view = new SuperMartCategory.Views_1.View_Stock();
            ViewManager.ShowView(view, "Danh mục kho", "Stock", "Stock_Click");
        }

        private void Shelf_Click(object sender, RoutedEventArgs e)
        {
            SuperMartCategory.Views_1.View_Shelf view = new SuperMartCategory.Views_1.View_Shelf();
            ViewManager.ShowView(view, "Kệ hàng", "Shelf", "Shelf_Click");
        }
#endregion
#region Dữ liệu
		private void BackupNDeleteData_Click(object sender, RoutedEventArgs e)
		{
			SupermartBackup.Views.View_4EndAtMonth view = new SupermartBackup.Views.View_4EndAtMonth();
            ViewManager.ShowView(view, "Xử lí dữ liệu", "Process Data", "BackupNDeleteData_Click");
		}

		private void Backup_Click(object sender, RoutedEventArgs e)
		{
			// The database dialog is given this window's resource dictionary and background so it
			// is styled like the main window. It is shown modally, outside ViewManager.
			BDManager.DBManagement frmDBManagement = new BDManager.DBManagement();
			frmDBManagement.Resources = this.Resources;
			frmDBManagement.Background = this.Background;
			frmDBManagement.ShowDialog();
		}

		/// <summary>
		/// BillVAT_Click and ExportVAT_Click build the same ReportVAT4Bill. Only the titles and key
		/// passed to ShowReport differ.
		/// </summary>
		private void BillVAT_Click(object sender, RoutedEventArgs e)
		{
            var report = new ExportVAT.ReportVAT4Bill();
            ViewerHelper.ShowReport(report, "Hóa đơn VAT", "Bill VAT", "BillVAT_Click");
		}

		private void ExportVAT_Click(object sender, RoutedEventArgs e)
		{
            var report = new ExportVAT.ReportVAT4Bill();
            ViewerHelper.ShowReport(report, "Xuất hóa đơn VAT", "Export VAT", "ExportVAT_Click");
		}
#endregion

        private void Button_CodeAddUp_Click(object sender, RoutedEventArgs e)
        {
            SuperMartManager.Quantum_Main view = new SuperMartManager.Quantum_Main();
            ViewManager.ShowView(view, "Định lượng mã gộp", "Quantum", "Button_CodeAddUp_Click");
        }

        private void Button_MaterialPrice4Branch_Click(object sender, RoutedEventArgs e)
        {
            SuperMartManager.DefineMaterialPrice4Branch view = new SuperMartManager.DefineMaterialPrice4Branch();
            ViewManager.ShowView(view, "Giá HH theo khu vực", "MaterialPrice4Branch", "Button_MaterialPrice4Branch_Click");
        }

        /// <summary>
        /// The greeting text block is captured from the sender of its own Loaded event. If a user
        /// is already logged in, it is filled at once.
        /// </summary>
        private void TextBlock_UserLogin_Loaded(object sender, RoutedEventArgs e)
        {
            TextBlock_UserLogin = (TextBlock)sender;
            SetTextBlock_UserLogin();
        }

        void SetTextBlock_UserLogin()
        {
            // Both conditions are needed: the block may not be loaded yet, and no user exists
            // before the login.
            if (TextBlock_UserLogin != null && SharedData.CurrentUser != null)
            {
                TextBlock_UserLogin.Text = String.Format("Xin chào {0}", SharedData.CurrentUser.UserName);
            }
        }

        /// <summary>
        /// Toggles the ribbon between the two stored heights. Any height other than the full one,
        /// such as 80, is treated as collapsed and goes to full.
        /// </summary>
        private void Button_Hidden_Click(object sender, RoutedEventArgs e)
        {
            // Only when the full height is 0 does the current height become the new full height,
            // and only if the ribbon is taller than the collapsed height. With the initial 130,
            // this step is skipped.
            if (nHeightMenubarShow == 0 && Ribbon_Main.Height > nHeightMenubarHide)
                nHeightMenubarShow = Ribbon_Main.Height;

            // Example with the initial values: a height of 130 becomes 30, and a height of 30
            // becomes 130.
            if (Ribbon_Main.Height == nHeightMenubarShow)
                Ribbon_Main.Height = nHeightMenubarHide;
            else
                Ribbon_Main.Height = nHeightMenubarShow;
        }

#region Chức năng
        private void Inventory_Click(object sender, RoutedEventArgs e)
        {
            SuperMartManager.InventoryStock view = new SuperMartManager.InventoryStock();
            ViewerHelper.ShowFunction(view, "Tồn kho đầu kỳ", "Inventory", "Inventory_Click");
        }

        private void ChangeStock_Click(object sender, RoutedEventArgs e)
        {
            SuperMartManager.StockChange_Xceed view = new SuperMartManager.StockChange_Xceed();
            ViewerHelper.ShowFunction(view, "Chuyển kho nội bộ", "ChangeStock", "ChangeStock_Click");
        }

        /// <summary>
        /// OrderBill and StockInput are each used for two screens. The "N" or "X" argument picks
        /// the variant, matching the supplier or customer and the input or output titles shown.
        /// </summary>
        private void OrderSupplier_Click(object sender, RoutedEventArgs e)
        {
            SuperMartManager.OrderBill view = new SuperMartManager.OrderBill("N");
            ViewerHelper.ShowFunction(view, "Đặt hàng từ NCC", "OrderSupplier", "OrderSupplier_Click");
        }

        private void OrderCustommer_Click(object sender, RoutedEventArgs e)
        {
            SuperMartManager.OrderBill view = new SuperMartManager.OrderBill("X");
            ViewerHelper.ShowFunction(view, "KH đặt mua hàng", "OrderCustommer", "OrderCustommer_Click");
        }

        private void InputStock_Click(object sender, RoutedEventArgs e)
        {
            SuperMartManager.StockInput view = new SuperMartManager.StockInput("N");
            ViewerHelper.ShowFunction(view, "Phiếu nhập kho", "InputStock", "InputStock_Click");
        }

        private void OutputStock_Click(object sender, RoutedEventArgs e)
        {
            SuperMartManager.StockInput view = new SuperMartManager.StockInput("X");
            ViewerHelper.ShowFunction(view, "Phiếu xuất kho", "OutputStock", "OutputStock_Click");
        }

        private void ChangePosToStock_Click(object sender, RoutedEventArgs e)
        {
            SuperMartManager.ExportPosToStockFromDate2Date view = new SuperMartManager.ExportPosToStockFromDate2Date();
            ViewerHelper.ShowFunction(view, "Chuyển dữ liệu", "ChangePosToStock", "ChangePosToStock_Click");
        }

        private void ChangePosToStock_MaGop_Click(object sender, RoutedEventArgs e)
        {
            SuperMartManager.ExportPosToStockFromDate2Date_MaGop view = new SuperMartManager.ExportPosToStockFromDate2Date_MaGop();
            ViewerHelper.ShowFunction(view, "Chuyển dữ liệu mã gộp", "ChangePosToStock_MaGop", "ChangePosToStock_MaGop_Click");
        }

        /// <summary>
        /// The lock screens open as centred popups in normal window state, not as docked views.
        /// </summary>
        private void LockStock_Click(object sender, RoutedEventArgs e)
        {
            SuperMartManager.LockStock view = new SuperMartManager.LockStock();
            ViewManager.ShowPopup(view, "Khóa sổ kho", System.Windows.WindowState.Normal, System.Windows.WindowStartupLocation.CenterScreen);
        }

        private void LockDebt_Click(object sender, RoutedEventArgs e)
        {
            SuperMartReport.LockDebt view = new SuperMartReport.LockDebt();
            ViewManager.ShowPopup(view, "Khóa sổ công nợ", System.Windows.WindowState.Normal, System.Windows.WindowStartupLocation.CenterScreen);
        }

        private void CheckStock_Click(object sender, RoutedEventArgs e)
        {
            SupermartCheckStock.CheckStock view = new SupermartCheckStock.CheckStock();
            ViewerHelper.ShowFunction(view, "Kiểm kê kho", "CheckStock", "CheckStock_Click");
        }

        private void BeginAccount_Click(object sender, RoutedEventArgs e)
        {
            SuperMartManager.AccountBegin view = new SuperMartManager.AccountBegin();
            ViewManager.ShowPopup(view, "Quỹ tiền mặt đầu kỳ", System.Windows.WindowState.Normal, System.Windows.WindowStartupLocation.CenterScreen);
        }

        /// <summary>
        /// BeginCustomerDebt_Click and BeginSupplierDebt_Click open the same BeginSupCusDebt view.
        /// The integer passed to its constructor is the only difference between them.
        /// </summary>
        private void BeginCustomerDebt_Click(object sender, RoutedEventArgs e)
        {
            SuperMartManager.BeginSupCusDebt view = new SuperMartManager.BeginSupCusDebt(2);
            ViewerHelper.ShowFunction(view, "Công nợ khách hàng", "BeginCustomerDebt", "BeginCustomerDebt_Click");
        }

        private void BeginSupplierDebt_Click(object sender, RoutedEventArgs e)
        {
            SuperMartManager.BeginSupCusDebt view = new SuperMartManager.BeginSupCusDebt(1);
            ViewerHelper.ShowFunction(view, "Công nợ nhà cung cấp", "BeginSupplierDebt", "BeginSupplierDebt_Click");
        }

        /// <summary>
        /// The customer payment view is given a callback. When the view calls it with an entry
        /// number and a supplier id, a payment-due-date report is built for that pair, reloaded and
        /// shown.
        /// </summary>
        private void CustomerPay_Click(object sender, RoutedEventArgs e)
        {
            var view = new SuperMartManager.SupCusDebt(Supplier_Type.Customer.TypeId)
            {
                ActionWhenClickUpdatePaymentOutputStock = (entnumber, SupId) =>
                {
                    // This uses the same report class, title and key as
                    // ReportLimitPaymentDate_Click. Here the entry number and supplier id are set
                    // before ReLoadData, so the report loads with them applied.
                    var report = new SuperMartReport.ReportLimitPaymentDate();
                    report.CusDebtNumber = entnumber;
                    report.SupplierId = SupId;
                    report.ReLoadData();
                    ViewerHelper.ShowReport(report, "Báo cáo Thời hạn thanh toán phiếu xuất", "LimitPaymentDate", "ReportLimitPaymentDate_Click");
                }
            };
            ViewerHelper.ShowFunction(view, "Phiếu thu", "CustomerPay", "CustomerPay_Click");
        }

        /// <summary>
        /// The supplier side uses the same SupCusDebt view with the supplier type id and no
        /// callback.
        /// </summary>
        private void PaySupplier_Click(object sender, RoutedEventArgs e)
        {
            SuperMartManager.SupCusDebt view = new SuperMartManager.SupCusDebt(Supplier_Type.Supplier.TypeId);
            ViewerHelper.ShowFunction(view, "Phiếu chi", "PaySupplier", "PaySupplier_Click");
        }

        private void Promotion_Click(object sender, RoutedEventArgs e)
        {
            SuperMartDiscount.PromotionOnItem view = new SuperMartDiscount.PromotionOnItem();
            ViewerHelper.ShowFunction(view, "Tặng hàng", "Promotion", "Promotion_Click");
        }

        private void DiscountMaterial_Click(object sender, RoutedEventArgs e)
        {
            SuperMartDiscount.DiscountMoneyOnItem_Category view = new SuperMartDiscount.DiscountMoneyOnItem_Category();
            ViewerHelper.ShowFunction(view, "Chiết khấu hàng hóa", "DiscountMaterial", "DiscountMaterial_Click");
        }

        private void DiscountOnBill_Click(object sender, RoutedEventArgs e)
        {
            SuperMartDiscount.DiscountOnBuildByTotalMoney_Category view = new SuperMartDiscount.DiscountOnBuildByTotalMoney_Category();
            ViewerHelper.ShowFunction(view, "Chiết khấu hóa đơn", "DiscountOnBill", "DiscountOnBill_Click");
        }

        /// <summary>
        /// This screen lives in the manager module but is shown through ShowReport, not
        /// ShowFunction.
        /// </summary>
        private void RequireChangeStock_Click(object sender, RoutedEventArgs e)
        {
            SuperMartManager.RequireChangeStockView view = new SuperMartManager.RequireChangeStockView();
            ViewerHelper.ShowReport(view, "Yêu cầu chuyển hàng", "Require Change Stock", "RequireChangeStock_Click");
        }
#endregion

#region Báo cáo
        private void PaymentSumary_Click(object sender, RoutedEventArgs e)
        {
            SuperMartReport.ReportSumaryService report = new SuperMartReport.ReportSumaryService();
            ViewerHelper.ShowReport(report, "Báo cáo Doanh Thu Theo Từng Loại Dịch Vụ", "PaymentSumary", "PaymentSumary_Click");
        }

        private void Payment4Area_Click(object sender, RoutedEventArgs e)
        {
            SuperMartReport.ReportPayment4Area report = new SuperMartReport.ReportPayment4Area();
            ViewerHelper.ShowReport(report, "Báo cáo Doanh Thu Theo Khu Vực", "Payment4Area", "Payment4Area_Click");
        }

        private void Payment4Counter_Click(object sender, RoutedEventArgs e)
        {
            SuperMartReport.ReportPayment4Counter report = new SuperMartReport.ReportPayment4Counter();
            ViewerHelper.ShowReport(report, "Báo cáo Doanh Thu Theo Quầy", "Payment4Counter", "Payment4Counter_Click");
        }

        private void Payment4Customer_Click(object sender, RoutedEventArgs e)
        {
            // The configuration chooses between two report classes that share one title and key.
            // The commission variant is used only when IsShowCommission is on.
            if (!SuperMartConfig.VMConfig.ReportConfigInstane.IsShowCommission)
            {
                SuperMartReport.ReportPayment4Customer report = new SuperMartReport.ReportPayment4Customer();
                ViewerHelper.ShowReport(report, "Báo cáo Doanh Thu Theo Khách Hàng", "Payment4Customer", "Payment4Customer_Click");
            }
            else
            {
                SuperMartReport.ReportPayment4CustomerCommision report = new SuperMartReport.ReportPayment4CustomerCommision();
                ViewerHelper.ShowReport(report, "Báo cáo Doanh Thu Theo Khách Hàng", "Payment4Customer", "Payment4Customer_Click");
            }
        }

        private void Payment4Supplier_Click(object sender, RoutedEventArgs e)
        {
            SuperMartReport.ReportPayment4Supplier report = new SuperMartReport.ReportPayment4Supplier();
            ViewerHelper.ShowReport(report, "Báo cáo Doanh Thu Theo NCC", "Payment4Supplier", "Payment4Supplier_Click");
        }

        private void ReportNXT_Click(object sender, RoutedEventArgs e)
        {
            SuperMartReport.ReportInventory_Xceed report = new SuperMartReport.ReportInventory_Xceed();
            ViewerHelper.ShowReport(report, "Báo cáo NXT", "ReportNXT", "ReportNXT_Click");
        }

        private void SellShopReport_Click(object sender, RoutedEventArgs e)
        {
            SuperMartReport.ReportSellShop report = new SuperMartReport.ReportSellShop();
            ViewerHelper.ShowReport(report, "Bảng kê bán hàng", "SellShopReport", "SellShopReport_Click");
        }

        private void LaiLoTungNgay_Click(object sender, RoutedEventArgs e)
        {
            SuperMartReport.ReportLailLoTungNgay report = new SuperMartReport.ReportLailLoTungNgay();
            ViewerHelper.ShowReport(report, "Báo cáo lãi lỗ từng ngày", "LaiLoTungNgay", "LaiLoTungNgay_Click");
        }

        private void LaiLoHangHoa4NCC_Click(object sender, RoutedEventArgs e)
        {
            SuperMartReport.ReportLaiLoHangHoa4Supplier report = new SuperMartReport.ReportLaiLoHangHoa4Supplier();
            ViewerHelper.ShowReport(report, "Báo cáo lãi lỗ hàng hóa theo NCC", "LaiLoHangHoa4NCC", "LaiLoHangHoa4NCC_Click");
        }

        private void LaiLoHangHoa4KH_Click(object sender, RoutedEventArgs e)
        {
            SuperMartReport.ReportLaiLoHangHoa4Customer report = new SuperMartReport.ReportLaiLoHangHoa4Customer();
            ViewerHelper.ShowReport(report, "Báo cáo lãi lỗ hàng hóa theo KH", "LaiLoHangHoa4KH", "LaiLoHangHoa4KH_Click");
        }

        private void ReportChangeStock_Click(object sender, RoutedEventArgs e)
        {
            SuperMartManager.ViewChangeStock report = new SuperMartManager.ViewChangeStock();
            ViewerHelper.ShowReport(report, "Báo cáo chuyển kho nội bộ", "ReportChangeStock", "ReportChangeStock_Click");
        }

        /// <summary>
        /// The input journal is given a callback for opening a single voucher. The report calls it
        /// with the voucher id and its type.
        /// </summary>
        private void InputStockGeneral_Click(object sender, RoutedEventArgs e)
        {
            SuperMartReport.ReportIOStock report = new SuperMartReport.ReportIOStock("N");
            report.ActionShowIOStock = (id, loaiNX) =>
            {
                // The voucher is fetched with its IODetails prefetched in the same query, so the
                // details are already loaded when the screen displays them.
                var iostock = DataContextHelper.GetGenericEntity<WelviNix.IOStock>(i => i.IOStockId == id,
                    new DBMLHelper.Linq2SQL.PrefetchPaths().Add<WelviNix.IOStock>(i => i.IODetails));
                // Only the exact string "N" gives an input screen. Any other type value, including
                // null, opens the output variant.
                var stockinput = new SuperMartManager.StockInput(loaiNX == "N" ? "N" : "X");
                // DisplayIOStock is deferred to the screen's Loaded event so it runs once the view
                // is in the visual tree, not during construction.
                stockinput.Loaded += (s1, e1) => stockinput.DisplayIOStock(iostock);
                ViewManager.ShowView(stockinput, "Phiếu nhập kho", "Stock Import", "IOStockGeneral_Click");
            };
            ViewerHelper.ShowReport(report, "Nhật ký nhập kho", "InputStockGeneral", "InputStockGeneral_Click");
        }

        /// <summary>
        /// The same callback as the input journal, with only the title and key changed. The screen
        /// variant still follows the voucher's own type, not this report's "X".
        /// </summary>
        private void OutputStockGeneral_Click(object sender, RoutedEventArgs e)
        {
            SuperMartReport.ReportIOStock report = new SuperMartReport.ReportIOStock("X");
            report.ActionShowIOStock = (id, loaiNX) =>
            {
                var iostock = DataContextHelper.GetGenericEntity<WelviNix.IOStock>(i => i.IOStockId == id,
                    new DBMLHelper.Linq2SQL.PrefetchPaths().Add<WelviNix.IOStock>(i => i.IODetails));
                var stockinput = new SuperMartManager.StockInput(loaiNX == "N" ? "N" : "X");
                stockinput.Loaded += (s1, e1) => stockinput.DisplayIOStock(iostock);
                ViewManager.ShowView(stockinput, "Phiếu xuất kho", "Stock Import", "IOStockGeneral1_Click");
            };
            ViewerHelper.ShowReport(report, "Nhật ký xuất kho", "OutputStockGeneral", "OutputStockGeneral_Click");
        }

        private void OrderBill4Supplier_Click(object sender, RoutedEventArgs e)
        {
            SuperMartManager.ReportViewOrderBill report = new SuperMartManager.ReportViewOrderBill("N");
            ViewerHelper.ShowReport(report, "Báo cáo đơn đặt hàng theo NCC", "OrderBill4Supplier", "OrderBill4Supplier_Click");
        }

        private void OrderBill4Customer_Click(object sender, RoutedEventArgs e)
        {
            SuperMartManager.ReportViewOrderBill report = new SuperMartManager.ReportViewOrderBill("X");
            ViewerHelper.ShowReport(report, "Báo cáo đơn đặt hàng theo KH", "OrderBill4Customer", "OrderBill4Customer_Click");
        }

        private void MaterialNeedImport_Click(object sender, RoutedEventArgs e)
        {
            SuperMartReport.ReportMaterialNeedImport report = new SuperMartReport.ReportMaterialNeedImport();
            ViewerHelper.ShowReport(report, "Báo cáo hàng cần nhập kho", "MaterialNeedImport", "MaterialNeedImport_Click");
        }

        private void MoneyFund_Click(object sender, RoutedEventArgs e)
        {
            SuperMartReport.ReportMoneyFund report = new SuperMartReport.ReportMoneyFund();
            ViewerHelper.ShowReport(report, "Báo cáo Sổ quỹ tiền mặt", "MoneyFund", "MoneyFund_Click");
        }

        private void ThuTien_Click(object sender, RoutedEventArgs e)
        {
            // ThuTien_Click and ChiTien_Click share one report class. The customer or supplier
            // type id from the synced Supplier_Type table picks which side it lists.
            SuperMartReport.ReportThuChi report = new SuperMartReport.ReportThuChi(Supplier_Type.Customer.TypeId);
            ViewerHelper.ShowReport(report, "Nhật ký thu tiền", "ThuTien", "ThuTien_Click");
        }

        private void ChiTien_Click(object sender, RoutedEventArgs e)
        {
            SuperMartReport.ReportThuChi report = new SuperMartReport.ReportThuChi(Supplier_Type.Supplier.TypeId);
            ViewerHelper.ShowReport(report, "Nhật ký chi tiền", "ChiTien", "ChiTien_Click");
        }

        /// <summary>
        /// The general and detail debt reports follow the same pattern: one class for each, and the
        /// customer or supplier type id picks the side.
        /// </summary>
        private void CustomerDebt_Click(object sender, RoutedEventArgs e)
        {
            SuperMartReport.ReportCustomerGeneral report = new SuperMartReport.ReportCustomerGeneral(Supplier_Type.Customer.TypeId);
            ViewerHelper.ShowReport(report, "Báo cáo công nợ khách hàng tổng hợp", "CustomerDebt", "CustomerDebt_Click");
        }

        private void SupplierDebt_Click(object sender, RoutedEventArgs e)
        {
            SuperMartReport.ReportCustomerGeneral report = new SuperMartReport.ReportCustomerGeneral(Supplier_Type.Supplier.TypeId);
            ViewerHelper.ShowReport(report, "Báo cáo công nợ nhà cung cấp tổng hợp", "SupplierDebt", "SupplierDebt_Click");
        }

        private void Payment_Click(object sender, RoutedEventArgs e)
        {
            SuperMartReport.Report_Payment report = new SuperMartReport.Report_Payment();
            ViewerHelper.ShowReport(report, "Báo cáo doanh thu bán hàng", "Payment", "Payment_Click");
        }

        private void GetPaymentOfMaterial_Click(object sender, RoutedEventArgs e)
        {
            SuperMartReport.Report_MaterialOnBuild report = new SuperMartReport.Report_MaterialOnBuild();
            ViewerHelper.ShowReport(report, "Báo cáo doanh thu từng hàng hóa", "GetPaymentOfMaterial", "GetPaymentOfMaterial_Click");
        }

        private void StockCard_Click(object sender, RoutedEventArgs e)
        {
            SuperMartReport.StockCard report = new SuperMartReport.StockCard();
            ViewerHelper.ShowReport(report, "Báo cáo thẻ kho", "StockCard", "StockCard_Click");
        }

        private void InputStockDetail_Click(object sender, RoutedEventArgs e)
        {
            SuperMartReport.ReportIOStockDetail report = new SuperMartReport.ReportIOStockDetail("N");
            ViewerHelper.ShowReport(report, "Nhật ký nhập kho chi tiết", "InputStockDetail", "InputStockDetail_Click");
        }

        private void OutputStockDetail_Click(object sender, RoutedEventArgs e)
        {
            SuperMartReport.ReportIOStockDetail report = new SuperMartReport.ReportIOStockDetail("X");
            ViewerHelper.ShowReport(report, "Nhật ký xuất kho chi tiết", "OutputStockDetail", "OutputStockDetail_Click");
        }

        private void CustomerDetail_Click(object sender, RoutedEventArgs e)
        {
            SuperMartReport.ReportCustomerDetail report = new SuperMartReport.ReportCustomerDetail(Supplier_Type.Customer.TypeId);
            ViewerHelper.ShowReport(report, "Báo cáo công nợ khách hàng chi tiết", "CustomerDetail", "CustomerDetail_Click");
        }

        private void SupplierDetail_Click(object sender, RoutedEventArgs e)
        {
            SuperMartReport.ReportCustomerDetail report = new SuperMartReport.ReportCustomerDetail(Supplier_Type.Supplier.TypeId);
            ViewerHelper.ShowReport(report, "Báo cáo công nợ nhà cung cấp chi tiết", "SupplierDetail", "SupplierDetail_Click");
        }

        private void ReportLimitPaymentDate_Click(object sender, RoutedEventArgs e)
        {
            SuperMartReport.ReportLimitPaymentDate report = new SuperMartReport.ReportLimitPaymentDate();
            ViewerHelper.ShowReport(report, "Báo cáo Thời hạn thanh toán phiếu xuất", "LimitPaymentDate", "ReportLimitPaymentDate_Click");
        }
#endregion

		/// <summary>
		/// The testing view is opened as a plain non-modal window, outside ViewManager. Its tab is
		/// shown only to user names containing "ViMa".
		/// </summary>
		private void Tesing_Click(object sender, RoutedEventArgs e)
		{
		 Testing.TestingView tf = new Testing.TestingView();
		 tf.Show();
		}

		private void Menu_AccountSystem_Click(object sender, RoutedEventArgs e)
		{
            SuperMartCategory.View_Others.View_AccountSysem view = new SuperMartCategory.View_Others.View_AccountSysem();
            ViewManager.ShowView(view, "Hệ thống tài khoản", "Account System", "Menu_AccountSystem_Click");
		}

		private void Menu_BeginAccount_Click(object sender, RoutedEventArgs e)
		{
            SuperMartCategory.View_Others.View_BeginAccount view = new SuperMartCategory.View_Others.View_BeginAccount();
            ViewManager.ShowView(view, "Số dư tk đầu kỳ", "Begin Account System", "Menu_BeginAccount_Click");
		}

		private void Button_MaterialBarCode_Click(object sender, RoutedEventArgs e)
		{
		 SuperMartLabel.TemHangHoa view = new SuperMartLabel.TemHangHoa();
		 ViewManager.ShowView(view, "Mã vạch hàng hóa", "Material BarCode", "Button_MaterialBarCode_Click");
		}

		/// <summary>
		/// The configuration screen is centred on its owner rather than the screen, and is the only
		/// call here that passes a fifth, true argument to ShowPopup.
		/// </summary>
		private void ConfigManager_Click(object sender, RoutedEventArgs e)
		{
            SuperMartConfig.Config2Server view = new SuperMartConfig.Config2Server();
            ViewManager.ShowPopup(view, "Cấu hình thông tin chương trình", System.Windows.WindowState.Normal, System.Windows.WindowStartupLocation.CenterOwner, true);
		}

		private void Button_ConfigMart_Click(object sender, RoutedEventArgs e)
		{
            SuperMartConfig.ConfigMark f = new SuperMartConfig.ConfigMark();
            ViewManager.ShowPopup(f, "Khai báo Điểm KH", System.Windows.WindowState.Normal, System.Windows.WindowStartupLocation.CenterScreen);
		}
       
		private void Voucher_Click(object sender, RoutedEventArgs e)
		{
         SuperMartCategory.Views_1.View_Voucher v = new SuperMartCategory.Views_1.View_Voucher();
         ViewManager.ShowView(v, "Thẻ Voucher", "Voucher Card", "Voucher_Click");
		}

		private void CardType_Click(object sender, RoutedEventArgs e)
		{
          SuperMartCategory.Views_1.View_CardType c = new SuperMartCategory.Views_1.View_CardType();
          ViewManager.ShowView(c, "Loại thẻ", "Card Type", "CardType_Click");
		}

		private void CusFriendly_Click(object sender, RoutedEventArgs e)
		{
            SuperMartCategory.Views_1.View_CusFriendly c = new SuperMartCategory.Views_1.View_CusFriendly();
            ViewManager.ShowView(c, "KH thân thiết", "Customer Friendly", "CusFriendly_Click");
		}

		private void CustomerCard_Click(object sender, RoutedEventArgs e)
		{
         SuperMartManager.IssueCard issue = new SuperMartManager.IssueCard();
         ViewerHelper.ShowFunction(issue, "Phát hành thẻ", "Issue Card", "CustomerCard_Click");
		}

		private void ReportMarkCustomer_Click(object sender, RoutedEventArgs e)
		{
		 SuperMartReport.ReportCustomerMark reportmark = new SuperMartReport.ReportCustomerMark();
		 ViewerHelper.ShowFunction(reportmark,"Tích lũy điểm khách hàng", "Customer Mark", "ReportMarkCustomer_Click");
		}

        /// <summary>
        /// Choosing any ribbon tab except the one named "TabItem_System" expands the ribbon to full
        /// height. Choosing that tab leaves the height as it is.
        /// </summary>
        private void Ribbon_Main_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var ribbonTabs = Ribbon_Main.SelectedItem as RibbonTabItem;

            if (ribbonTabs != null && ribbonTabs.Name != "TabItem_System")
            {

                Ribbon_Main.Height = nHeightMenubarShow;
            }

        }

        /// <summary>
        /// This handler and the next pass the key "ReportMarkCustomer_Click" to ShowReport, the
        /// same key that ReportMarkCustomer_Click passes to ShowFunction.
        /// </summary>
        private void DropDownMenuItem_ChenhLechSoLuongKhiXuatKho_Click(object sender, RoutedEventArgs e)
        {
            SuperMartReport.ReportDistanceBetweenPlanAndRealQuantityWhenOutInPutStock view = new SuperMartReport.ReportDistanceBetweenPlanAndRealQuantityWhenOutInPutStock();
            ViewerHelper.ShowReport(view, "Chênh lệch số lượng số với dự kiến khi xuất", "Distance Quantity when ouput stock", "ReportMarkCustomer_Click");
        }

        private void DropDownMenuItem_HanSuDung_Click(object sender, RoutedEventArgs e)
        {
            SuperMartReport.ReportItemLimit2Use view = new SuperMartReport.ReportItemLimit2Use();
            ViewerHelper.ShowReport(view, "Báo cáo hạn sử dụng", "Expire Item Date Report", "ReportMarkCustomer_Click");
        }

        private void Button_TemKe_Click(object sender, RoutedEventArgs e)
        {
            var label = new SuperMartLabel.TemKe();
            ViewManager.ShowView(label, "Tem kệ hàng hóa", "TemKe", "Button_TemKe_Click");
        }

        private void MaterialCanKy_Click(object sender, RoutedEventArgs e)
        {
            var view = new SuperMartCategory.Views_1.View_Material_Xceed(Enum_MaterialType.MaterialTenderIs);
            ViewManager.ShowView(view, "Danh mục hàng hoá cân ký", "Material Can Ky", "MaterialCanKy_Click");
        }

        private void CommissionCustomer_Click(object sender, RoutedEventArgs e)
        {
            var view = new SuperMartCategory.Views_1.View_ConfigCommision4IOStock();
            ViewerHelper.ShowFunction(view, "Hoa hồng khách hàng sỉ", "Commission Customer", "CommissionCustomer_Click");
        }

        private void Button_TemKH_Click(object sender, RoutedEventArgs e)
        {
            var label = new SuperMartLabel.TemKH();
            ViewManager.ShowView(label, "Tem khách hàng", "TemKH", "Button_TemKH_Click");
        }

        /// <summary>
        /// The same discount report is opened in two variants: "X" for customers paid later and "N"
        /// for suppliers, as the titles state.
        /// </summary>
        private void IOStockSendDiscount_Click(object sender, RoutedEventArgs e)
        {
            var report = new SuperMartReport.ReportIOStockSendDiscount("X");
            ViewerHelper.ShowReport(report, "Báo cáo Chiết khấu khách hàng trả sau", "ReportIOStockSendDiscount", "IOStockSendDiscount_Click");
        }

        private void IOStockSendDiscount_Click1(object sender, RoutedEventArgs e)
        {
            var report = new SuperMartReport.ReportIOStockSendDiscount("N");
            ViewerHelper.ShowReport(report, "Báo cáo Chiết khấu NCC trả sau", "ReportInputStockSendDiscount", "IOStockSendDiscount_Click1");
        }

        /// <summary>
        /// Reuses the data-transfer screen for the combined-code quantity report. Setting
        /// IsShowButtonChangeData2Stock to false in the initializer happens before the view is
        /// shown.
        /// </summary>
        private void DropDownMenuItem_Quantum_Click(object sender, RoutedEventArgs e)
        {
            var report = new SuperMartManager.ExportPosToStockFromDate2Date_MaGop() { IsShowButtonChangeData2Stock = false };
            ViewerHelper.ShowReport(report, "Báo cáo định lượng mã gộp", "ReportQuantum", "DropDownMenuItem_Quantum_Click");
        }

        private void DiscountCusWholeSale_Click(object sender, RoutedEventArgs e)
        {
            var view = new SuperMartCategory.Views_1.View_DiscountCusWholeSale();
            ViewManager.ShowView(view, "Chiết khấu khách hàng sỉ", "Discount Customer Whole Sale", "DiscountCusWholeSale_Click");
        }

        /// <summary>
        /// A report class here is shown with ShowView, not ViewerHelper.ShowReport, so it opens
        /// like a catalogue view.
        /// </summary>
        void Commission4Reseller_Click(object sender, RoutedEventArgs e)
        {
            var report = new SuperMartReport.ReportIOStock_CommisionOnStockReseller();
            ViewManager.ShowView(report, "Chiết khấu Nhà Phân Phối", "Discount 4 Reseller", "Commission4Reseller_Click");
        }

        private void CusFriendlyUseMark_Click(object sender, RoutedEventArgs e)
        {
            var view= new SuperMartCategory.Views_1.View_CusFriendlyUseMark();
            ViewManager.ShowView(view, "Khách hàng sử dụng điểm tích lũy", "Customer Friendly Use Mark", "CusFriendlyUseMark_Click");
        }

        private void Button_ReachPayment4Branch_Click(object sender, RoutedEventArgs e)
        {
            var view = new SuperMartCategory.Views_1.View_ReachPayment4Branch();
            ViewManager.ShowView(view, "Doanh thu cần đạt được theo khu vực", "Reach Payment 4 Branch", "Button_ReachPayment4Branch_Click");
        }
        
        /// <summary>
        /// Opens the multi-code material list. It passes the same English title and key as
        /// Material_Click but builds a different view class.
        /// </summary>
        void Material1_Click(object sender, RoutedEventArgs e)
        {
            var view = new SuperMartCategory.Views_1.View_Material_Xceed_MutiCode(Enum_MaterialType.Material);
            ViewManager.ShowView(view, "Danh mục hàng hoá", "Material", "Material_Click");
        }

        /// <summary>
        /// The bill log is shown as a popup using only the view, with ShowPopup's other options
        /// left at their defaults.
        /// </summary>
        private void Log4Bill_Click(object sender, RoutedEventArgs e)
        {
            var log = new SuperMartReport.Report_BillLog();
            ViewManager.ShowPopup(log);
        }

        /// <summary>
        /// The menu item for this report is collapsed at start-up unless the report configuration
        /// turns serial numbers on. It passes the same title and key as StockCard_Click.
        /// </summary>
        private void StockCard4SerialNumber_Click(object sender, RoutedEventArgs e)
        {
            var view = new SuperMartReport.StockCard4SerialNumber();
            ViewerHelper.ShowReport(view, "Báo cáo thẻ kho", "StockCard", "StockCard_Click");
        }
    }
}
