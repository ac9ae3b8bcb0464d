/*
 * Edits per-stock access flags for one user in a WPF list and saves them. DisplayUserLoginByStock
 * loads or creates one UserLoginByStockInfo row for each cached stock, wraps each row in
 * UserLoginByStockInfoExt, caches the array per user id and binds it to ListView_Stock. Each
 * wrapper holds its own UserLoginByStockLevelAccess entries, whose change callback keeps the "all"
 * entry in step with the other three. When the view loads, CreateColumn adds one checkbox column
 * per entry, bound by index. The Update command folds the checked entries back into LevelAccess
 * and writes each row to the database on a background thread.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Markup;
using System.Linq;
using System.Data.Linq.SqlClient;
using System;
using System.Data;
using System.Linq.Expressions;
using WelviNix;
using SuperMartShared.Converters;
using SuperMartShared.DatatCache;
using System.Collections.Generic;
using System.ComponentModel;
using Utilities.CommandBinding;
using System.Windows.Input;
using ThreadHelper;
using DBMLHelper;

namespace SuperMartSecurity.UserLogin4Something
{
    /// <summary>
    /// Interaction logic for UserLoginByStock.xaml
    /// </summary>
    public partial class UserLoginByStock : UserControl
    {
        /// <summary>
        /// Rows per user id, filled by DisplayUserLoginByStock. The same arrays are bound to the
        /// list, so unsaved checkbox edits stay when switching users and back. Entries are added
        /// but never removed here.
        /// </summary>
        public Dictionary<long, UserLoginByStockInfoExt[]> Dic_UserAndItsLevelAccess = new Dictionary<long, UserLoginByStockInfoExt[]>();
        /// <summary>
        /// Lưu trạng thái đã load view hay chưa?
        /// = false: Chưa load
        /// = true: Đã load
        /// </summary>
        bool wasLoadView = false;

        public UserLoginByStock()
        {
            this.InitializeComponent();

            this.Loaded += new RoutedEventHandler(UserLoginByStock_Loaded);
        }
        void UserLoginByStock_Loaded(object sender, RoutedEventArgs e)
        {
            if (wasLoadView)
                return;

            // WPF can raise Loaded more than once, for example when the control is re-added to the
            // visual tree; the flag keeps commands and columns from being set up twice.
            wasLoadView = true;
            SetupBindingCommand();
            CreateColumn();
        }
        private void CreateColumn()
        {
            var items = UserLoginByStockLevelAccess.GetNewIntances();
            for (int i = 0; i < items.Length; i++)
            {
                var level = items[i];
                var gView = ListView_Stock.View as GridView;
                if (gView != null)
                {
                    // The path is relative to each row, a UserLoginByStockInfoExt. Index i matches
                    // the order GetNewIntances uses for every row's LevelAccesses, so column i
                    // toggles entry i.
                    var col = CreateCheckBoxColumn(level.Name, string.Format("LevelAccesses[{0}].IsChecked", i));
                    // Skips the column when one with the same header object is already present, so
                    // a repeat call adds no duplicate.
                    if (!gView.Columns.Any(c => c.Header == col.Header))
                        gView.Columns.Add(col);
                }
            }
        }
        #region Create_Template_Column
        /// <summary>
        /// Create checkbox column
        /// </summary>
        /// <param name="header">Header of column</param>
        /// <param name="BindingPath">Binding path</param>
        /// <returns>GridViewColumn</returns>
        private GridViewColumn CreateCheckBoxColumn(string header, string BindingPath)
        {
            // The cell template is built in code: one CheckBox whose IsChecked has a two-way
            // binding to the given path.
            var fCheckbox = new FrameworkElementFactory(typeof(CheckBox));
            var binding = new Binding();
            binding.Path = new PropertyPath(BindingPath);
            fCheckbox.SetBinding(CheckBox.IsCheckedProperty, binding);
            var template = new DataTemplate();
            template.VisualTree = fCheckbox;

            return new GridViewColumn() { Header = header, CellTemplate = template };
        }
        #endregion
        #region CommandBinding
        private void SetupBindingCommand()
        {
            CommandBindingHelper.AssignCondition(this, Button_Update, ExecutedCommand_Update, CanExecuteCommand_Update);
        }
        public void ExecutedCommand_Update(object sender, ExecutedRoutedEventArgs e)
        {
            if (ListView_Stock.ItemsSource != null)
            {
                // DisplayUserLoginByStock only ever assigns a UserLoginByStockInfoExt array, so
                // the cast matches what is bound.
                var data = ((SuperMartSecurity.UserLogin4Something.UserLoginByStockInfoExt[])ListView_Stock.ItemsSource);
                if (data!=null)
                {
                    ThreadHelper.Runner.RunInBackground(() =>
                    {
                        var s = data.Select(d =>
                        {
                            // Adds up the integer values of the checked entries but leaves out the
                            // "all" entry, whose value already combines the other three. For
                            // example, with IOStock and ChangeStock checked, LevelAccess becomes
                            // (int)IOStock + (int)ChangeStock. This writes into the cached row
                            // objects, so the cache holds the new values.
                            d.UserLogin.LevelAccess = d.LevelAccesses.
                                Where(i => i.IsChecked && i.Value != UserLoginByStockLevelAccess.LevelAccess_All).
                                Sum(i => (int)i.Value);
                            return d.UserLogin;
                        }).ToArray();
                        #region Extentionszzzzzzzz
                        if (s != null)
                        {
                            try
                            {
                                // Each row is updated by its UseLoginByStockId. The first
                                // exception stops the loop, so rows written before it stay saved
                                // and the rest are skipped.
                                foreach (var user in s)
                                {
                                    user.DBUpdateWhere(true, (c) => c.UseLoginByStockId == user.UseLoginByStockId);
                                }
                                ThreadHelper.Runner.RunInMainThread(() => MessageBox.Show("Lưu thành công", "Manage"));
                            }
                            catch (Exception ex)
                            {
                                ThreadHelper.Runner.RunInMainThread(() => MessageBox.Show("Lưu thất bại.\n" + ex.Message, "Manage"));
                            }
                        }
                        #endregion
                    }, new Shared.ControlLocker.IControlLocker[] { ControlLocker_UserLoginByStock });
                }

            }
        }
        public void CanExecuteCommand_Update(object sender, CanExecuteRoutedEventArgs e)
        {
            // Both flags passed are constant true and are not derived from the list contents.
            CommandBindingHelper.OnCanExecute_SyncButtonVisibility(e, true, true);
        }
        #endregion
        #region Function
        /// <summary>
        /// Func display
        /// </summary>
        /// <param name="userID"></param>
        public void DisplayUserLoginByStock(long userID)
        {
            if (Dic_UserAndItsLevelAccess.ContainsKey(userID))
            {
                // Rebinds the cached array without touching the database.
                ListView_Stock.ItemsSource = Dic_UserAndItsLevelAccess[userID];
            }
            else
            {
                var ListUserLoginByStockInfo = new List<UserLoginByStockInfo>();
                // Runs on the calling thread before the background work and fetches every row
                // already stored for this user.
                var users = DBMLHelper.DataContextHelper.GetGenericEntitiesWithExp<UserLoginByStockInfo>(u => u.UserId == userID);
                if (users == null)
                {
                    // An empty array lets the lookup below treat every stock as missing.
                    users = new UserLoginByStockInfo[0];
                }
                ThreadHelper.Runner.RunInBackground(() =>
                {
                    var stocks = SuperMartShared.DatatCache.DatatCaches.Shared_StockInfos;
                    ListUserLoginByStockInfo.Clear();
                    foreach (var s in stocks)
                    {
                        // Reuses the stored row for this stock. Otherwise it inserts a new row
                        // with LevelAccess 0, so every cached stock ends up with exactly one row
                        // in the list.
                        var itemExisted = users.FirstOrDefault(u => u.StockId == s.StockId);
                        if (itemExisted == null)
                        {
                            itemExisted = new UserLoginByStockInfo()
                            {
                                StockId = s.StockId,
                                UserId = userID,
                                LevelAccess = 0
                            };
                            DataContextHelper.InsertGenericEntity(itemExisted);
                        }
                        ListUserLoginByStockInfo.Add(itemExisted);
                    }
                    var dataSource = ListUserLoginByStockInfo.Select(i => new UserLoginByStockInfoExt(i)).ToArray();
                    // The check avoids an exception from Add if an entry for this user was added
                    // while the work ran.
                    if (!Dic_UserAndItsLevelAccess.ContainsKey(userID))
                        Dic_UserAndItsLevelAccess.Add(userID, dataSource);
                    // ItemsSource belongs to the UI thread, so it is assigned through the
                    // main-thread runner.
                    ThreadHelper.Runner.RunInMainThread(() =>
                    {
                        ListView_Stock.ItemsSource = dataSource;
                    });

                }, new Shared.ControlLocker.IControlLocker[] { ControlLocker_UserLoginByStock });
            }
        }
        #endregion
    }
    /// <summary>
    /// Wraps a row for display. The wrapped row is reached through UserLogin and is the object that
    /// gets saved; StockCode and StockName are looked up once from the stock id.
    /// </summary>
    public class UserLoginByStockInfoExt : WelviNix.UserLoginByStockInfo
    {
        WelviNix.UserLoginByStockInfo
            _UserLogin;
        public WelviNix.UserLoginByStockInfo UserLogin
        {
            get { return _UserLogin; }
            set { _UserLogin = value; }
        }
        string
            _StockCode;
        public string StockCode
        {
            get { return _StockCode; }
            set { _StockCode = value; }
        }
        string
            _StockName;
        public string StockName
        {
            get { return _StockName; }
            set { _StockName = value; }
        }
        UserLoginByStockLevelAccess[] _LevelAccesses;
        public UserLoginByStockLevelAccess[] LevelAccesses
        {
            get { return _LevelAccesses; }
            set { _LevelAccesses = value; }
        }
        #region for levelAccesses binding
        public UserLoginByStockInfoExt(WelviNix.UserLoginByStockInfo info)
        {
            // For a null row, every property stays null, including LevelAccesses.
            if (info == null)
                return;
            this.UserLogin = info;
            this.StockCode = StockConverterId.ConvertIdToCode(info.StockId);
            this.StockName = StockConverterId.ConvertIdToName(info.StockId);
            this.LevelAccesses = UserLoginByStockLevelAccess.GetNewIntances();
            foreach (var levelItem in this.LevelAccesses)
            {
                try
                {
                    // An entry starts checked when every bit of its Value is set in LevelAccess.
                    // The "all" entry therefore starts checked only when all three permissions are
                    // present.
                    if ((info.LevelAccess & (int)levelItem.Value) == (int)levelItem.Value)
                    {
                        levelItem.IsChecked = true;
                    }
                    // The callback runs only when the IsChecked setter actually changes the value,
                    // as happens on a click.
                    levelItem.IsCheckedChanged = (UserLoginByStockLevelAccess checkItem, bool b) =>
                    {
                        if (LevelAccesses != null)
                        {
                            if (checkItem.Value == UserLoginByStockLevelAccess.LevelAccess_All)
                            {
                                foreach (var item in LevelAccesses)
                                {
                                    // Setting silently avoids re-entering this callback for each
                                    // item. The "all" entry itself is included, and that is
                                    // harmless because it already holds the value. PropertyChanged
                                    // then makes each bound checkbox re-read its value.
                                    item.SetIsCheckedNotCallActionChanged(checkItem.IsChecked);
                                    item.RaiseEvent4UpdateBinding();

                                }
                            }
                            else
                            {
                                // When any single permission changes, the "all" entry is checked
                                // only if the summed values of the others equal the integer value
                                // of LevelAccess_All.
                                var sumLevel = LevelAccesses.
                                    Where(i => i.IsChecked && i.Value != UserLoginByStockLevelAccess.LevelAccess_All).
                                    Sum(s => (int)s.Value);
                                var view_all = LevelAccesses.FirstOrDefault(i => i.Value == UserLoginByStockLevelAccess.LevelAccess_All);
                                view_all.SetIsCheckedNotCallActionChanged(
                                    sumLevel == (int)UserLoginByStockLevelAccess.LevelAccess_All);
                                view_all.RaiseEvent4UpdateBinding();
                            }
                        }
                    };
                }
                catch { }
            }
        }
        #endregion
    }
    ///<summary>
    /// Lớp định nghĩa quyền cơ bản.
    ///</summary>
    public class UserLoginByStockLevelAccess : System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Combines ViewReport, IOStock and ChangeStock with a bitwise OR; this is the value of the
        /// first entry in every list.
        /// </summary>
        public static WelviNix.Enum_UserLoginByStockLevelAccess LevelAccess_All
        {
            get { return Enum_UserLoginByStockLevelAccess.ViewReport | Enum_UserLoginByStockLevelAccess.IOStock | Enum_UserLoginByStockLevelAccess.ChangeStock; }
        }
        /// <summary>
        /// Returns fresh, unchecked objects on each call, so each row gets its own entries and
        /// callbacks. The order fixes the column indexes.
        /// </summary>
        public static UserLoginByStockLevelAccess[] GetNewIntances()
        {
            return new List<UserLoginByStockLevelAccess>()
            {
                new UserLoginByStockLevelAccess(){ Value=LevelAccess_All, Name="Toàn quyền", IsChecked=false},
                new UserLoginByStockLevelAccess(){ Value=Enum_UserLoginByStockLevelAccess.ViewReport, Name="Truy xuất báo cáo", IsChecked=false},
                new UserLoginByStockLevelAccess(){ Value=Enum_UserLoginByStockLevelAccess.IOStock, Name="Truy xuất phiếu nhập xuất", IsChecked=false},
                new UserLoginByStockLevelAccess(){ Value=Enum_UserLoginByStockLevelAccess.ChangeStock, Name="Truy xuất chuyển kho nội bộ", IsChecked=false},
            }.ToArray();
        }
        /// <summary>
        /// Action raise when value update
        /// Param1: tham chiếu tới item đang dc thay đổi
        /// Param2: giá trị IsChecked
        /// </summary>
        public Action<UserLoginByStockLevelAccess, bool> IsCheckedChanged = null;


        Enum_UserLoginByStockLevelAccess _Value;
        public Enum_UserLoginByStockLevelAccess Value
        {
            get { return _Value; }
            // The setter is private, so Value is set only by the initializers in GetNewIntances.
            private set { _Value = value; }
        }
        string _Name;
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }
        bool _IsChecked;
        /// <summary>
        /// Changes the value without running IsCheckedChanged or raising PropertyChanged. Callers
        /// pair it with RaiseEvent4UpdateBinding to refresh the UI.
        /// </summary>
        public void SetIsCheckedNotCallActionChanged(bool value)
        {
            this._IsChecked = value;
        }
        public bool IsChecked
        {
            get { return _IsChecked; }
            set
            {
                // Nothing happens when the value does not change. The setter never raises
                // PropertyChanged itself, since the binding that sets it already holds the new
                // value.
                if (_IsChecked != value)
                {
                    _IsChecked = value;
                    if (IsCheckedChanged != null)
                        IsCheckedChanged(this, value);
                }
            }
        }
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raised for "IsChecked" only, after a silent change, so the checkboxes bound to the entry
        /// update.
        /// </summary>
        public void RaiseEvent4UpdateBinding()
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs("IsChecked"));
            }
        }
    }
}
