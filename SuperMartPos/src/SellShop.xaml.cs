using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using DBMLHelper;
using StringAuto;
using SuperMartConfig;
using SuperMartPos.SellShops;
using SuperMartShared.SharedData;
using Viewer;
using WelviNix;

namespace SuperMartPos
{
    /// <summary>
    /// The till's sales screen: a bill whose lines are added by material code, paid and saved
    /// with a new number; a saved bill is found by its number and shown read-only.
    /// </summary>
    public partial class SellShop : UserControl, IView
    {
        bool isload = false;

        /// <summary>
        /// The screen opens to show one saved bill (found after loading through FindBill): no new
        /// bill is started and nothing on it can be changed.
        /// </summary>
        public bool Load4ShowData { get; set; }

        public SellShop()
        {
            InitializeComponent();
            // Detaching first keeps a single Loaded handler per instance.
            this.Loaded -= SellShop_Loaded;
            this.Loaded += SellShop_Loaded;
        }

        #region GETer, SETter
        Build Current_Build
        {
            // Null until NewBill or FindBill sets a bill; in show mode it stays null until
            // FindBill.
            get { return (Build)this.Grid_Build.DataContext; }
            set
            {
                // Cleared first so assigning the same bill again still refreshes the bindings.
                this.Grid_Build.DataContext = null;
                this.Grid_Build.DataContext = value;
            }
        }

        BuildDetail Current_BuildDetail
        {
            get { return (BuildDetail)this.Grid_BuildDetail.DataContext; }
            set
            {
                // The previous line is unhooked, so once it sits on the list its Quantity or Price
                // changes no longer recompute its total here.
                var old = Current_BuildDetail;
                if (old != null) old.PropertyChanged -= BuildDetail_PropertyChanged;
                this.Grid_BuildDetail.DataContext = null;
                this.Grid_BuildDetail.DataContext = value;
                // The value must not be null: the handler is attached without a check.
                value.PropertyChanged += BuildDetail_PropertyChanged;
            }
        }

        BuildDetail Current_BuildDetailOnList
        {
            get { return (BuildDetail)this.ListView_BuildDetail.SelectedItem; }
        }

        MaterialInfo Current_MaterialInfo
        {
            get { return this.MaterialControl_Sell.Current_MaterialInfo; }
        }

        ObservableCollection<BuildDetail> _listBuildDetail = new ObservableCollection<BuildDetail>();
        ObservableCollection<BuildDetail> listBuildDetail
        {
            get { return _listBuildDetail; }
            set
            {
                // Replacing the collection rebinds the list view as well; adds and removals then
                // show through the ObservableCollection.
                _listBuildDetail = value;
                this.ListView_BuildDetail.ItemsSource = _listBuildDetail;
            }
        }

        bool IsSavedBill
        {
            // BuildId 0 means the bill has not been inserted yet; it is read after a successful
            // insert.
            get { return Current_Build != null && Current_Build.BuildId != 0; }
        }

        /// <summary>
        /// Only a bill not yet paid, on a screen not opened to show data, takes changes.
        /// </summary>
        bool CanEdit
        {
            get { return !Load4ShowData && Current_Build != null && !IsSavedBill; }
        }
        #endregion

        #region Load
        void SellShop_Loaded(object sender, RoutedEventArgs e)
        {
            // Loaded fires again when the control is re-attached; setup runs once.
            if (isload) return;
            isload = true;

            SetupEvent();
            // In show mode no bill is created, so CanEdit is false and every entry control is
            // locked until FindBill.
            if (!Load4ShowData) NewBill();
            else SetEditable();
        }

        void SetupEvent()
        {
            this.MaterialControl_Sell.SelectionChanged += MaterialControl_Sell_SelectionChanged;
            this.MaterialControl_Sell.KeyUp += MaterialControl_Sell_KeyUp;
            this.TextBox_Quantity.KeyUp += TextBox_Quantity_KeyUp;
            this.ListView_BuildDetail.KeyUp += (s, e) => { if (e.Key == Key.Delete) DeleteBuildDetail(); };
            this.Button_AddDetail.Click += (s, e) => AddBuildDetail();
            this.Button_DelDetail.Click += (s, e) => DeleteBuildDetail();
            this.Button_NewBill.Click += (s, e) => NewBill();
            this.Button_Payment.Click += (s, e) => PaymentBill();
            this.Button_FindBill.Click += (s, e) => FindBill(this.TextBox_FindBill.Text.Trim());
            this.Button_Exit.Click += (s, e) => ViewManager.CloseView(this);
        }

