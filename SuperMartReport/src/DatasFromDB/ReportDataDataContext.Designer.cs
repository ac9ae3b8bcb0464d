namespace SuperMartReport.DatasFromDB {
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Data;
    using System.Reflection;
    using System.Linq.Expressions;
    using System;
    
    [global::System.Data.Linq.Mapping.DatabaseAttribute(Name="BanHang_SyvaFen")]
    public partial class ReportDataDataContext : System.Data.Linq.DataContext {
        
        private static System.Data.Linq.Mapping.MappingSource mappingSource = new AttributeMappingSource();
        
    #region Extensibility Method Definitions
    partial void OnCreated();
    #endregion
        
        public ReportDataDataContext() : 
                base(global::SuperMartReport.Properties.Settings.Default.BanHang_SyvaFenConnectionString, mappingSource) {
            OnCreated();
        }
        
        public ReportDataDataContext(string connection) : 
                base(connection, mappingSource) {
            OnCreated();
        }
        
        public ReportDataDataContext(System.Data.IDbConnection connection) : 
                base(connection, mappingSource) {
            OnCreated();
        }
        
        public ReportDataDataContext(string connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
                base(connection, mappingSource) {
            OnCreated();
        }
        
        public ReportDataDataContext(System.Data.IDbConnection connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
                base(connection, mappingSource) {
            OnCreated();
        }
        
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_DoanhThuTheoNCC")]
        public ISingleResult<sp_DoanhThuTheoNCCResult> sp_DoanhThuTheoNCC([global::System.Data.Linq.Mapping.ParameterAttribute(Name="FromDate", DbType="DateTime")] System.Nullable<System.DateTime> fromDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ToDate", DbType="DateTime")] System.Nullable<System.DateTime> toDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="SupplierId", DbType="BigInt")] System.Nullable<long> supplierId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ItemType", DbType="Int")] System.Nullable<int> itemType) {
            IExecuteResult result = ((IExecuteResult)(this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), fromDate, toDate, supplierId, itemType)));
            return ((ISingleResult<sp_DoanhThuTheoNCCResult>)(result.ReturnValue));
        }
        
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_SumaryService")]
        public ISingleResult<sp_SumaryServiceResult> sp_SumaryService([global::System.Data.Linq.Mapping.ParameterAttribute(Name="FromDate", DbType="DateTime")] System.Nullable<System.DateTime> fromDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ToDate", DbType="DateTime")] System.Nullable<System.DateTime> toDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="MaterialId", DbType="BigInt")] System.Nullable<long> materialId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="CounterId", DbType="BigInt")] System.Nullable<long> counterId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="UserId", DbType="BigInt")] System.Nullable<long> userId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ItemType", DbType="Int")] System.Nullable<int> itemType) {
            IExecuteResult result = ((IExecuteResult)(this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), fromDate, toDate, materialId, counterId, userId, itemType)));
            return ((ISingleResult<sp_SumaryServiceResult>)(result.ReturnValue));
        }
        
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_LockDebtKH")]
        public int sp_LockDebtKH([global::System.Data.Linq.Mapping.ParameterAttribute(Name="Date2Get", DbType="DateTime")] System.Nullable<System.DateTime> date2Get, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="Date2Insert", DbType="DateTime")] System.Nullable<System.DateTime> date2Insert, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="EntNum", DbType="NVarChar(255)")] string entNum, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="CompanyId", DbType="BigInt")] System.Nullable<long> companyId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="CompanyCode", DbType="NVarChar(255)")] string companyCode, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="Note", DbType="NVarChar(255)")] string note, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="SupplierId", DbType="BigInt")] System.Nullable<long> supplierId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="UserId", DbType="BigInt")] System.Nullable<long> userId) {
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), date2Get, date2Insert, entNum, companyId, companyCode, note, supplierId, userId);
            return ((int)(result.ReturnValue));
        }
        
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_LockDebtNCC")]
        public int sp_LockDebtNCC([global::System.Data.Linq.Mapping.ParameterAttribute(Name="Date2Get", DbType="DateTime")] System.Nullable<System.DateTime> date2Get, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="Date2Insert", DbType="DateTime")] System.Nullable<System.DateTime> date2Insert, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="EntNum", DbType="NVarChar(255)")] string entNum, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="CompanyId", DbType="BigInt")] System.Nullable<long> companyId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="CompanyCode", DbType="NVarChar(255)")] string companyCode, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="Note", DbType="NVarChar(255)")] string note, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="SupplierId", DbType="BigInt")] System.Nullable<long> supplierId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="UserId", DbType="BigInt")] System.Nullable<long> userId) {
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), date2Get, date2Insert, entNum, companyId, companyCode, note, supplierId, userId);
            return ((int)(result.ReturnValue));
        }
        
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_NhatKyThuChi")]
        public ISingleResult<sp_NhatKyThuChiResult> sp_NhatKyThuChi([global::System.Data.Linq.Mapping.ParameterAttribute(Name="FromDate", DbType="DateTime")] System.Nullable<System.DateTime> fromDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ToDate", DbType="DateTime")] System.Nullable<System.DateTime> toDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="UserId", DbType="BigInt")] System.Nullable<long> userId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="SupCusType", DbType="Int")] System.Nullable<int> supCusType) {
            IExecuteResult result = ((IExecuteResult)(this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), fromDate, toDate, userId, supCusType)));
            return ((ISingleResult<sp_NhatKyThuChiResult>)(result.ReturnValue));
        }
        
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_GetCongNoKH")]
        public ISingleResult<sp_GetCongNoKHResult> sp_GetCongNoKH([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> fromDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> toDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="SupplierId", DbType="BigInt")] System.Nullable<long> supplierId) {
            IExecuteResult result = ((IExecuteResult)(this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), fromDate, toDate, supplierId)));
            return ((ISingleResult<sp_GetCongNoKHResult>)(result.ReturnValue));
        }
        
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_GetCongNoNCC")]
        public ISingleResult<sp_GetCongNoNCCResult> sp_GetCongNoNCC([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> fromDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> toDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="SupplierId", DbType="BigInt")] System.Nullable<long> supplierId) {
            IExecuteResult result = ((IExecuteResult)(this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), fromDate, toDate, supplierId)));
            return ((ISingleResult<sp_GetCongNoNCCResult>)(result.ReturnValue));
        }
        
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_MoneyFund")]
        public ISingleResult<sp_MoneyFundResult> sp_MoneyFund([global::System.Data.Linq.Mapping.ParameterAttribute(Name="FromDate", DbType="DateTime")] System.Nullable<System.DateTime> fromDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ToDate", DbType="DateTime")] System.Nullable<System.DateTime> toDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="CompanyId", DbType="BigInt")] System.Nullable<long> companyId) {
            IExecuteResult result = ((IExecuteResult)(this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), fromDate, toDate, companyId)));
            return ((ISingleResult<sp_MoneyFundResult>)(result.ReturnValue));
        }
        
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_GetCongNoKHChiTiet")]
        public ISingleResult<sp_GetCongNoKHChiTietResult> sp_GetCongNoKHChiTiet([global::System.Data.Linq.Mapping.ParameterAttribute(Name="FromDate", DbType="DateTime")] System.Nullable<System.DateTime> fromDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ToDate", DbType="DateTime")] System.Nullable<System.DateTime> toDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="SupplierId", DbType="BigInt")] System.Nullable<long> supplierId) {
            IExecuteResult result = ((IExecuteResult)(this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), fromDate, toDate, supplierId)));
            return ((ISingleResult<sp_GetCongNoKHChiTietResult>)(result.ReturnValue));
        }
        
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_GetCongNoNCCChiTiet")]
        public ISingleResult<sp_GetCongNoNCCChiTietResult> sp_GetCongNoNCCChiTiet([global::System.Data.Linq.Mapping.ParameterAttribute(Name="FromDate", DbType="DateTime")] System.Nullable<System.DateTime> fromDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ToDate", DbType="DateTime")] System.Nullable<System.DateTime> toDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="SupplierId", DbType="BigInt")] System.Nullable<long> supplierId) {
            IExecuteResult result = ((IExecuteResult)(this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), fromDate, toDate, supplierId)));
            return ((ISingleResult<sp_GetCongNoNCCChiTietResult>)(result.ReturnValue));
        }
        
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_GetChangeStock")]
        public ISingleResult<sp_GetChangeStockResult> sp_GetChangeStock([global::System.Data.Linq.Mapping.ParameterAttribute(Name="DateFrom", DbType="DateTime")] System.Nullable<System.DateTime> dateFrom, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="DateTo", DbType="DateTime")] System.Nullable<System.DateTime> dateTo, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="StockSource", DbType="BigInt")] System.Nullable<long> stockSource, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="StockTarget", DbType="BigInt")] System.Nullable<long> stockTarget) {
            IExecuteResult result = ((IExecuteResult)(this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), dateFrom, dateTo, stockSource, stockTarget)));
            return ((ISingleResult<sp_GetChangeStockResult>)(result.ReturnValue));
        }
        
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_DoanhThuTheoKhu_BanSi")]
        public ISingleResult<sp_DoanhThuTheoKhu_BanSiResult> sp_DoanhThuTheoKhu_BanSi([global::System.Data.Linq.Mapping.ParameterAttribute(Name="FromDate", DbType="DateTime")] System.Nullable<System.DateTime> fromDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ToDate", DbType="DateTime")] System.Nullable<System.DateTime> toDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="BranchId", DbType="BigInt")] System.Nullable<long> branchId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ItemType", DbType="Int")] System.Nullable<int> itemType) {
            IExecuteResult result = ((IExecuteResult)(this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), fromDate, toDate, branchId, itemType)));
            return ((ISingleResult<sp_DoanhThuTheoKhu_BanSiResult>)(result.ReturnValue));
        }
        
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_LaiLoHangHoa")]
        public ISingleResult<sp_LaiLoHangHoaResult> sp_LaiLoHangHoa([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> fromDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> toDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="BigInt")] System.Nullable<long> nGrpMaterialId, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="BigInt")] System.Nullable<long> nTypeMaterialId, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="BigInt")] System.Nullable<long> nTradeMaterialId, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(255)")] string sItemCode, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="BigInt")] System.Nullable<long> nCounterId, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="BigInt")] System.Nullable<long> nBranchId, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="BigInt")] System.Nullable<long> nSupplierId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="FromDate2CalPrice", DbType="DateTime")] System.Nullable<System.DateTime> fromDate2CalPrice, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ToDate2CalPrice", DbType="DateTime")] System.Nullable<System.DateTime> toDate2CalPrice) {
            IExecuteResult result = ((IExecuteResult)(this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), fromDate, toDate, nGrpMaterialId, nTypeMaterialId, nTradeMaterialId, sItemCode, nCounterId, nBranchId, nSupplierId, fromDate2CalPrice, toDate2CalPrice)));
            return ((ISingleResult<sp_LaiLoHangHoaResult>)(result.ReturnValue));
        }
        
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_LaiLoHangHoa_BanSi")]
        public ISingleResult<sp_LaiLoHangHoa_BanSiResult> sp_LaiLoHangHoa_BanSi([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> fromDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> toDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="BigInt")] System.Nullable<long> nGrpMaterialId, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="BigInt")] System.Nullable<long> nTypeMaterialId, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="BigInt")] System.Nullable<long> nTradeMaterialId, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(255)")] string sItemCode, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="BigInt")] System.Nullable<long> nStockId, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="BigInt")] System.Nullable<long> nSupplierId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="FromDate2CalPrice", DbType="DateTime")] System.Nullable<System.DateTime> fromDate2CalPrice, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ToDate2CalPrice", DbType="DateTime")] System.Nullable<System.DateTime> toDate2CalPrice) {
            IExecuteResult result = ((IExecuteResult)(this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), fromDate, toDate, nGrpMaterialId, nTypeMaterialId, nTradeMaterialId, sItemCode, nStockId, nSupplierId, fromDate2CalPrice, toDate2CalPrice)));
            return ((ISingleResult<sp_LaiLoHangHoa_BanSiResult>)(result.ReturnValue));
        }
        
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_LaiLoHangHoaCustomer")]
        public ISingleResult<sp_LaiLoHangHoaCustomerResult> sp_LaiLoHangHoaCustomer([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> fromDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> toDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="BigInt")] System.Nullable<long> nGrpMaterialId, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="BigInt")] System.Nullable<long> nTypeMaterialId, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="BigInt")] System.Nullable<long> nTradeMaterialId, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(255)")] string sItemCode, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="BigInt")] System.Nullable<long> nCounterId, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="BigInt")] System.Nullable<long> nBranchId, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="BigInt")] System.Nullable<long> nCustomerId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="FromDate2CalPrice", DbType="DateTime")] System.Nullable<System.DateTime> fromDate2CalPrice, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ToDate2CalPrice", DbType="DateTime")] System.Nullable<System.DateTime> toDate2CalPrice) {
            IExecuteResult result = ((IExecuteResult)(this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), fromDate, toDate, nGrpMaterialId, nTypeMaterialId, nTradeMaterialId, sItemCode, nCounterId, nBranchId, nCustomerId, fromDate2CalPrice, toDate2CalPrice)));
            return ((ISingleResult<sp_LaiLoHangHoaCustomerResult>)(result.ReturnValue));
        }
        
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_LaiLoHangHoaCustomer_BanSi")]
        public ISingleResult<sp_LaiLoHangHoaCustomer_BanSiResult> sp_LaiLoHangHoaCustomer_BanSi([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> fromDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> toDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="BigInt")] System.Nullable<long> nGrpMaterialId, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="BigInt")] System.Nullable<long> nTypeMaterialId, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="BigInt")] System.Nullable<long> nTradeMaterialId, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(255)")] string sItemCode, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="BigInt")] System.Nullable<long> nStockId, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="BigInt")] System.Nullable<long> nBranchId, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="BigInt")] System.Nullable<long> nCustomerId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="FromDate2CalPrice", DbType="DateTime")] System.Nullable<System.DateTime> fromDate2CalPrice, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ToDate2CalPrice", DbType="DateTime")] System.Nullable<System.DateTime> toDate2CalPrice) {
            IExecuteResult result = ((IExecuteResult)(this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), fromDate, toDate, nGrpMaterialId, nTypeMaterialId, nTradeMaterialId, sItemCode, nStockId, nBranchId, nCustomerId, fromDate2CalPrice, toDate2CalPrice)));
            return ((ISingleResult<sp_LaiLoHangHoaCustomer_BanSiResult>)(result.ReturnValue));
        }
        
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_LaiLoTungNgay")]
        public ISingleResult<sp_LaiLoTungNgayResult> sp_LaiLoTungNgay([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> fromDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> toDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="BigInt")] System.Nullable<long> nGrpMaterialId, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="BigInt")] System.Nullable<long> nTypeMaterialId, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="BigInt")] System.Nullable<long> nTradeMaterialId, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(255)")] string sitemcode, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="BigInt")] System.Nullable<long> nCounterId, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="BigInt")] System.Nullable<long> nBranchId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="FromDate2CalPrice", DbType="DateTime")] System.Nullable<System.DateTime> fromDate2CalPrice, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ToDate2CalPrice", DbType="DateTime")] System.Nullable<System.DateTime> toDate2CalPrice) {
            IExecuteResult result = ((IExecuteResult)(this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), fromDate, toDate, nGrpMaterialId, nTypeMaterialId, nTradeMaterialId, sitemcode, nCounterId, nBranchId, fromDate2CalPrice, toDate2CalPrice)));
            return ((ISingleResult<sp_LaiLoTungNgayResult>)(result.ReturnValue));
        }
        
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_LaiLoTungNgay_BanSi")]
        public ISingleResult<sp_LaiLoTungNgay_BanSiResult> sp_LaiLoTungNgay_BanSi([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> fromDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> toDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="BigInt")] System.Nullable<long> nGrpMaterialId, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="BigInt")] System.Nullable<long> nTypeMaterialId, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="BigInt")] System.Nullable<long> nTradeMaterialId, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(255)")] string sitemcode, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="BigInt")] System.Nullable<long> nStockId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="FromDate2CalPrice", DbType="DateTime")] System.Nullable<System.DateTime> fromDate2CalPrice, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ToDate2CalPrice", DbType="DateTime")] System.Nullable<System.DateTime> toDate2CalPrice) {
            IExecuteResult result = ((IExecuteResult)(this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), fromDate, toDate, nGrpMaterialId, nTypeMaterialId, nTradeMaterialId, sitemcode, nStockId, fromDate2CalPrice, toDate2CalPrice)));
            return ((ISingleResult<sp_LaiLoTungNgay_BanSiResult>)(result.ReturnValue));
        }
        
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_GetIODetail_Monitor_DistancePlanQuantity")]
        public ISingleResult<sp_GetIODetail_Monitor_DistancePlanQuantityResult> sp_GetIODetail_Monitor_DistancePlanQuantity([global::System.Data.Linq.Mapping.ParameterAttribute(Name="DateFrom", DbType="DateTime")] System.Nullable<System.DateTime> dateFrom, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="DateTo", DbType="DateTime")] System.Nullable<System.DateTime> dateTo, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="SupplierId", DbType="BigInt")] System.Nullable<long> supplierId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="IOTypeId", DbType="Int")] System.Nullable<int> iOTypeId) {
            IExecuteResult result = ((IExecuteResult)(this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), dateFrom, dateTo, supplierId, iOTypeId)));
            return ((ISingleResult<sp_GetIODetail_Monitor_DistancePlanQuantityResult>)(result.ReturnValue));
        }
        
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_StockCard")]
        public ISingleResult<sp_StockCardResult> sp_StockCard([global::System.Data.Linq.Mapping.ParameterAttribute(Name="FromDate", DbType="DateTime")] System.Nullable<System.DateTime> fromDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ToDate", DbType="DateTime")] System.Nullable<System.DateTime> toDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="MaterialCode", DbType="NVarChar(255)")] string materialCode, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="StockId", DbType="BigInt")] System.Nullable<long> stockId) {
            IExecuteResult result = ((IExecuteResult)(this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), fromDate, toDate, materialCode, stockId)));
            return ((ISingleResult<sp_StockCardResult>)(result.ReturnValue));
        }
        
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_GetLimitPaymentDate")]
        public ISingleResult<sp_GetLimitPaymentDateResult> sp_GetLimitPaymentDate([global::System.Data.Linq.Mapping.ParameterAttribute(Name="SupplierId", DbType="BigInt")] System.Nullable<long> supplierId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="StockId", DbType="BigInt")] System.Nullable<long> stockId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="IsPayment", DbType="Bit")] System.Nullable<bool> isPayment, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="IOType", DbType="NVarChar(255)")] string iOType) {
            IExecuteResult result = ((IExecuteResult)(this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), supplierId, stockId, isPayment, iOType)));
            return ((ISingleResult<sp_GetLimitPaymentDateResult>)(result.ReturnValue));
        }
        
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_DoanhThuTheoKH_BanSi_HoaHong")]
        public ISingleResult<sp_DoanhThuTheoKH_BanSi_HoaHongResult> sp_DoanhThuTheoKH_BanSi_HoaHong([global::System.Data.Linq.Mapping.ParameterAttribute(Name="FromDate", DbType="DateTime")] System.Nullable<System.DateTime> fromDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ToDate", DbType="DateTime")] System.Nullable<System.DateTime> toDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="BigInt")] System.Nullable<long> nCustomerId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ItemType", DbType="Int")] System.Nullable<int> itemType) {
            IExecuteResult result = ((IExecuteResult)(this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), fromDate, toDate, nCustomerId, itemType)));
            return ((ISingleResult<sp_DoanhThuTheoKH_BanSi_HoaHongResult>)(result.ReturnValue));
        }
        
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_PhieuNhapXuatChuaThanhToanCK")]
        public ISingleResult<sp_PhieuNhapXuatChuaThanhToanCKResult> sp_PhieuNhapXuatChuaThanhToanCK([global::System.Data.Linq.Mapping.ParameterAttribute(Name="FromDate", DbType="DateTime")] System.Nullable<System.DateTime> fromDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ToDate", DbType="DateTime")] System.Nullable<System.DateTime> toDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="SupplierId", DbType="BigInt")] System.Nullable<long> supplierId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="StockId", DbType="BigInt")] System.Nullable<long> stockId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="IOTypeId", DbType="BigInt")] System.Nullable<long> iOTypeId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="IOType", DbType="NVarChar(50)")] string iOType, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="UserLogin", DbType="BigInt")] System.Nullable<long> userLogin, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="UserProcess", DbType="BigInt")] System.Nullable<long> userProcess, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="Type2LoadData", DbType="Int")] System.Nullable<int> type2LoadData) {
            IExecuteResult result = ((IExecuteResult)(this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), fromDate, toDate, supplierId, stockId, iOTypeId, iOType, userLogin, userProcess, type2LoadData)));
            return ((ISingleResult<sp_PhieuNhapXuatChuaThanhToanCKResult>)(result.ReturnValue));
        }
        
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_DoanhThuTheoQuay")]
        public ISingleResult<sp_DoanhThuTheoQuayResult> sp_DoanhThuTheoQuay([global::System.Data.Linq.Mapping.ParameterAttribute(Name="FromDate", DbType="DateTime")] System.Nullable<System.DateTime> fromDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ToDate", DbType="DateTime")] System.Nullable<System.DateTime> toDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="CounterId", DbType="BigInt")] System.Nullable<long> counterId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ItemType", DbType="Int")] System.Nullable<int> itemType) {
            IExecuteResult result = ((IExecuteResult)(this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), fromDate, toDate, counterId, itemType)));
            return ((ISingleResult<sp_DoanhThuTheoQuayResult>)(result.ReturnValue));
        }
        
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_Commission4StockReseller")]
        public ISingleResult<sp_Commission4StockResellerResult> sp_Commission4StockReseller([global::System.Data.Linq.Mapping.ParameterAttribute(Name="FromDate", DbType="DateTime")] System.Nullable<System.DateTime> fromDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ToDate", DbType="DateTime")] System.Nullable<System.DateTime> toDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="SupplierId", DbType="BigInt")] System.Nullable<long> supplierId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="StockId", DbType="BigInt")] System.Nullable<long> stockId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="UserLogin", DbType="BigInt")] System.Nullable<long> userLogin, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="UserProcess", DbType="BigInt")] System.Nullable<long> userProcess) {
            IExecuteResult result = ((IExecuteResult)(this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), fromDate, toDate, supplierId, stockId, userLogin, userProcess)));
            return ((ISingleResult<sp_Commission4StockResellerResult>)(result.ReturnValue));
        }
        
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_GetCusFriendlyMarkInformation")]
        public ISingleResult<sp_GetCusFriendlyMarkInformationResult> sp_GetCusFriendlyMarkInformation([global::System.Data.Linq.Mapping.ParameterAttribute(Name="CusFriendlyId", DbType="BigInt")] System.Nullable<long> cusFriendlyId) {
            IExecuteResult result = ((IExecuteResult)(this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), cusFriendlyId)));
            return ((ISingleResult<sp_GetCusFriendlyMarkInformationResult>)(result.ReturnValue));
        }
        
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_CustomerMark")]
        public ISingleResult<sp_CustomerMarkResult> sp_CustomerMark([global::System.Data.Linq.Mapping.ParameterAttribute(Name="FromDate", DbType="DateTime")] System.Nullable<System.DateTime> fromDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ToDate", DbType="DateTime")] System.Nullable<System.DateTime> toDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="CardTypeId", DbType="BigInt")] System.Nullable<long> cardTypeId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="CustomerId", DbType="BigInt")] System.Nullable<long> customerId) {
            IExecuteResult result = ((IExecuteResult)(this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), fromDate, toDate, cardTypeId, customerId)));
            return ((ISingleResult<sp_CustomerMarkResult>)(result.ReturnValue));
        }
        
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_DoanhThuTheoKH")]
        public ISingleResult<sp_DoanhThuTheoKHResult> sp_DoanhThuTheoKH([global::System.Data.Linq.Mapping.ParameterAttribute(Name="FromDate", DbType="DateTime")] System.Nullable<System.DateTime> fromDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ToDate", DbType="DateTime")] System.Nullable<System.DateTime> toDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="BigInt")] System.Nullable<long> nCustomerId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ItemType", DbType="Int")] System.Nullable<int> itemType) {
            IExecuteResult result = ((IExecuteResult)(this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), fromDate, toDate, nCustomerId, itemType)));
            return ((ISingleResult<sp_DoanhThuTheoKHResult>)(result.ReturnValue));
        }
        
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_DoanhThuTheoKH_BanSi")]
        public ISingleResult<sp_DoanhThuTheoKH_BanSiResult> sp_DoanhThuTheoKH_BanSi([global::System.Data.Linq.Mapping.ParameterAttribute(Name="FromDate", DbType="DateTime")] System.Nullable<System.DateTime> fromDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ToDate", DbType="DateTime")] System.Nullable<System.DateTime> toDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="BigInt")] System.Nullable<long> nCustomerId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ItemType", DbType="Int")] System.Nullable<int> itemType) {
            IExecuteResult result = ((IExecuteResult)(this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), fromDate, toDate, nCustomerId, itemType)));
            return ((ISingleResult<sp_DoanhThuTheoKH_BanSiResult>)(result.ReturnValue));
        }
        
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_GetBuild4CusFriendly")]
        public ISingleResult<sp_GetBuild4CusFriendlyResult> sp_GetBuild4CusFriendly([global::System.Data.Linq.Mapping.ParameterAttribute(Name="FromDate", DbType="DateTime")] System.Nullable<System.DateTime> fromDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ToDate", DbType="DateTime")] System.Nullable<System.DateTime> toDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="BigInt")] System.Nullable<long> nCustomerId) {
            IExecuteResult result = ((IExecuteResult)(this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), fromDate, toDate, nCustomerId)));
            return ((ISingleResult<sp_GetBuild4CusFriendlyResult>)(result.ReturnValue));
        }
        
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_DoanhThuTheoKhu")]
        public ISingleResult<sp_DoanhThuTheoKhuResult> sp_DoanhThuTheoKhu([global::System.Data.Linq.Mapping.ParameterAttribute(Name="FromDate", DbType="DateTime")] System.Nullable<System.DateTime> fromDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ToDate", DbType="DateTime")] System.Nullable<System.DateTime> toDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="BranchId", DbType="BigInt")] System.Nullable<long> branchId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ItemType", DbType="Int")] System.Nullable<int> itemType) {
            IExecuteResult result = ((IExecuteResult)(this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), fromDate, toDate, branchId, itemType)));
            return ((ISingleResult<sp_DoanhThuTheoKhuResult>)(result.ReturnValue));
        }
        
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_DoanhThuTongHop")]
        public ISingleResult<sp_DoanhThuTongHopResult> sp_DoanhThuTongHop([global::System.Data.Linq.Mapping.ParameterAttribute(Name="FromDate", DbType="DateTime")] System.Nullable<System.DateTime> fromDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ToDate", DbType="DateTime")] System.Nullable<System.DateTime> toDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="BranchId", DbType="BigInt")] System.Nullable<long> branchId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="CounterId", DbType="BigInt")] System.Nullable<long> counterId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="User", DbType="BigInt")] System.Nullable<long> user, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="StatusBill", DbType="Int")] System.Nullable<int> statusBill) {
            IExecuteResult result = ((IExecuteResult)(this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), fromDate, toDate, branchId, counterId, user, statusBill)));
            return ((ISingleResult<sp_DoanhThuTongHopResult>)(result.ReturnValue));
        }
        
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_GetInventorySerialNumber")]
        public ISingleResult<sp_GetInventorySerialNumberResult> sp_GetInventorySerialNumber([global::System.Data.Linq.Mapping.ParameterAttribute(Name="StockId", DbType="BigInt")] System.Nullable<long> stockId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ItemName", DbType="NVarChar(50)")] string itemName) {
            IExecuteResult result = ((IExecuteResult)(this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), stockId, itemName)));
            return ((ISingleResult<sp_GetInventorySerialNumberResult>)(result.ReturnValue));
        }
        
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_Log4Bill")]
        public ISingleResult<sp_Log4BillResult> sp_Log4Bill([global::System.Data.Linq.Mapping.ParameterAttribute(Name="FromDate", DbType="DateTime")] System.Nullable<System.DateTime> fromDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ToDate", DbType="DateTime")] System.Nullable<System.DateTime> toDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="CounterId", DbType="BigInt")] System.Nullable<long> counterId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="User", DbType="BigInt")] System.Nullable<long> user, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="UserDelete", DbType="BigInt")] System.Nullable<long> userDelete, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="StatusBill", DbType="Int")] System.Nullable<int> statusBill) {
            IExecuteResult result = ((IExecuteResult)(this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), fromDate, toDate, counterId, user, userDelete, statusBill)));
            return ((ISingleResult<sp_Log4BillResult>)(result.ReturnValue));
        }
        
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_StockCard4SerialNumber")]
        public ISingleResult<sp_StockCard4SerialNumberResult> sp_StockCard4SerialNumber([global::System.Data.Linq.Mapping.ParameterAttribute(Name="SerialNumber", DbType="NVarChar(255)")] string serialNumber, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="StockId", DbType="BigInt")] System.Nullable<long> stockId) {
            IExecuteResult result = ((IExecuteResult)(this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), serialNumber, stockId)));
            return ((ISingleResult<sp_StockCard4SerialNumberResult>)(result.ReturnValue));
        }
        
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_NhatKyNhapXuatTongHop")]
        public ISingleResult<sp_NhatKyNhapXuatTongHopResult> sp_NhatKyNhapXuatTongHop([global::System.Data.Linq.Mapping.ParameterAttribute(Name="FromDate", DbType="DateTime")] System.Nullable<System.DateTime> fromDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ToDate", DbType="DateTime")] System.Nullable<System.DateTime> toDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="SupplierId", DbType="BigInt")] System.Nullable<long> supplierId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="StockId", DbType="BigInt")] System.Nullable<long> stockId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="IOTypeId", DbType="BigInt")] System.Nullable<long> iOTypeId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="IOType", DbType="NVarChar(50)")] string iOType, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="UserLogin", DbType="BigInt")] System.Nullable<long> userLogin, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="UserProcess", DbType="BigInt")] System.Nullable<long> userProcess, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ItemCode", DbType="NVarChar(255)")] string itemCode, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="SerialNumber", DbType="NVarChar(50)")] string serialNumber) {
            IExecuteResult result = ((IExecuteResult)(this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), fromDate, toDate, supplierId, stockId, iOTypeId, iOType, userLogin, userProcess, itemCode, serialNumber)));
            return ((ISingleResult<sp_NhatKyNhapXuatTongHopResult>)(result.ReturnValue));
        }
        
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_NhatKyNhapXuatChiTiet")]
        public ISingleResult<sp_NhatKyNhapXuatChiTietResult> sp_NhatKyNhapXuatChiTiet([global::System.Data.Linq.Mapping.ParameterAttribute(Name="FromDate", DbType="DateTime")] System.Nullable<System.DateTime> fromDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ToDate", DbType="DateTime")] System.Nullable<System.DateTime> toDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="SupplierId", DbType="BigInt")] System.Nullable<long> supplierId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="StockId", DbType="BigInt")] System.Nullable<long> stockId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="IOTypeId", DbType="BigInt")] System.Nullable<long> iOTypeId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="IOType", DbType="NVarChar(50)")] string iOType, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="UserLogin", DbType="BigInt")] System.Nullable<long> userLogin, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="UserProcess", DbType="BigInt")] System.Nullable<long> userProcess, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ItemCode", DbType="NVarChar(50)")] string itemCode, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="SerialNumber", DbType="NVarChar(50)")] string serialNumber, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="IsGroup", DbType="Bit")] System.Nullable<bool> isGroup) {
            IExecuteResult result = ((IExecuteResult)(this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), fromDate, toDate, supplierId, stockId, iOTypeId, iOType, userLogin, userProcess, itemCode, serialNumber, isGroup)));
            return ((ISingleResult<sp_NhatKyNhapXuatChiTietResult>)(result.ReturnValue));
        }
        
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_DoanhThuChiTiet")]
        public ISingleResult<sp_DoanhThuChiTietResult> sp_DoanhThuChiTiet([global::System.Data.Linq.Mapping.ParameterAttribute(Name="FromDate", DbType="DateTime")] System.Nullable<System.DateTime> fromDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ToDate", DbType="DateTime")] System.Nullable<System.DateTime> toDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="CounterId", DbType="BigInt")] System.Nullable<long> counterId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="User", DbType="BigInt")] System.Nullable<long> user, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ItemType", DbType="Int")] System.Nullable<int> itemType, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="StatusBill", DbType="Int")] System.Nullable<int> statusBill, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="IsGroup", DbType="Bit")] System.Nullable<bool> isGroup) {
            IExecuteResult result = ((IExecuteResult)(this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), fromDate, toDate, counterId, user, itemType, statusBill, isGroup)));
            return ((ISingleResult<sp_DoanhThuChiTietResult>)(result.ReturnValue));
        }
        
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_DoanhThuChiTiet_BanSi")]
        public ISingleResult<sp_DoanhThuChiTiet_BanSiResult> sp_DoanhThuChiTiet_BanSi([global::System.Data.Linq.Mapping.ParameterAttribute(Name="FromDate", DbType="DateTime")] System.Nullable<System.DateTime> fromDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ToDate", DbType="DateTime")] System.Nullable<System.DateTime> toDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="StockId", DbType="BigInt")] System.Nullable<long> stockId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="User", DbType="BigInt")] System.Nullable<long> user, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ItemType", DbType="Int")] System.Nullable<int> itemType, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="IsGroup", DbType="Bit")] System.Nullable<bool> isGroup) {
            IExecuteResult result = ((IExecuteResult)(this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), fromDate, toDate, stockId, user, itemType, isGroup)));
            return ((ISingleResult<sp_DoanhThuChiTiet_BanSiResult>)(result.ReturnValue));
        }
    }
}
#pragma warning restore 1591
