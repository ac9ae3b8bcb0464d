namespace WelviNix
{
    using System;
    using System.ComponentModel;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Runtime.Serialization;

    /// <summary>
    /// Row of dbo.RequireChangeStock as the views read it: the columns of RequireChangeStock without the sync bookkeeping.
    /// </summary>
    [Table(Name = "dbo.RequireChangeStock")]
    [DataContract()]
    public class RequireChangeStockInfo : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// This one instance is shared by all setters. Its empty name tells listeners only that the
        /// row is changing.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private DateTime _EntDate;
        private string _Note;
        private string _PersonRequire;
        private long _RequireChangeStockId;
        private string _RequireNum;
        private long _StockId;
        private bool _Status;
        private string _UserName;

        /// <summary>
        /// EntDate starts at DateTime.MinValue, which is earlier than any value a SQL Server
        /// datetime column accepts, so an insert fails unless EntDate is set. The NOT NULL strings
        /// start null and need values too.
        /// </summary>
        public RequireChangeStockInfo()
        {
        }

        /// <summary>
        /// No column takes part in a concurrency check, so updates and deletes match on
        /// RequireChangeStockId only.
        /// </summary>
        [Column(Storage="_EntDate", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 1)]
        public DateTime EntDate
        {
            get
            {
                return this._EntDate;
            }
            set
            {
                if ((this._EntDate != value))
                {
                    this.SendPropertyChanging();
                    this._EntDate = value;
                    this.SendPropertyChanged("EntDate");
                }
            }
        }

        [Column(Storage="_Note", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 2)]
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

        [Column(Storage="_PersonRequire", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 3)]
        public string PersonRequire
        {
            get
            {
                return this._PersonRequire;
            }
            set
            {
                if ((this._PersonRequire != value))
                {
                    this.SendPropertyChanging();
                    this._PersonRequire = value;
                    this.SendPropertyChanged("PersonRequire");
                }
            }
        }

        /// <summary>
        /// The database does not generate this key, so the caller supplies a unique value before an
        /// insert. RequireChangeDetailInfo rows refer to it through their own RequireChangeStockId.
        /// </summary>
        [Column(Storage="_RequireChangeStockId", DbType="BigInt NOT NULL", IsPrimaryKey=true, UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 4)]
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

        [Column(Storage="_RequireNum", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 5)]
        public string RequireNum
        {
            get
            {
                return this._RequireNum;
            }
            set
            {
                if ((this._RequireNum != value))
                {
                    this.SendPropertyChanging();
                    this._RequireNum = value;
                    this.SendPropertyChanged("RequireNum");
                }
            }
        }

        /// <summary>
        /// This is a plain stock key. No association is mapped, so no StockInfo is loaded through
        /// it.
        /// </summary>
        [Column(Storage="_StockId", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 6)]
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

        /// <summary>
        /// A new object starts with Status false, and that is what is inserted unless Status is
        /// set.
        /// </summary>
        [Column(Storage="_Status", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 7)]
        public bool Status
        {
            get
            {
                return this._Status;
            }
            set
            {
                if ((this._Status != value))
                {
                    this.SendPropertyChanging();
                    this._Status = value;
                    this.SendPropertyChanged("Status");
                }
            }
        }

        [Column(Storage="_UserName", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 8)]
        public string UserName
        {
            get
            {
                return this._UserName;
            }
            set
            {
                if ((this._UserName != value))
                {
                    this.SendPropertyChanging();
                    this._UserName = value;
                    this.SendPropertyChanged("UserName");
                }
            }
        }

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// This must run before the field changes, because the change tracker snapshots the
        /// original row on this event. If it is skipped, the tracker misses the edit.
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