        /// <summary>
        /// Entry controls follow whether the bill shown can still be changed.
        /// </summary>
        void SetEditable()
        {
            bool canEdit = CanEdit;
            this.MaterialControl_Sell.IsReadOnly = !canEdit;
            // The quantity is typed only where the POS settings allow it.
            this.TextBox_Quantity.IsReadOnly = !canEdit || Config.Instance.AllowTypeQuanlityWhenSell == false;
            this.TextBox_Note.IsReadOnly = !canEdit;
            this.Button_AddDetail.IsEnabled = canEdit;
            this.Button_DelDetail.IsEnabled = canEdit;
            this.Button_Payment.IsEnabled = canEdit;
            // Only show mode blocks a new bill, so one can be started after a payment or on a
            // found bill.
            this.Button_NewBill.IsEnabled = !Load4ShowData;
        }
        #endregion

        #region Bill
        void NewBill()
        {
            // EntDate is provisional here; PaymentBill stamps it again at payment.
            Current_Build = new Build()
            {
                EntDate = DateTime.Now,
                IONumber = string.Empty,
                Note = string.Empty,
                UserId = SharedData.CurrentUser.LoginId,
                CounterId = Config.Instance.Quay,
                StatusBill = Config.Instance.StatusBillDefault,
                DiscountOnBuildByTotalMoneyDescription = string.Empty,
                DiscountByNote = string.Empty,
                DebtNote = string.Empty,
            };
            // A fresh list per bill, so the lines of the previous bill stay with it.
            listBuildDetail = new ObservableCollection<BuildDetail>();
            // Runs after Current_Build is set, since CanEdit reads it.
            SetEditable();
            NewBuildDetail();
            this.MaterialControl_Sell.Focus();
        }

        string NewBillNumber(DateTime date)
        {
            string prefix = BuildRules.NumberPrefix(SharedData.CurrentCounter, date);
            // Only numbers already starting with this prefix count toward the next code, so each
            // counter and month has its own sequence.
            return prefix + StringAutoHelper.GetNewCode<Build>(b => b.IONumber, b => b.IONumber.StartsWith(prefix));
        }

        /// <summary>
        /// Saves the bill with a new number and its lines; the screen then starts the next bill.
        /// </summary>
        void PaymentBill()
        {
            if (!CanEdit) return;
            var build = Current_Build;
            if (listBuildDetail.Count == 0)
            {
                MessageBoxHelper.ShowMessageBox("Hóa đơn chưa có hàng hóa");
                this.MaterialControl_Sell.Focus();
                return;
            }
            // The bill is dated at payment, and the number made below takes its month from this
            // date.
            build.EntDate = DateTime.Now;
            build.PaymentTime = build.EntDate;
            // Totals are taken again from the final list right before saving.
            BuildRules.ComputeTotals(build, listBuildDetail);
            build.IONumber = NewBillNumber(build.EntDate);
            if (!DataContextHelper.InsertGenericEntity<Build>(build))
            {
                // The number is dropped so a later attempt makes a new one.
                build.IONumber = string.Empty;
                MessageBoxHelper.ShowMessageBox_InsertFail(this, "Hóa đơn");
                return;
            }
            // Lines are written after the bill because each needs the BuildId of the inserted
            // bill.
            foreach (var line in listBuildDetail)
            {
                line.BuildId = build.BuildId;
                line.BuildNumber = build.IONumber;
                line.EntDate = build.EntDate;
                line.UserId = build.UserId;
                line.CounterId = build.CounterId;
                if (!DataContextHelper.InsertGenericEntity<BuildDetail>(line))
                {
                    MessageBoxHelper.ShowMessageBox_InsertFail(this, string.Format("Chi tiết hóa đơn {0} ({1})", build.IONumber, line.ItemName));
                    // The bill and any lines already stored stay saved; with BuildId set,
                    // SetEditable locks the screen on this bill instead of starting a new one.
                    Current_Build = build;
                    SetEditable();
                    return;
                }
            }
            MessageBoxHelper.ShowMessageBox(string.Format("Đã lưu hóa đơn {0}, tổng tiền {1:N0}", build.IONumber, build.TotalMoney));
            NewBill();
        }

