namespace WelviNix
{
    using System;
    using System.ComponentModel;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Runtime.Serialization;

    /// <summary>
    /// Row of dbo.ChangeDetail without associations, for code that reads and writes the line on its
    /// own (as MaterialG does for Material).
    /// </summary>
    [Table(Name = "dbo.ChangeDetail")]
    [DataContract()]
    public class ChangeDetailG : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// The args are shared for the same reason as in ChangeDetail: the empty name only says the
        /// object is about to change.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private long _ChangeDetailId;
        private System.DateTime _EntDate;
        private long _ChangeStockId;
        private string _ChangeStockNum;
        private string _ChangeDetailNum;
        private long _StockSource;
        private long _StockTaget;
        private string _ItemCode;
        private string _ItemName;
        private string _Unit;
        private decimal _Price;
        private double _QuantityPlan;
        private double _QuantityReal;
        private decimal _TotalPrice;
        private long _ItemGrp;
        private long _ItemType;
        private long _ItemTrade;
        private string _ClientCode;
        private string _SyncCode;
        private Binary _TimeStamp;
        private Binary _TimeStampCode;

        /// <summary>
        /// There is nothing to set up here. With no EntityRef fields there is no association state
        /// to initialize, so deserialization needs no hook either.
        /// </summary>
        public ChangeDetailG()
        {
        }

