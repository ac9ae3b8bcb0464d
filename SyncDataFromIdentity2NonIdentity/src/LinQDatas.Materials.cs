/*
 * Maps four SQL Server tables to LINQ to SQL entity classes that a DataContext can query, track
 * and write back. Each class keeps its column values in private fields named by the Storage
 * setting. Loaded rows fill those fields directly, while the public setters raise PropertyChanging
 * before and PropertyChanged after a real value change, so an attached context can snapshot the
 * original values and mark the entity modified. Every class carries a database-generated
 * rowversion TimeStamp marked as the version column, so updates and deletes are checked against it
 * and its fresh value is read back after each write. Keys differ: MaterialCodeEquivalent and
 * MaterialPrice4Branch take caller-assigned keys, MaterialShelf takes a server-generated identity,
 * and MaterialLogPrice's IDENTITY key is mapped without IsDbGenerated.
 */
namespace SyncDataFromIdentity2NonIdentity.LinQDatas
{
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.ComponentModel;
    using System;
    /// <summary>
    /// Entity for dbo.MaterialCodeEquivalent, one alternative code per material row. Its key is a
    /// plain BigInt with no IDENTITY and no IsDbGenerated, so the caller must set
    /// MaterialCodeEquivalentId before InsertOnSubmit. A new instance left unset is inserted with
    /// key 0.
    /// </summary>
    [Table(Name="dbo.MaterialCodeEquivalent")]
    public class MaterialCodeEquivalent : INotifyPropertyChanging, INotifyPropertyChanged
    {
        #region 私有变量定义
        /// <summary>
        /// The Storage names in the Column attributes point at these fields, so when LINQ to SQL
        /// materializes a row it writes them directly, bypassing the setters. Loading a row
        /// therefore raises no change events and is not counted as a modification.
        /// </summary>
        private long _MaterialCodeEquivalentId;
        private long _MaterialId;
        private string _Code;
        private bool _Invalid;
        private bool _Disable;
        /// <summary>
        /// Holds the server-assigned rowversion. It is null on a freshly constructed instance until
        /// an insert fills it through AutoSync.
        /// </summary>
        private Binary _TimeStamp;
        /// <summary>
        /// A separate nullable VarBinary(8) column. Nothing in this mapping makes the database
        /// generate it, so it holds whatever the code last assigned.
        /// </summary>
        private Binary _TimeStampCode;
        private string _ClientCode;
        private string _SyncCode;
        /// <summary>
        /// A single shared args object with an empty property name serves every PropertyChanging
        /// raise on every instance, which saves an allocation per setter call. Listeners therefore
        /// learn only that some property is about to change, not which one.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        #endregion
        /// <summary>
        /// LINQ to SQL needs this parameterless constructor to materialize rows. It leaves longs at
        /// 0, bools at false, and strings and Binary values at null.
        /// </summary>
        public MaterialCodeEquivalent()
        {}
        #region 字段属性定义
        /// <summary>
        /// IsPrimaryKey makes this the identity the DataContext uses to cache and track instances,
        /// and the column it puts in the WHERE clause of each UPDATE and DELETE. Two objects with
        /// the same value cannot both be tracked by one context.
        /// </summary>
        [Column(Storage="_MaterialCodeEquivalentId", DbType="BigInt NOT NULL", IsPrimaryKey=true, UpdateCheck=UpdateCheck.Never)]
        public long MaterialCodeEquivalentId
        {
            get
            {
                return this._MaterialCodeEquivalentId;
            }
            set
            {
                // The inequality guard skips both events when the value is unchanged, so
                // reassigning an equal value never marks the entity dirty. SendPropertyChanging
                // must run before the field is written, because the change tracker copies the
                // original values on that call; in the opposite order it would record the new
                // value as the original.
                if ((this._MaterialCodeEquivalentId != value))
                {
                    this.SendPropertyChanging();
                    this._MaterialCodeEquivalentId = value;
                    this.SendPropertyChanged("MaterialCodeEquivalentId");
                }
            }
        }
        /// <summary>
        /// A bare BigInt with no Association attribute, so no navigation property or deferred
        /// loading of the material row is mapped. Joins to materials must be written in the query.
        /// </summary>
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
        /// <summary>
        /// Nullable NVarChar(255). The setter does not check length, so the 255-character limit is
        /// enforced only by the database column when changes are submitted.
        /// </summary>
        [Column(Storage="_Code", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
        public string Code
        {
            get
            {
                return this._Code;
            }
            set
            {
                // String inequality here is an ordinal value comparison, so a value that differs
                // only in letter case still counts as a change and raises both events.
                if ((this._Code != value))
                {
                    this.SendPropertyChanging();
                    this._Code = value;
                    this.SendPropertyChanged("Code");
                }
            }
        }
        /// <summary>
        /// Invalid and Disable are NOT NULL bits, and a new instance starts with both false, so an
        /// insert that never touches them stores 0 in each.
        /// </summary>
        [Column(Storage="_Invalid", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
        public bool Invalid
        {
            get
            {
                return this._Invalid;
            }
            set
            {
                if ((this._Invalid != value))
                {
                    this.SendPropertyChanging();
                    this._Invalid = value;
                    this.SendPropertyChanged("Invalid");
                }
            }
        }
        [Column(Storage="_Disable", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
        public bool Disable
        {
            get
            {
                return this._Disable;
            }
            set
            {
                if ((this._Disable != value))
                {
                    this.SendPropertyChanging();
                    this._Disable = value;
                    this.SendPropertyChanged("Disable");
                }
            }
        }
        /// <summary>
        /// IsVersion makes LINQ to SQL add the originally read TimeStamp to the WHERE clause of
        /// each UPDATE and DELETE; if another writer changed the row, no row matches and
        /// SubmitChanges throws ChangeConflictException. IsDbGenerated keeps the column out of the
        /// INSERT list and the SET clause. AutoSync.Always reads the new value back after both
        /// insert and update, so the next save compares against the current version.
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
                // Binary overloads the inequality operator to compare byte contents, so assigning
                // a different Binary object with identical bytes raises no events.
                if ((this._TimeStamp != value))
                {
                    this.SendPropertyChanging();
                    this._TimeStamp = value;
                    this.SendPropertyChanged("TimeStamp");
                }
            }
        }
        /// <summary>
        /// Same 8-byte width as a rowversion, but neither version nor generated, so it is inserted
        /// and updated like any ordinary column. Changes to it do not by themselves trigger a
        /// concurrency conflict.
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
                if ((this._TimeStampCode != value))
                {
                    this.SendPropertyChanging();
                    this._TimeStampCode = value;
                    this.SendPropertyChanged("TimeStampCode");
                }
            }
        }
        /// <summary>
        /// ClientCode and SyncCode are nullable NVarChar(255). The same pair, with the same
        /// mapping, appears next to TimeStampCode on every entity in this namespace.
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
        /// <summary>
        /// Both events fire synchronously on the thread that runs the setter. A DataContext
        /// subscribes when it begins tracking an instance; with no subscribers the Send methods do
        /// nothing.
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging;
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Virtual so a derived class can change the notification. An override that stops raising
        /// the event leaves the change tracker without an original snapshot, and SubmitChanges may
        /// then miss the edit.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }
        /// <summary>
        /// Builds a new args object on each call because the name varies. The strings the setters
        /// pass match their property names, and data-binding listeners match on exactly that name.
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
namespace SyncDataFromIdentity2NonIdentity.LinQDatas
{
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.ComponentModel;
    using System;
    /// <summary>
    /// Entity for dbo.MaterialLogPrice: one row records old and new buy, wholesale and sell prices
    /// for a material, with an effective date, a user id and a note. DbType is read only by
    /// DataContext.CreateDatabase. Because IsDbGenerated is absent from the key mapping, LINQ to
    /// SQL treats MaterialLogPriceId as an ordinary value and includes the object's value in the
    /// INSERT it generates, unlike MaterialShelf below.
    /// </summary>
    [Table(Name="dbo.MaterialLogPrice")]
    public class MaterialLogPrice : INotifyPropertyChanging, INotifyPropertyChanged
    {
        #region 私有变量定义
        /// <summary>
        /// Backing storage for the BigInt key. It starts at 0 on a new instance.
        /// </summary>
        private long _MaterialLogPriceId;
        private long _MaterialId;
        private string _MaterialCode;
        private string _MaterialName;
        /// <summary>
        /// The six price fields form old/new pairs for buy, wholesale and sell price. Each maps to
        /// Money NOT NULL, so any pair member left unset is saved as 0.
        /// </summary>
        private decimal _OldBuyPrice;
        private decimal _NewBuyPrice;
        private decimal _OleWholesale;
        private decimal _NewWholesale;
        private decimal _OldSellPrice;
        private decimal _NewSellPrice;
        /// <summary>
        /// default(DateTime) lies below the lowest value SQL datetime accepts, so an insert with
        /// EffectDate never assigned fails at the database.
        /// </summary>
        private DateTime _EffectDate;
        /// <summary>
        /// A plain BigInt user reference with no association mapped.
        /// </summary>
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
        /// AutoSync.OnInsert asks for the key to be refreshed after an insert. Together with
        /// IsPrimaryKey, the value present when the context attaches the object is what identifies
        /// it in the identity cache.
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
        /// <summary>
        /// Nullable here, whereas MaterialName below is NOT NULL, so a log row can be saved without
        /// a code but not without a name.
        /// </summary>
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
        /// CanBeNull=false matches the NOT NULL column. The constructor leaves this null, so it
        /// must be assigned before SubmitChanges or the insert fails.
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
        /// SQL money keeps four decimal places, so a value with more digits is rounded when stored;
        /// 12.34567 assigned comes back as 12.3457 on reload. Values beyond money's range of about
        /// 922 trillion either way fail at submit.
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
                // Decimal inequality compares numeric value and ignores scale, so changing 1.0m to
                // 1.00m raises no events and is not saved.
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
        /// DateTime inequality compares ticks only, so assigning the same instant with a different
        /// Kind raises no events and does not mark the entity changed.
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
        /// <summary>
        /// Nullable here, unlike MaterialShelf.Note, which is NOT NULL.
        /// </summary>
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
        /// <summary>
        /// Same version mapping as the other entities. Because AutoSync.Always refreshes it after
        /// each write, the object can be saved again in the same context without a conflict.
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
                if ((this._TimeStamp != value))
                {
                    this.SendPropertyChanging();
                    this._TimeStamp = value;
                    this.SendPropertyChanged("TimeStamp");
                }
            }
        }
        /// <summary>
        /// Not database-generated, so it is written on insert exactly as assigned, including null.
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
        /// <summary>
        /// The DataContext relies on these notifications rather than on comparing snapshots of
        /// every loaded row.
        /// </summary>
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
namespace SyncDataFromIdentity2NonIdentity.LinQDatas
{
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.ComponentModel;
    using System;
    /// <summary>
    /// Entity for dbo.MaterialPrice4Branch: a sell price per branch and material. It refers to the
    /// material by its code string, not by a numeric id. The ID key is caller-assigned with no
    /// identity or generation, so the caller must choose unique values before insert.
    /// </summary>
    [Table(Name="dbo.MaterialPrice4Branch")]
    public class MaterialPrice4Branch : INotifyPropertyChanging, INotifyPropertyChanged
    {
        #region 私有变量定义
        private long _ID;
        private long _BranchId;
        private string _MaterialCode;
        private decimal _SellPrice;
        private Binary _TimeStamp;
        private Binary _TimeStampCode;
        private string _ClientCode;
        private string _SyncCode;
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        #endregion
        public MaterialPrice4Branch()
        {}
        #region 字段属性定义
        /// <summary>
        /// Plain BigInt primary key. A new instance left unset inserts 0, so a second unset insert
        /// collides with that row.
        /// </summary>
        [Column(Storage="_ID", DbType="BigInt NOT NULL", IsPrimaryKey=true, UpdateCheck=UpdateCheck.Never)]
        public long ID
        {
            get
            {
                return this._ID;
            }
            set
            {
                if ((this._ID != value))
                {
                    this.SendPropertyChanging();
                    this._ID = value;
                    this.SendPropertyChanged("ID");
                }
            }
        }
        [Column(Storage="_BranchId", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
        public long BranchId
        {
            get
            {
                return this._BranchId;
            }
            set
            {
                if ((this._BranchId != value))
                {
                    this.SendPropertyChanging();
                    this._BranchId = value;
                    this.SendPropertyChanged("BranchId");
                }
            }
        }
        /// <summary>
        /// This NOT NULL code is the only link to a material in this table. The constructor leaves
        /// it null, so it must be set before insert.
        /// </summary>
        [Column(Storage="_MaterialCode", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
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
        /// Money NOT NULL; an unset SellPrice is saved as 0, and fractional digits past four are
        /// rounded on save.
        /// </summary>
        [Column(Storage="_SellPrice", DbType="Money NOT NULL", UpdateCheck=UpdateCheck.Never)]
        public decimal SellPrice
        {
            get
            {
                return this._SellPrice;
            }
            set
            {
                if ((this._SellPrice != value))
                {
                    this.SendPropertyChanging();
                    this._SellPrice = value;
                    this.SendPropertyChanged("SellPrice");
                }
            }
        }
        /// <summary>
        /// Reads null until SubmitChanges inserts the row, after which AutoSync.Always fills it
        /// from the server.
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
                if ((this._TimeStamp != value))
                {
                    this.SendPropertyChanging();
                    this._TimeStamp = value;
                    this.SendPropertyChanged("TimeStamp");
                }
            }
        }
        /// <summary>
        /// Ordinary nullable column that travels with inserts and updates as assigned.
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
        /// <summary>
        /// Raised by the setters above; a context that tracks the instance listens to both.
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging;
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Passes the shared empty-name args, so a subscriber cannot tell which property is about
        /// to change.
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
namespace SyncDataFromIdentity2NonIdentity.LinQDatas
{
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.ComponentModel;
    using System;
    /// <summary>
    /// Entity for dbo.MaterialShelf, linking a material (by id, code and name) to a shelf id. Its
    /// key is an IDENTITY column with IsDbGenerated, so LINQ to SQL leaves it out of the INSERT and
    /// reads the server's value back through AutoSync.OnInsert. Any value set beforehand is ignored
    /// on insert and then overwritten.
    /// </summary>
    [Table(Name="dbo.MaterialShelf")]
    public class MaterialShelf : INotifyPropertyChanging, INotifyPropertyChanged
    {
        #region 私有变量定义
        /// <summary>
        /// Stays 0 on a new instance until SubmitChanges inserts the row.
        /// </summary>
        private long _MaterialShelfId;
        private long _MaterialId;
        private string _MaterialCode;
        private string _MaterialName;
        private long _ShelfId;
        private string _Note;
        private Binary _TimeStamp;
        private Binary _TimeStampCode;
        private string _ClientCode;
        private string _SyncCode;
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        #endregion
        public MaterialShelf()
        {}
        #region 字段属性定义
        /// <summary>
        /// After SubmitChanges this holds the new identity; with an increment of 1 and a last
        /// issued value of 41, the inserted object reads 42.
        /// </summary>
        [Column(Storage="_MaterialShelfId", AutoSync=AutoSync.OnInsert, DbType="BigInt NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
        public long MaterialShelfId
        {
            get
            {
                return this._MaterialShelfId;
            }
            set
            {
                if ((this._MaterialShelfId != value))
                {
                    this.SendPropertyChanging();
                    this._MaterialShelfId = value;
                    this.SendPropertyChanged("MaterialShelfId");
                }
            }
        }
        /// <summary>
        /// Plain BigInt material reference with no association. It is stored next to MaterialCode
        /// and MaterialName, so the three are set independently and nothing here keeps them
        /// consistent.
        /// </summary>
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
        /// <summary>
        /// MaterialCode and MaterialName are both NOT NULL with CanBeNull=false, and the
        /// constructor leaves both null, so each must be assigned before insert.
        /// </summary>
        [Column(Storage="_MaterialCode", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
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
        /// A plain BigInt with no association mapped; a new instance inserts 0 unless it is set.
        /// </summary>
        [Column(Storage="_ShelfId", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
        public long ShelfId
        {
            get
            {
                return this._ShelfId;
            }
            set
            {
                if ((this._ShelfId != value))
                {
                    this.SendPropertyChanging();
                    this._ShelfId = value;
                    this.SendPropertyChanged("ShelfId");
                }
            }
        }
        /// <summary>
        /// NOT NULL here, unlike the other Note column in this namespace. An empty string is
        /// accepted, but the null the constructor leaves makes the insert fail.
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
                if ((this._Note != value))
                {
                    this.SendPropertyChanging();
                    this._Note = value;
                    this.SendPropertyChanged("Note");
                }
            }
        }
        /// <summary>
        /// This is the column LINQ to SQL checks for conflicts on this table. Updating a row that
        /// someone else changed since it was read throws ChangeConflictException rather than
        /// overwriting.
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
                if ((this._TimeStamp != value))
                {
                    this.SendPropertyChanging();
                    this._TimeStamp = value;
                    this.SendPropertyChanged("TimeStamp");
                }
            }
        }
        /// <summary>
        /// Written as assigned, since it is neither the version column nor generated.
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
                if ((this._TimeStampCode != value))
                {
                    this.SendPropertyChanging();
                    this._TimeStampCode = value;
                    this.SendPropertyChanged("TimeStampCode");
                }
            }
        }
        /// <summary>
        /// Nullable, so leaving it unset inserts NULL.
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
        /// <summary>
        /// The change tracker hooks these on attach; subscribers added by other code receive the
        /// same notifications.
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging;
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Runs before each field write so the tracker can copy the old state on the first change
        /// to this instance.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }
        /// <summary>
        /// Sends the property's name after the write, so a listener reading the property sees the
        /// new value.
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
