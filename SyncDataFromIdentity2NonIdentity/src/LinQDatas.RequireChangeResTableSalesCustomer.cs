/*
 * Maps four SQL Server tables to LINQ to SQL entity classes, one class per table, and binds each
 * column to a private field through a Column attribute that names the storage field and the SQL
 * type. Every class follows the same pattern. A property setter compares the new value with the
 * stored one. Only when they differ does it raise PropertyChanging, write the field, and then
 * raise PropertyChanged with the property name. A DataContext that tracks these objects listens to
 * PropertyChanging to learn which entities became dirty, and on SubmitChanges it reads the
 * attributes to build INSERT, UPDATE and DELETE statements. Each class has a rowversion TimeStamp
 * marked as its version column, which those updates are checked against and which is copied back
 * after each write.
 */
namespace SyncDataFromIdentity2NonIdentity.LinQDatas
{
    using System;
    using System.ComponentModel;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Entity for dbo.RequireChangeDetail: one row of item data with code, name, unit, price,
    /// quantity and total. It carries a RequireChangeStockId of the same name and type as the key
    /// of RequireChangeStock below, but no Association is mapped. The link exists only as that
    /// number, and the caller must set it.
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
        /// <summary>
        /// TotalPrice is stored on its own, and nothing here computes it from _Price and _Quantity.
        /// _Quantity is a double while the money fields are decimal, so any multiplication done
        /// elsewhere needs a conversion.
        /// </summary>
        private decimal _TotalPrice;
        private long _ItemGrp;
        private long _ItemType;
        private long _ItemTrade;
        private string _ClientCode;
        private string _SyncCode;
        /// <summary>
        /// Server-generated rowversion, null on a new object until an insert returns. Assigning it
        /// in code has no effect on the database, because IsDbGenerated columns are left out of the
        /// INSERT and UPDATE statements LINQ to SQL builds.
        /// </summary>
        private Binary _TimeStamp;
        /// <summary>
        /// Plain nullable binary column that is sent to the database like any other value. Unlike
        /// _TimeStamp, it is neither generated by the server nor used for concurrency checks.
        /// </summary>
        private Binary _TimeStampCode;
        /// <summary>
        /// Backing delegates for the two events. They stay null while nobody subscribes, and the
        /// Send methods test for that before invoking.
        /// </summary>
        private PropertyChangingEventHandler propertyChangingHandler;
        private PropertyChangedEventHandler propertyChangedHandler;
        /// <summary>
        /// One argument object with an empty property name, shared by every instance of the class
        /// and reused for each PropertyChanging. This avoids an allocation per change, but a
        /// listener cannot tell from this event which property is about to change.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);

        /// <summary>
        /// Leaves strings and Binary fields null and numbers 0. LINQ to SQL needs a parameterless
        /// constructor to build objects from query results. A new object must have its NOT NULL
        /// string columns filled before insert.
        /// </summary>
        public RequireChangeDetail()
        {
        }

