namespace WelviNix
{
    using System;
    using System.ComponentModel;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Runtime.Serialization;

    /// <summary>
    /// Row of dbo.RequireChangeDetail as the views read it: the columns of RequireChangeDetail without the sync bookkeeping.
    /// </summary>
    [Table(Name = "dbo.RequireChangeDetail")]
    [DataContract()]
    public class RequireChangeDetailInfo : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// One shared instance with an empty property name serves every setter, so no object is
        /// allocated per change. Listeners learn only that the row is changing, not which column.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private string _ItemCode;
        private long _ItemGrp;
        private string _ItemName;
        private long _ItemTrade;
        private long _ItemType;
        private decimal _Price;
        private double _Quantity;
        private long _RequireChangeDetailId;
        private long _RequireChangeStockId;
        private decimal _TotalPrice;
        private string _Unit;

        /// <summary>
        /// LINQ to SQL uses this constructor when it reads rows. Every string starts null and every
        /// number at 0, so the NOT NULL string columns need values before an insert.
        /// </summary>
        public RequireChangeDetailInfo()
        {
        }

        /// <summary>
        /// Every column has UpdateCheck.Never and none is a version column. An update or delete
        /// therefore matches on RequireChangeDetailId alone, and edits made by others since the
        /// read are overwritten without a conflict.
        /// </summary>
        [Column(Storage="_ItemCode", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 1)]
        public string ItemCode
        {
            get
            {
                return this._ItemCode;
            }
            set
            {
                // Strings compare by value here, so assigning equal text raises no events.
                if ((this._ItemCode != value))
                {
                    this.SendPropertyChanging();
                    this._ItemCode = value;
                    this.SendPropertyChanged("ItemCode");
                }
            }
        }

        [Column(Storage="_ItemGrp", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 2)]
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

        [Column(Storage="_ItemName", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 3)]
        public string ItemName
        {
            get
            {
                return this._ItemName;
            }
            set
            {
                if ((this._ItemName != value))
                {
                    this.SendPropertyChanging();
                    this._ItemName = value;
                    this.SendPropertyChanged("ItemName");
                }
            }
        }

        [Column(Storage="_ItemTrade", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 4)]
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

        [Column(Storage="_ItemType", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 5)]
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

        /// <summary>
        /// Price and TotalPrice are stored separately, and nothing in this class keeps them in step
        /// with Quantity. For example, Price 12.50 with Quantity 3 gives TotalPrice 37.50 only if
        /// the caller sets it.
        /// </summary>
        [Column(Storage="_Price", DbType="Money NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 6)]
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

        /// <summary>
        /// Quantity is a double, so fractional amounts are allowed and binary rounding applies.
        /// Price and TotalPrice are exact decimals.
        /// </summary>
        [Column(Storage="_Quantity", DbType="Float NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 7)]
        public double Quantity
        {
            get
            {
                return this._Quantity;
            }
            set
            {
                if ((this._Quantity != value))
                {
                    this.SendPropertyChanging();
                    this._Quantity = value;
                    this.SendPropertyChanged("Quantity");
                }
            }
        }

        /// <summary>
        /// The database does not generate this key. The caller must assign a unique value before
        /// inserting, and a fresh object would insert 0.
        /// </summary>
        [Column(Storage="_RequireChangeDetailId", DbType="BigInt NOT NULL", IsPrimaryKey=true, UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 8)]
        public long RequireChangeDetailId
        {
            get
            {
                return this._RequireChangeDetailId;
            }
            set
            {
                if ((this._RequireChangeDetailId != value))
                {
                    this.SendPropertyChanging();
                    this._RequireChangeDetailId = value;
                    this.SendPropertyChanged("RequireChangeDetailId");
                }
            }
        }

        /// <summary>
        /// This holds the owning RequireChangeStock row's key. No association is mapped, so the
        /// parent is never loaded or kept in step from here.
        /// </summary>
        [Column(Storage="_RequireChangeStockId", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 9)]
        public long RequireChangeStockId
        {
            get
            {
                return this._RequireChangeStockId;
            }
            set
            {
                if ((this._RequireChangeStockId != value))
                {
                    this.SendPropertyChanging();
                    this._RequireChangeStockId = value;
                    this.SendPropertyChanged("RequireChangeStockId");
                }
            }
        }

        [Column(Storage="_TotalPrice", DbType="Money NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 10)]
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

        [Column(Storage="_Unit", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 11)]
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

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The change tracker takes its snapshot of the original values on this event, so it must
        /// be raised before a field is written. A setter that skips it leaves its change out of
        /// SubmitChanges.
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
    }
}
