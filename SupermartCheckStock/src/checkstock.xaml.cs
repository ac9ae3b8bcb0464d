/*
 * A stock-count screen that works in three steps: pick filters and a date range inside one month,
 * load book inventory with any counts already saved for that month, then save or print the counted
 * quantities. The branch, trade-good and type-good combos narrow the stock/counter, type-good and
 * group combos, both through the predicates set in LoadData4Combo and by rebuilding the lists when
 * a selection changes. LoadAndDisplayData runs sp_CheckStockCreateData in the background and lays
 * saved CheckStocks rows for the same month and year over its result. SaveData replaces the saved
 * rows that match on stock and item, then reloads the grid. The export writes only rows whose
 * count differs from the book quantity.
 */
namespace SupermartCheckStock
{
	using PagingFilter.Filter;
	using System;
	using System.Data.Linq;
	using System.Linq;
	using System.Windows;
	using System.Windows.Controls;
	using DBMLHelper;
    using ReportShared.Ultilities;
	using SuperMartConfig;
	using SupermartCheckStock.Datas;
	using WelviNix;
	using SuperMartShared.DatatCache;
	using SuperMartShared.DataReports;
	using SuperMartShared.SharedData;
    using ThreadHelper;
	using Viewer;
    using Xceed.Wpf.DataGrid;

	public partial class CheckStock : UserControl, IView
	{
		#region Private members
		/// <summary>
		/// Filter helpers for the lookup combos; the selection-changed handlers replace them with
		/// helpers built over narrowed lists.
		/// </summary>
		private Controls.ComboBoxHelper.ComboBoxFilterSupport<BranchInfo> cboFilterBranch;
		private Controls.ComboBoxHelper.ComboBoxFilterSupport<StockInfo> cboFilterStock;
		private Controls.ComboBoxHelper.ComboBoxFilterSupport<CounterInfo> cboFilterCounter;
		private Controls.ComboBoxHelper.ComboBoxFilterSupport<TradeGoodInfo> cboFilterTradeGood;
		private Controls.ComboBoxHelper.ComboBoxFilterSupport<TypeGoodInfo> cboFilterTypeGood;
		private Controls.ComboBoxHelper.ComboBoxFilterSupport<GrpMaterialInfo> cboFilterGroup;
		#endregion private members
		/// <summary>
		/// Guards the Loaded handler, because a WPF Loaded event can fire each time the control
		/// re-enters the visual tree, and setup must run once.
		/// </summary>
		private bool isViewLoaded = false;

		/// <summary>
		/// Khởi tạo
		/// </summary>
		public CheckStock ()
		{
			this.InitializeComponent();
			// Defaults, combo lists and event wiring are set up on load rather than in the
			// constructor.
			this.Loaded += new RoutedEventHandler(ReportLaiLoHangHoa_Loaded);
		}

		/// <summary>
		/// Sự kiện form load
		/// </summary>
		/// <param name="sender">Người gửi</param>
		/// <param name="e">Tham số</param>
		private void ReportLaiLoHangHoa_Loaded (object sender, RoutedEventArgs e)
		{
			if (this.isViewLoaded)
				return;
			this.isViewLoaded = true;

			// Defaults the range to the current month so far, for example the 1st through today
			// when opened on the 15th, which meets LoadAndDisplayData's same-month check.
			this.Filter_Date.FromValue = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
			this.Filter_Date.ToValue = DateTime.Now;
			this.Filter_Date.FilterType = DateFilterType.Range;
			// Combo lists are built before the handlers are attached in SetupEvent.
			this.LoadData4Combo();
			this.SetupEvent();
		}

		#region Current Item
		/// <summary>
		/// Kho hiện tại
		/// </summary>
		private StockInfo Current_StockInfo { get { return (StockInfo)this.ComboxBox_Stock.SelectedItem; } }

		/// <summary>
		/// Chi nhánh hiện tại
		/// </summary>
		private BranchInfo Current_BranchInfo { get { return (BranchInfo)this.ComboxBox_Branch.SelectedItem; } }

