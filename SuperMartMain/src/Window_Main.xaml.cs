/*
 * Runs the client shell's startup and menu handling. On first load it reads configuration and
 * checks the workstation's client code. When syncing is enabled it also checks the workstation's
 * registration with the server. It then loads default records into shared static state, shows the
 * login dialog and starts background syncing. After login, the user's role decides whether the
 * settings panel shows and whether the sales view opens at once. Menu handlers open views or
 * popups through Viewer.ViewManager, which is registered with this window and its content during
 * startup, and the network status panels and user name text block hook themselves up as they load.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace SuperMartMain
{
    /// <summary>
    /// Interaction logic for Window_Main.xaml
    /// </summary>
    public partial class Window_Main
    {
        /// <summary>
        /// Guards the Loaded handler so the startup sequence runs once even if Loaded is raised
        /// again.
        /// </summary>
        bool Isload = false;
        /// <summary>
        /// Set by the text block's own Loaded handler rather than by a generated field, so it stays
        /// null until that element loads.
        /// </summary>
        TextBlock TextBlock_UserLogin;
        /// <summary>
        /// Expanded and collapsed ribbon heights; Button_Hidden_Click toggles Ribbon_Main between
        /// them.
        /// </summary>
        double nHeightMenubarShow = 126;
        double nHeightMenubarHide = 30;

        public Window_Main()
        {
            InitializeComponent();

            // Specify the main modal container to use.
            Assergs.Windows.ToolWindow.ModalContainerPanel = this._ModalContainer;

            // Startup work waits for Loaded so the window and its named elements exist before
            // config, login and syncing run.
            this.Loaded += new System.Windows.RoutedEventHandler(Window_Main_Loaded);
        }
        void Window_Main_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            if (Isload) return;
            Isload = true;

            // Config must be read before any Instance property is checked; the two flags below
            // then mark this process as a client whatever the file held.
            SuperMartConfig.Config.ReadConfig();
            SuperMartConfig.Config.Instance.IsServer = false;
            SuperMartConfig.Config.Instance.IsClient = true;

            // A missing client code ends the program: the window closes and the application shuts
            // down without contacting the server.
            if (string.IsNullOrEmpty(SuperMartConfig.Config.Instance.ClientCode))
            {
                Assergs.Windows.MessageBox.Show("Máy tính không tương thích với chương trình. Xin liên hệ với chúng tối về vấn đề này.");
                Close();
                System.Windows.Application.Current.Shutdown();
            }
            else
            {
                // With syncing on, the server must confirm the client code. A rejection shuts
                // down, while a thrown exception such as a failed connection sets NetworkStatus
                // false and lets the user choose to keep selling offline.
                if (SuperMartConfig.Config.Instance.CanSyncData)
                {
                    try
                    {
                        if (!SupermarkNetworkClient.Services.Proxy.CheckClient(SuperMartConfig.Config.Instance.ClientCode))
                        {
                            Assergs.Windows.MessageBox.Show("Máy trạm chưa đăng ký với trung tâm");
                            Close();
                            System.Windows.Application.Current.Shutdown();
                            return;
                        }
                        SupermarkNetworkClient.Services.NetworkStatus = true;
                    }
                    catch (System.Exception ex)
                    {
                        SupermarkNetworkClient.Services.NetworkStatus = false;
                        if (System.Windows.MessageBox.Show("Không kết nối được trung tâm.\nBạn có muốn bán mà chưa truyền dữ liệu về trung tâm?", "Chú ý", System.Windows.MessageBoxButton.YesNo) == System.Windows.MessageBoxResult.No)
                        { 
                            Close();
                            System.Windows.Application.Current.Shutdown();
                            return;
                        }
                        // Reached only when the user answered Yes, so startup continues with the
                        // network marked offline.
                        System.Console.WriteLine(ex.Message);
                    }
                }
                // Registers this window and its content host with the view manager; the ShowView
                // and ShowPopup calls in this class depend on it.
                Viewer.ViewManager.Register(this, content);

                SuperMartShared.Constants.RuleUserHelper.SyncData();
                SuperMartShared.Constants.Supplier_Type.SyncData();

                // Missing default records only produce a warning; the shared value is then left
                // unchanged, so later code can see a null CurrentIOType or CurrentSupplier.
                WelviNix.IOTypeInfo _IOType = DBMLHelper.DataContextHelper.GetGenericEntity<WelviNix.IOTypeInfo>(i => i.IOTypeCode == "XB");
                if (_IOType != null)
                {
                    SuperMartShared.SharedData.SharedData.CurrentIOType = _IOType;
                }
                else
                {
                    Viewer.MessageBoxHelper.ShowMessageBox("Hãy khai báo IOTypeInfo mặc định với mã XB");
                }

                WelviNix.SupplierInfo _Supplier = DBMLHelper.DataContextHelper.GetGenericEntity<WelviNix.SupplierInfo>(s => s.SupplierCode == "000");
                if (_Supplier != null)
                {
                    SuperMartConfig.Config.Instance.KhachHang = _Supplier.SupplierId;
                    SuperMartShared.SharedData.SharedData.CurrentSupplier = _Supplier;
                }
                else
                {
                    Viewer.MessageBoxHelper.ShowMessageBox("Hãy khai báo khách hàng mặc định với mã 000");
                }

                // The first CompanyInfo record, if any, becomes the current company, and the
                // counter is looked up by the configured Quay id, which can yield null.
                SuperMartShared.SharedData.SharedData.CurrentCompany = DBMLHelper.DataContextHelper.GetGenericEntities<WelviNix.CompanyInfo>().FirstOrDefault();
                SuperMartShared.SharedData.SharedData.CurrentCounter = DBMLHelper.DataContextHelper.GetGenericEntity<WelviNix.CounterInfo>(c => c.CounterId == SuperMartConfig.Config.Instance.Quay);

                if (SuperMartShared.SharedData.SharedData.CurrentCompany == null)
                {
                    Viewer.MessageBoxHelper.ShowMessageBox("Bạn chưa khai báo tên công ty!");
                }
                else
                    SuperMartConfig.Config.Instance.CongTy = SuperMartShared.SharedData.SharedData.CurrentCompany.CompanyId;

                // Zero for Khu or Quay means general setup is unfinished; here it only warns, but
                // the sales view is refused by the same check later.
                if (SuperMartConfig.Config.Instance.Khu == 0 || SuperMartConfig.Config.Instance.Quay == 0)
                {
                    Viewer.MessageBoxHelper.ShowMessageBox("Bạn chưa cấu hình chung!");
                }

                // Starts the ribbon at 28, which matches neither stored height, so the first
                // toggle expands it to 126 (28 is not 126) and the next collapses it to 30.
                this.Ribbon_Main.Height = 28;
                // Runs after the company lookup because it builds its text from CurrentCompany.
                CheckMacAddress();
                SuperMartShared.CreateNewNumber.CreateNewNumberHelper.SetCreateNewNumber(new SuperMartShared.CreateNewNumber.CreateNewNumber());
                
                // The login dialog is modal, so the sync engines below start only after it closes
                // and the role checks have run.
                New_Login();

                SuperMarkNetworkShared.SyncCodeEngine.Start();

                SupermarkNetworkClient.SyncData2Server.StartSyncData();
            }
            
        }
        void New_Login()
        {
             // Shown modally with this window as owner; CheckPowerUser runs when it closes, both
             // at startup and on every login change from the menu.
             ValteRo.UserLogin  _login = new ValteRo.UserLogin(this);
             _login.Owner = this;
            _login.ShowDialog();
            CheckPowerUser();
        }
        void CheckMacAddress()
        {
            try
            {
                // Company fields are joined as name, address, phone and tax code with dashes, e.g.
                // "A-B-C-D"; with no current company the string stays empty.
                string companyInfo = string.Empty;
                if (SuperMartShared.SharedData.SharedData.CurrentCompany != null)
                {
                    WelviNix.CompanyInfo c = SuperMartShared.SharedData.SharedData.CurrentCompany;
                    companyInfo = string.Format("{0}-{1}-{2}-{3}", c.CompanyName, c.Address, c.Phone, c.TaxCode);                    
                }
                string hostname = System.Net.Dns.GetHostName();
              
                // Passes that string and the machine's host name to the checker; any exception
                // thrown here is swallowed so startup carries on.
                CheckMAC_WPF.Checker.Check(System.Windows.Application.Current, this, companyInfo, hostname);
            }
            catch { }
        }
        void CheckPowerUser()
        {
            // With no current user once the dialog closes, the application shuts down instead of
            // applying roles.
            if (SuperMartShared.SharedData.SharedData.CurrentUser == null)
            {
                System.Windows.Application.Current.Shutdown();
                return;
            }
            // Rule 1 gets the settings panel. Rule 3 loses it and goes straight to selling. Other
            // rules get it hidden, as the XAML starts it.
            switch (SuperMartShared.SharedData.SharedData.CurrentUser.RuleId)
            {
                case (int)SuperMartShared.Constants.Enum_UserRole.Boss:
                    RibbonPanel_ConfigPos.Visibility = Visibility.Visible;
                    break;
                case (int)SuperMartShared.Constants.Enum_UserRole.Defauld:
                    RibbonPanel_ConfigPos.Visibility = Visibility.Collapsed;
                    // This path opens the sales view only when Quay and Khu are both set;
                    // otherwise it warns and leaves the workspace empty.
                    if (SuperMartConfig.Config.Instance.Quay == 0 || SuperMartConfig.Config.Instance.Khu == 0)
                    {
                        Viewer.MessageBoxHelper.ShowMessageBox("Bạn phải cấu hình chung phần mềm");
                        return;
                    }
                    SuperMartPos.SellShop _SellShop = new SuperMartPos.SellShop();
                    Viewer.ViewManager.ShowView(_SellShop, "Bán hàng", "Sales","CheckPowerUser");
                    break;
                default:
                    RibbonPanel_ConfigPos.Visibility = Visibility.Collapsed;
                    break;
            }
        }
        void Menu_Exit_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            Close();
        }
        void Menu_LoginChange_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            New_Login();
        }
        void Menu_ChangePassword_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            SuperMartSecurity.LoginChange _loginchange = new SuperMartSecurity.LoginChange();
            Viewer.ViewManager.ShowView(_loginchange, "Thay đổi mật khẩu", "Change Password", "Menu_ChangePassword_Click");
        }
        void Menu_RegisterUser_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            SuperMartSecurity.RegisterUser _registeruser = new SuperMartSecurity.RegisterUser();
            Viewer.ViewManager.ShowView(_registeruser, "Quản lý người dùng", "User Managerment", "Menu_RegisterUser_Click");
        }
        void Payment_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            SuperMartReport.Report_Payment _report_payment = new SuperMartReport.Report_Payment();
            // Opens as a maximized popup rather than as a view in the main content area.
            Viewer.ViewManager.ShowPopup(_report_payment, System.Windows.WindowState.Maximized);
        }
        void SellShop_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // Same setup check as the login path for rule 3; a fresh SellShop instance is created
            // on every click.
            if (SuperMartConfig.Config.Instance.Quay == 0 || SuperMartConfig.Config.Instance.Khu == 0)
            {
                Viewer.MessageBoxHelper.ShowMessageBox("Bạn phải cấu hình chung phần mềm");
                return;
            }
            SuperMartPos.SellShop _SellShop = new SuperMartPos.SellShop();
            Viewer.ViewManager.ShowView(_SellShop, "Bán hàng", "Sales", "SellShop_Click");
        }
        void ConfigPos_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            SuperMartConfig.GeneralConfig _generalconfig = new SuperMartConfig.GeneralConfig();
            // Configuration screens open as popups with the default window state.
            Viewer.ViewManager.ShowPopup(_generalconfig);
        }
        void ConfigPosSell_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            SuperMartConfig.PosSellConfig _generalconfig = new SuperMartConfig.PosSellConfig();
            Viewer.ViewManager.ShowPopup(_generalconfig);
        } 
        void PaymentSumary_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            SuperMartReport.ReportSumaryService _report_payment = new SuperMartReport.ReportSumaryService();
            Viewer.ViewManager.ShowPopup(_report_payment, System.Windows.WindowState.Maximized);
        }
        void SellShopReport_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            SuperMartReport.ReportSellShop _ReportSellShop = new SuperMartReport.ReportSellShop();
            Viewer.ViewManager.ShowView(_ReportSellShop, "Bảng kê bán hàng","Table Sell Shop", "SellShopReport_Click");
        }
        /// <summary>
        /// Each status panel stores itself in the shared Services field and then refreshes both, so
        /// whichever loads second gives the pair correct visibility; NetworkStatus true shows the
        /// online panel and collapses the offline one.
        /// </summary>
        void StackPanel_Network_Online_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            SupermarkNetworkClient.Services.Panel_NetworkStatus_Online = (System.Windows.Controls.Panel)sender;
            if (SupermarkNetworkClient.Services.Panel_NetworkStatus_Online != null)
                SupermarkNetworkClient.Services.Panel_NetworkStatus_Online.Visibility = SupermarkNetworkClient.Services.NetworkStatus ? Visibility.Visible : Visibility.Collapsed;
            if (SupermarkNetworkClient.Services.Panel_NetworkStatus_Offline != null)
                SupermarkNetworkClient.Services.Panel_NetworkStatus_Offline.Visibility = SupermarkNetworkClient.Services.NetworkStatus ? Visibility.Collapsed : Visibility.Visible;
        }
        void StackPanel_Network_Offline_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            // Mirror of the online handler, registering the offline panel before the same refresh
            // of both panels.
            SupermarkNetworkClient.Services.Panel_NetworkStatus_Offline = (System.Windows.Controls.Panel)sender;
            if (SupermarkNetworkClient.Services.Panel_NetworkStatus_Online != null)
                SupermarkNetworkClient.Services.Panel_NetworkStatus_Online.Visibility = SupermarkNetworkClient.Services.NetworkStatus ? Visibility.Visible : Visibility.Collapsed;
            if (SupermarkNetworkClient.Services.Panel_NetworkStatus_Offline != null)
                SupermarkNetworkClient.Services.Panel_NetworkStatus_Offline.Visibility = SupermarkNetworkClient.Services.NetworkStatus ? Visibility.Collapsed : Visibility.Visible;
        }

        void Information_Click(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            BelsaZo.About _about = new BelsaZo.About();
            _about.ShowDialog();
        }
        void TextBlock_UserLogin_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            // Keeps the text block so the user name can be written into it; the name appears only
            // if a user is already logged in when it loads.
            TextBlock_UserLogin = (TextBlock)sender;
            SetTextBlock_UserLogin();
        }
        void SetTextBlock_UserLogin()
        {
            if (TextBlock_UserLogin != null && SuperMartShared.SharedData.SharedData.CurrentUser != null)
            {
                TextBlock_UserLogin.Text = SuperMartShared.SharedData.SharedData.CurrentUser.UserName;
            }
        }
        void Button_Hidden_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // If the expanded height is ever zero, it takes the current height when that exceeds
            // the collapsed height. The toggle then goes from 126 to 30, or from any other height
            // to 126.
            if (nHeightMenubarShow == 0 && Ribbon_Main.Height > nHeightMenubarHide)
                nHeightMenubarShow = Ribbon_Main.Height;
            if (Ribbon_Main.Height == nHeightMenubarShow)
            {
                Ribbon_Main.Height = nHeightMenubarHide;
            }
            else
            {
                Ribbon_Main.Height = nHeightMenubarShow;
            }
        }
        void RecieveFromServer_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            SupermarkNetworkClient.Views.View_Categories _View_Categories = new SupermarkNetworkClient.Views.View_Categories();
            // Unlike the other ShowView calls, this one passes a single title string before the
            // caller name.
            Viewer.ViewManager.ShowView(_View_Categories, "Lấy dữ liệu từ Server", "RecieveFromServer_Click");
        }
        void Button_Style_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // Toggles the theme: installs OfficeStyle as the application resources when they are
            // not already in use, otherwise clears application resources entirely.
            if (!(System.Windows.Application.Current.Resources is Assergs.Windows.OfficeStyle))
                System.Windows.Application.Current.Resources = new Assergs.Windows.OfficeStyle();
            else
                System.Windows.Application.Current.Resources = null;
        }
        void DoanhThuTungHH_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // Shows the per-item revenue report inside the main content area as a view rather than
            // a popup.
            SuperMartReport.Report_MaterialOnBuild rep = new SuperMartReport.Report_MaterialOnBuild();
            Viewer.ViewManager.ShowView(rep, "Doanh Thu Từng Hàng Hóa", "DoanhThuTungHH", "DoanhThuTungHH_Click");
        }

    }
}