        /// <summary>
        /// The database identity fills this on insert and AutoSync.OnInsert copies it back, so a
        /// new line holds 0 until it is submitted.
        /// </summary>
        [Column(Storage="_ChangeDetailId", AutoSync=AutoSync.OnInsert, DbType="BigInt NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 1)]
        public long ChangeDetailId
        {
            get
            {
                return this._ChangeDetailId;
            }
            set
            {
                if ((this._ChangeDetailId != value))
                {
                    this.SendPropertyChanging();
                    this._ChangeDetailId = value;
                    this.SendPropertyChanged("ChangeDetailId");
                }
            }
        }

        /// <summary>
        /// ChangeDetail and ChangeDetailG map the same table, so one row loaded through both
        /// becomes two separate objects with separate change tracking.
        /// </summary>
        [Column(Storage="_EntDate", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 2)]
        public System.DateTime EntDate
        {
            get
            {
                return this._EntDate;
            }
            set
            {
                // DateTime != ignores Kind, so changing only the Kind is not saved.
                if ((this._EntDate != value))
                {
                    this.SendPropertyChanging();
                    this._EntDate = value;
                    this.SendPropertyChanged("EntDate");
                }
            }
        }

        [Column(Storage="_ChangeStockId", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 3)]
        public long ChangeStockId
        {
            get
            {
                return this._ChangeStockId;
            }
            set
            {
                if ((this._ChangeStockId != value))
                {
                    // Unlike ChangeDetail, there is no reference to guard, so any id is accepted
                    // here. Nothing in this class checks that the header row exists.
                    this.SendPropertyChanging();
                    this._ChangeStockId = value;
                    this.SendPropertyChanged("ChangeStockId");
                }
            }
        }

        [Column(Storage="_ChangeStockNum", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 4)]
        public string ChangeStockNum
        {
            get
            {
                return this._ChangeStockNum;
            }
            set
            {
                if ((this._ChangeStockNum != value))
                {
                    this.SendPropertyChanging();
                    this._ChangeStockNum = value;
                    this.SendPropertyChanged("ChangeStockNum");
                }
            }
        }

        [Column(Storage="_ChangeDetailNum", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 5)]
        public string ChangeDetailNum
        {
            get
            {
                return this._ChangeDetailNum;
            }
            set
            {
                if ((this._ChangeDetailNum != value))
                {
                    this.SendPropertyChanging();
                    this._ChangeDetailNum = value;
                    this.SendPropertyChanged("ChangeDetailNum");
                }
            }
        }

        [Column(Storage="_StockSource", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 6)]
        public long StockSource
        {
            get
            {
                return this._StockSource;
            }
            set
            {
                if ((this._StockSource != value))
                {
                    // With no associations, StockSource and StockTaget are the only link to the
                    // stock rows, and both are set as plain ids.
                    this.SendPropertyChanging();
                    this._StockSource = value;
                    this.SendPropertyChanged("StockSource");
                }
            }
        }

        [Column(Storage="_StockTaget", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 7)]
        public long StockTaget
        {
            get
            {
                return this._StockTaget;
            }
            set
            {
                if ((this._StockTaget != value))
                {
                    this.SendPropertyChanging();
                    this._StockTaget = value;
                    this.SendPropertyChanged("StockTaget");
                }
            }
        }

        [Column(Storage="_ItemCode", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 8)]
        public string ItemCode
        {
            get
            {
                return this._ItemCode;
            }
            set
            {
                if ((this._ItemCode != value))
                {
                    this.SendPropertyChanging();
                    this._ItemCode = value;
                    this.SendPropertyChanged("ItemCode");
                }
            }
        }

        [Column(Storage="_ItemName", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 9)]
        public string ItemName
        {
            get
            {
                return this._ItemName;
            }
            set
            {
                // CanBeNull=false matches the NOT NULL column, but this setter still accepts null.
                // The database rejects it only when changes are submitted.
                if ((this._ItemName != value))
                {
                    this.SendPropertyChanging();
                    this._ItemName = value;
                    this.SendPropertyChanged("ItemName");
                }
            }
        }

        [Column(Storage="_Unit", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 10)]
        public string Unit
        {
            get
            {
                return this._Unit;
            }
            set
            {
                if ((this._Unit != value))
                {
                    this.SendPropertyChanging();
                    this._Unit = value;
                    this.SendPropertyChanged("Unit");
                }
            }
        }

        [Column(Storage="_Price", DbType="Money NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 11)]
        public decimal Price
        {
            get
            {
                return this._Price;
            }
            set
            {
                if ((this._Price != value))
                {
                    this.SendPropertyChanging();
                    this._Price = value;
                    this.SendPropertyChanged("Price");
                }
            }
        }

        [Column(Storage="_QuantityPlan", DbType="Float NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 12)]
        public double QuantityPlan
        {
            get
            {
                return this._QuantityPlan;
            }
            set
            {
                // NaN != NaN is true, so assigning NaN raises both events every time.
                if ((this._QuantityPlan != value))
                {
                    this.SendPropertyChanging();
                    this._QuantityPlan = value;
                    this.SendPropertyChanged("QuantityPlan");
                }
            }
        }

        [Column(Storage="_QuantityReal", DbType="Float NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 13)]
        public double QuantityReal
        {
            get
            {
                return this._QuantityReal;
            }
            set
            {
                if ((this._QuantityReal != value))
                {
                    this.SendPropertyChanging();
                    this._QuantityReal = value;
                    this.SendPropertyChanged("QuantityReal");
                }
            }
        }

        /// <summary>
        /// This is stored as given. Nothing here derives it from Price and the quantities, so the
        /// caller keeps it consistent.
        /// </summary>
        [Column(Storage="_TotalPrice", DbType="Money NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 14)]
        public decimal TotalPrice
        {
            get
            {
                return this._TotalPrice;
            }
            set
            {
                if ((this._TotalPrice != value))
                {
                    this.SendPropertyChanging();
                    this._TotalPrice = value;
                    this.SendPropertyChanged("TotalPrice");
                }
            }
        }

        [Column(Storage="_ItemGrp", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 15)]
        public long ItemGrp
        {
            get
            {
                return this._ItemGrp;
            }
            set
            {
                if ((this._ItemGrp != value))
                {
                    this.SendPropertyChanging();
                    this._ItemGrp = value;
                    this.SendPropertyChanged("ItemGrp");
                }
            }
        }

        [Column(Storage="_ItemType", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 16)]
        public long ItemType
        {
            get
            {
                return this._ItemType;
            }
            set
            {
                if ((this._ItemType != value))
                {
                    this.SendPropertyChanging();
                    this._ItemType = value;
                    this.SendPropertyChanged("ItemType");
                }
            }
        }

        [Column(Storage="_ItemTrade", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 17)]
        public long ItemTrade
        {
            get
            {
                return this._ItemTrade;
            }
            set
            {
                if ((this._ItemTrade != value))
                {
                    this.SendPropertyChanging();
                    this._ItemTrade = value;
                    this.SendPropertyChanged("ItemTrade");
                }
            }
        }

        [Column(Storage="_ClientCode", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 18)]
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

        [Column(Storage="_SyncCode", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 19)]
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

        /// <summary>
        /// This is the same rowversion check as in ChangeDetail. A change submitted through either
        /// class gives the row a new version, so the other class's copy of that row fails its next
        /// update or delete with a ChangeConflictException.
        /// </summary>
        [Column(Storage="_TimeStamp", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 20)]
        public Binary TimeStamp
        {
            get
            {
                return this._TimeStamp;
            }
            set
            {
                // Binary's != compares contents, so an equal byte sequence in a new Binary raises
                // no events.
                if ((this._TimeStamp != value))
                {
                    this.SendPropertyChanging();
                    this._TimeStamp = value;
                    this.SendPropertyChanged("TimeStamp");
                }
            }
        }

        /// <summary>
        /// The application writes this plain column itself, and it plays no part in conflict
        /// detection.
        /// </summary>
        [Column(Storage="_TimeStampCode", DbType="VarBinary(8)", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 21)]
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

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// This must run before the field is written, so the tracker can snapshot the old values.
        /// </summary>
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

        /// <summary>
        /// These two nullable columns are mapped only in this class, so inserts and updates through
        /// ChangeDetail never touch them. Their DataMember orders 22 and 23 follow the 21 members
        /// shared with ChangeDetail.
        /// </summary>
        private System.Nullable<System.DateTime> _CreateTime;
        private System.Nullable<long> _DeleteByUser;

        [Column(Storage="_CreateTime", DbType="DateTime", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 22)]
        public System.Nullable<System.DateTime> CreateTime
        {
            get
            {
                return this._CreateTime;
            }
            set
            {
                // Nullable != treats two nulls as equal, and null against any value counts as a
                // change.
                if ((this._CreateTime != value))
                {
                    this.SendPropertyChanging();
                    this._CreateTime = value;
                    this.SendPropertyChanged("CreateTime");
                }
            }
        }

        [Column(Storage="_DeleteByUser", DbType="BigInt", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 23)]
        public System.Nullable<long> DeleteByUser
        {
            get
            {
                return this._DeleteByUser;
            }
            set
            {
                // As with CreateTime, assigning null over a stored id counts as a change and marks
                // the row dirty.
                if ((this._DeleteByUser != value))
                {
                    this.SendPropertyChanging();
                    this._DeleteByUser = value;
                    this.SendPropertyChanged("DeleteByUser");
                }
            }
        }
    }
}