        /// <summary>
        /// Shows the saved bill of that number with its lines; it cannot be changed here.
        /// </summary>
        public void FindBill(string BillNum)
        {
            // An empty number is ignored without a message.
            if (string.IsNullOrEmpty(BillNum)) return;
            Build build = DataContextHelper.GetGenericEntity<Build>(b => b.IONumber == BillNum);
            if (build == null)
            {
                MessageBoxHelper.ShowMessageBox("Số hóa đơn này không tồn tại");
                return;
            }
            // Copied to a local so the query captures a plain value rather than the bill.
            long id = build.BuildId;
            Current_Build = build;
            listBuildDetail = new ObservableCollection<BuildDetail>(DataContextHelper.GetGenericEntitiesWithExp<BuildDetail>(d => d.BuildId == id));
            // A found bill has a BuildId, so it is shown read-only.
            SetEditable();
        }
        #endregion

        #region Detail
        /// <summary>
        /// Clears the entry line for the next material, at the default quantity of the POS settings.
        /// </summary>
        public void NewBuildDetail()
        {
            Current_BuildDetail = new BuildDetail()
            {
                ItemCode = string.Empty,
                ItemName = string.Empty,
                Unit = string.Empty,
                Note = string.Empty,
                Quantity = Config.Instance.QuanlityDefaultWhenSell,
            };
            this.MaterialControl_Sell.Clear();
        }

        void BuildDetail_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            BuildDetail line = (BuildDetail)sender;
            // Other properties are ignored, so setting TotalPrice here does not call back into
            // itself.
            if (e.PropertyName == "Quantity" || e.PropertyName == "Price")
                line.TotalPrice = BuildRules.LineTotal(line);
        }

        void MaterialControl_Sell_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var material = Current_MaterialInfo;
            var line = Current_BuildDetail;
            // While locked, picking a material leaves the entry line as it is.
            if (!CanEdit || material == null || line == null) return;
            BuildRules.SetMaterial(line, material);
        }

        void AddBuildDetail()
        {
            if (!CanEdit) return;
            var line = Current_BuildDetail;
            if (Current_MaterialInfo == null || string.IsNullOrEmpty(line.ItemCode))
            {
                MessageBoxHelper.ShowMessageBox("Bạn chưa nhập hàng hóa");
                this.MaterialControl_Sell.Focus();
                return;
            }
            // Zero or negative quantities are refused.
            if (line.Quantity <= 0)
            {
                MessageBoxHelper.ShowMessageBox("Bạn phải nhập số lượng");
                this.TextBox_Quantity.Focus();
                return;
            }
            // The returned line may be an earlier one that took the quantity; selecting it shows
            // where the goods went.
            this.ListView_BuildDetail.SelectedItem = BuildRules.AddLine(listBuildDetail, line);
            BuildRules.ComputeTotals(Current_Build, listBuildDetail);
            // A new entry line is needed because a fresh line was added to the list by reference,
            // and editing it further would change the bill.
            NewBuildDetail();
            this.MaterialControl_Sell.Focus();
        }

        void DeleteBuildDetail()
        {
            if (!CanEdit) return;
            var onList = Current_BuildDetailOnList;
            if (onList == null) return;
            listBuildDetail.Remove(onList);
            // Totals follow the list after every removal.
            BuildRules.ComputeTotals(Current_Build, listBuildDetail);
        }

        void MaterialControl_Sell_KeyUp(object sender, KeyEventArgs e)
        {
            // Enter only acts on a real material with an id above 0.
            if (e.Key == Key.Return && Current_MaterialInfo != null && Current_MaterialInfo.MaterialId > 0)
            {
                // In scan mode, or where the quantity is not typed, Enter adds the line at once;
                // otherwise the quantity comes next.
                if (Config.Instance.IsUseScanCode || this.TextBox_Quantity.IsReadOnly) AddBuildDetail();
                else this.TextBox_Quantity.Focus();
            }
        }

        void TextBox_Quantity_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return) AddBuildDetail();
        }
        #endregion
    }
}
