#pragma warning disable 1591

namespace WelviNix.Data
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Reflection;
	using System.Linq.Expressions;
	using System;

	[global::System.Data.Linq.Mapping.DatabaseAttribute(Name="BanHang_SyvaFen")]
	public partial class SuperMartProcDataContext : System.Data.Linq.DataContext
	{
		
		private static System.Data.Linq.Mapping.MappingSource mappingSource = new AttributeMappingSource();

    #region Extensibility Method Definitions
    partial void OnCreated();
    #endregion
		
		public SuperMartProcDataContext() : 
				base(global::WelviNix.Properties.Settings.Default.BanHang_SyvaFenConnectionString, mappingSource)
		{
			OnCreated();
		}
		
		public SuperMartProcDataContext(string connection) : 
				base(connection, mappingSource)
		{
			OnCreated();
		}
		
		public SuperMartProcDataContext(System.Data.IDbConnection connection) : 
				base(connection, mappingSource)
		{
			OnCreated();
		}
		
		public SuperMartProcDataContext(string connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
			OnCreated();
		}
		
		public SuperMartProcDataContext(System.Data.IDbConnection connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.proc_GetQuantityInventory")]
		public ISingleResult<proc_GetQuantityInventoryResult> proc_GetQuantityInventory([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(255)")] string materialcode, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> date, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="BigInt")] System.Nullable<long> stockId)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), materialcode, date, stockId);
			return ((ISingleResult<proc_GetQuantityInventoryResult>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_ComputerIOStock")]
		public int sp_ComputerIOStock([global::System.Data.Linq.Mapping.ParameterAttribute(Name="IOStockId", DbType="BigInt")] System.Nullable<long> iOStockId)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), iOStockId);
			return ((int)(result.ReturnValue));
		}
		
		/// <summary>Lấy tập mã vật tư mà nhà cung cấp cung ứng dưới dạng nguyên phụ liệu hoặc vật tư chung</summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_GetMaterial4Supplier")]
		public ISingleResult<sp_GetMaterial4SupplierResult> sp_GetMaterial4Supplier([global::System.Data.Linq.Mapping.ParameterAttribute(Name="SupplierId", DbType="BigInt")] System.Nullable<long> supplierId)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), supplierId);
			return ((ISingleResult<sp_GetMaterial4SupplierResult>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_ComputerOrderStock")]
		public int sp_ComputerOrderStock([global::System.Data.Linq.Mapping.ParameterAttribute(Name="OrderId", DbType="BigInt")] System.Nullable<long> orderId)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), orderId);
			return ((int)(result.ReturnValue));
		}
		
		/// <summary>Lấy mã cấu thành theo Mã gộp.
        /// Trường hợp chỉ truyền vào fromDate và toDate thì lấy số dư cho mã vật tư có phát sinh trong khoảng thời gian này</summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_GetBuildOfMaterialCode")]
		public ISingleResult<sp_GetBuildOfMaterialCodeResult> sp_GetBuildOfMaterialCode([global::System.Data.Linq.Mapping.ParameterAttribute(Name="MaterialCode", DbType="NVarChar(255)")] string materialCode, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> fromDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> toDate)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), materialCode, fromDate, toDate);
			return ((ISingleResult<sp_GetBuildOfMaterialCodeResult>)(result.ReturnValue));
		}
		
		/// <summary>Khóa phiếu kho theo ngày hoặc khoảng thời gian hoặc theo phiếu
        /// Nếu ngày được nhập vào thì lấy từ đầu đến ngày đã nhập
        /// Nếu từ ngày đến ngày được nhập vào thì lấy trong khoảng thời gian này
        /// Nếu phiếu được nhập vào thì lấy việc lấy phiếu và ngày (nếu có)</summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_LockStock")]
		public int sp_LockStock([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> fromDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> toDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(255)")] string sNumber, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="BigInt")] System.Nullable<long> nStockId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="Date", DbType="DateTime")] System.Nullable<System.DateTime> date, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="CompanyId", DbType="BigInt")] System.Nullable<long> companyId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="UserId", DbType="BigInt")] System.Nullable<long> userId)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), fromDate, toDate, sNumber, nStockId, date, companyId, userId);
			return ((int)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_GetBuildDetail4Pos2Stock_FromDateToDate")]
		public ISingleResult<sp_GetBuildDetail4Pos2Stock_FromDateToDateResult> sp_GetBuildDetail4Pos2Stock_FromDateToDate([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> fromDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> toDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="UserId", DbType="BigInt")] System.Nullable<long> userId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="VAT", DbType="Int")] System.Nullable<int> vAT, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="CounterId", DbType="BigInt")] System.Nullable<long> counterId)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), fromDate, toDate, userId, vAT, counterId);
			return ((ISingleResult<sp_GetBuildDetail4Pos2Stock_FromDateToDateResult>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_DeleleIOStock")]
		public int sp_DeleleIOStock([global::System.Data.Linq.Mapping.ParameterAttribute(Name="IOStockId", DbType="BigInt")] System.Nullable<long> iOStockId)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), iOStockId);
			return ((int)(result.ReturnValue));
		}
		
		/// <summary>Sau khi  nhập phiếu giá công ty nhập xong thì phải tính lại giá vốn cho mã gộp, phương pháp này tự động update giá
        /// mã gộp</summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_MaGop_CapNhatGiaVon")]
		public int sp_MaGop_CapNhatGiaVon([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(255)")] string sMaterialCode)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), sMaterialCode);
			return ((int)(result.ReturnValue));
		}
		
		/// <summary>Change stock type, máy tính tiền không dùng</summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_ChangeMaterialType")]
		public int sp_ChangeMaterialType([global::System.Data.Linq.Mapping.ParameterAttribute(Name="ItemCode", DbType="NVarChar(255)")] string itemCode, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ItemType", DbType="Int")] System.Nullable<int> itemType)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), itemCode, itemType);
			return ((int)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_CheckStockCreateData")]
		public int sp_CheckStockCreateData([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> fromDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> toDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="BigInt")] System.Nullable<long> nStockId, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="BigInt")] System.Nullable<long> nGrpMaterialId, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="BigInt")] System.Nullable<long> nTypeMaterialId, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="BigInt")] System.Nullable<long> nTradeMaterialId, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(255)")] string sMaterialCode, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="BigInt")] System.Nullable<long> nSupplierId, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> sMaterialType)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), fromDate, toDate, nStockId, nGrpMaterialId, nTypeMaterialId, nTradeMaterialId, sMaterialCode, nSupplierId, sMaterialType);
			return ((int)(result.ReturnValue));
		}
		
		/// <summary>Xuất build detail sang IO detail cho tính năng kết sổ, phiên bản này đã Get thông tin theo Mã gộp</summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_BuildDetail2IODetail_Use4Pos2Stock_FromDateToDate_MaGop")]
		public int sp_BuildDetail2IODetail_Use4Pos2Stock_FromDateToDate_MaGop([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> fromDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> toDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="VAT", DbType="Int")] System.Nullable<int> vAT, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="IOStockId", DbType="BigInt")] System.Nullable<long> iOStockId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="IOTypeId", DbType="BigInt")] System.Nullable<long> iOTypeId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="IOType", DbType="NVarChar(1)")] System.Nullable<char> iOType, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="CounterId", DbType="BigInt")] System.Nullable<long> counterId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="StockId", DbType="BigInt")] System.Nullable<long> stockId)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), fromDate, toDate, vAT, iOStockId, iOTypeId, iOType, counterId, stockId);
			return ((int)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_GetBuildDetail4Pos2Stock_FromDateToDate_MaGop")]
		public ISingleResult<sp_GetBuildDetail4Pos2Stock_FromDateToDate_MaGopResult> sp_GetBuildDetail4Pos2Stock_FromDateToDate_MaGop([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> fromDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> toDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="UserId", DbType="BigInt")] System.Nullable<long> userId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="VAT", DbType="Int")] System.Nullable<int> vAT, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="CounterId", DbType="BigInt")] System.Nullable<long> counterId)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), fromDate, toDate, userId, vAT, counterId);
			return ((ISingleResult<sp_GetBuildDetail4Pos2Stock_FromDateToDate_MaGopResult>)(result.ReturnValue));
		}
		
		/// <summary>Lấy dữ liệu hóa đơn VAT theo từng ngày, máy tính tiền</summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_GetBuildDetail4VAT")]
		public ISingleResult<sp_GetBuildDetail4VATResult> sp_GetBuildDetail4VAT([global::System.Data.Linq.Mapping.ParameterAttribute(Name="FromDate", DbType="DateTime")] System.Nullable<System.DateTime> fromDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ToDate", DbType="DateTime")] System.Nullable<System.DateTime> toDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="CounterId", DbType="BigInt")] System.Nullable<long> counterId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="BillNo", DbType="NVarChar(255)")] string billNo)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), fromDate, toDate, counterId, billNo);
			return ((ISingleResult<sp_GetBuildDetail4VATResult>)(result.ReturnValue));
		}
		
		/// <summary>Lấy dữ liệu hóa đơn VAT theo từng ngày, máy văn phòng</summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_GetIODetail4VAT")]
		public ISingleResult<sp_GetIODetail4VATResult> sp_GetIODetail4VAT([global::System.Data.Linq.Mapping.ParameterAttribute(Name="FromDate", DbType="DateTime")] System.Nullable<System.DateTime> fromDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ToDate", DbType="DateTime")] System.Nullable<System.DateTime> toDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="StockId", DbType="BigInt")] System.Nullable<long> stockId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="BillNo", DbType="NVarChar(255)")] string billNo)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), fromDate, toDate, stockId, billNo);
			return ((ISingleResult<sp_GetIODetail4VATResult>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_BuildDetail2IODetail_Use4Pos2Stock_FromDateToDate")]
		public int sp_BuildDetail2IODetail_Use4Pos2Stock_FromDateToDate([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> fromDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> toDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="VAT", DbType="Int")] System.Nullable<int> vAT, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="IOStockId", DbType="BigInt")] System.Nullable<long> iOStockId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="IOTypeId", DbType="BigInt")] System.Nullable<long> iOTypeId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="IOType", DbType="NVarChar(1)")] System.Nullable<char> iOType, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="CounterId", DbType="BigInt")] System.Nullable<long> counterId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="BranchId", DbType="BigInt")] System.Nullable<long> branchId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="StockId", DbType="BigInt")] System.Nullable<long> stockId)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), fromDate, toDate, vAT, iOStockId, iOTypeId, iOType, counterId, branchId, stockId);
			return ((int)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_UpdatePaymentForm4IODetail")]
		public int sp_UpdatePaymentForm4IODetail([global::System.Data.Linq.Mapping.ParameterAttribute(Name="IOStockId", DbType="BigInt")] System.Nullable<long> iOStockId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="LoaiNX", DbType="NVarChar(255)")] string loaiNX, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="Account", DbType="NVarChar(255)")] string account)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), iOStockId, loaiNX, account);
			return ((int)(result.ReturnValue));
		}
		
		/// <summary>Lấy xuất nhập tồn, tiền hàng (NXT, tiền hàng)</summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_GetNhapXuatTon")]
		public ISingleResult<sp_GetNhapXuatTonResult> sp_GetNhapXuatTon([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> fromDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> toDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="BigInt")] System.Nullable<long> nStockId, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="BigInt")] System.Nullable<long> nGrpMaterialId, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="BigInt")] System.Nullable<long> nTypeMaterialId, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="BigInt")] System.Nullable<long> nTradeMaterialId, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(255)")] string sMaterialCode, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> sMaterialType)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), fromDate, toDate, nStockId, nGrpMaterialId, nTypeMaterialId, nTradeMaterialId, sMaterialCode, sMaterialType);
			return ((ISingleResult<sp_GetNhapXuatTonResult>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_GetBeginAccount")]
		public ISingleResult<sp_GetBeginAccountResult> sp_GetBeginAccount([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> date)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), date);
			return ((ISingleResult<sp_GetBeginAccountResult>)(result.ReturnValue));
		}
		
		/// <summary>Lấy giá sỉ</summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_GetWholePrice")]
		public ISingleResult<sp_GetWholePriceResult> sp_GetWholePrice([global::System.Data.Linq.Mapping.ParameterAttribute(Name="MaterialCode", DbType="NVarChar(255)")] string materialCode, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="SupplierId", DbType="BigInt")] System.Nullable<long> supplierId)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), materialCode, supplierId);
			return ((ISingleResult<sp_GetWholePriceResult>)(result.ReturnValue));
		}
		
		/// <summary>Lấy tồn theo nhà cung cấp/ Getting the inventory by supplier</summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_GetNhapXuatTon_NCC")]
		public ISingleResult<sp_GetNhapXuatTon_NCCResult> sp_GetNhapXuatTon_NCC([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> fromDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> toDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="BigInt")] System.Nullable<long> nSupplierId, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="BigInt")] System.Nullable<long> nGrpMaterialId, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="BigInt")] System.Nullable<long> nTypeMaterialId, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="BigInt")] System.Nullable<long> nTradeMaterialId, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(255)")] string sMaterialCode, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> sMaterialType)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), fromDate, toDate, nSupplierId, nGrpMaterialId, nTypeMaterialId, nTradeMaterialId, sMaterialCode, sMaterialType);
			return ((ISingleResult<sp_GetNhapXuatTon_NCCResult>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_GetAllMaterialInfoWithSub")]
		public ISingleResult<sp_GetAllMaterialInfoWithSubResult> sp_GetAllMaterialInfoWithSub()
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())));
			return ((ISingleResult<sp_GetAllMaterialInfoWithSubResult>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_GetAllMaterialInfoWithSub_4Update")]
		public ISingleResult<sp_GetAllMaterialInfoWithSub_4UpdateResult> sp_GetAllMaterialInfoWithSub_4Update([global::System.Data.Linq.Mapping.ParameterAttribute(Name="MaterialTimeStamp", DbType="Timestamp")] System.Data.Linq.Binary materialTimeStamp, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="GrpMaterialTimeStamp", DbType="Timestamp")] System.Data.Linq.Binary grpMaterialTimeStamp, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="UnitTimeStamp", DbType="Timestamp")] System.Data.Linq.Binary unitTimeStamp)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), materialTimeStamp, grpMaterialTimeStamp, unitTimeStamp);
			return ((ISingleResult<sp_GetAllMaterialInfoWithSub_4UpdateResult>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_GetVoucher")]
		public ISingleResult<sp_GetVoucherResult> sp_GetVoucher([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Date")] System.Nullable<System.DateTime> date, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="Code", DbType="NVarChar(50)")] string code)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), date, code);
			return ((ISingleResult<sp_GetVoucherResult>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_GetBrithdayCusFriendly")]
		public ISingleResult<sp_GetBrithdayCusFriendlyResult> sp_GetBrithdayCusFriendly([global::System.Data.Linq.Mapping.ParameterAttribute(Name="StartDate", DbType="DateTime")] System.Nullable<System.DateTime> startDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="EndDate", DbType="DateTime")] System.Nullable<System.DateTime> endDate)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), startDate, endDate);
			return ((ISingleResult<sp_GetBrithdayCusFriendlyResult>)(result.ReturnValue));
		}
		
		/// <summary>Phương pháp giúp rải chi phí trực tiếp vào giá vốn theo tỷ trọng (hoặc ngược lại)</summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_DistributePriceCost")]
		public int sp_DistributePriceCost([global::System.Data.Linq.Mapping.ParameterAttribute(Name="IOStockId", DbType="BigInt")] System.Nullable<long> iOStockId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="IsDistributeValue", DbType="Bit")] System.Nullable<bool> isDistributeValue)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), iOStockId, isDistributeValue);
			return ((int)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_UpdateKitchenPrint4BuildDetail")]
		public int sp_UpdateKitchenPrint4BuildDetail([global::System.Data.Linq.Mapping.ParameterAttribute(Name="BuildId", DbType="BigInt")] System.Nullable<long> buildId)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), buildId);
			return ((int)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_UpdateTableInBuild")]
		public int sp_UpdateTableInBuild([global::System.Data.Linq.Mapping.ParameterAttribute(Name="TableId", DbType="BigInt")] System.Nullable<long> tableId)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), tableId);
			return ((int)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_CheckMarkCusFriendlyCanUse")]
		public ISingleResult<sp_CheckMarkCusFriendlyCanUseResult> sp_CheckMarkCusFriendlyCanUse([global::System.Data.Linq.Mapping.ParameterAttribute(Name="CusFriendlyId", DbType="BigInt")] System.Nullable<long> cusFriendlyId)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), cusFriendlyId);
			return ((ISingleResult<sp_CheckMarkCusFriendlyCanUseResult>)(result.ReturnValue));
		}
		
		/// <summary>Ways to get the information of all the cus friendly information</summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_GetAllCusFriendlyInformation")]
		public ISingleResult<sp_GetAllCusFriendlyInformationResult> sp_GetAllCusFriendlyInformation()
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())));
			return ((ISingleResult<sp_GetAllCusFriendlyInformationResult>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_ComputeBuild")]
		public int sp_ComputeBuild([global::System.Data.Linq.Mapping.ParameterAttribute(Name="BuildId", DbType="BigInt")] System.Nullable<long> buildId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="DiscountPercentOnBuild", DbType="Int")] System.Nullable<int> discountPercentOnBuild, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="LastUserUpdate", DbType="BigInt")] System.Nullable<long> lastUserUpdate)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), buildId, discountPercentOnBuild, lastUserUpdate);
			return ((int)(result.ReturnValue));
		}
		
		/// <summary>Báo cáo NXT có khâu trung gian tính toán. Áp dụng cho mô hình luân chuyển nội bộ , tính ra đầu vào đưa đến quầy, đưa đến quầy, tồn quầy, tồn kho nội bộ. Dùng sp_BuildDetail2IODetail_Use4Pos2Stock_FromDateToDate để chuyển dữ liệu sang IODetail</summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_GetNXT2ChangeStock")]
		public ISingleResult<sp_GetNXT2ChangeStockResult> sp_GetNXT2ChangeStock([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> fromDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> toDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="BigInt")] System.Nullable<long> nStockId)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), fromDate, toDate, nStockId);
			return ((ISingleResult<sp_GetNXT2ChangeStockResult>)(result.ReturnValue));
		}
	}
}
#pragma warning restore 1591
