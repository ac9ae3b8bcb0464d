/*
 * A WPF user control for managing login users. It lists the users that are not disabled, adds,
 * edits and soft-deletes them with a role picked from a filtered combo box, and stores access
 * levels for each user and stock. The four command buttons are wired once, on the first Loaded
 * event, to execute and can-execute handlers that read the current selections. Selecting a user
 * loads everything else: masked password boxes, that user's menu checks and stock check marks.
 * Selecting a stock after that shows the stored access levels for that user-stock pair. In
 * Menu4User mode, the main window's ribbon is walked into a MenuItemEntity tree of checkboxes,
 * whose checked names can be saved per user and used to collapse ribbon controls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using Controls.ComboBoxHelper;
using DBMLHelper;
using DBMLHelper.Linq2SQL;
using WelviNix;
using SuperMartShared;
using SuperMartShared.DatatCache;
using Utilities.CommandBinding;
using Viewer;
using VMUserControls;
using System.Windows.Input;
using XceedGrid;
using Assergs.Windows.Controls;
using System.Windows.Media;
using SuperMartConfig;

namespace SuperMartSecurity
{
    public partial class RegisterUser : VMUserControl, IView
    {
        /// <summary>
        /// Placeholder put into both password boxes when an existing user is selected. Add and
        /// Modified treat a password equal to it as unchanged and do not hash or write it.
        /// </summary>
        const string PASSMash = "********";
        /// <summary>
        /// Makes the Loaded setup run only once. WPF raises Loaded again whenever the control
        /// re-enters the visual tree, and without this guard the command bindings, the menu tree
        /// and the stock SelectionChanged handler would be set up again each time.
        /// </summary>
        bool Isload = false;

        /// <summary>
        /// Ribbon captured by LoadMenu(Ribbon) so Button_ApplyMenu_Click can apply the checked tree
        /// to it. It stays null when LoadMenu never ran.
        /// </summary>
        private Ribbon MenuRibbon;

        public RegisterUser()
        {
            InitializeComponent();
            // Removing the handler before adding it keeps exactly one subscription, even if this
            // code runs again.
            this.Loaded -= new RoutedEventHandler(RegisterUser_Loaded);
            this.Loaded += new RoutedEventHandler(RegisterUser_Loaded);
        }

        /// <summary>
        /// The getter returns the selected row of the user list, or null when nothing is selected
        /// or the item is not a LoginUserList.
        /// </summary>
        LoginUserList Current_user
        {
            get { return ListView_UserDetail.SelectedItem as LoginUserList; }
            set { if (value != null) { Current_user = value; } }
        }

        /// <summary>
        /// Selected rule in the combo box, or null when the typed text matches no RuleUserInfo
        /// item.
        /// </summary>
        RuleUserInfo Current_rule
        {
            get { return ComboBox_Rule.SelectedItem as RuleUserInfo; }
        }

        /// <summary>
        /// Backed directly by the stock list's ItemsSource, so it only returns data after Loaded
        /// assigns the cached array. Until then the getter gives null.
        /// </summary>
        StockInfo[] ListStockInfo
        {
            get { return ListView_Stock.ItemsSource as StockInfo[]; }
            set { ListView_Stock.ItemsSource = value; }
        }

        StockInfo CurrentStockInfo
        {
            get { return ListView_Stock.SelectedItem as StockInfo; }
        }

        /// <summary>
        /// The level checkboxes are the IsChecked flags on these objects, so any change to them
        /// must be followed by Items.Refresh to show up.
        /// </summary>
        List<LevelAccess> ListLevelAccess
        {
            get { return ListView_LevelAccess.ItemsSource as List<LevelAccess>; }
            set { ListView_LevelAccess.ItemsSource = value; }
        }

        void RegisterUser_Loaded(object sender, RoutedEventArgs e)
        {
            if (Isload)
                return;

            Isload = true;
            // Each button gets an execute and a can-execute handler. Each can-execute handler
            // passes its condition to OnCanExecute_SyncButtonVisibility.
            CommandBindingHelper.AssignCondition(
                this,
                Button_Add,
                ExecutedCommand_Add,
                CanExecuteCommand_Add);

            CommandBindingHelper.AssignCondition(
                this,
                Button_Delete,
                ExecutedCommand_Delete,
                CanExecuteCommand_Delete);

            CommandBindingHelper.AssignCondition(
                this,
                Button_Modified,
                ExecutedCommand_Modified,
                CanExecuteCommand_Modified);

            CommandBindingHelper.AssignCondition(
                this,
                Button_Update,
                ExecutedCommand_Update,
                CanExecuteCommand_Update);

            DisplayLoginUser();

            // Rules are read once per load. ComboBoxFilterSupport attaches them to ComboBox_Rule,
            // filtered and shown by RuleName.
            RuleUserInfo[] arrRules = DataContextHelper.GetGenericEntities<RuleUserInfo>().ToArray();
            ComboBoxFilterSupport<RuleUserInfo> support =
                new ComboBoxFilterSupport<RuleUserInfo>(ComboBox_Rule, arrRules, c => c.RuleName);

            TextBox_User.Focus();

            // Only in Menu4User mode does the ColumnDefinition_2 column get a star share of the
            // width and the ribbon get scanned into the menu tree.
            if (VMConfig.SecurityConfigInstane.CheckUserRoleType == eCheckUserRoleType.Menu4User)
            {
                ColumnDefinition_2.Width = new GridLength(1, GridUnitType.Star);
                LoadMenu();
            }

            // Because the cached array is assigned as-is, the IsChecked changes made by this view
            // land on the cached StockInfo objects themselves.
            ListStockInfo = DatatCaches.Shared_StockInfos;

            // The levels are fixed in code with Ids 1, 2 and 4. An Id is the value stored in
            // UserLoginByStock.LevelAccess, with one row per granted level rather than one
            // combined value.
            ListLevelAccess = new List<LevelAccess>();

            // Mức truy suất cơ bản
            ListLevelAccess.Add(new LevelAccess { Id = 1, Name = "Truy xuất báo cáo",        IsChecked = false });
            ListLevelAccess.Add(new LevelAccess { Id = 2, Name = "Truy xuất phiếu nhập xuất", IsChecked = false});

            // C2 nâng cao
            ListLevelAccess.Add(new LevelAccess { Id = 4, Name = "Truy xuất chuyển kho nội bộ", IsChecked = false });

            // Subscribed only after ListStockInfo is assigned, so the handler always finds a stock
            // array.
            ListView_Stock.SelectionChanged += new SelectionChangedEventHandler(ListView_Stock_SelectionChanged);
        }                 

        /// <summary>
        /// Rebuilds the level checks for the selected user and stock. For example, stored rows with
        /// LevelAccess 1 and 4 check levels 1 and 4 and uncheck level 2. With no user or no stock
        /// selected, the ids are 0 and the current checks are left as they are.
        /// </summary>
        void ListView_Stock_SelectionChanged(object sender, SelectionChangedEventArgs e)
        { 
            long nStockId = CurrentStockInfo==null ? 0 : CurrentStockInfo.StockId;
            long nUserId  = Current_user==null ? 0 : Current_user.LoginId;

            if (nStockId <= 0 || nUserId <= 0)
                return;

            UserLoginByStockInfo[] arrUserLoginByStocks = DataContextHelper.GetGenericEntitiesWithExp
                                                          <UserLoginByStockInfo>
                                                          (b => b.UserId==nUserId && b.StockId==nStockId);

            // The pair has no rows at all, so every level is cleared.
            if (arrUserLoginByStocks == null || arrUserLoginByStocks.Length == 0)
            {
                ResetListLevelAccess();
                return;
            }

            foreach (LevelAccess l in ListLevelAccess)
            {
                if (arrUserLoginByStocks.Any(t => t.LevelAccess == l.Id))
                    l.IsChecked = true;
                else
                    l.IsChecked = false;
            }

            // Refresh makes the list re-read the items so the changed IsChecked flags show.
            ListView_LevelAccess.ItemsSource = ListLevelAccess;
            ListView_LevelAccess.Items.Refresh();
        }

        void ResetListLevelAccess()
        { 
            foreach (LevelAccess l in ListLevelAccess)
            {
                l.IsChecked = false;
            }

            ListView_LevelAccess.ItemsSource = ListLevelAccess;
            ListView_LevelAccess.Items.Refresh();
        }

        /// <summary>
        /// Reloads the users whose Disable is false, with RuleUser prefetched so each row's rule
        /// comes with the same query. New objects replace the list source, so a previous selection
        /// does not carry over.
        /// </summary>
        void DisplayLoginUser()
        {
            var users = DataContextHelper.GetGenericEntitiesWithExp<LoginUserList>(
                                         u => u.Disable == false, new PrefetchPaths().
                                                                  Add<LoginUserList>(l => l.RuleUser)
                                     ).ToList();

            ListView_UserDetail.ItemsSource = users;
            ListView_UserDetail.Items.Refresh();
        }

        private void Button_Close_Click(object sender, RoutedEventArgs e)
        {
            ViewManager.CloseView(this);
        }

        #region Thêm

        /// <summary>
        /// Order of checks: the passwords must match, a rule must be chosen, then the user name is
        /// looked up among the cached users. A name owned by a locked or invalid user can be
        /// re-created on the same LoginId after a Yes answer. Any other existing name is rejected.
        /// </summary>
        public void ExecutedCommand_Add(object sender, ExecutedRoutedEventArgs e)
        {
            if (PasswordBox_Password.Password != PasswordBox_RePassword.Password)
            {
                MessageBoxHelper.ShowMessageBox("Password and RePassword is not correct");
                return;
            }

            if (Current_rule == null)
            {
                MessageBoxHelper.ShowMessageBoxInfo("Bạn chưa chọn quyền", "Nova thông báo");
                return;
            }

            LoginUserList user = new LoginUserList
            {
                UserName = TextBox_User.Text,
                RuleId = Current_rule.RuleId
            };

            // The duplicate check uses the shared cache, not a fresh query, and exact string
            // equality, so a name that differs only in letter case passes.
            var existUser = DatatCaches.Shared_LoginUserLists.FirstOrDefault(u => u.UserName == user.UserName);
            if (existUser != null)
            {
                // True means reject the new user. Only a Yes answer on a locked or invalid user
                // clears it.
                bool dialogresult = true;
                if (existUser.Disable == true || existUser.InValid == true)
                {
                    if (MessageBox.Show(string.Format("Người dùng {0} đã bị khóa, bạn có muốn tạo lại?", existUser.UserName), "Nova thông báo",
                        MessageBoxButton.YesNo, MessageBoxImage.Question, MessageBoxResult.Yes) == MessageBoxResult.Yes)
                    {
                        user.LoginId = existUser.LoginId;
                        dialogresult = false;
                    }
                    else
                        dialogresult = true;
                }

                if (dialogresult == true)
                {
                    MessageBoxHelper.ShowMessageBox("Tên đăng nhập này đã tồn tại");
                    return;
                }
            }

            // RePassword equals Password at this point, because of the first check. When the
            // placeholder is still in the box, no Password is set on the new object.
            if (PasswordBox_RePassword.Password != PASSMash)
            {
                user.Password = MD5Hash.getMd5Hash(PasswordBox_RePassword.Password);
            }

            // Reached with existUser set only after the re-create prompt was accepted. The row is
            // then overwritten by LoginId; otherwise a new row is inserted.
            if (existUser != null) //Đã bị xóa sẽ tạo lại
                DataContextHelper.UpdateGenericEntity<LoginUserList>(user, true, u => u.LoginId == user.LoginId);
            else
                DataContextHelper.InsertGenericEntity<LoginUserList>(user);

            DisplayLoginUser();
        }

        /// <summary>
        /// Besides filled fields, Add requires no selected user, while Modified requires one, so at
        /// any time at most one of the two is enabled.
        /// </summary>
        public void CanExecuteCommand_Add(object sender, CanExecuteRoutedEventArgs e)
        {
            CommandBindingHelper.OnCanExecute_SyncButtonVisibility(e, true,
                                                                   !string.IsNullOrEmpty(TextBox_User.Text) &&
                                                                   !string.IsNullOrEmpty(PasswordBox_Password.Password) &&
                                                                   !string.IsNullOrEmpty(PasswordBox_RePassword.Password) &&
                                                                   !string.IsNullOrEmpty(ComboBox_Rule.Text) &&
                                                                   ListView_UserDetail.SelectedItem == null);
        }

        #endregion

        #region Xóa

        /// <summary>
        /// Soft delete: the row is kept with Disable set, DisplayLoginUser then leaves it out, and
        /// Add can later re-create the name.
        /// </summary>
        public void ExecutedCommand_Delete(object sender, ExecutedRoutedEventArgs e)
        {
            if (!MessageBoxHelper.QuesionWhenDelete("Đăng ký người dùng", Current_user.UserName))
                return;

            if (Current_user.UserName == "admin ")
            {
                MessageBoxHelper.ShowMessageBox("Bạn không xóa được tên đăng nhập này");
                return;
            }

            Current_user.Disable = true;
            DataContextHelper.UpdateGenericEntity<LoginUserList>(Current_user, true, u => u.LoginId == Current_user.LoginId);
            DisplayLoginUser();
        }

        /// <summary>
        /// Blocks deletion for any user named admin in any letter case; a null name also disables
        /// the command.
        /// </summary>
        public void CanExecuteCommand_Delete(object sender, CanExecuteRoutedEventArgs e)
        {
            CommandBindingHelper.OnCanExecute_SyncButtonVisibility(e, true,
                                                                   ListView_UserDetail.SelectedItem != null &&
                                                                   Current_user != null &&
                                                                   Current_user.UserName != null && Current_user.UserName.ToLower() != "admin");
        }

        #endregion

        #region  Sửa

        /// <summary>
        /// Edits a fresh copy read by LoginId rather than the list item. After the admin-rename and
        /// rule checks, it writes the name, the password unless it is the placeholder, and the
        /// rule, then reloads the list.
        /// </summary>
        public void ExecutedCommand_Modified(object sender, ExecutedRoutedEventArgs e)
        {
            if (PasswordBox_Password.Password != PasswordBox_RePassword.Password)
            {
                MessageBoxHelper.ShowMessageBox("Password and RePassword is not correct");
                return;
            }

            LoginUserList user = DataContextHelper.GetGenericEntity<LoginUserList>(l => l.LoginId == Current_user.LoginId);
            if (user == null)
            {
                MessageBoxHelper.ShowMessageBoxInfo("Người dùng không tồn tại", "Nova thông báo");
                return;
            }

            // The admin row may be saved only while its name stays admin. Both sides are
            // lowercased, so typing "Admin" keeps it allowed.
            if (user != null && user.UserName != null && user.UserName.ToLower() == "admin" && TextBox_User.Text.ToLower()!="admin")
            {
                MessageBoxHelper.ShowMessageBoxInfo("Bạn không thể sửa tên admin", "Nova thông báo");
                return;
            }

            if (Current_rule == null)
            {
                MessageBoxHelper.ShowMessageBoxInfo("Bạn chưa chọn quyền", "Nova thông báo");
                return;
            }

            user.UserName = TextBox_User.Text;

            // Add hashes RePassword and this method hashes Password; they are equal after the
            // first check.
            if (PasswordBox_Password.Password != PASSMash)
                user.Password = MD5Hash.getMd5Hash(PasswordBox_Password.Password);
            user.RuleId = Current_rule.RuleId;

            DataContextHelper.UpdateGenericEntity<LoginUserList>(user);

            DisplayLoginUser();
        }

        /// <summary>
        /// Available whenever a user is selected; the checks inside the handler decide whether the
        /// save goes through.
        /// </summary>
        public void CanExecuteCommand_Modified(object sender, CanExecuteRoutedEventArgs e)
        {
            CommandBindingHelper.OnCanExecute_SyncButtonVisibility(e, true,
                                                                   ListView_UserDetail.SelectedItem != null);
        }
        #endregion

        #region Cập nhật quầy cho user, quyền truy xuất cho user

        /// <summary>
        /// Syncs the level rows for the selected user and stock with the checkboxes. A checked
        /// level gets a row inserted if none exists, and an unchecked level has its matching rows
        /// deleted. For example, with level 1 checked and stored, 2 checked and missing, and 4
        /// unchecked: level 2 is inserted, level 4 is deleted, level 1 is untouched.
        /// </summary>
        public void ExecutedCommand_Update(object sender, ExecutedRoutedEventArgs e)
        {
            long nUserId  = Current_user.LoginId;
            bool bIsOk    = true;
            long nStockId = CurrentStockInfo==null ? 0 : CurrentStockInfo.StockId;

            foreach (LevelAccess l in ListLevelAccess)
            { 
                if (l.IsChecked)
                {
                    UserLoginByStockInfo info = DataContextHelper.GetGenericEntity
                                                <UserLoginByStockInfo>
                                                (b => b.StockId == nStockId && 
                                                     b.UserId == nUserId && 
                                                     b.LevelAccess == l.Id);

                    if (info==null)
                    { 
                        UserLoginByStock ByStock = new UserLoginByStock
                        {
                            UserId = nUserId,
                            StockId = nStockId,
                            LevelAccess = l.Id,
                            Note = string.Empty
                        };
                        // A failed insert or delete only clears bIsOk and the loop goes on, so the
                        // other levels are still written.
                        if (!DataContextHelper.InsertGenericEntity<UserLoginByStock>(ByStock))
                            bIsOk = false;
                    }
                }
                else
                { 
                    if (
                        !DataContextHelper.DeleteGenericEntities<UserLoginByStock>
                        (b => b.StockId == nStockId && 
                             b.UserId == nUserId && 
                             b.LevelAccess == l.Id)
                       )
                        bIsOk = false;
                }
            }

            if (!bIsOk)
            {
                MessageBoxHelper.ShowMessageBox("Có lỗi khi cập nhật!");

            }
            else
            {
                MessageBoxHelper.ShowMessageBox("Cập nhật thành công!");
                // After success, the stock checks are reloaded so a stock with any stored level
                // shows as checked.
                LoadUserLoginByStock();
            }

        }

        /// <summary>
        /// Both a user and a stock must be selected, which also keeps nStockId above 0 in the
        /// handler.
        /// </summary>
        public void CanExecuteCommand_Update(object sender, CanExecuteRoutedEventArgs e)
        {
            CommandBindingHelper.OnCanExecute_SyncButtonVisibility(e, true, 
                                    Current_user != null &&
                                    CurrentStockInfo != null);
        }
        #endregion

        /// <summary>
        /// Clearing the selection fires ListView_UserDetail_SelectionChanged, which empties the
        /// password boxes and lets Add become enabled.
        /// </summary>
        private void Button_New_Click(object sender, RoutedEventArgs e)
        {
            ListView_UserDetail.SelectedItem = null;
            TextBox_User.Focus();
        }

        /// <summary>
        /// With no user, the password boxes are emptied and the menu tree is loaded for an empty
        /// name. With a user, Grid_RegisterUser is bound to it, the placeholder goes into both
        /// boxes, and the menu checks, stock rows and stock checks are loaded. The level checks are
        /// cleared until a stock is picked.
        /// </summary>
        private void ListView_UserDetail_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (Current_user == null)
            {
                PasswordBox_Password.Password = string.Empty;
                PasswordBox_RePassword.Password = string.Empty;
                LoadTreeMenu4User(string.Empty);
                return;
            }

            Grid_RegisterUser.DataContext = Current_user;
            PasswordBox_Password.Password = PASSMash;
            PasswordBox_RePassword.Password = PASSMash;

            LoadTreeMenu4User(Current_user.UserName);
            UserLoginByStock_Main.DisplayUserLoginByStock(Current_user.LoginId);

            LoadUserLoginByStock();
            ResetListLevelAccess();
        }

        /// <summary>
        /// A stock is checked when the user has at least one row for it, whatever the level. For
        /// example, rows for stock 3 at levels 1 and 2 check stock 3 only.
        /// </summary>
        void LoadUserLoginByStock()
        {
            //Có ghi tên user và tên quầy
            long nUserId = Current_user.LoginId;
            UserLoginByStockInfo[] arrUserLoginByStocks = DataContextHelper.GetGenericEntitiesWithExp
                                                          <UserLoginByStockInfo>
                                                          (s => s.UserId == nUserId);

            if (arrUserLoginByStocks != null && arrUserLoginByStocks.Length > 0)
            {
                foreach (StockInfo sInfo in ListStockInfo)
                {
                    if (arrUserLoginByStocks.Any(b => b.StockId == sInfo.StockId))
                        sInfo.IsChecked = true;
                    else
                        sInfo.IsChecked = false;
                }
            }
            else
                ResetListStockInfo();
        }

        /// <summary>
        /// Clears every stock check without refreshing the list view.
        /// </summary>
        void ResetListStockInfo()
        {
            foreach (StockInfo sInfo in ListStockInfo)
              sInfo.IsChecked = false;
        }

        /// <summary>
        /// The Delete key removes the row outright with DeleteGenericEntity instead of setting
        /// Disable as ExecutedCommand_Delete does.
        /// </summary>
        private void ListView_UserDetail_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Delete && Current_user != null)
            {
                if (!MessageBoxHelper.QuesionWhenDelete("Đăng ký người dùng", Current_user.UserName))
                    return;

                DataContextHelper.DeleteGenericEntity<LoginUserList>(l => l.LoginId == Current_user.LoginId);
                DisplayLoginUser();
            }
        }

        #region Tree Menu

        /// <summary>
        /// Name of the user whose menu checks are shown. It is empty when no user is selected, and
        /// Button_SaveMenu_Click refuses to save in that case.
        /// </summary>
        string UserName4Menu = string.Empty;
        /// <summary>
        /// Root of the tree built from the ribbon. It is built once and reused for every selected
        /// user; only its checks and Text change.
        /// </summary>
        readonly MenuItemEntity MenuRoot = new MenuItemEntity(null) { Name = string.Empty, 
                                                                      Text = "SyvaFen"
                                                                    };
        /// <summary>
        /// Remembers the user for saving, applies that user's stored checks to MenuRoot, then
        /// labels the root with the user name.
        /// </summary>
        public void LoadTreeMenu4User(string sUserName)
        {
            UserName4Menu = sUserName;
            LoadTreeMenu4User(MenuRoot, sUserName);
            MenuRoot.Text = sUserName;
        }

        /// <summary>
        /// Reads the saved MenuItemName string for the user, or an empty string when there is none.
        /// An admin user in any letter case always gets the empty string. Any exception is shown in
        /// a message box instead of being thrown to the caller.
        /// </summary>
        public static void LoadTreeMenu4User(MenuItemEntity menu, string sUserName)
        {
            try
            {
                UserUseMenuItemInfo info = DataContextHelper.GetGenericEntity<UserUseMenuItemInfo>(s => s.UserName == sUserName);
                string sMenu = info == null ? string.Empty : info.MenuItemName;
                if (sUserName.ToLower() == "admin")
                    sMenu = string.Empty;
                menu.SetCheckedNames(sMenu);
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("Có lỗi khi LoadTreeMenu4User: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Needs no instance: builds a fresh tree from the given ribbon, applies the user's saved
        /// checks, then sets control visibility from it.
        /// </summary>
        public static void RefreshMenu(Ribbon rib, string username)
        {
            MenuItemEntity menu = new MenuItemEntity(null);
            Build_MenuItemEntity(menu, rib);
            LoadTreeMenu4User(menu, username);
            RefreshMenu(rib, menu);
        }

        /// <summary>
        /// Collects the names of the checked nodes and collapses each tab, panel, button and
        /// drop-down item whose name is not among them. When nothing is checked, s is empty and
        /// every control it reaches is made visible. Tabs listed in ControlNameOutOfSecurity are
        /// skipped and keep their visibility.
        /// </summary>
        public static void RefreshMenu(Ribbon rib, MenuItemEntity menu)
        {
            if (menu == null)
                return;

            string[] s = menu.ChildCheckeds.Select(child => child.Name).ToArray();

            foreach (RibbonTabItem item in rib.Items)
            {
                #region If Ribbon not in Login Security then In Visual
                if (VMConfig.SecurityConfigInstane.ControlNameOutOfSecurity.Contains(item.Name))
                    continue;
                #endregion

                // For example, with s = {"TabA", "PanelX"}, TabA stays visible and other tabs
                // collapse. Their contents are skipped by the continue, and inside TabA, PanelX
                // stays visible while other panels collapse.
                if (s.Length > 0 && !s.Contains(item.Name))
                {
                    item.Visibility = Visibility.Collapsed;
                    continue;
                }
                else
                    item.Visibility = Visibility.Visible;
                
                Panel panel = item.Content as Panel;
                if (panel != null)
                {
                    var ribs = panel.GetVisualOfType<RibbonPanel>();
                    foreach (RibbonPanel rp in ribs)
                    {
                        if (s.Length > 0 && !s.Contains(rp.Name))
                        {
                            rp.Visibility = Visibility.Collapsed;
                            continue;
                        }
                        else
                            rp.Visibility = Visibility.Visible;

                        var imbs = rp.GetVisualOfType<ImageButton>();
                        foreach (ImageButton im in imbs)
                        {
                            // A button is compared by its own Name, the same name
                            // Build_MenuItemEntity stored for it.
                            if (s.Length > 0 && !s.Contains(im.Name))
                                im.Visibility = Visibility.Collapsed;
                            else
                                im.Visibility = Visibility.Visible;
                        }

                        Panel panelrp = rp.Content as Panel;
                        if (panelrp != null)
                        {
                            var dbs = panelrp.GetVisualOfType<DropDownButton>();
                            foreach (DropDownButton db in dbs)
                            {
                              if (db != null)
                              {
                                 // Items are looked up in the visual tree first. When that finds
                                 // none, the button's Items collection is cast to DropDownMenuItem
                                 // instead.
                                 var items = db.GetVisualOfType<DropDownMenuItem>();
                                 if (items.Count() == 0)
                                     items = db.Items.Cast<DropDownMenuItem>();

                                 foreach (DropDownMenuItem mi in items)
                                 {
                                    // Only split drop-down items have their sub-items filtered;
                                    // the split item's own visibility is not changed here, which
                                    // matches the nodes Build_MenuItemEntity creates.
                                    if (mi.DropDownButtonMode == DropDownButtonMode.SplitDropDown)
                                    {
                                        foreach (DropDownMenuItem mii in mi.Items)
                                        {
                                            if (s.Length > 0 && !s.Contains(mii.Name))
                                                mii.Visibility = Visibility.Collapsed;
                                            else
                                                mii.Visibility = Visibility.Visible;
                                        }
                                    }
                                 }
                              }
                                
                            }
                        }
                    }

                    //for SmartGrid4, it's not inside any ribbon panel.
                    var dropDownMenuItems = panel.GetVisualOfType<DropDownMenuItem>();
                    // Drop-down items found directly under the tab panel are filtered by name as
                    // well, matching the tab-level nodes built for them.
                    foreach (DropDownMenuItem mi in dropDownMenuItems)
                    {
                        if (s.Length > 0 && !s.Contains(mi.Name))
                            mi.Visibility = Visibility.Collapsed;
                        else
                            mi.Visibility = Visibility.Visible;
                    }
                }
            }
        }

        /// <summary>
        /// Uses the first Ribbon found in the main window's visual tree. It does nothing when there
        /// is no main window or no ribbon.
        /// </summary>
        public void LoadMenu()
        {
            Window main = Application.Current.MainWindow;
            if (main == null)
                return;

            Ribbon menuRibbon = main.GetVisualOfType<Ribbon>().FirstOrDefault();
            if (menuRibbon == null)
                return;

            LoadMenu(menuRibbon);
        }

        /// <summary>
        /// Returns a string header as it is, or the text of the first TextBlock inside an element
        /// header, and an empty string in every other case.
        /// </summary>
        static string GetStringFromHeader(MenuItem header)
        {
            if (header == null || header.Header == null)
                return string.Empty;
            else if (header.Header is string)
                return header.Header as string;
            else if (header.Header is DependencyObject)
            {
                var texts = ((DependencyObject)(header.Header)).GetVisualOfType<TextBlock>();
                TextBlock text = texts.FirstOrDefault();
                if (text != null)
                    return text.Text;
            }

            return string.Empty;
        }

        /// <summary>
        /// An empty or null name is never treated as out of security.
        /// </summary>
        static bool IsOutOfSecurity(string NameOfContorl)
        { 
            if(   !string.IsNullOrEmpty(NameOfContorl) && 
                VMConfig.SecurityConfigInstane.ControlNameOutOfSecurity.Contains(NameOfContorl)
              )
              return true;
            return false;
        }

        /// <summary>
        /// Walks the ribbon in the same order and shape as RefreshMenu: tab, then panels, then
        /// image buttons and split drop-down items with their sub-items, plus drop-down items
        /// directly under the tab. Each node is created with its parent passed to the constructor,
        /// which is the only link made here. The Name values become the names that RefreshMenu
        /// later compares.
        /// </summary>
        public static void Build_MenuItemEntity(MenuItemEntity root, Ribbon rib)
        {
            // Display text for a control without a header. The node's Name still comes from the
            // control, so matching is unaffected.
            const string noName = "Cần tên";

            foreach (RibbonTabItem item in rib.Items)
            {
                #region If Ribbon not in Login Security then continue...
                if (IsOutOfSecurity(item.Name))
                    continue;
                #endregion

                MenuItemEntity menuRibbonTab = new MenuItemEntity(root) { Name = item.Name,
                                                                          Text = item.Header == null ? noName : item.Header.ToString() };
                Panel panel = item.Content as Panel;
                if (panel != null)
                {
                    var ribs = panel.GetVisualOfType<RibbonPanel>();
                    foreach (RibbonPanel rp in ribs)
                    {
                        MenuItemEntity menuRibbonPanel = new MenuItemEntity(menuRibbonTab) { Name = rp.Name,
                                                                                             Text = rp.Header == null ? noName : rp.Header.ToString() };
                        var imbs = rp.GetVisualOfType<ImageButton>();
                        foreach (ImageButton im in imbs)
                        {
                            new MenuItemEntity(menuRibbonPanel) { Name = im.Name,
                                                                  Text = im.Content == null ? noName : im.Content.ToString()
                                                                };
                        }

                        Panel panelrp = rp.Content as Panel;
                        if (panelrp != null)
                        {
                            var dbs = panelrp.GetVisualOfType<DropDownButton>();
                            foreach (DropDownButton db in dbs)
                            {
                              if (db != null)
                              {
                                var items = db.GetVisualOfType<DropDownMenuItem>();
                                if(items.Count()==0)
                                  items = db.Items.Cast<DropDownMenuItem>();

                                foreach (DropDownMenuItem mi in items)
                                {
                                    if (mi.DropDownButtonMode == DropDownButtonMode.SplitDropDown)
                                    { 
                                        // The split item becomes a parent node whose children are
                                        // its sub-items, mirroring the nested loop in RefreshMenu.
                                        MenuItemEntity BothSplitRoot = 
                                        new MenuItemEntity(menuRibbonPanel) { Name = mi.Name,
                                                                              Text = mi.Header == null ? noName : GetStringFromHeader(mi)
                                                                            };
                                        foreach (DropDownMenuItem mii in mi.Items)
                                        {
                                            new MenuItemEntity(BothSplitRoot) { Name = mii.Name,
                                                                                Text = mii.Header == null ? noName : mii.Header.ToString()
                                                                              };
                                        }
                                    }
                                }
                              }
                            }
                        }
                    }

                    //for SmartGrid4, it's not inside any ribbon panel.
                    var dropDownMenuItems = panel.GetVisualOfType<DropDownMenuItem>();
                    foreach (DropDownMenuItem mi in dropDownMenuItems)
                    { 
                        // Tab-level drop-down items use the constructor that takes parent, name
                        // and text directly.
                        new MenuItemEntity(menuRibbonTab, mi.Name, GetStringFromHeader(mi));
                    }
                }
            }
        }

        //Hàm này lấy trực tiếp menu từ Panel menu
        public void LoadMenu(Ribbon rib)
        {
            // Keeps the ribbon for Button_ApplyMenu_Click, fills MenuRoot from it, and shows the
            // result in TreeView_Menus.
            MenuRibbon = rib;
            Build_MenuItemEntity(MenuRoot, rib);
            DispayMenuItemEntity(TreeView_Menus, MenuRoot);
        }

        /// <summary>
        /// Replaces the whole tree view content with one expanded root item built recursively from
        /// menuroot.
        /// </summary>
        public void DispayMenuItemEntity(TreeView tree, MenuItemEntity menuroot)
        {
            tree.Items.Clear();

            TreeViewItem tvroot = new TreeViewItem() { IsExpanded = true };
            DispayMenuItemEntity(tvroot, menuroot);

            tree.Items.Add(tvroot);
            tvroot.IsExpanded = true;
        }

        /// <summary>
        /// The checkbox binds to IsCheck on the MenuItemEntity set as DataContext.
        /// ToggleButton.IsChecked binds two-way by default, so ticking a box changes the entity
        /// that ChildCheckedNames later reads.
        /// </summary>
        public StackPanel GetTreeViewItem(MenuItemEntity menu)
        {
            StackPanel sp = new StackPanel() { Orientation = Orientation.Horizontal, Margin = new Thickness(2) };
            TextBlock tb1 = new TextBlock() { Margin = new Thickness(2) };
            tb1.SetBinding(TextBlock.TextProperty, new Binding("Name"));
            TextBlock tb2 = new TextBlock() { Margin = new Thickness(2) };
            tb2.SetBinding(TextBlock.TextProperty, new Binding("Text"));
            CheckBox cb   = new CheckBox() { Margin = new Thickness(2) };
            cb.SetBinding(ToggleButton.IsCheckedProperty, new Binding("IsCheck"));

            sp.Children.Add(cb);
            sp.Children.Add(tb1);
            sp.Children.Add(new TextBlock() { Text = " - " });
            sp.Children.Add(tb2);

            sp.DataContext = menu;
            return sp;
        }

        /// <summary>
        /// Sets the header for this node, then adds one expanded TreeViewItem per child and
        /// recurses into each.
        /// </summary>
        public void DispayMenuItemEntity(TreeViewItem tvi, MenuItemEntity menu)
        {
            if (menu == null)
                return;

            tvi.Header = GetTreeViewItem(menu);

            MenuItemEntity[] childs = menu.Childs;
            foreach (var c in childs)
            {
                TreeViewItem tvic = new TreeViewItem() { IsExpanded = true };
                DispayMenuItemEntity(tvic, c);
                tvi.Items.Add(tvic);
                tvi.IsExpanded = true;
            }
        }

        /// <summary>
        /// Shows the checked-names string exactly as Button_SaveMenu_Click would store it.
        /// </summary>
        private void Button_GetMenu_Click(object sender, RoutedEventArgs e)
        {
            MessageBox.Show(MenuRoot.ChildCheckedNames);
        }

        /// <summary>
        /// Applies the current checks to the live ribbon without saving them. MenuRibbon is null
        /// unless LoadMenu ran.
        /// </summary>
        private void Button_ApplyMenu_Click(object sender, RoutedEventArgs e)
        {
            RefreshMenu(MenuRibbon, MenuRoot);
        }

        /// <summary>
        /// Inserts or updates the single UserUseMenuItem row for the selected user name.
        /// LoadTreeMenu4User reads that string back through UserUseMenuItemInfo.
        /// </summary>
        private void Button_SaveMenu_Click(object sender, RoutedEventArgs e)
        {
            if (string.IsNullOrEmpty(UserName4Menu))
            {
                MessageBox.Show("Bạn chưa chọn User");
                return;
            }

            UserUseMenuItem info = DataContextHelper.GetGenericEntity<UserUseMenuItem>(s => s.UserName == UserName4Menu);
            if (info == null)
            {
                info = new UserUseMenuItem { UserName = UserName4Menu };
                info.MenuItemName = MenuRoot.ChildCheckedNames;
                DataContextHelper.InsertGenericEntity<UserUseMenuItem>(info);
            }
            else
            {
                info.MenuItemName = MenuRoot.ChildCheckedNames;
                DataContextHelper.UpdateGenericEntity<UserUseMenuItem>(info);
            }
        }

        #endregion

        /// <summary>
        /// Sets every stock flag to the header checkbox's state. In this file these flags are only
        /// displayed; ExecutedCommand_Update uses the selected stock, not the flags.
        /// </summary>
        private void CheckBox_CheckAll_Click(object sender, RoutedEventArgs e)
        {
            CheckBox cb = (CheckBox)sender;
            bool b = cb.IsChecked.Value;

            foreach (StockInfo sInfo in ListStockInfo)
              sInfo.IsChecked = b;

            ListView_Stock.ItemsSource = ListStockInfo;
            ListView_Stock.Items.Refresh();
        }

        /// <summary>
        /// Only changes the checkboxes; the rows in the database change when the Update command
        /// runs.
        /// </summary>
        private void CheckBox_CheckAllLevelAccess_Click(object sender, RoutedEventArgs e)
        {
            CheckBox cb = (CheckBox)sender;
            bool b = cb.IsChecked.Value;

            foreach (LevelAccess sInfo in ListLevelAccess)
            {
                sInfo.IsChecked = b;
            }

            ListView_LevelAccess.ItemsSource = ListLevelAccess;
            ListView_LevelAccess.Items.Refresh();
        }
    }
}
