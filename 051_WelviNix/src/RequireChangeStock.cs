namespace WelviNix
{
    using System;
    using System.ComponentModel;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Runtime.CompilerServices;
    /// <summary>
    /// Row of dbo.RequireChangeStock. RequireChangeStockId is a plain BigInt key with no IDENTITY,
    /// so the caller supplies it. RequireChangeDetail rows refer to it through their own
    /// RequireChangeStockId.
    /// </summary>
    [Table(Name="dbo.RequireChangeStock")]
    public class RequireChangeStock : INotifyPropertyChanging, INotifyPropertyChanged
    {
        private long _RequireChangeStockId;
        private string _RequireNum;
        private DateTime _EntDate;
        private long _StockId;
        private string _UserName;
        private string _PersonRequire;
        private string _Note;
        private bool _Status;
        private string _ClientCode;
        private string _SyncCode;
        private Binary _TimeStamp;
        private Binary _TimeStampCode;
        private PropertyChangingEventHandler propertyChangingHandler;
        private PropertyChangedEventHandler propertyChangedHandler;
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);

        public RequireChangeStock()
        {
        }

        [Column(Storage="_ClientCode", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
        public string ClientCode
        {
            get
            {
                return this._ClientCode;
            }
            set
            {
                if (this._ClientCode != value)
                {
                    this.SendPropertyChanging();
                    this._ClientCode = value;
                    this.SendPropertyChanged("ClientCode");
                }
            }
        }

        /// <summary>
        /// SQL DateTime starts at 1753-01-01, so an unset EntDate (default DateTime, year 1) fails
        /// on insert.
        /// </summary>
        [Column(Storage="_EntDate", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
        public DateTime EntDate
        {
            get
            {
                return this._EntDate;
            }
            set
            {
                if (this._EntDate != value)
                {
                    this.SendPropertyChanging();
                    this._EntDate = value;
                    this.SendPropertyChanged("EntDate");
                }
            }
        }

        /// <summary>
        /// NOT NULL with CanBeNull=false. The setter accepts null, but submitting a null here is
        /// rejected.
        /// </summary>
        [Column(Storage="_Note", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
        public string Note
        {
            get
            {
                return this._Note;
            }
            set
            {
                if (this._Note != value)
                {
                    this.SendPropertyChanging();
                    this._Note = value;
                    this.SendPropertyChanged("Note");
                }
            }
        }

        [Column(Storage="_PersonRequire", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
        public string PersonRequire
        {
            get
            {
                return this._PersonRequire;
            }
            set
            {
                if (this._PersonRequire != value)
                {
                    this.SendPropertyChanging();
                    this._PersonRequire = value;
                    this.SendPropertyChanged("PersonRequire");
                }
            }
        }

        /// <summary>
        /// The caller must set this before insert. A duplicate value fails on the primary key.
        /// </summary>
        [Column(Storage="_RequireChangeStockId", DbType="BigInt NOT NULL", IsPrimaryKey=true, UpdateCheck=UpdateCheck.Never)]
        public long RequireChangeStockId
        {
            get
            {
                return this._RequireChangeStockId;
            }
            set
            {
                if (this._RequireChangeStockId != value)
                {
                    this.SendPropertyChanging();
                    this._RequireChangeStockId = value;
                    this.SendPropertyChanged("RequireChangeStockId");
                }
            }
        }

        [Column(Storage="_RequireNum", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
        public string RequireNum
        {
            get
            {
                return this._RequireNum;
            }
            set
            {
                if (this._RequireNum != value)
                {
                    this.SendPropertyChanging();
                    this._RequireNum = value;
                    this.SendPropertyChanged("RequireNum");
                }
            }
        }

        [Column(Storage="_StockId", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
        public long StockId
        {
            get
            {
                return this._StockId;
            }
            set
            {
                if (this._StockId != value)
                {
                    this.SendPropertyChanging();
                    this._StockId = value;
                    this.SendPropertyChanged("StockId");
                }
            }
        }

        [Column(Storage="_Status", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
        public bool Status
        {
            get
            {
                return this._Status;
            }
            set
            {
                if (this._Status != value)
                {
                    this.SendPropertyChanging();
                    this._Status = value;
                    this.SendPropertyChanged("Status");
                }
            }
        }

        [Column(Storage="_SyncCode", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
        public string SyncCode
        {
            get
            {
                return this._SyncCode;
            }
            set
            {
                if (this._SyncCode != value)
                {
                    this.SendPropertyChanging();
                    this._SyncCode = value;
                    this.SendPropertyChanged("SyncCode");
                }
            }
        }

        /// <summary>
        /// Server-maintained version column. It is re-read after each insert and update and used to
        /// detect conflicting updates.
        /// </summary>
        [Column(Storage="_TimeStamp", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]
        public Binary TimeStamp
        {
            get
            {
                return this._TimeStamp;
            }
            set
            {
                if (this._TimeStamp != value)
                {
                    this.SendPropertyChanging();
                    this._TimeStamp = value;
                    this.SendPropertyChanged("TimeStamp");
                }
            }
        }

        /// <summary>
        /// Written as assigned. It may be null, and it holds up to 8 bytes.
        /// </summary>
        [Column(Storage="_TimeStampCode", DbType="VarBinary(8)", UpdateCheck=UpdateCheck.Never)]
        public Binary TimeStampCode
        {
            get
            {
                return this._TimeStampCode;
            }
            set
            {
                if (this._TimeStampCode != value)
                {
                    this.SendPropertyChanging();
                    this._TimeStampCode = value;
                    this.SendPropertyChanged("TimeStampCode");
                }
            }
        }

        [Column(Storage="_UserName", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
        public string UserName
        {
            get
            {
                return this._UserName;
            }
            set
            {
                if (this._UserName != value)
                {
                    this.SendPropertyChanging();
                    this._UserName = value;
                    this.SendPropertyChanged("UserName");
                }
            }
        }

        /// <summary>
        /// Accessors lock on this instance.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.propertyChangedHandler = (PropertyChangedEventHandler) Delegate.Combine(this.propertyChangedHandler, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.propertyChangedHandler = (PropertyChangedEventHandler) Delegate.Remove(this.propertyChangedHandler, value);
            }
        }

        public event PropertyChangingEventHandler PropertyChanging
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.propertyChangingHandler = (PropertyChangingEventHandler) Delegate.Combine(this.propertyChangingHandler, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.propertyChangingHandler = (PropertyChangingEventHandler) Delegate.Remove(this.propertyChangingHandler, value);
            }
        }

        protected virtual void SendPropertyChanged(string propertyName)
        {
            if (this.propertyChangedHandler != null)
            {
                this.propertyChangedHandler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// This is called before each field write so the tracker can keep the original values.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if (this.propertyChangingHandler != null)
            {
                this.propertyChangingHandler(this, emptyChangingEventArgs);
            }
        }

        private System.Nullable<System.DateTime> _UpdateLastTime;
        private System.Nullable<long> _UpdateLastByUser;
        private System.Nullable<long> _DeleteByUser;

        [Column(Storage="_UpdateLastTime", DbType="DateTime", UpdateCheck=UpdateCheck.Never)]
        public System.Nullable<System.DateTime> UpdateLastTime
        {
            get
            {
                return this._UpdateLastTime;
            }
            set
            {
                if ((this._UpdateLastTime != value))
                {
                    this.SendPropertyChanging();
                    this._UpdateLastTime = value;
                    this.SendPropertyChanged("UpdateLastTime");
                }
            }
        }

        [Column(Storage="_UpdateLastByUser", DbType="BigInt", UpdateCheck=UpdateCheck.Never)]
        public System.Nullable<long> UpdateLastByUser
        {
            get
            {
                return this._UpdateLastByUser;
            }
            set
            {
                if ((this._UpdateLastByUser != value))
                {
                    this.SendPropertyChanging();
                    this._UpdateLastByUser = value;
                    this.SendPropertyChanged("UpdateLastByUser");
                }
            }
        }

        [Column(Storage="_DeleteByUser", DbType="BigInt", UpdateCheck=UpdateCheck.Never)]
        public System.Nullable<long> DeleteByUser
        {
            get
            {
                return this._DeleteByUser;
            }
            set
            {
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
