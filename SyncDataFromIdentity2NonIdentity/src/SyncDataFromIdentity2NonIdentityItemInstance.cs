namespace SyncDataFromIdentity2NonIdentity.LinQDatas
{
    /// <summary>
    /// Static holder for the fixed, ordered list of tables to copy between databases. Each entry
    /// pairs a generic item over one LinQDatas entity type with a display name, a run flag,
    /// progress counters and a status.
    /// </summary>
    public static class SyncDataFromIdentity2NonIdentityItemInstance
    {
        /// <summary>
        /// Backing field for Instances. It stays null until the getter is first read, and after
        /// that it is shared by every caller in the process.
        /// </summary>
        static System.Collections.Generic.List<ISyncDataFromIdentity2NonIdentityItem> _Instances;

        /// <summary>
        /// Returns one shared list rather than a copy on each read. Changes a caller makes to an
        /// entry (IsRun, the counters, Status) are still there on the next read. They last until
        /// the list is emptied, which causes a full rebuild.
        /// </summary>
        public static System.Collections.Generic.List<ISyncDataFromIdentity2NonIdentityItem> Instances
        {
            get
            {
                // The list is rebuilt when it is null or has no entries. A caller that clears the
                // list therefore gets a fresh set of entries on the next read. All of them have
                // IsRun true, both counters at 0 and Status false, and any earlier progress or run
                // choices are lost. A list with even one entry is returned as is and never topped
                // up.
                if (_Instances == null || _Instances.Count == 0)
                {
                    // A new list object is assigned before filling. Any reference a caller kept to
                    // the previous, emptied list no longer matches what the getter returns.
                    _Instances = new System.Collections.Generic.List<ISyncDataFromIdentity2NonIdentityItem>();
                    // Entries are appended in a fixed sequence, and List keeps insertion order, so
                    // callers that iterate see them in this order. Company and Branch come first,
                    // then units, rights, tax and status lookups, users and accounts. After those
                    // come cards, stock places, shifts, tables and counters, then suppliers and
                    // goods hierarchies, materials and their links. Promotions and cards follow,
                    // then stock documents, debts, and finally sales bills and their payments.
                    _Instances.Add(new LinQDatas.SyncDataFromIdentity2NonIdentityItem<LinQDatas.Company>()
                    {
                        ItemName = "Công ty",
                        IsRun = true,
                        TotalNumberRun = 0,
                        TotalNumberRunCompleted = 0,
                        Status = false
                    });
                    // Branch is placed right after Company. Any new entry whose entity refers to
                    // another table should be inserted after that table's entry, to keep the same
                    // header-before-dependent layout used throughout the list.
                    _Instances.Add(new LinQDatas.SyncDataFromIdentity2NonIdentityItem<LinQDatas.Branch>()
                    {
                        ItemName = "Chi nhánh",
                        IsRun = true,
                        TotalNumberRun = 0,
                        TotalNumberRunCompleted = 0,
                        Status = false
                    }
                );
                    _Instances.Add(new LinQDatas.SyncDataFromIdentity2NonIdentityItem<WelviNix.Unit>()
                    {
                        ItemName = "Đơn vị tính",
                        IsRun = true,
                        TotalNumberRun = 0,
                        TotalNumberRunCompleted = 0,
                        Status = false
                    }
                );
                    // RuleUser comes before LoginUserList and the UserLoginBy entries further
                    // down. The user link tables appear only after both the users and the linked
                    // tables (stock, goods group, supplier) are listed.
                    _Instances.Add(new LinQDatas.SyncDataFromIdentity2NonIdentityItem<WelviNix.RuleUser>()
                    {
                        ItemName = "Quyền Người dùng",
                        IsRun = true,
                        TotalNumberRun = 0,
                        TotalNumberRunCompleted = 0,
                        Status = false
                    }
                );
                    _Instances.Add(new LinQDatas.SyncDataFromIdentity2NonIdentityItem<LinQDatas.TaxType>()
                    {
                        ItemName = "VAT",
                        IsRun = true,
                        TotalNumberRun = 0,
                        TotalNumberRunCompleted = 0,
                        Status = false
                    }
                );
                    _Instances.Add(new LinQDatas.SyncDataFromIdentity2NonIdentityItem<LinQDatas.StatusTable>()
                    {
                        ItemName = "Trạng thái bàn",
                        IsRun = true,
                        TotalNumberRun = 0,
                        TotalNumberRunCompleted = 0,
                        Status = false
                    }
                );
                    _Instances.Add(new LinQDatas.SyncDataFromIdentity2NonIdentityItem<LinQDatas.StatusBuild>()
                    {
                        ItemName = "Trạng thái Bill",
                        IsRun = true,
                        TotalNumberRun = 0,
                        TotalNumberRunCompleted = 0,
                        Status = false
                    }
                );
                    _Instances.Add(new LinQDatas.SyncDataFromIdentity2NonIdentityItem<LinQDatas.AccountSystem>()
                    {
                        ItemName = "Trạng thái Bill",
                        IsRun = true,
                        TotalNumberRun = 0,
                        TotalNumberRunCompleted = 0,
                        Status = false
                    }
                );
                    _Instances.Add(new LinQDatas.SyncDataFromIdentity2NonIdentityItem<WelviNix.LoginUserList>()
                    {
                        ItemName = "Người dùng",
                        IsRun = true,
                        TotalNumberRun = 0,
                        TotalNumberRunCompleted = 0,
                        Status = false
                    }
                );
                    _Instances.Add(new LinQDatas.SyncDataFromIdentity2NonIdentityItem<LinQDatas.BeginAccount>()
                    {
                        ItemName = "BeginAccount",
                        IsRun = true,
                        TotalNumberRun = 0,
                        TotalNumberRunCompleted = 0,
                        Status = false
                    }
                );
                    _Instances.Add(new LinQDatas.SyncDataFromIdentity2NonIdentityItem<LinQDatas.BankCardType>()
                    {
                        ItemName = "Loại thẻ ngân hàng",
                        IsRun = true,
                        TotalNumberRun = 0,
                        TotalNumberRunCompleted = 0,
                        Status = false
                    }
                );
                    // BankCardType is listed just before BankCard, following the same
                    // type-before-instance pattern used for CardType, SupplierType and IOType.
                    _Instances.Add(new LinQDatas.SyncDataFromIdentity2NonIdentityItem<LinQDatas.BankCard>()
                    {
                        ItemName = "Thẻ ngân hàng",
                        IsRun = true,
                        TotalNumberRun = 0,
                        TotalNumberRunCompleted = 0,
                        Status = false
                    }
                );
                    _Instances.Add(new LinQDatas.SyncDataFromIdentity2NonIdentityItem<LinQDatas.Stock>()
                    {
                        ItemName = "Kho",
                        IsRun = true,
                        TotalNumberRun = 0,
                        TotalNumberRunCompleted = 0,
                        Status = false
                    }
                );
                    _Instances.Add(new LinQDatas.SyncDataFromIdentity2NonIdentityItem<WelviNix.Shelf>()
                    {
                        ItemName = "Kệ",
                        IsRun = true,
                        TotalNumberRun = 0,
                        TotalNumberRunCompleted = 0,
                        Status = false
                    }
                );
                    _Instances.Add(new LinQDatas.SyncDataFromIdentity2NonIdentityItem<WelviNix.Shift>()
                    {
                        ItemName = "Ca làm việc",
                        IsRun = true,
                        TotalNumberRun = 0,
                        TotalNumberRunCompleted = 0,
                        Status = false
                    }
                );
                    _Instances.Add(new LinQDatas.SyncDataFromIdentity2NonIdentityItem<LinQDatas.ResTable>()
                    {
                        ItemName = "Bàn",
                        IsRun = true,
                        TotalNumberRun = 0,
                        TotalNumberRunCompleted = 0,
                        Status = false
                    }
                );
                    _Instances.Add(new LinQDatas.SyncDataFromIdentity2NonIdentityItem<LinQDatas.CardType>()
                    {
                        ItemName = "Loại thẻ",
                        IsRun = true,
                        TotalNumberRun = 0,
                        TotalNumberRunCompleted = 0,
                        Status = false
                    }
                );
                    _Instances.Add(new LinQDatas.SyncDataFromIdentity2NonIdentityItem<LinQDatas.Counter>()
                    {
                        ItemName = "Quầy",
                        IsRun = true,
                        TotalNumberRun = 0,
                        TotalNumberRunCompleted = 0,
                        Status = false
                    }
                );
                    _Instances.Add(new LinQDatas.SyncDataFromIdentity2NonIdentityItem<LinQDatas.SupplierType>()
                    {
                        ItemName = "Loại KH - NCC",
                        IsRun = true,
                        TotalNumberRun = 0,
                        TotalNumberRunCompleted = 0,
                        Status = false
                    }
                );
                    _Instances.Add(new LinQDatas.SyncDataFromIdentity2NonIdentityItem<LinQDatas.Supplier>()
                    {
                        ItemName = "KH - NCC",
                        IsRun = true,
                        TotalNumberRun = 0,
                        TotalNumberRunCompleted = 0,
                        Status = false
                    }
                );
                    // The goods classification entries run TradeGood, TypeGood, GrpMaterial,
                    // ItemGroup. All of them come before Material, so a consumer walking the list
                    // reaches the groupings before the goods.
                    _Instances.Add(new LinQDatas.SyncDataFromIdentity2NonIdentityItem<LinQDatas.TradeGood>()
                    {
                        ItemName = "Ngành hàng",
                        IsRun = true,
                        TotalNumberRun = 0,
                        TotalNumberRunCompleted = 0,
                        Status = false
                    }
                );
                    _Instances.Add(new LinQDatas.SyncDataFromIdentity2NonIdentityItem<LinQDatas.TypeGood>()
                    {
                        ItemName = "Loại ngành hàng",
                        IsRun = true,
                        TotalNumberRun = 0,
                        TotalNumberRunCompleted = 0,
                        Status = false
                    }
                );
                    _Instances.Add(new LinQDatas.SyncDataFromIdentity2NonIdentityItem<LinQDatas.GrpMaterial>()
                    {
                        ItemName = "Nhóm hàng",
                        IsRun = true,
                        TotalNumberRun = 0,
                        TotalNumberRunCompleted = 0,
                        Status = false
                    }
                );
                    _Instances.Add(new LinQDatas.SyncDataFromIdentity2NonIdentityItem<LinQDatas.ItemGroup>()
                    {
                        ItemName = "Nhóm hàng",
                        IsRun = true,
                        TotalNumberRun = 0,
                        TotalNumberRunCompleted = 0,
                        Status = false
                    }
                );
                    // Material heads a block of material link tables (equivalent codes, stock,
                    // shelf, supplier). These appear after Stock, Shelf and Supplier have already
                    // been listed above.
                    _Instances.Add(new LinQDatas.SyncDataFromIdentity2NonIdentityItem<LinQDatas.Material>()
                    {
                        ItemName = "Hàng hóa",
                        IsRun = true,
                        TotalNumberRun = 0,
                        TotalNumberRunCompleted = 0,
                        Status = false
                    }
                );
                    _Instances.Add(new LinQDatas.SyncDataFromIdentity2NonIdentityItem<LinQDatas.MaterialUnequal>()
                    {
                        ItemName = "Hàng hóa MaterialUnequal",
                        IsRun = true,
                        TotalNumberRun = 0,
                        TotalNumberRunCompleted = 0,
                        Status = false
                    }
                );
                    _Instances.Add(new LinQDatas.SyncDataFromIdentity2NonIdentityItem<LinQDatas.MaterialCodeEquivalent>()
                    {
                        ItemName = "Hàng hóa MaterialCodeEquivalent",
                        IsRun = true,
                        TotalNumberRun = 0,
                        TotalNumberRunCompleted = 0,
                        Status = false
                    }
                );
                    _Instances.Add(new LinQDatas.SyncDataFromIdentity2NonIdentityItem<LinQDatas.MaterialStock>()
                    {
                        ItemName = "Hàng hóa - Kho",
                        IsRun = true,
                        TotalNumberRun = 0,
                        TotalNumberRunCompleted = 0,
                        Status = false
                    }
                );
                    _Instances.Add(new LinQDatas.SyncDataFromIdentity2NonIdentityItem<LinQDatas.MaterialShelf>()
                    {
                        ItemName = "Hàng hóa - Kệ",
                        IsRun = true,
                        TotalNumberRun = 0,
                        TotalNumberRunCompleted = 0,
                        Status = false
                    }
                );
                    _Instances.Add(new LinQDatas.SyncDataFromIdentity2NonIdentityItem<LinQDatas.MaterialSupplier>()
                    {
                        ItemName = "Hàng hóa - NCC",
                        IsRun = true,
                        TotalNumberRun = 0,
                        TotalNumberRunCompleted = 0,
                        Status = false
                    }
                );
                    // The representative goods (Item) belong to an ItemGroup listed above, and
                    // ItemDisplayByDate below refers to them.
                    _Instances.Add(new LinQDatas.SyncDataFromIdentity2NonIdentityItem<LinQDatas.Item>()
                    {
                        ItemName = "Hàng đại diện",
                        IsRun = true,
                        TotalNumberRun = 0,
                        TotalNumberRunCompleted = 0,
                        Status = false
                    }
                );
                    _Instances.Add(new LinQDatas.SyncDataFromIdentity2NonIdentityItem<LinQDatas.ItemDisplayByDate>()
                    { 
                        ItemName = "Hàng theo ngày",
                        IsRun = true,
                        TotalNumberRun = 0,
                        TotalNumberRunCompleted = 0,
                        Status = false
                    }
                );
                    _Instances.Add(new LinQDatas.SyncDataFromIdentity2NonIdentityItem<WelviNix.UserLoginByGrpMaterial>()
                    {
                        ItemName = "Người dùng - Nhóm hàng",
                        IsRun = true,
                        TotalNumberRun = 0,
                        TotalNumberRunCompleted = 0,
                        Status = false
                    }
                );
                    _Instances.Add(new LinQDatas.SyncDataFromIdentity2NonIdentityItem<WelviNix.UserLoginByStock>()
                    {
                        ItemName = "Người dùng - Kho",
                        IsRun = true,
                        TotalNumberRun = 0,
                        TotalNumberRunCompleted = 0,
                        Status = false
                    }
                );
                    _Instances.Add(new LinQDatas.SyncDataFromIdentity2NonIdentityItem<WelviNix.UserLoginBySupplier>()
                    {
                        ItemName = "Người dùng - Khach hàng, NCC",
                        IsRun = true,
                        TotalNumberRun = 0,
                        TotalNumberRunCompleted = 0,
                        Status = false
                    }
                );
                    _Instances.Add(new LinQDatas.SyncDataFromIdentity2NonIdentityItem<WelviNix.UserUseMenuItem>()
                    {
                        ItemName = "Người dùng - Menu Item",
                        IsRun = true,
                        TotalNumberRun = 0,
                        TotalNumberRunCompleted = 0,
                        Status = false
                    }
                );
                    _Instances.Add(new LinQDatas.SyncDataFromIdentity2NonIdentityItem<WelviNix.CusFriendly>()
                    {
                        ItemName = "Khách hàng thân thiết",
                        IsRun = true,
                        TotalNumberRun = 0,
                        TotalNumberRunCompleted = 0,
                        Status = false
                    }
                );
                    _Instances.Add(new LinQDatas.SyncDataFromIdentity2NonIdentityItem<LinQDatas.CustomerCard>()
                    {
                        ItemName = "Thẻ khách hàng",
                        IsRun = true,
                        TotalNumberRun = 0,
                        TotalNumberRunCompleted = 0,
                        Status = false
                    }
                );
                    _Instances.Add(new LinQDatas.SyncDataFromIdentity2NonIdentityItem<LinQDatas.Voucher>()
                    {
                        ItemName = "Voucher",
                        IsRun = true,
                        TotalNumberRun = 0,
                        TotalNumberRunCompleted = 0,
                        Status = false
                    }
                );
                    _Instances.Add(new LinQDatas.SyncDataFromIdentity2NonIdentityItem<LinQDatas.SalesCustomer>()
                    {
                        ItemName = "SalesCustomer",
                        IsRun = true,
                        TotalNumberRun = 0,
                        TotalNumberRunCompleted = 0,
                        Status = false
                    }
                );
                    _Instances.Add(new LinQDatas.SyncDataFromIdentity2NonIdentityItem<WelviNix.Quantum>()
                    {
                        ItemName = "Định lượng",
                        IsRun = true,
                        TotalNumberRun = 0,
                        TotalNumberRunCompleted = 0,
                        Status = false
                    }
                );
                    // Each promotion header comes directly before its detail table: Promotion then
                    // PromotionDetail, DisCountOnItem then DisCountOnItemDetail, BonusOnItem then
                    // BonusOnItemDetail.
                    _Instances.Add(new LinQDatas.SyncDataFromIdentity2NonIdentityItem<WelviNix.Promotion>()
                    {
                        ItemName = "KM tặng hàng",
                        IsRun = true,
                        TotalNumberRun = 0,
                        TotalNumberRunCompleted = 0,
                        Status = false
                    }
                );
                    _Instances.Add(new LinQDatas.SyncDataFromIdentity2NonIdentityItem<WelviNix.PromotionDetail>()
                    {
                        ItemName = "Chi tiết KM tặng hàng",
                        IsRun = true,
                        TotalNumberRun = 0,
                        TotalNumberRunCompleted = 0,
                        Status = false
                    }
                );
                    _Instances.Add(new LinQDatas.SyncDataFromIdentity2NonIdentityItem<LinQDatas.DisCountOnItem>()
                    {
                        ItemName = "KM giảm giá",
                        IsRun = true,
                        TotalNumberRun = 0,
                        TotalNumberRunCompleted = 0,
                        Status = false
                    }
                );
                    _Instances.Add(new LinQDatas.SyncDataFromIdentity2NonIdentityItem<LinQDatas.DisCountOnItemDetail>()
                    {
                        ItemName = "Chi tiết giảm giá",
                        IsRun = true,
                        TotalNumberRun = 0,
                        TotalNumberRunCompleted = 0,
                        Status = false
                    }
                );
                    _Instances.Add(new LinQDatas.SyncDataFromIdentity2NonIdentityItem<LinQDatas.BonusOnItem>()
                    {
                        ItemName = "KM tặng hàng",
                        IsRun = true,
                        TotalNumberRun = 0,
                        TotalNumberRunCompleted = 0,
                        Status = false
                    }
                );
                    _Instances.Add(new LinQDatas.SyncDataFromIdentity2NonIdentityItem<LinQDatas.BonusOnItemDetail>()
                    {
                        ItemName = "Chi tiết tặng hàng",
                        IsRun = true,
                        TotalNumberRun = 0,
                        TotalNumberRunCompleted = 0,
                        Status = false
                    }
                );
                    _Instances.Add(new LinQDatas.SyncDataFromIdentity2NonIdentityItem<LinQDatas.DisCountOnBuildByTotalMoney>()
                    {
                        ItemName = "KM trên tổng tiền",
                        IsRun = true,
                        TotalNumberRun = 0,
                        TotalNumberRunCompleted = 0,
                        Status = false
                    }
                );
                    _Instances.Add(new LinQDatas.SyncDataFromIdentity2NonIdentityItem<LinQDatas.DisCountOnBuild>()
                    {
                        ItemName = "KM trên bill",
                        IsRun = true,
                        TotalNumberRun = 0,
                        TotalNumberRunCompleted = 0,
                        Status = false
                    }
                );
                    // Per-branch material prices are listed after both Branch and Material entries
                    // exist earlier in the list.
                    _Instances.Add(new LinQDatas.SyncDataFromIdentity2NonIdentityItem<LinQDatas.MaterialPrice4Branch>()
                    {
                        ItemName = "Giá theo khu vực",
                        IsRun = true,
                        TotalNumberRun = 0,
                        TotalNumberRunCompleted = 0,
                        Status = false
                    }
                );
                    _Instances.Add(new LinQDatas.SyncDataFromIdentity2NonIdentityItem<LinQDatas.CashCard>()
                    {
                        ItemName = "Thẻ thanh toán",
                        IsRun = true,
                        TotalNumberRun = 0,
                        TotalNumberRunCompleted = 0,
                        Status = false
                    }
                );
                    _Instances.Add(new LinQDatas.SyncDataFromIdentity2NonIdentityItem<LinQDatas.DisCountCard>()
                    {
                        ItemName = "Thẻ giảm giá",
                        IsRun = true,
                        TotalNumberRun = 0,
                        TotalNumberRunCompleted = 0,
                        Status = false
                    }
                );
                    _Instances.Add(new LinQDatas.SyncDataFromIdentity2NonIdentityItem<LinQDatas.Discount4VipCard>()
                    {
                        ItemName = "Thẻ giảm giá VIP",
                        IsRun = true,
                        TotalNumberRun = 0,
                        TotalNumberRunCompleted = 0,
                        Status = false
                    }
                );
                    _Instances.Add(new LinQDatas.SyncDataFromIdentity2NonIdentityItem<LinQDatas.ConfigCommision4IOStock>()
                    {
                        ItemName = "Hoa hồng khi bán sỉ",
                        IsRun = true,
                        TotalNumberRun = 0,
                        TotalNumberRunCompleted = 0,
                        Status = false
                    }
                );
                    // The stock block starts with checks, inventory and warnings, then IOType.
                    // IOType comes before the IOStock documents that come after it.
                    _Instances.Add(new LinQDatas.SyncDataFromIdentity2NonIdentityItem<LinQDatas.CheckStock>()
                    {
                        ItemName = "Kiểm kho",
                        IsRun = true,
                        TotalNumberRun = 0,
                        TotalNumberRunCompleted = 0,
                        Status = false
                    }
                );
                    _Instances.Add(new LinQDatas.SyncDataFromIdentity2NonIdentityItem<LinQDatas.Inventory>()
                    {
                        ItemName = "Tồn kho",
                        IsRun = true,
                        TotalNumberRun = 0,
                        TotalNumberRunCompleted = 0,
                        Status = false
                    }
                );
                    _Instances.Add(new LinQDatas.SyncDataFromIdentity2NonIdentityItem<LinQDatas.InventoryWarning>()
                    {
                        ItemName = "Cảnh báo tồn kho",
                        IsRun = true,
                        TotalNumberRun = 0,
                        TotalNumberRunCompleted = 0,
                        Status = false
                    }
                );
                    _Instances.Add(new LinQDatas.SyncDataFromIdentity2NonIdentityItem<LinQDatas.IOType>()
                    {
                        ItemName = "Loại nhập xuất",
                        IsRun = true,
                        TotalNumberRun = 0,
                        TotalNumberRunCompleted = 0,
                        Status = false
                    }
                );
                    // Stock documents follow the same header-then-detail order: RequireChangeStock
                    // then RequireChangeDetail, OrderStock then OrderDetail, ChangeStock then
                    // ChangeDetail, IOStock then IODetail.
                    _Instances.Add(new LinQDatas.SyncDataFromIdentity2NonIdentityItem<LinQDatas.RequireChangeStock>()
                    {
                        ItemName = "Yêu cầu chuyển kho",
                        IsRun = true,
                        TotalNumberRun = 0,
                        TotalNumberRunCompleted = 0,
                        Status = false
                    }
                );
                    _Instances.Add(new LinQDatas.SyncDataFromIdentity2NonIdentityItem<LinQDatas.RequireChangeDetail>()
                    {
                        ItemName = "Chi tiết Yêu cầu chuyển kho",
                        IsRun = true,
                        TotalNumberRun = 0,
                        TotalNumberRunCompleted = 0,
                        Status = false
                    }
                );
                    _Instances.Add(new LinQDatas.SyncDataFromIdentity2NonIdentityItem<WelviNix.OrderStock>()
                    {
                        ItemName = "Phiếu đặt hàng",
                        IsRun = true,
                        TotalNumberRun = 0,
                        TotalNumberRunCompleted = 0,
                        Status = false
                    }
                );
                    _Instances.Add(new LinQDatas.SyncDataFromIdentity2NonIdentityItem<LinQDatas.OrderDetail>()
                    {
                        ItemName = "Chi tiết Phiếu đặt hàng",
                        IsRun = true,
                        TotalNumberRun = 0,
                        TotalNumberRunCompleted = 0,
                        Status = false
                    }
                );
                    _Instances.Add(new LinQDatas.SyncDataFromIdentity2NonIdentityItem<LinQDatas.ChangeStock>()
                    {
                        ItemName = "Phiếu chuyển kho",
                        IsRun = true,
                        TotalNumberRun = 0,
                        TotalNumberRunCompleted = 0,
                        Status = false
                    }
                );
                    _Instances.Add(new LinQDatas.SyncDataFromIdentity2NonIdentityItem<LinQDatas.ChangeDetail>()
                    {
                        ItemName = "Chi tiết Phiếu chuyển kho",
                        IsRun = true,
                        TotalNumberRun = 0,
                        TotalNumberRunCompleted = 0,
                        Status = false
                    }
                );
                    _Instances.Add(new LinQDatas.SyncDataFromIdentity2NonIdentityItem<LinQDatas.IOStock>()
                    {
                        ItemName = "Phiếu nhập xuất",
                        IsRun = true,
                        TotalNumberRun = 0,
                        TotalNumberRunCompleted = 0,
                        Status = false
                    }
                );
                    _Instances.Add(new LinQDatas.SyncDataFromIdentity2NonIdentityItem<LinQDatas.IODetail>()
                    {
                        ItemName = "Chi tiết Phiếu nhập xuất",
                        IsRun = true,
                        TotalNumberRun = 0,
                        TotalNumberRunCompleted = 0,
                        Status = false
                    }
                );
                    // The IODetail monitoring table and the payment-date table are placed after
                    // IODetail itself, so detail rows come before the tables tracking them.
                    _Instances.Add(new LinQDatas.SyncDataFromIdentity2NonIdentityItem<LinQDatas.IODetail_Monitor_DistancePlanQuantity>()
                    {
                        ItemName = "Chi tiết Phiếu nhập xuất - Theo dõi",
                        IsRun = true,
                        TotalNumberRun = 0,
                        TotalNumberRunCompleted = 0,
                        Status = false
                    }
                );
                    _Instances.Add(new LinQDatas.SyncDataFromIdentity2NonIdentityItem<LinQDatas.InputStockDate4Payment>()
                    {
                        ItemName = "Thanh toán Phiếu nhập xuất - Theo dõi",
                        IsRun = true,
                        TotalNumberRun = 0,
                        TotalNumberRunCompleted = 0,
                        Status = false
                    }
                );
                    // SupplierDebt is listed after all stock documents and before the sales bills.
                    _Instances.Add(new LinQDatas.SyncDataFromIdentity2NonIdentityItem<LinQDatas.SupplierDebt>()
                    {
                        ItemName = "Thu chi",
                        IsRun = true,
                        TotalNumberRun = 0,
                        TotalNumberRunCompleted = 0,
                        Status = false
                    }
                );
                    // Build is the sales bill header. BuildDetail, CustomerPayment and the
                    // card-to-bill link tables all follow it, so the bill entry is reached before
                    // anything that hangs off a bill.
                    _Instances.Add(new LinQDatas.SyncDataFromIdentity2NonIdentityItem<LinQDatas.Build>()
                    {
                        ItemName = "Phiếu bán lẻ",
                        IsRun = true,
                        TotalNumberRun = 0,
                        TotalNumberRunCompleted = 0,
                        Status = false
                    }
                );
                    _Instances.Add(new LinQDatas.SyncDataFromIdentity2NonIdentityItem<LinQDatas.BuildDetail>()
                    {
                        ItemName = "Chi tiết phiếu bán lẻ",
                        IsRun = true,
                        TotalNumberRun = 0,
                        TotalNumberRunCompleted = 0,
                        Status = false
                    }
                );
                    _Instances.Add(new LinQDatas.SyncDataFromIdentity2NonIdentityItem<LinQDatas.CustomerPayment>()
                    {
                        ItemName = "Công nợ khách hàng - Phiếu bán lẻ",
                        IsRun = true,
                        TotalNumberRun = 0,
                        TotalNumberRunCompleted = 0,
                        Status = false
                    }
                );
                    // The three card-to-bill entries share one display name. A screen that shows
                    // only ItemName cannot tell them apart; the entity type is what distinguishes
                    // them.
                    _Instances.Add(new LinQDatas.SyncDataFromIdentity2NonIdentityItem<LinQDatas.DisCountCardToBuild>()
                    {
                        ItemName = "Phiếu giảm giá - Bill",
                        IsRun = true,
                        TotalNumberRun = 0,
                        TotalNumberRunCompleted = 0,
                        Status = false
                    }
                );
                    _Instances.Add(new LinQDatas.SyncDataFromIdentity2NonIdentityItem<LinQDatas.CashCardToBuild>()
                    {
                        ItemName = "Phiếu giảm giá - Bill",
                        IsRun = true,
                        TotalNumberRun = 0,
                        TotalNumberRunCompleted = 0,
                        Status = false
                    }
                );
                    _Instances.Add(new LinQDatas.SyncDataFromIdentity2NonIdentityItem<LinQDatas.BankCardToBuild>()
                    {
                        ItemName = "Phiếu giảm giá - Bill",
                        IsRun = true,
                        TotalNumberRun = 0,
                        TotalNumberRunCompleted = 0,
                        Status = false
                    }
                );
                    // BillPayment is the last entry. New tables that depend on bills belong after
                    // it, and tables they depend on belong above.
                    _Instances.Add(new LinQDatas.SyncDataFromIdentity2NonIdentityItem<LinQDatas.BillPayment>()
                    {
                        ItemName = "BillPayment",
                        IsRun = true,
                        TotalNumberRun = 0,
                        TotalNumberRunCompleted = 0,
                        Status = false
                    }
                );
                }
                // The same list instance is returned on every read until it is emptied. Callers
                // that add or remove entries change the catalogue for everyone else in the
                // process.
                return _Instances;
            }
        }
    }
}
