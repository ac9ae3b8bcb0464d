using System;
using System.Linq;
using System.Windows;
using DBMLHelper;
using StringAuto;
using SuperMartManager.ExportPosToStocks;
using SuperMartManager.StockInputs;
using SuperMartShared.Constants;
using SuperMartShared.DatatCache;
using SuperMartShared.SharedData;
using SuperMartShared.Utilities;
using Viewer;
using VMUserControls;
using WelviNix;
using WelviNix.Data;

namespace SuperMartManager
{
    /// <summary>
    /// Moves the till's sales of a date range into a goods-out slip of the chosen stock, so the
    /// stock follows what the tills sold. The grid shows what the sales take out of stock.
    /// </summary>
    public partial class ExportPosToStockFromDate2Date : VMUserControl, IView
    {
        bool isload = false;

        /// <summary>
        /// False opens the screen as a report: the sales are shown, and the transfer button, stock
        /// and slip type are hidden.
        /// </summary>
        public bool IsShowButtonChangeData2Stock { get; set; }

        public ExportPosToStockFromDate2Date()
        {
            InitializeComponent();
            // Loaded reads this flag, so a caller that wants the report view must set it to false
            // after construction and before the control loads.
            IsShowButtonChangeData2Stock = true;
            // Removing before adding keeps a single Loaded handler attached.
            this.Loaded -= ExportPosToStockFromDate2Date_Loaded;
            this.Loaded += ExportPosToStockFromDate2Date_Loaded;
        }

        #region GETer, SETter
        StockInfo Current_StockInfo
        {
            get { return (StockInfo)this.ComboBox_Stock.SelectedItem; }
        }

        IOTypeInfo Current_IOTypeInfo
        {
            get { return (IOTypeInfo)this.ComboBox_IOType.SelectedItem; }
        }

        /// <summary>
        /// Null means the sales of every counter.
        /// </summary>
        CounterInfo Current_CounterInfo
        {
            get { return (CounterInfo)this.ComboBox_Counter.SelectedItem; }
        }

        DateTime DateFrom
        {
            // SelectedDate.Value throws when no date is picked, so callers run CheckDates before
            // reading DateFrom or DateTo.
            get { return this.datePicker_From.SelectedDate.Value.Date; }
        }

        /// <summary>
        /// The last second of the end day, so its sales are counted.
        /// </summary>
        DateTime DateTo
        {
            // A To date of 15 March gives 15 March 23:59:59, so DateFrom and DateTo on the same
            // day still form a valid range.
            get { return this.datePicker_To.SelectedDate.Value.Date.AddDays(1.0).AddSeconds(-1.0); }
        }
        #endregion

        #region Load
        void ExportPosToStockFromDate2Date_Loaded(object sender, RoutedEventArgs e)
        {
            // Loaded fires again when the control is re-attached; setup runs once.
            if (isload) return;
            isload = true;

            this.datePicker_From.SelectedDate = DateTime.Today;
            this.datePicker_To.SelectedDate = DateTime.Today;
            this.ComboBox_Counter.ItemsSource = DatatCaches.Shared_CounterInfos;
            this.ComboBox_Stock.ItemsSource = DatatCaches.Shared_StockInfos;
            // Only slip types whose Type equals "X" are offered, the same IOType the saved slip
            // carries. The first one is preselected, so a type is chosen whenever the list is not
            // empty.
            this.ComboBox_IOType.ItemsSource = DataContextHelper.GetGenericEntitiesWithExp<IOTypeInfo>(i => i.Type == "X").ToArray();
            if (this.ComboBox_IOType.Items.Count > 0) this.ComboBox_IOType.SelectedIndex = 0;

            // Visibility is set once here, so changing IsShowButtonChangeData2Stock after load has
            // no effect on the screen.
            Visibility transfer = IsShowButtonChangeData2Stock ? Visibility.Visible : Visibility.Collapsed;
            this.Button_ChangeData2Stock.Visibility = this.ComboBox_Stock.Visibility = this.TextBlock_Stock.Visibility =
                this.ComboBox_IOType.Visibility = this.TextBlock_IOType.Visibility = transfer;
            // Title is virtual, so a subclass changes the header without touching this setup.
            this.GroupBox_Filter.Header = Title;

            // The handlers are wired inside the guarded setup, so each click runs its action once.
            this.Button_View.Click += (s, e1) => ViewData();
            this.Button_ChangeData2Stock.Click += (s, e1) => ChangeData2Stock();
            this.Button_Exit.Click += (s, e1) => ViewerHelper.CloseFunction(this);
        }
        #endregion

        #region Data
        protected virtual string Title
        {
            get { return IsShowButtonChangeData2Stock ? "Chuyển dữ liệu bán hàng sang phiếu xuất kho" : "Hàng hóa đã bán"; }
        }

        /// <summary>
        /// What the sales of the range take out of stock.
        /// </summary>
        protected virtual Pos2StockRow[] GetData(DateTime from, DateTime to, long counterId)
        {
            // SumByItem leaves out combo lines. Those lines are counted by the combo subclass
            // instead.
            return Pos2StockRules.SumByItem(GetBuildDetails(from, to, counterId));
        }

