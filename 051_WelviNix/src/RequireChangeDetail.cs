namespace WelviNix
{
    using System;
    using System.ComponentModel;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Runtime.CompilerServices;
    /// <summary>
    /// Row of dbo.RequireChangeDetail. Its key RequireChangeDetailId is a plain BigInt with no
    /// IDENTITY, so the caller must supply it, and the value is inserted as given. Setters raise
    /// PropertyChanging before a value is stored and PropertyChanged after it, which lets the LINQ
    /// to SQL change tracker record the original value.
    /// </summary>
    [Table(Name="dbo.RequireChangeDetail")]
    public class RequireChangeDetail : INotifyPropertyChanging, INotifyPropertyChanged
    {
        private long _RequireChangeDetailId;
        private long _RequireChangeStockId;
        private string _ItemCode;
        private string _ItemName;
        private string _Unit;
        private decimal _Price;
        private double _Quantity;
        private decimal _TotalPrice;
        private long _ItemGrp;
        private long _ItemType;
        private long _ItemTrade;
        private string _ClientCode;
        private string _SyncCode;
        private Binary _TimeStamp;
        private Binary _TimeStampCode;
        private PropertyChangingEventHandler propertyChangingHandler;
        private PropertyChangedEventHandler propertyChangedHandler;
        /// <summary>
        /// One shared instance serves every PropertyChanging call. The property name is left empty
        /// because the tracker only needs to know that some change is about to happen.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);

        /// <summary>
        /// LINQ to SQL needs a parameterless constructor to build entities from query results.
        /// </summary>
        public RequireChangeDetail()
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
                // Equal values raise no events, so assigning the same value does not mark the row
                // as changed.
                if (this._ClientCode != value)
                {
                    // This must run before the field is written. The tracker copies the original
                    // state when it is first notified, and a later notification would capture the
                    // new value as the original.
                    this.SendPropertyChanging();
                    this._ClientCode = value;
                    this.SendPropertyChanged("ClientCode");
                }
            }
        }

        [Column(Storage="_ItemCode", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
        public string ItemCode
        {
            get
            {
                return this._ItemCode;
            }
            set
            {
                if (this._ItemCode != value)
                {
                    this.SendPropertyChanging();
                    this._ItemCode = value;
                    this.SendPropertyChanged("ItemCode");
                }
            }
        }

        [Column(Storage="_ItemGrp", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
        public long ItemGrp
        {
            get
            {
                return this._ItemGrp;
            }
            set
            {
                if (this._ItemGrp != value)
                {
                    this.SendPropertyChanging();
                    this._ItemGrp = value;
                    this.SendPropertyChanged("ItemGrp");
                }
            }
        }

        [Column(Storage="_ItemName", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
        public string ItemName
        {
            get
            {
                return this._ItemName;
            }
            set
            {
                if (this._ItemName != value)
                {
                    this.SendPropertyChanging();
                    this._ItemName = value;
                    this.SendPropertyChanged("ItemName");
                }
            }
        }

        [Column(Storage="_ItemTrade", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
        public long ItemTrade
        {
            get
            {
                return this._ItemTrade;
            }
            set
            {
                if (this._ItemTrade != value)
                {
                    this.SendPropertyChanging();
                    this._ItemTrade = value;
                    this.SendPropertyChanged("ItemTrade");
                }
            }
        }

        [Column(Storage="_ItemType", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
        public long ItemType
        {
            get
            {
                return this._ItemType;
            }
            set
            {
                if (this._ItemType != value)
                {
                    this.SendPropertyChanging();
                    this._ItemType = value;
                    this.SendPropertyChanged("ItemType");
                }
            }
        }

        /// <summary>
        /// Money keeps four decimal places, so 1.23456 is stored as 1.2346.
        /// </summary>
        [Column(Storage="_Price", DbType="Money NOT NULL", UpdateCheck=UpdateCheck.Never)]
        public decimal Price
        {
            get
            {
                return this._Price;
            }
            set
            {
                if (this._Price != value)
                {
                    this.SendPropertyChanging();
                    this._Price = value;
                    this.SendPropertyChanged("Price");
                }
            }
        }

        /// <summary>
        /// This is stored as a float. The != check is an exact bit comparison, so 0.1 + 0.2 counts
        /// as different from 0.3.
        /// </summary>
        [Column(Storage="_Quantity", DbType="Float NOT NULL", UpdateCheck=UpdateCheck.Never)]
        public double Quantity
        {
            get
            {
                return this._Quantity;
            }
            set
            {
                if (this._Quantity != value)
                {
                    this.SendPropertyChanging();
                    this._Quantity = value;
                    this.SendPropertyChanged("Quantity");
                }
            }
        }

        /// <summary>
        /// This key is not database generated, so two rows with the same value make the insert fail
        /// on the key.
        /// </summary>
        [Column(Storage="_RequireChangeDetailId", DbType="BigInt NOT NULL", IsPrimaryKey=true, UpdateCheck=UpdateCheck.Never)]
        public long RequireChangeDetailId
        {
            get
            {
                return this._RequireChangeDetailId;
            }
            set
            {
                if (this._RequireChangeDetailId != value)
                {
                    this.SendPropertyChanging();
                    this._RequireChangeDetailId = value;
                    this.SendPropertyChanged("RequireChangeDetailId");
                }
            }
        }

        [Column(Storage="_RequireChangeStockId", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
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
        /// The server writes rowversion. Because IsDbGenerated is set, any value assigned here is
        /// never sent. With AutoSync.Always the value is read back after every insert and update.
        /// As the version column, it is compared in the WHERE clause of updates and deletes, and a
        /// mismatch raises ChangeConflictException.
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
                // Binary overloads != to compare contents, so two equal byte sequences count as
                // unchanged.
                if (this._TimeStamp != value)
                {
                    this.SendPropertyChanging();
                    this._TimeStamp = value;
                    this.SendPropertyChanged("TimeStamp");
                }
            }
        }

        /// <summary>
        /// This is an ordinary nullable column written exactly as assigned. Eight bytes is the size
        /// of a rowversion value, so one fits here.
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

        [Column(Storage="_TotalPrice", DbType="Money NOT NULL", UpdateCheck=UpdateCheck.Never)]
        public decimal TotalPrice
        {
            get
            {
                return this._TotalPrice;
            }
            set
            {
                if (this._TotalPrice != value)
                {
                    this.SendPropertyChanging();
                    this._TotalPrice = value;
                    this.SendPropertyChanged("TotalPrice");
                }
            }
        }

        [Column(Storage="_Unit", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
        public string Unit
        {
            get
            {
                return this._Unit;
            }
            set
            {
                if (this._Unit != value)
                {
                    this.SendPropertyChanging();
                    this._Unit = value;
                    this.SendPropertyChanged("Unit");
                }
            }
        }

        /// <summary>
        /// The Synchronized attribute locks on this instance, so concurrent subscribe and
        /// unsubscribe calls cannot lose a handler.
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

        /// <summary>
        /// Handlers run synchronously on the thread of the setter. An exception from a handler
        /// leaves the field already updated.
        /// </summary>
        protected virtual void SendPropertyChanged(string propertyName)
        {
            if (this.propertyChangedHandler != null)
            {
                this.propertyChangedHandler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// This runs before the assignment in every setter. See the note above ClientCode.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if (this.propertyChangingHandler != null)
            {
                this.propertyChangingHandler(this, emptyChangingEventArgs);
            }
        }

        private System.Nullable<System.DateTime> _CreateTime;
        private System.Nullable<System.DateTime> _UpdateLastTime;
        private System.Nullable<long> _UpdateLastByUser;
        private System.Nullable<long> _DeleteByUser;

        [Column(Storage="_CreateTime", DbType="DateTime", UpdateCheck=UpdateCheck.Never)]
        public System.Nullable<System.DateTime> CreateTime
        {
            get
            {
                return this._CreateTime;
            }
            set
            {
                if ((this._CreateTime != value))
                {
                    this.SendPropertyChanging();
                    this._CreateTime = value;
                    this.SendPropertyChanged("CreateTime");
                }
            }
        }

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