		/// <summary>
		/// Casting a null SelectedItem gives null, so each Current_* property is null when nothing
		/// is chosen, and the callers test for that.
		/// </summary>
		private CounterInfo Current_CounterInfo { get { return (CounterInfo)this.ComboxBox_Counter.SelectedItem; } }

		private TradeGoodInfo Current_TradeGoodInfo { get { return (TradeGoodInfo)this.ComboxBox_TradeGood.SelectedItem; } }

		private TypeGoodInfo Current_TypeGoodInfo { get { return (TypeGoodInfo)this.ComboxBox_TypeGood.SelectedItem; } }

		private GrpMaterialInfo Current_GrpMaterialInfo { get { return (GrpMaterialInfo)this.ComboxBox_GrpMaterial.SelectedItem; } }

		/// <summary>
		/// The material comes from the material picker control, not from a combo.
		/// </summary>
		private MaterialInfo Current_MaterialInfo { get { return this.MaterialControl_CheckStock.Current_MaterialInfo; } }
		#endregion Current Item

		/// <summary>
		/// Thiết lập sự kiện
		/// </summary>
		private void SetupEvent ()
		{
			// The FunctionShowInView setting decides whether the screen was opened as a popup or
			// as a view, and so which close call applies.
			this.Button_Exit.Click += (s, e) => {
			    if (!SuperMartConfig.Config.Instance.FunctionShowInView) ViewManager.ClosePopup(this);
			    else ViewManager.CloseView(this);
			};

			this.Button_New.Click += (s, e) =>
			{
				// Resets to the same default range as on load, clears every combo and the material
				// picker, and rebuilds the combo lists so no narrowed list is left over.
				this.Filter_Date.FromValue = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
				this.Filter_Date.ToValue = DateTime.Now;
				this.Filter_Date.FilterType = DateFilterType.Range;
				this.ComboxBox_GrpMaterial.SelectedItem = null;
				this.ComboxBox_Stock.SelectedItem = null;
				this.ComboxBox_TradeGood.SelectedItem = null;
				this.ComboxBox_TypeGood.SelectedItem = null;
				this.ComboxBox_Branch.SelectedItem = null;
				this.ComboxBox_Counter.SelectedItem = null;
				this.LoadData4Combo();
				this.MaterialControl_CheckStock.Clear();
			};
			this.Button_View.Click += (s, e) => this.LoadAndDisplayData();
			this.Button_PrinterDetail.Click += this.Button_PrinterDetail_Click;
			// Save
			this.Button_Save.Click += this.Button_Save_Click;

			// Sự kiện change của datagrid
			this.ListView_CheckStock.SelectionChanged -= this.ListView_CheckStock_SelectionChanged;
			// Detaching before attaching keeps one subscription if SetupEvent is called again; the
			// same pattern is used for the combos below.
			this.ListView_CheckStock.SelectionChanged += this.ListView_CheckStock_SelectionChanged;

			// Event branch change
			this.ComboxBox_Branch.SelectionChanged -= this.ComboxBox_Branch_SelectionChanged;
			this.ComboxBox_Branch.SelectionChanged += this.ComboxBox_Branch_SelectionChanged;

			// Event tradegood change
			this.ComboxBox_TradeGood.SelectionChanged -= this.ComboxBox_TradeGood_SelectionChanged;
			this.ComboxBox_TradeGood.SelectionChanged += this.ComboxBox_TradeGood_SelectionChanged;

			// Event typegood change
			this.ComboxBox_TypeGood.SelectionChanged -= this.ComboxBox_TypeGood_SelectionChanged;
			this.ComboxBox_TypeGood.SelectionChanged += this.ComboxBox_TypeGood_SelectionChanged;
		}

