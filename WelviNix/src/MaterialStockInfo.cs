namespace WelviNix
{
    using System;
    using System.ComponentModel;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Runtime.Serialization;

    /// <summary>
    /// Row of dbo.MaterialStock as the views read it: the columns of MaterialStock without the sync bookkeeping.
    /// </summary>
    [Table(Name = "dbo.MaterialStock")]
    [DataContract()]
    public class MaterialStockInfo : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// The changing event names no property, so one shared instance serves every setter. Only
        /// the changed event below carries a name.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private long _MaterialStockID;
        private string _ItemCode;
        private long _StockId;
        private bool _IsActive;
        private System.DateTime _DateModified;
        private long _SourceActiveId;
        private string _SourceActiveCode;
        private string _SourceActiveDescription;

        public MaterialStockInfo()
        {
        }

        /// <summary>
        /// The database assigns this key on insert, so a value set before insert is not sent, and
        /// AutoSync copies the generated number back afterwards. DataMember orders fix the element
        /// order on the wire, and a member that arrives out of that order is not read back.
        /// </summary>
        [Column(Storage="_MaterialStockID", AutoSync=AutoSync.OnInsert, DbType="BigInt NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 1)]
        public long MaterialStockID
        {
            get
            {
                return this._MaterialStockID;
            }
            set
            {
                // An equal value returns before either event, so reassigning the same value does
                // not mark the row as changed.
                if ((this._MaterialStockID != value))
                {
                    this.SendPropertyChanging();
                    this._MaterialStockID = value;
                    this.SendPropertyChanged("MaterialStockID");
                }
            }
        }

        /// <summary>
        /// Mapped NOT NULL with CanBeNull=false, so the row cannot be stored while this is null.
        /// SourceActiveCode and SourceActiveDescription follow the same rule.
        /// </summary>
        [Column(Storage="_ItemCode", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 2)]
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

        [Column(Storage="_StockId", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 3)]
        public long StockId
        {
            get
            {
                return this._StockId;
            }
            set
            {
                if ((this._StockId != value))
                {
                    this.SendPropertyChanging();
                    this._StockId = value;
                    this.SendPropertyChanged("StockId");
                }
            }
        }

        [Column(Storage="_IsActive", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 4)]
        public bool IsActive
        {
            get
            {
                return this._IsActive;
            }
            set
            {
                if ((this._IsActive != value))
                {
                    this.SendPropertyChanging();
                    this._IsActive = value;
                    this.SendPropertyChanged("IsActive");
                }
            }
        }

        [Column(Storage="_DateModified", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 5)]
        public System.DateTime DateModified
        {
            get
            {
                return this._DateModified;
            }
            set
            {
                if ((this._DateModified != value))
                {
                    this.SendPropertyChanging();
                    this._DateModified = value;
                    this.SendPropertyChanged("DateModified");
                }
            }
        }

        [Column(Storage="_SourceActiveId", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 6)]
        public long SourceActiveId
        {
            get
            {
                return this._SourceActiveId;
            }
            set
            {
                if ((this._SourceActiveId != value))
                {
                    this.SendPropertyChanging();
                    this._SourceActiveId = value;
                    this.SendPropertyChanged("SourceActiveId");
                }
            }
        }

        /// <summary>
        /// Every column here has UpdateCheck.Never and none is a version column, so an update is
        /// written whatever the row currently holds.
        /// </summary>
        [Column(Storage="_SourceActiveCode", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 7)]
        public string SourceActiveCode
        {
            get
            {
                return this._SourceActiveCode;
            }
            set
            {
                if ((this._SourceActiveCode != value))
                {
                    this.SendPropertyChanging();
                    this._SourceActiveCode = value;
                    this.SendPropertyChanged("SourceActiveCode");
                }
            }
        }

        [Column(Storage="_SourceActiveDescription", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 8)]
        public string SourceActiveDescription
        {
            get
            {
                return this._SourceActiveDescription;
            }
            set
            {
                if ((this._SourceActiveDescription != value))
                {
                    this.SendPropertyChanging();
                    this._SourceActiveDescription = value;
                    this.SendPropertyChanged("SourceActiveDescription");
                }
            }
        }

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Must run before the field is written. Change tracking takes its copy of the original
        /// values on this event, so raising it afterwards would record the new value as the
        /// original.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// A new argument object is built per call because the property name differs each time.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