        /// <summary>
        /// Every column carries UpdateCheck.Never, so no ordinary column appears in the WHERE
        /// clause of an UPDATE or DELETE, and the IsVersion TimeStamp alone detects concurrent
        /// edits. NOT NULL with CanBeNull=false means a null ClientCode, the constructor's default,
        /// is refused by the database on insert.
        /// </summary>
        [Column(Storage="_ClientCode", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
        public string ClientCode
        {
            get
            {
                return this._ClientCode;
            }
            set
            {
                // String != compares contents, not references, so assigning an equal string built
                // elsewhere raises no events and marks nothing dirty. Going from null to an empty
                // string does count as a change.
                if (this._ClientCode != value)
                {
                    // PropertyChanging fires before the write so a listening DataContext can still
                    // copy the old value as the original. Raising it after the assignment would
                    // give that copy the new value, and the change would not show up as a
                    // difference to save.
                    this.SendPropertyChanging();
                    this._ClientCode = value;
                    // The literal must match the property name exactly, because data binding and
                    // other listeners look properties up by this string. Renaming the property
                    // without updating the string breaks notification without any compile error.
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

        /// <summary>
        /// BigInt NOT NULL maps to a non-nullable long, so an unset value is inserted as 0 rather
        /// than NULL.
        /// </summary>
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
        /// SQL money keeps four decimal places, so a decimal with more digits is stored at that
        /// scale. For example, 1.23456m reads back as 1.2346, not the value that was assigned.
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
        /// Float with no precision is SQL's eight-byte floating type, which matches C# double, so
        /// values round-trip without loss.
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
                // Double != is true whenever either side is NaN, so assigning NaN raises both
                // events every time, even when NaN is already stored. 0.0 and -0.0 compare equal
                // and raise none.
                if (this._Quantity != value)
                {
                    this.SendPropertyChanging();
                    this._Quantity = value;
                    this.SendPropertyChanged("Quantity");
                }
            }
        }

        /// <summary>
        /// Primary key with no IDENTITY and no IsDbGenerated flag: the value assigned in code is
        /// what gets inserted, and 0 if none is assigned. LINQ to SQL refuses SubmitChanges when
        /// the key of a tracked, already loaded object has been changed.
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
        /// As the IsVersion member, its old value is added to the WHERE clause of each UPDATE and
        /// DELETE. If another writer changed the row meanwhile, nothing matches and SubmitChanges
        /// throws ChangeConflictException. AutoSync.Always reloads the new value after every insert
        /// and update, so the next check uses it.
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
                // Binary overloads != to compare byte contents, so a new Binary holding the same
                // bytes as the stored one counts as unchanged and raises no events.
                if (this._TimeStamp != value)
                {
                    this.SendPropertyChanging();
                    this._TimeStamp = value;
                    this.SendPropertyChanged("TimeStamp");
                }
            }
        }

        /// <summary>
        /// Nullable VarBinary(8) with no generation or version flags: the column holds at most
        /// eight bytes, whatever Binary is assigned is written, and null is written as NULL.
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

        /// <summary>
        /// Same money scale rule as Price applies to the total; it is stored with four decimal
        /// places.
        /// </summary>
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
        /// Custom accessors keep subscribers in propertyChangedHandler instead of a
        /// compiler-generated field, and the setters raise through SendPropertyChanged.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged
        {
            // Synchronized locks on this instance, so concurrent add and remove calls cannot lose
            // a subscriber. Any other code that locks the same entity object contends with them.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                // Delegate.Combine returns value itself when the field is null and a new multicast
                // delegate otherwise. The same handler added twice is called twice per change.
                this.propertyChangedHandler = (PropertyChangedEventHandler) Delegate.Combine(this.propertyChangedHandler, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                // Delegate.Remove drops the last matching occurrence and returns the field
                // unchanged if the handler was never added. Removing the only handler sets the
                // field back to null.
                this.propertyChangedHandler = (PropertyChangedEventHandler) Delegate.Remove(this.propertyChangedHandler, value);
            }
        }

        /// <summary>
        /// PropertyChanging uses the same locking pattern. A DataContext tracking this entity
        /// subscribes here to mark it modified before the first write.
        /// </summary>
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
        /// Raises PropertyChanged with a new argument object carrying the name and does nothing
        /// without subscribers. It is virtual, so a derived class can add work around it or
        /// suppress it.
        /// </summary>
        protected virtual void SendPropertyChanged(string propertyName)
        {
            if (this.propertyChangedHandler != null)
            {
                this.propertyChangedHandler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Takes no property name and always sends the shared empty argument, so listeners learn
        /// only that this object is about to change.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if (this.propertyChangingHandler != null)
            {
                this.propertyChangingHandler(this, emptyChangingEventArgs);
            }
        }
    }

    /// <summary>
    /// Entity for dbo.RequireChangeStock, a row with RequireNum, EntDate, StockId, UserName,
    /// PersonRequire, Note and Status. Its key RequireChangeStockId is assigned in code, like the
    /// detail's key. RequireChangeDetail rows refer to it only by value, so keeping them in step is
    /// the caller's job.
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
        /// <summary>
        /// Defaults to false, which is what a new object inserts unless Status is assigned.
        /// </summary>
        private bool _Status;
        private string _ClientCode;
        private string _SyncCode;
        private Binary _TimeStamp;
        private Binary _TimeStampCode;
        private PropertyChangingEventHandler propertyChangingHandler;
        private PropertyChangedEventHandler propertyChangedHandler;
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);