		/// <summary>
		/// Sự kiện combo typegood change
		/// </summary>
		/// <param name="sender">Combo</param>
		/// <param name="e">Tham số</param>
		private void ComboxBox_TypeGood_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			// The Where is deferred, so its lambda reads Current_TypeGoodInfo when the list is
			// enumerated, not now; the null test inside covers a selection cleared by then.
			// Clearing the type good leaves the group list as it was.
			if (this.Current_TypeGoodInfo != null)
				this.cboFilterGroup = new Controls.ComboBoxHelper.ComboBoxFilterSupport<GrpMaterialInfo>(
					this.ComboxBox_GrpMaterial,
					DatatCaches.Shared_GrpMaterialInfos.Where(g => this.Current_TypeGoodInfo != null && g.TypeGoodsId == this.Current_TypeGoodInfo.TypeGoodsId),
					t => t.GrpMaterialName,
					"GrpMaterialName");
		}

		/// <summary>
		/// Sự kiện trade good change
		/// </summary>
		/// <param name="sender">Combo</param>
		/// <param name="e">Tham số</param>
		private void ComboxBox_TradeGood_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			// Same pattern as the type-good handler: a chosen trade good rebuilds the type-good
			// list with only its own types.
			if (this.Current_TradeGoodInfo != null)
				this.cboFilterTypeGood = new Controls.ComboBoxHelper.ComboBoxFilterSupport<TypeGoodInfo>(
					this.ComboxBox_TypeGood,
					DatatCaches.Shared_TypeGoodInfos.Where(t => this.Current_TradeGoodInfo != null && t.TradeGoodsId == this.Current_TradeGoodInfo.TradeGoodsId),
					t => t.TypeGoodsName,
					"TypeGoodsName");
		}

		/// <summary>
		/// Sự kiện chọn branch xong
		/// </summary>
		/// <param name="sender">Người gửi</param>
		/// <param name="e">Tham số</param>
		private void ComboxBox_Branch_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			// A chosen branch rebuilds both the stock and the counter lists, limited to that
			// branch; clearing the branch leaves both lists unchanged.
			if (this.Current_BranchInfo != null)
			{
				this.cboFilterStock = new Controls.ComboBoxHelper.ComboBoxFilterSupport<StockInfo>(
					this.ComboxBox_Stock,
					DatatCaches.Shared_StockInfos.Where(s => this.Current_BranchInfo != null && s.BranchId == this.Current_BranchInfo.BranchId),
					i =>
						i.StockName, "StockName");
				this.cboFilterCounter = new Controls.ComboBoxHelper.ComboBoxFilterSupport<CounterInfo>(
					this.ComboxBox_Counter,
					DatatCaches.Shared_CounterInfos.Where(c => this.Current_BranchInfo != null && c.BranchId == this.Current_BranchInfo.BranchId),
					i =>
						i.CounterName, "CounterName");
			}
		}

		private void Button_Save_Click(object sender, RoutedEventArgs e)
		{
			// Saves every row in the grid, including rows with no difference, because SaveData
			// uses those rows to delete older saved counts.
			var checks = this.ListView_CheckStock.Items.Cast<Datas.CheckStock>().ToArray();
			SaveData(checks);
		}

		private void ListView_CheckStock_SelectionChanged(object sender, DataGridSelectionChangedEventArgs e)
		{
			// Only the newly selected row gets SetupAutoCompute, and it is called each time a row
			// becomes selected.
			var item = this.ListView_CheckStock.SelectedItem as Datas.CheckStock;
            if (item != null)
            {
                item.SetupAutoCompute();
            }
		}

		private void Button_PrinterDetail_Click(object sender, RoutedEventArgs e)
		{
			// Only rows whose counted quantity differs from the book quantity go to the report.
			var checks = this.ListView_CheckStock.Items.Cast<Datas.CheckStock>()
				.Where(d => d.DistanceQuantity != 0)
				.ToArray();

			if (checks == null || checks.Length == 0)
			{
				MessageBox.Show("Không có dữ liệu để xuất");
				return;
			}
            // The company placeholders are used when no current company is set; the date text and
            // filter description come from the current screen state.
            ExportHelper.ExportToExcel(checks, @"ExcelTemplate\KiemKho.xls", vmex =>
            {
                vmex.Parameters.Add("TenCty", SuperMartShared.SharedData.SharedData.CurrentCompany == null ? "Tên công ty" : SuperMartShared.SharedData.SharedData.CurrentCompany.CompanyName);
                vmex.Parameters.Add("DiaChi", SuperMartShared.SharedData.SharedData.CurrentCompany == null ? "Địa chỉ" : SuperMartShared.SharedData.SharedData.CurrentCompany.Address);
                vmex.Parameters.Add("PhoneFax", SuperMartShared.SharedData.SharedData.CurrentCompany == null ? "Điện thoại - Fax" : string.Format("{0} - {1}", SuperMartShared.SharedData.SharedData.CurrentCompany.Phone, SuperMartShared.SharedData.SharedData.CurrentCompany.Fax));
                vmex.Parameters.Add("Ngay", Filter_Date.ToString());
                vmex.Parameters.Add("DieuKienLoc", GetFilterDescription());
            });
		}

		/// <summary>
		/// Runs the database work in the background with ControlLocker_Main passed to the runner;
		/// any successful save reloads the grid from the database.
		/// </summary>
		private void SaveData(Datas.CheckStock[] datas)
		{
			if (datas == null || datas.Length == 0)
			{
				MessageBox.Show("Không có dữ liệu để lưu");
				return;
			}
			// Compares month numbers only; rows built by LoadAndDisplayData all share EntDate =
			// ToDate, so a normal load passes.
			var months = datas.Select(d => d.EntDate.Month).Distinct().ToArray();
			if (months.Length > 1)
			{
				MessageBox.Show("Dữ liệu không hợp lệ vì ở 2 tháng khác nhau");
				return;
			}

			// Run in background
			ThreadHelper.Runner.RunInBackground(() => {
				bool needUpdate = false;
				// Month and year come from the first row, which the check above makes stand for
				// every row's month.
				var nMonth = datas.First().EntDate.Month;
				var nYear = datas.First().EntDate.Year;
				using (var context = new CheckStockDataContext(DataConfigurations.SQLServerAddress))
				{
					// Existing rows are matched on month and year, so only saved counts from the
					// same month of the same year are loaded here.
					var items = context.CheckStocks.Where(d => d.EntDate.Month == nMonth && d.EntDate.Year == nYear).ToArray();
					// Saved rows of that month that match a grid row on StockId and ItemCode are
					// deleted. A row whose difference is now zero is deleted and not inserted
					// again, so a zero difference clears its saved count.
					var dels = items.Where(o => datas.Any(d => d.StockId == o.StockId && d.ItemCode == o.ItemCode));
					if (dels.Count() > 0){
						needUpdate = true;
						context.CheckStocks.DeleteAllOnSubmit(dels);
					}
					// Deferred query; later enumerations return the same row objects that were
					// stamped below.
					var inserts = datas.Where(d => d.DistanceQuantity != 0);
					if (inserts.Count() > 0)
					{
						// ToArray forces this Select, so each row gets its user, client code and
						// sync code before it goes to InsertAllOnSubmit.
						inserts.Select(d =>
						{
							// UserId is 0 when no user is logged in.
							d.UserId = SuperMartShared.SharedData.SharedData.CurrentUser == null ? 0 : SuperMartShared.SharedData.SharedData.CurrentUser.LoginId;
							d.ClientCode = Config.Instance.ClientCode;
							d.SyncCode = Config.Instance.ClientCode + "NeedntSync";
							return d;
						}).ToArray();
						needUpdate = true;
						context.CheckStocks.InsertAllOnSubmit(inserts);
					}
					if (needUpdate)
					{
						try
						{
							// Deletes and inserts go in one SubmitChanges; FailOnFirstConflict
							// stops at the first conflict and throws into the catch below.
							context.SubmitChanges(ConflictMode.FailOnFirstConflict);
							// The message and the reload go to the UI thread so the grid shows the
							// rows as saved.
							ThreadHelper.Runner.RunInMainThread(() =>
							{
								MessageBox.Show("Đã lưu xong thông tin kiểm kho");
								this.LoadAndDisplayData();
							});
						}
						catch (Exception ex)
						{
							MessageBox.Show(
								"Có lỗi khi lưu thông tin kiểm kho." +
								"\n" + ex.Message);
						}
					}
				}
			}, this.ControlLocker_Main);
		}

		private void LoadData4Combo ()
		{
			// Unlike the handlers, these helpers keep the full cached lists and take a predicate
			// that reads the current parent selection on each evaluation: stocks and counters by
			// branch, type goods by trade good, groups by type good, and all trade goods.
			this.cboFilterStock = new Controls.ComboBoxHelper.ComboBoxFilterSupport<StockInfo>(
				this.ComboxBox_Stock,
				DatatCaches.Shared_StockInfos,
				i =>
					i.StockName,
				s => this.Current_BranchInfo == null || this.Current_BranchInfo.BranchId == s.BranchId, "StockName");
			this.cboFilterBranch = new Controls.ComboBoxHelper.ComboBoxFilterSupport<BranchInfo>(
				this.ComboxBox_Branch,
				DatatCaches.Shared_BranchInfos,
				i =>
					i.BranchName, "BranchName");
			this.cboFilterCounter = new Controls.ComboBoxHelper.ComboBoxFilterSupport<CounterInfo>(
				this.ComboxBox_Counter,
				DatatCaches.Shared_CounterInfos,
				i =>
					i.CounterName,
				c => this.Current_BranchInfo == null || this.Current_BranchInfo.BranchId == c.BranchId, "CounterName");
			this.cboFilterTradeGood = new Controls.ComboBoxHelper.ComboBoxFilterSupport<TradeGoodInfo>(
				this.ComboxBox_TradeGood,
				DatatCaches.Shared_TradeGoodInfos,
				i =>
					i.TradeGoodsName,
				c => true, "TradeGoodsName");
			this.cboFilterTypeGood = new Controls.ComboBoxHelper.ComboBoxFilterSupport<TypeGoodInfo>(
				this.ComboxBox_TypeGood,
				DatatCaches.Shared_TypeGoodInfos,
				i =>
					i.TypeGoodsName,
				c => this.Current_TradeGoodInfo == null || this.Current_TradeGoodInfo.TradeGoodsId == c.TradeGoodsId, "TypeGoodsName");
			this.cboFilterGroup = new Controls.ComboBoxHelper.ComboBoxFilterSupport<GrpMaterialInfo>(
				this.ComboxBox_GrpMaterial,
				DatatCaches.Shared_GrpMaterialInfos,
				i =>
					i.GrpMaterialName,
				c => this.Current_TypeGoodInfo == null || this.Current_TypeGoodInfo.TypeGoodsId == c.TypeGoodsId, "GrpMaterialName");
		}

		private string GetFilterDescription ()
		{
			// Builds the report's filter text from every current selection, with null for the last
			// argument.
			return ReportSharedInfo.GetFilterDescription(
				this.Current_BranchInfo,
				this.Current_CounterInfo,
				this.Current_StockInfo,
				this.Current_TradeGoodInfo,
				this.Current_TypeGoodInfo,
				this.Current_GrpMaterialInfo,
				this.Current_MaterialInfo,
				null);
		}

		/// <summary>
		/// Xem dữ liệu ra màn hình
		/// </summary>
		private void LoadAndDisplayData()
		{
			// An unchosen filter is sent to the procedure as 0, or as an empty material code.
			var FromDate = this.Filter_Date.FromValue;
			var ToDate = this.Filter_Date.ToValue;
			var nStockId = this.Current_StockInfo == null ? 0 : this.Current_StockInfo.StockId;
			var nBranchId = this.Current_BranchInfo == null ? 0 : this.Current_BranchInfo.BranchId;
			var nCounterId = this.Current_CounterInfo == null ? 0 : this.Current_CounterInfo.CounterId;
			var nTradeGoodId = this.Current_TradeGoodInfo == null ? 0 : this.Current_TradeGoodInfo.TradeGoodsId;
			var nTypeGoodId = this.Current_TypeGoodInfo == null ? 0 : this.Current_TypeGoodInfo.TypeGoodsId;
			var nGrpMaterialId = this.Current_GrpMaterialInfo == null ? 0 : this.Current_GrpMaterialInfo.GrpMaterialId;
			var sMaterialCode = this.Current_MaterialInfo == null ? string.Empty : this.Current_MaterialInfo.MaterialCode;

			// Both ends of the range must be set before .Value is read below.
			if (FromDate == null || ToDate == null)
			{
				MessageBox.Show("Bạn chưa chọn ngày");
				this.Filter_Date.Focus();
				return;
			}
			// Only the month numbers are compared, so a range from the 1st through the 20th
			// passes, while one ending in the next month is rejected.
			if (FromDate.Value.Month != ToDate.Value.Month)
			{
				MessageBox.Show("Thời điểm xem phải trong một tháng");
				this.Filter_Date.Focus();
				return;
			}

			// ToDate gives the month and year used to look up saved counts and becomes every row's
			// EntDate.
			var nMonth = ToDate.Value.Month;
			var nYear = ToDate.Value.Year;

			// Run in background
			ThreadHelper.Runner.RunInBackground(() =>
			{
				using (var context = new CheckStockDataContext(DataConfigurations.SQLServerAddress))
				{
					// Each row starts with the counted quantity equal to the book quantity, so its
					// difference is 0. A missing end price or end inventory becomes 0.
					var checks = context.sp_CheckStockCreateData(FromDate, ToDate, nStockId, nGrpMaterialId, nTypeGoodId, nTradeGoodId, sMaterialCode, 0L, 0)
						// The procedure takes no branch, so a chosen branch keeps the rows of its own stocks.
						.Where(c => nBranchId == 0 || DatatCaches.Shared_StockInfos.Any(s => s.StockId == c.StockId && s.BranchId == nBranchId))
						.Select(c => new Datas.CheckStock
						{
							EntDate = ToDate.Value,
							ItemCode = c.ItemCode,
							ItemName = c.ItemName,
							InventoryPrice = c.EndPrice.HasValue ? c.EndPrice.Value : 0,
							InventoryQuantity = c.EndInventory.HasValue ? (float)c.EndInventory.Value : 0,
							RealQuantity = c.EndInventory.HasValue ? (float)c.EndInventory.Value : 0,
							StockId = c.StockId,
							StockCode = c.StockCode,
							StockName = c.StockName,
							DistanceQuantity = 0,
							Unit = c.Unit,
							UserId = SuperMartShared.SharedData.SharedData.CurrentUser == null ? 0 : SuperMartShared.SharedData.SharedData.CurrentUser.LoginId,
						}).ToArray();

					// Loads every saved count of the month and year, whatever filters were chosen;
					// the matching below drops the ones not on screen.
					var results = context.CheckStocks.Where(c=>c.EntDate.Month == nMonth && c.EntDate.Year == nYear).ToArray();
					foreach(var o in results)
					{
						// Saved counts are matched by StockId and ItemCode, and the matching row on
						// screen takes the value.
						var m = checks.FirstOrDefault(c => c.StockId == o.StockId && c.ItemCode == o.ItemCode);
						if(m != null)
						{
							m.RealQuantity = o.RealQuantity;
							// The difference is counted minus book; with 8 counted and 10 in the
							// book it is -2. A saved row with no matching grid row is ignored.
							m.DistanceQuantity = m.RealQuantity - m.InventoryQuantity;
						}
					}
					ThreadHelper.Runner.RunInMainThread(() =>
					{
						// The grid source and filter panel are set on the UI thread, with the
						// built array as the grid's data.
						ViewPagingFilterHelper.SetupXceedFilter<Datas.CheckStock>(this.ListView_CheckStock, ()=> checks, this.FilterPanel_Main);
					});
				}
			}, this.ControlLocker_Main);
		}

	}
}
