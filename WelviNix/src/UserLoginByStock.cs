namespace WelviNix
{
    using System;
    using System.ComponentModel;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Runtime.Serialization;

    /// <summary>
    /// Row of dbo.UserLoginByStock: the access level a user has on one stock.
    /// </summary>
    [Table(Name = "dbo.UserLoginByStock")]
    [DataContract()]
    public class UserLoginByStock : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// One shared instance. PropertyChanging listeners always get an empty property name.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private long _UseLoginByStockId;
        private long _UserId;
        private long _StockId;
        private int _LevelAccess;
        private string _Note;
        private string _ClientCode;
        private string _SyncCode;
        private Binary _TimeStamp;
        private Binary _TimeStampCode;
        /// <summary>
        /// Neither reference is a data member, so only UserId and StockId travel when serialized.
        /// There is no set to hold back, so no serializing flag is kept.
        /// </summary>
        private EntityRef<LoginUserList> _LoginUserList;
        private EntityRef<Stock> _Stock;

        public UserLoginByStock()
        {
            this.Initialize();
        }

        /// <summary>
        /// Identity column copied back by AutoSync.OnInsert. A new row reads 0 until it is
        /// inserted.
        /// </summary>
        [Column(Storage="_UseLoginByStockId", AutoSync=AutoSync.OnInsert, DbType="BigInt NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 1)]
        public long UseLoginByStockId
        {
            get
            {
                return this._UseLoginByStockId;
            }
            set
            {
                if ((this._UseLoginByStockId != value))
                {
                    this.SendPropertyChanging();
                    this._UseLoginByStockId = value;
                    this.SendPropertyChanged("UseLoginByStockId");
                }
            }
        }

        [Column(Storage="_UserId", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 2)]
        public long UserId
        {
            get
            {
                return this._UserId;
            }
            set
            {
                if ((this._UserId != value))
                {
                    // Once LoginUserList has been loaded or assigned, UserId may only change
                    // through that property. Otherwise the id and the reference could disagree.
                    if (this._LoginUserList.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._UserId = value;
                    this.SendPropertyChanged("UserId");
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
                    // Same rule for Stock: once it has a value, StockId changes only through the
                    // Stock property.
                    if (this._Stock.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._StockId = value;
                    this.SendPropertyChanged("StockId");
                }
            }
        }

        [Column(Storage="_LevelAccess", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 4)]
        public int LevelAccess
        {
            get
            {
                return this._LevelAccess;
            }
            set
            {
                if ((this._LevelAccess != value))
                {
                    this.SendPropertyChanging();
                    this._LevelAccess = value;
                    this.SendPropertyChanged("LevelAccess");
                }
            }
        }

        /// <summary>
        /// Mapped as NOT NULL with CanBeNull=false, so a null Note cannot be stored.
        /// </summary>
        [Column(Storage="_Note", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 5)]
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

        [Column(Storage="_ClientCode", DbType="NVarChar(255)", UpdateCheck = UpdateCheck.Never)]
        [DataMember(Order = 6)]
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

        [Column(Storage="_SyncCode", DbType="NVarChar(255)", UpdateCheck = UpdateCheck.Never)]
        [DataMember(Order = 7)]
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
        /// The rowversion is the only concurrency check, since the other columns have
        /// UpdateCheck.Never. AutoSync.Always reloads it after each insert and update.
        /// </summary>
        [Column(Storage="_TimeStamp", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 8)]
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

        [Column(Storage="_TimeStampCode", DbType="VarBinary(8)", UpdateCheck = UpdateCheck.Never)]
        [DataMember(Order = 9)]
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

        /// <summary>
        /// UserId holds the LoginId of the related LoginUserList row. The reference is not
        /// serialized; only UserId is.
        /// </summary>
        [Association(Name="LoginUserList_UserLoginByStock", Storage="_LoginUserList", ThisKey="UserId", OtherKey="LoginId", IsForeignKey=true)]
        public LoginUserList LoginUserList
        {
            get
            {
                return this._LoginUserList.Entity;
            }
            set
            {
                LoginUserList previousValue = this._LoginUserList.Entity;
                // The HasLoadedOrAssignedValue test lets a first assignment of null still mark the
                // reference as set.
                if (((previousValue != value) 
                            || (this._LoginUserList.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // The reference is cleared before the Remove, so a callback that sets this
                        // property back to null finds nothing left to change.
                        this._LoginUserList.Entity = null;
                        previousValue.UserLoginByStocks.Remove(this);
                    }
                    // The reference is stored before the Add, so a callback that sets this
                    // property to value finds it already equal and returns.
                    this._LoginUserList.Entity = value;
                    if ((value != null))
                    {
                        value.UserLoginByStocks.Add(this);
                        // Written to the field because the UserId setter would throw now that
                        // LoginUserList has a value. For example, a LoginUserList with LoginId 12
                        // leaves UserId at 12.
                        this._UserId = value.LoginId;
                    }
                    else
                    {
                        // Clearing the user resets UserId to 0.
                        this._UserId = default(long);
                    }
                    this.SendPropertyChanged("LoginUserList");
                }
            }
        }

        [Association(Name="Stock_UserLoginByStock", Storage="_Stock", ThisKey="StockId", OtherKey="StockId", IsForeignKey=true)]
        public Stock Stock
        {
            get
            {
                return this._Stock.Entity;
            }
            set
            {
                // Same steps as LoginUserList: clear before the Remove, store before the Add, then
                // copy the key into the field.
                Stock previousValue = this._Stock.Entity;
                if (((previousValue != value) 
                            || (this._Stock.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._Stock.Entity = null;
                        previousValue.UserLoginByStocks.Remove(this);
                    }
                    this._Stock.Entity = value;
                    if ((value != null))
                    {
                        value.UserLoginByStocks.Add(this);
                        // For example, a Stock with StockId 5 leaves StockId at 5.
                        this._StockId = value.StockId;
                    }
                    else
                    {
                        // Clearing the stock resets StockId to 0.
                        this._StockId = default(long);
                    }
                    this.SendPropertyChanged("Stock");
                }
            }
        }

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

        /// <summary>
        /// Shared by the constructor and deserialization: the data contract serializer runs no
        /// constructor, so the association holders are set up here.
        /// </summary>
        private void Initialize()
        {
            // Empty references report HasLoadedOrAssignedValue as false, so UserId and StockId
            // stay settable until a reference is assigned or loaded.
            this._LoginUserList = default(EntityRef<LoginUserList>);
            this._Stock = default(EntityRef<Stock>);
        }

        [OnDeserializing()]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void OnDeserializing(StreamingContext context)
        {
            // Runs before members are read from the stream, because deserialization skips the
            // constructor.
            this.Initialize();
        }
    }
}