        /// <summary>
        /// Writes the sales of the range as lines of the goods-out slip.
        /// </summary>
        protected virtual void MoveData2IOStock(SuperMartProcDataContext proc, DateTime from, DateTime to, IOStock io, CounterInfo counter)
        {
            // When no counter is chosen, both the counter and branch ids are passed as null. The
            // base shows that case as counter 0, which is every counter.
            proc.sp_BuildDetail2IODetail_Use4Pos2Stock_FromDateToDate(from, to, null, io.IOStockId, io.IOTypeId, 'X',
                counter == null ? (long?)null : counter.CounterId, counter == null ? (long?)null : counter.BranchId, io.StockId);
        }

        protected static BuildDetailInfo[] GetBuildDetails(DateTime from, DateTime to, long counterId)
        {
            // Both bounds are inclusive, and a counterId of 0 drops the counter filter.
            return DataContextHelper.GetGenericEntitiesWithExp<BuildDetailInfo>(d => d.EntDate >= from && d.EntDate <= to && (counterId == 0 || d.CounterId == counterId));
        }

        bool CheckDates()
        {
            if (!this.datePicker_From.SelectedDate.HasValue || !this.datePicker_To.SelectedDate.HasValue)
            {
                MessageBoxHelper.ShowMessageBox("Bạn phải nhập ngày");
                this.datePicker_From.Focus();
                return false;
            }
            // Because DateTo is the end of its day, picking the same day for both dates passes
            // this check.
            if (DateFrom > DateTo)
            {
                MessageBoxHelper.ShowMessageBox("Từ ngày phải nhỏ hơn đến ngày");
                this.datePicker_From.Focus();
                return false;
            }
            return true;
        }

        void ViewData()
        {
            if (!CheckDates()) return;
            // With no counter chosen, 0 is passed, which lists the sales of every counter.
            var rows = GetData(DateFrom, DateTo, Current_CounterInfo == null ? 0 : Current_CounterInfo.CounterId);
            this.ListView_Data.ItemsSource = rows;
            // The grid is cleared with the empty result before the message appears.
            if (rows.Length == 0) MessageBoxHelper.ShowMessageBox("Không có dữ liệu");
        }

        /// <summary>
        /// Saves a goods-out slip of the chosen stock and type dated the end day, fills it with the
        /// sales of the range and sums its totals.
        /// </summary>
        void ChangeData2Stock()
        {
            if (!CheckDates()) return;
            var stock = Current_StockInfo;
            var ioType = Current_IOTypeInfo;
            if (stock == null)
            {
                MessageBoxHelper.ShowMessageBox("Bạn chưa chọn kho");
                this.ComboBox_Stock.Focus();
                return;
            }
            if (ioType == null)
            {
                MessageBoxHelper.ShowMessageBox("Bạn chưa chọn loại phiếu");
                this.ComboBox_IOType.Focus();
                return;
            }
            // The range is read once, so the confirmation, the note, the slip date and the move
            // all use the same dates.
            DateTime from = DateFrom, to = DateTo;
            if (MessageBoxHelper.ShowMessageBox(string.Format("Chuyển dữ liệu bán hàng từ ngày {0:dd/MM/yyyy} đến ngày {1:dd/MM/yyyy} sang kho {2}?", from, to, stock.StockName),
                "Chuyển dữ liệu", MessageBoxButton.YesNo) != MessageBoxResult.Yes) return;

            // The new code is generated only among numbers that start with this prefix, so
            // numbering runs separately for each prefix.
            string prefix = IOStockRules.NumberPrefix("X", stock, to);
            var io = new IOStock()
            {
                EntDate = to.Date,
                CompanyId = SharedData.CurrentCompany.CompanyId,
                StockId = stock.StockId,
                IOType = "X",
                IOTypeId = ioType.IOTypeId,
                SupplierId = ConfigSupplierSystem.SupplierSystem == null ? 0 : ConfigSupplierSystem.SupplierSystem.SupplierId,
                IONumber = prefix + StringAutoHelper.GetNewCode<IOStock>(i => i.IONumber, i => i.IONumber.StartsWith(prefix)),
                Note = string.Format("Bán hàng từ ngày {0:dd/MM/yyyy} đến ngày {1:dd/MM/yyyy}", from, to),
                UserId = SharedData.CurrentUser.LoginId,
                UserInputId = SharedData.CurrentUser.LoginId,
            };
            // If the insert fails, the method returns and no sales lines are written.
            if (!DataContextHelper.InsertGenericEntity<IOStock>(io))
            {
                MessageBoxHelper.ShowMessageBox_InsertFail(this, "Phiếu xuất kho");
                return;
            }
            using (SuperMartProcDataContext proc = new SuperMartProcDataContext(DataConfigurations.SQLServerAddress))
            {
                // The slip is inserted first because this move and the totals both refer to
                // io.IOStockId.
                MoveData2IOStock(proc, from, to, io, Current_CounterInfo);
                // Totals are computed after the lines are written. Run first, they would sum an
                // empty slip.
                proc.sp_ComputerIOStock(io.IOStockId);
            }
            MessageBoxHelper.ShowMessageBox(string.Format("Đã chuyển dữ liệu sang phiếu xuất số {0}", io.IONumber));
        }
        #endregion
    }
}
