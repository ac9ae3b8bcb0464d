namespace SyncDataFromIdentity2NonIdentity.LinQDatas
{
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.ComponentModel;
    using System;
    /// <summary>
    /// Entity for dbo.MaterialLogPrice. It stores old and new buy, wholesale and sell prices in
    /// pairs, along with an effective date.
    /// </summary>
    [Table(Name="dbo.MaterialLogPrice")]
    public class MaterialLogPrice : INotifyPropertyChanging, INotifyPropertyChanged
    {
        #region 私有变量定义
        /// <summary>
        /// Fields start at their CLR defaults (0, false, null). The empty constructor sets nothing,
        /// so NOT NULL string columns and dates need explicit values before insert.
        /// </summary>
        private long _MaterialLogPriceId;
        private long _MaterialId;
        private string _MaterialCode;
        private string _MaterialName;
        private decimal _OldBuyPrice;
        private decimal _NewBuyPrice;
        private decimal _OleWholesale;
        private decimal _NewWholesale;
        private decimal _OldSellPrice;
        private decimal _NewSellPrice;
        private DateTime _EffectDate;
        private long _UserLogin;
        private string _Note;
        private Binary _TimeStamp;
        private Binary _TimeStampCode;
        private string _ClientCode;
        private string _SyncCode;
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        #endregion
        public MaterialLogPrice()
        {}
        #region 字段属性定义
        /// <summary>
        /// The column is IDENTITY but IsDbGenerated is not set, so LINQ to SQL includes this value
        /// in the INSERT instead of reading a generated one back. The insert only succeeds where
        /// the target column accepts explicit values.
        /// </summary>
        [Column(Storage="_MaterialLogPriceId", AutoSync=AutoSync.OnInsert, DbType="BigInt NOT NULL IDENTITY", IsPrimaryKey=true, UpdateCheck=UpdateCheck.Never)]
        public long MaterialLogPriceId
        {
            get
            {
                return this._MaterialLogPriceId;
            }
            set
            {
                if ((this._MaterialLogPriceId != value))
                {
                    this.SendPropertyChanging();
                    this._MaterialLogPriceId = value;
                    this.SendPropertyChanged("MaterialLogPriceId");
                }
            }
        }
        [Column(Storage="_MaterialId", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
        public long MaterialId
        {
            get
            {
                return this._MaterialId;
            }
            set
            {
                if ((this._MaterialId != value))
                {
                    this.SendPropertyChanging();
                    this._MaterialId = value;
                    this.SendPropertyChanged("MaterialId");
                }
            }
        }
        [Column(Storage="_MaterialCode", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
        public string MaterialCode
        {
            get
            {
                return this._MaterialCode;
            }
            set
            {
                if ((this._MaterialCode != value))
                {
                    this.SendPropertyChanging();
                    this._MaterialCode = value;
                    this.SendPropertyChanged("MaterialCode");
                }
            }
        }
        /// <summary>
        /// NOT NULL with CanBeNull=false: a new object starts with null here, so this must be set
        /// before SubmitChanges or the insert fails.
        /// </summary>
        [Column(Storage="_MaterialName", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
        public string MaterialName
        {
            get
            {
                return this._MaterialName;
            }
            set
            {
                if ((this._MaterialName != value))
                {
                    this.SendPropertyChanging();
                    this._MaterialName = value;
                    this.SendPropertyChanged("MaterialName");
                }
            }
        }
        /// <summary>
        /// Money holds about ±922,337,203,685,477 with four decimal places. A decimal outside that
        /// range fails when saved, and the server keeps at most four decimals, so 1.23456 is stored
        /// with only four.
        /// </summary>
        [Column(Storage="_OldBuyPrice", DbType="Money NOT NULL", UpdateCheck=UpdateCheck.Never)]
        public decimal OldBuyPrice
        {
            get
            {
                return this._OldBuyPrice;
            }
            set
            {
                if ((this._OldBuyPrice != value))
                {
                    this.SendPropertyChanging();
                    this._OldBuyPrice = value;
                    this.SendPropertyChanged("OldBuyPrice");
                }
            }
        }
        [Column(Storage="_NewBuyPrice", DbType="Money NOT NULL", UpdateCheck=UpdateCheck.Never)]
        public decimal NewBuyPrice
        {
            get
            {
                return this._NewBuyPrice;
            }
            set
            {
                if ((this._NewBuyPrice != value))
                {
                    this.SendPropertyChanging();
                    this._NewBuyPrice = value;
                    this.SendPropertyChanged("NewBuyPrice");
                }
            }
        }
        [Column(Storage="_OleWholesale", DbType="Money NOT NULL", UpdateCheck=UpdateCheck.Never)]
        public decimal OleWholesale
        {
            get
            {
                return this._OleWholesale;
            }
            set
            {
                if ((this._OleWholesale != value))
                {
                    this.SendPropertyChanging();
                    this._OleWholesale = value;
                    this.SendPropertyChanged("OleWholesale");
                }
            }
        }
        [Column(Storage="_NewWholesale", DbType="Money NOT NULL", UpdateCheck=UpdateCheck.Never)]
        public decimal NewWholesale
        {
            get
            {
                return this._NewWholesale;
            }
            set
            {
                if ((this._NewWholesale != value))
                {
                    this.SendPropertyChanging();
                    this._NewWholesale = value;
                    this.SendPropertyChanged("NewWholesale");
                }
            }
        }
        [Column(Storage="_OldSellPrice", DbType="Money NOT NULL", UpdateCheck=UpdateCheck.Never)]
        public decimal OldSellPrice
        {
            get
            {
                return this._OldSellPrice;
            }
            set
            {
                if ((this._OldSellPrice != value))
                {
                    this.SendPropertyChanging();
                    this._OldSellPrice = value;
                    this.SendPropertyChanged("OldSellPrice");
                }
            }
        }
        [Column(Storage="_NewSellPrice", DbType="Money NOT NULL", UpdateCheck=UpdateCheck.Never)]
        public decimal NewSellPrice
        {
            get
            {
                return this._NewSellPrice;
            }
            set
            {
                if ((this._NewSellPrice != value))
                {
                    this.SendPropertyChanging();
                    this._NewSellPrice = value;
                    this.SendPropertyChanged("NewSellPrice");
                }
            }
        }
        /// <summary>
        /// SQL datetime starts in the year 1753. An unset DateTime (year 1) therefore fails at
        /// insert or update, so EffectDate must be set on every new row.
        /// </summary>
        [Column(Storage="_EffectDate", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
        public DateTime EffectDate
        {
            get
            {
                return this._EffectDate;
            }
            set
            {
                if ((this._EffectDate != value))
                {
                    this.SendPropertyChanging();
                    this._EffectDate = value;
                    this.SendPropertyChanged("EffectDate");
                }
            }
        }
        [Column(Storage="_UserLogin", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
        public long UserLogin
        {
            get
            {
                return this._UserLogin;
            }
            set
            {
                if ((this._UserLogin != value))
                {
                    this.SendPropertyChanging();
                    this._UserLogin = value;
                    this.SendPropertyChanged("UserLogin");
                }
            }
        }
        [Column(Storage="_Note", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
        public string Note
        {
            get
            {
                return this._Note;
            }
            set
            {
                if ((this._Note != value))
                {
                    this.SendPropertyChanging();
                    this._Note = value;
                    this.SendPropertyChanged("Note");
                }
            }
        }
        [Column(Storage="_TimeStamp", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]
        public Binary TimeStamp
        {
            get
            {
                return this._TimeStamp;
            }
            set
            {
                if ((this._TimeStamp != value))
                {
                    this.SendPropertyChanging();
                    this._TimeStamp = value;
                    this.SendPropertyChanged("TimeStamp");
                }
            }
        }
        [Column(Storage="_TimeStampCode", DbType="VarBinary(8)", UpdateCheck=UpdateCheck.Never)]
        public Binary TimeStampCode
        {
            get
            {
                return this._TimeStampCode;
            }
            set
            {
                if ((this._TimeStampCode != value))
                {
                    this.SendPropertyChanging();
                    this._TimeStampCode = value;
                    this.SendPropertyChanged("TimeStampCode");
                }
            }
        }
        [Column(Storage="_ClientCode", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
        public string ClientCode
        {
            get
            {
                return this._ClientCode;
            }
            set
            {
                if ((this._ClientCode != value))
                {
                    this.SendPropertyChanging();
                    this._ClientCode = value;
                    this.SendPropertyChanged("ClientCode");
                }
            }
        }
        [Column(Storage="_SyncCode", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
        public string SyncCode
        {
            get
            {
                return this._SyncCode;
            }
            set
            {
                if ((this._SyncCode != value))
                {
                    this.SendPropertyChanging();
                    this._SyncCode = value;
                    this.SendPropertyChanged("SyncCode");
                }
            }
        }
        #endregion
        public event PropertyChangingEventHandler PropertyChanging;
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