        /// <summary>
        /// EntDate starts at DateTime.MinValue, which lies below the range of SQL datetime.
        /// Inserting a new object without setting EntDate fails with an SqlDateTime overflow.
        /// </summary>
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
        /// SQL datetime stores time in steps of about 3.33 milliseconds and keeps no DateTimeKind,
        /// so a value with finer ticks reads back slightly different from what was assigned.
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
                // DateTime != compares ticks only and ignores Kind, so changing only Kind, for
                // example from Local to Utc with the same ticks, raises no events and is not
                // saved.
                if (this._EntDate != value)
                {
                    this.SendPropertyChanging();
                    this._EntDate = value;
                    this.SendPropertyChanged("EntDate");
                }
            }
        }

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
        /// Key assigned in code, with no IDENTITY or IsDbGenerated flag; 0 is inserted if it is
        /// left unset. LINQ to SQL identifies tracked objects by it, so changing it on a loaded
        /// object makes SubmitChanges throw instead of updating.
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

        /// <summary>
        /// Bit NOT NULL maps to bool, so there is no third state, and an unknown value cannot be
        /// stored as NULL.
        /// </summary>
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
        /// Version column handled as in RequireChangeDetail: it is checked on update and delete and
        /// refreshed after every write.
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
        /// Event accessors and raise helpers repeat RequireChangeDetail's, with the same lock on
        /// this instance and the same shared empty PropertyChanging argument.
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

        protected virtual void SendPropertyChanging()
        {
            if (this.propertyChangingHandler != null)
            {
                this.propertyChangingHandler(this, emptyChangingEventArgs);
            }
        }
    }

    /// <summary>
    /// Entity for dbo.ResTable, a row with AreaId, TableCode, TableName, StatusId and Note. Unlike
    /// the two classes above, its key is an IDENTITY column filled by the server, and ClientCode
    /// and SyncCode accept null here.
    /// </summary>
    [Table(Name="dbo.ResTable")]
    public class ResTable : INotifyPropertyChanging, INotifyPropertyChanged
    {
        private long _TableId;
        private long _AreaId;
        private string _TableCode;
        private string _TableName;
        /// <summary>
        /// A plain int with no mapping to named values in this class; it defaults to 0 on a new
        /// object.
        /// </summary>
        private int _StatusId;
        private string _Note;
        private Binary _TimeStamp;
        private string _SyncCode;
        private string _ClientCode;
        private Binary _TimeStampCode;
        private PropertyChangingEventHandler propertyChangingHandler;
        private PropertyChangedEventHandler propertyChangedHandler;
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);

        public ResTable()
        {
        }

        [Column(Storage="_AreaId", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
        public long AreaId
        {
            get
            {
                return this._AreaId;
            }
            set
            {
                if (this._AreaId != value)
                {
                    this.SendPropertyChanging();
                    this._AreaId = value;
                    this.SendPropertyChanged("AreaId");
                }
            }
        }

        /// <summary>
        /// Without NOT NULL or CanBeNull=false, a null ClientCode is written as NULL. Code that
        /// reads these rows must allow for null here, unlike the ClientCode of the RequireChange
        /// classes.
        /// </summary>
        [Column(Storage="_ClientCode", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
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

        [Column(Storage="_StatusId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
        public int StatusId
        {
            get
            {
                return this._StatusId;
            }
            set
            {
                if (this._StatusId != value)
                {
                    this.SendPropertyChanging();
                    this._StatusId = value;
                    this.SendPropertyChanged("StatusId");
                }
            }
        }

        /// <summary>
        /// SyncCode is nullable in the same way as ClientCode above, so null is stored as NULL
        /// instead of being rejected.
        /// </summary>
        [Column(Storage="_SyncCode", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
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
        /// NVarChar(50) is narrower than the other string columns. A TableCode over 50 characters
        /// is refused by SQL Server on insert or update instead of being shortened.
        /// </summary>
        [Column(Storage="_TableCode", DbType="NVarChar(50) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
        public string TableCode
        {
            get
            {
                return this._TableCode;
            }
            set
            {
                if (this._TableCode != value)
                {
                    this.SendPropertyChanging();
                    this._TableCode = value;
                    this.SendPropertyChanged("TableCode");
                }
            }
        }

        /// <summary>
        /// IDENTITY plus IsDbGenerated makes LINQ to SQL leave TableId out of the INSERT, and
        /// AutoSync.OnInsert reads the server's value back afterwards. A new object shows 0 until
        /// SubmitChanges, and a value set before that is not sent.
        /// </summary>
        [Column(Storage="_TableId", AutoSync=AutoSync.OnInsert, DbType="BigInt NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
        public long TableId
        {
            get
            {
                return this._TableId;
            }
            set
            {
                if (this._TableId != value)
                {
                    this.SendPropertyChanging();
                    this._TableId = value;
                    this.SendPropertyChanged("TableId");
                }
            }
        }

        [Column(Storage="_TableName", DbType="NVarChar(50) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
        public string TableName
        {
            get
            {
                return this._TableName;
            }
            set
            {
                if (this._TableName != value)
                {
                    this.SendPropertyChanging();
                    this._TableName = value;
                    this.SendPropertyChanged("TableName");
                }
            }
        }

        /// <summary>
        /// Version column handled as in the other classes: its old value guards each update and
        /// delete, and the new one is reloaded after every write.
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

        protected virtual void SendPropertyChanging()
        {
            if (this.propertyChangingHandler != null)
            {
                this.propertyChangingHandler(this, emptyChangingEventArgs);
            }
        }
    }

    /// <summary>
    /// Entity for dbo.SalesCustomer, holding CustomerId, BuildId, EntDate and three money amounts.
    /// As in ResTable, ClientCode and SyncCode are nullable.
    /// </summary>
    [Table(Name="dbo.SalesCustomer")]
    public class SalesCustomer : INotifyPropertyChanging, INotifyPropertyChanged
    {
        private long _SalesCustomerId;
        private long _CustomerId;
        private long _BuildId;
        private DateTime _EntDate;
        private decimal _BillMoney;
        private decimal _DiscountMoney;
        /// <summary>
        /// The three amounts are independent fields, and nothing in the class computes one from
        /// another. Any relation among BillMoney, DiscountMoney and PaymentMoney is kept by the
        /// code that fills them.
        /// </summary>
        private decimal _PaymentMoney;
        private Binary _TimeStamp;
        private string _SyncCode;
        private string _ClientCode;
        private Binary _TimeStampCode;
        private PropertyChangingEventHandler propertyChangingHandler;
        private PropertyChangedEventHandler propertyChangedHandler;
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);

        public SalesCustomer()
        {
        }

        /// <summary>
        /// Money column with four decimal places, so extra digits in an assigned decimal are lost
        /// on the round trip.
        /// </summary>
        [Column(Storage="_BillMoney", DbType="Money NOT NULL", UpdateCheck=UpdateCheck.Never)]
        public decimal BillMoney
        {
            get
            {
                return this._BillMoney;
            }
            set
            {
                // Decimal != compares numeric value, so 10.0m and 10.00m are equal. Swapping one
                // for the other raises no events, and the new scale is not stored.
                if (this._BillMoney != value)
                {
                    this.SendPropertyChanging();
                    this._BillMoney = value;
                    this.SendPropertyChanged("BillMoney");
                }
            }
        }

        [Column(Storage="_BuildId", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
        public long BuildId
        {
            get
            {
                return this._BuildId;
            }
            set
            {
                if (this._BuildId != value)
                {
                    this.SendPropertyChanging();
                    this._BuildId = value;
                    this.SendPropertyChanged("BuildId");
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
                if (this._ClientCode != value)
                {
                    this.SendPropertyChanging();
                    this._ClientCode = value;
                    this.SendPropertyChanged("ClientCode");
                }
            }
        }

        [Column(Storage="_CustomerId", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
        public long CustomerId
        {
            get
            {
                return this._CustomerId;
            }
            set
            {
                if (this._CustomerId != value)
                {
                    this.SendPropertyChanging();
                    this._CustomerId = value;
                    this.SendPropertyChanged("CustomerId");
                }
            }
        }

        [Column(Storage="_DiscountMoney", DbType="Money NOT NULL", UpdateCheck=UpdateCheck.Never)]
        public decimal DiscountMoney
        {
            get
            {
                return this._DiscountMoney;
            }
            set
            {
                if (this._DiscountMoney != value)
                {
                    this.SendPropertyChanging();
                    this._DiscountMoney = value;
                    this.SendPropertyChanged("DiscountMoney");
                }
            }
        }

        /// <summary>
        /// Same datetime rules as RequireChangeStock.EntDate apply: the constructor's default
        /// cannot be inserted, and precision is about 3.33 milliseconds.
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

        [Column(Storage="_PaymentMoney", DbType="Money NOT NULL", UpdateCheck=UpdateCheck.Never)]
        public decimal PaymentMoney
        {
            get
            {
                return this._PaymentMoney;
            }
            set
            {
                if (this._PaymentMoney != value)
                {
                    this.SendPropertyChanging();
                    this._PaymentMoney = value;
                    this.SendPropertyChanged("PaymentMoney");
                }
            }
        }

        /// <summary>
        /// Primary key; LINQ to SQL caches loaded objects by it, so two queries in one DataContext
        /// that return the same SalesCustomerId yield the same instance.
        /// </summary>
        [Column(Storage="_SalesCustomerId", AutoSync=AutoSync.OnInsert, DbType="BigInt NOT NULL IDENTITY", IsPrimaryKey=true, UpdateCheck=UpdateCheck.Never)]
        public long SalesCustomerId
        {
            get
            {
                return this._SalesCustomerId;
            }
            set
            {
                if (this._SalesCustomerId != value)
                {
                    this.SendPropertyChanging();
                    this._SalesCustomerId = value;
                    this.SendPropertyChanged("SalesCustomerId");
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
                if (this._SyncCode != value)
                {
                    this.SendPropertyChanging();
                    this._SyncCode = value;
                    this.SendPropertyChanged("SyncCode");
                }
            }
        }

        /// <summary>
        /// Version column handled as in the other classes: it is checked on update and delete and
        /// reloaded after every write.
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

        /// <summary>
        /// Event accessors repeat the pattern above, with the same lock on this instance while
        /// subscribers are added or removed.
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
        /// Sends the shared empty argument, so a DataContext learns that this object, not which
        /// field, is about to change.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if (this.propertyChangingHandler != null)
            {
                this.propertyChangingHandler(this, emptyChangingEventArgs);
            }
        }
    }
}
