/*
 * Maps three SQL Server tables to LINQ to SQL entity classes, each mapped column backed by a
 * private field that the mapping's Storage setting points at. LogUserOpenView is a plain property
 * bag: its setters store a new value only when it differs from the old one and raise no events.
 * Material and MaterialChangePrice follow the same guard but wrap each real change in a
 * PropertyChanging notification before the store and a PropertyChanged notification after it. A
 * DataContext can subscribe to those events to learn which entities were modified. The only state
 * the classes share is the static empty PropertyChanging argument object that each notifying class
 * keeps for its own instances.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace SyncDataFromIdentity2NonIdentity.LinQDatas
{
    /// <summary>
    /// Because this class does not implement INotifyPropertyChanging, LINQ to SQL tracks its loaded
    /// instances by keeping a copy of their original values and comparing against it. No member
    /// here sets IsPrimaryKey or UpdateCheck, so each column keeps the attribute defaults.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name = "dbo.LogUserOpenView")]
    public class LogUserOpenView
    {

        /// <summary>
        /// Named as the column is named, LogUserOpenVew. The Storage settings below point at these
        /// fields, so values read from the table are written here directly and the property setters
        /// are bypassed.
        /// </summary>
        private long _LogUserOpenVew;

        private long _UserId;

        private string _UserName;

        private string _ViewType;

        private string _ViewTitle;

        private string _ComputerName;

        private string _ComputerDescription;

        private System.Nullable<System.DateTime> _TimeOpen;

        private System.Nullable<System.DateTime> _TimeClose;

        private string _Description;

        private string _Note;

        private System.Data.Linq.Binary _TimeStampCode;

        private string _ClientCode;

        private string _SyncCode;

        /// <summary>
        /// Nothing is initialised here, so a new instance holds 0 in both longs and null in every
        /// string, date and binary field until values are assigned.
        /// </summary>
        public LogUserOpenView()
        {
        }

        /// <summary>
        /// The DbType text declares the column as IDENTITY. AutoSync.Always makes LINQ to SQL read
        /// the column back after each insert or update it performs. Unlike MaterialChangePriceId
        /// below, neither IsPrimaryKey nor IsDbGenerated is set, so LINQ to SQL treats the value
        /// like any other data column.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_LogUserOpenVew", AutoSync = AutoSync.Always, DbType = "BigInt NOT NULL IDENTITY")]
        public long LogUserOpenVew
        {
            get
            {
                return this._LogUserOpenVew;
            }
            set
            {
                // Assigning the value the field already holds leaves the field untouched. With no
                // events in this class, the guard only skips a redundant store.
                if ((this._LogUserOpenVew != value))
                {
                    this._LogUserOpenVew = value;
                }
            }
        }

        /// <summary>
        /// BigInt NOT NULL maps onto a non-nullable long, so a row can never load without a value
        /// and a new instance starts at 0.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_UserId", DbType = "BigInt NOT NULL")]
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
                    this._UserId = value;
                }
            }
        }

        /// <summary>
        /// This text column is capped at 225 characters, while the other text columns in this file
        /// allow 255.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_UserName", DbType = "NVarChar(225)")]
        public string UserName
        {
            get
            {
                return this._UserName;
            }
            set
            {
                // For strings, != compares contents rather than references. An equal string from
                // another source is therefore not stored, while null and the empty string count as
                // different values.
                if ((this._UserName != value))
                {
                    this._UserName = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ViewType", DbType = "NVarChar(255)")]
        public string ViewType
        {
            get
            {
                return this._ViewType;
            }
            set
            {
                if ((this._ViewType != value))
                {
                    this._ViewType = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ViewTitle", DbType = "NVarChar(255)")]
        public string ViewTitle
        {
            get
            {
                return this._ViewTitle;
            }
            set
            {
                if ((this._ViewTitle != value))
                {
                    this._ViewTitle = value;
                }
            }
        }


        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ComputerName", DbType = "NVarChar(255)")]
        public string ComputerName
        {
            get
            {
                return this._ComputerName;
            }
            set
            {
                if ((this._ComputerName != value))
                {
                    this._ComputerName = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ComputerDescription", DbType = "NVarChar(255)")]
        public string ComputerDescription
        {
            get
            {
                return this._ComputerDescription;
            }
            set
            {
                if ((this._ComputerDescription != value))
                {
                    this._ComputerDescription = value;
                }
            }
        }

        /// <summary>
        /// Both times are nullable because the columns allow NULL. The lifted != treats
        /// null-to-null as no change and null-to-value as a change.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_TimeOpen", DbType = "DateTime")]
        public System.Nullable<System.DateTime> TimeOpen
        {
            get
            {
                return this._TimeOpen;
            }
            set
            {
                // With Nullable<DateTime>, two non-null values are compared by their DateTime
                // value, so reassigning the same moment is skipped.
                if ((this._TimeOpen != value))
                {
                    this._TimeOpen = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_TimeClose", DbType = "DateTime")]
        public System.Nullable<System.DateTime> TimeClose
        {
            get
            {
                return this._TimeClose;
            }
            set
            {
                if ((this._TimeClose != value))
                {
                    this._TimeClose = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Description", DbType = "NVarChar(255)")]
        public string Description
        {
            get
            {
                return this._Description;
            }
            set
            {
                if ((this._Description != value))
                {
                    this._Description = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Note", DbType = "NVarChar(255)")]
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
                    this._Note = value;
                }
            }
        }

        /// <summary>
        /// Unlike Material.TimeStamp, this 8-byte column is an ordinary VarBinary that the database
        /// does not generate, so whatever the client assigns is what gets stored. UpdateCheck.Never
        /// keeps it out of optimistic concurrency comparisons.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_TimeStampCode", DbType = "VarBinary(8)", UpdateCheck = UpdateCheck.Never)]
        public System.Data.Linq.Binary TimeStampCode
        {
            get
            {
                return this._TimeStampCode;
            }
            set
            {
                // Binary overloads != to compare byte contents, so a new Binary with the same
                // bytes counts as unchanged.
                if ((this._TimeStampCode != value))
                {
                    this._TimeStampCode = value;
                }
            }
        }

        /// <summary>
        /// A nullable NVarChar(255) column with the default UpdateCheck, so it takes part in any
        /// concurrency comparison LINQ to SQL makes for this entity.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ClientCode", DbType = "NVarChar(255)")]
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
                    this._ClientCode = value;
                }
            }
        }

        /// <summary>
        /// Same mapping as ClientCode: nullable text of up to 255 characters, with nothing
        /// generated by the database.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SyncCode", DbType = "NVarChar(255)")]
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
                    this._SyncCode = value;
                }
            }
        }
    }


    /// <summary>
    /// Unlike LogUserOpenView, this class raises change notifications, so LINQ to SQL can learn of
    /// modifications from events. Every column sets UpdateCheck.Never, and TimeStamp is marked
    /// IsVersion, so concurrency on update rests on the rowversion column alone.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name = "dbo.Material")]
    public class Material : INotifyPropertyChanging, INotifyPropertyChanged
    {

        /// <summary>
        /// Key field; the DataContext uses its value to tell loaded Material instances apart.
        /// </summary>
        private long _MaterialId;

        private long _GrpMaterialId;

        private string _MaterialCode;

        private string _MaterialName;

        private long _UnitId;

        private string _Recipe;

        private decimal _PriceAfterVAT;

        private decimal _WholePrice;

        private decimal _SellPrice;

        private double _InventoryMax;

        private double _InventoryMin;

        private string _Account;

        private int _VIn;

        private int _VOut;

        private string _Note;

        private bool _Locked;

        private bool _Disable;

        private int _MaterialType;

        private bool _InValid;

        /// <summary>
        /// Holds the server-maintained rowversion, refreshed after inserts and updates through the
        /// AutoSync setting on the TimeStamp property.
        /// </summary>
        private System.Data.Linq.Binary _TimeStamp;

        private decimal _PriceBeforeVAT;

        private int _TiLeLai;

        private System.Data.Linq.Binary _TimeStampCode;

        private string _ClientCode;

        private string _SyncCode;

        private decimal _WholePriceBeforeVAT;

        private decimal _SellPriceBeforeVAT;

        private System.Data.Linq.Binary _MaterialImage;

        /// <summary>
        /// Backing delegate for the PropertyChanging event. It stays null until a handler
        /// subscribes, which is why both Send methods check for null before invoking.
        /// </summary>
        private PropertyChangingEventHandler propertyChangingHandler;

        private PropertyChangedEventHandler propertyChangedHandler;

        /// <summary>
        /// This instance is created once and reused for every PropertyChanging notification of
        /// every Material, so raising the event allocates nothing. Its empty property name does not
        /// say which member is about to change.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        /// <summary>
        /// All fields start at their defaults: 0 for numbers, false for the bools, and null for
        /// strings and Binary values, including the NOT NULL text columns.
        /// </summary>
        public Material()
        {
        }

        /// <summary>
        /// This is the primary key, but the column is neither IDENTITY nor IsDbGenerated. The
        /// caller must therefore set MaterialId before inserting, and the row keeps exactly that
        /// value. LINQ to SQL rejects a change to this key on an instance it is already tracking.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_MaterialId", DbType = "BigInt NOT NULL", IsPrimaryKey = true, UpdateCheck = UpdateCheck.Never)]
        public long MaterialId
        {
            get
            {
                return this._MaterialId;
            }
            set
            {
                // A real change follows a fixed order: announce it, store it, then report it by
                // name. Assigning an equal value raises neither event.
                if ((this._MaterialId != value))
                {
                    // The changing notification fires while the field still holds the old value,
                    // which lets a listener capture the original state before it is overwritten.
                    this.SendPropertyChanging();
                    this._MaterialId = value;
                    // The name passed here is a literal string that must match the property name;
                    // renaming the property without also changing this string would report a name
                    // that no longer exists.
                    this.SendPropertyChanged("MaterialId");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_GrpMaterialId", DbType = "BigInt NOT NULL", UpdateCheck = UpdateCheck.Never)]
        public long GrpMaterialId
        {
            get
            {
                return this._GrpMaterialId;
            }
            set
            {
                if ((this._GrpMaterialId != value))
                {
                    this.SendPropertyChanging();
                    this._GrpMaterialId = value;
                    this.SendPropertyChanged("GrpMaterialId");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_MaterialCode", DbType = "NVarChar(255)", UpdateCheck = UpdateCheck.Never)]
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
        /// CanBeNull=false tells LINQ to SQL the column is non-nullable, but the setter itself
        /// still accepts null. A null left here is only rejected when the row is written to the NOT
        /// NULL column.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_MaterialName", DbType = "NVarChar(255) NOT NULL", CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_UnitId", DbType = "BigInt NOT NULL", UpdateCheck = UpdateCheck.Never)]
        public long UnitId
        {
            get
            {
                return this._UnitId;
            }
            set
            {
                if ((this._UnitId != value))
                {
                    this.SendPropertyChanging();
                    this._UnitId = value;
                    this.SendPropertyChanged("UnitId");
                }
            }
        }

        /// <summary>
        /// Recipe has the same non-null text mapping as MaterialName, and a new instance starts
        /// with null here.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Recipe", DbType = "NVarChar(255) NOT NULL", CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
        public string Recipe
        {
            get
            {
                return this._Recipe;
            }
            set
            {
                if ((this._Recipe != value))
                {
                    this.SendPropertyChanging();
                    this._Recipe = value;
                    this.SendPropertyChanged("Recipe");
                }
            }
        }

        /// <summary>
        /// SQL money keeps four decimal places. A decimal of 10.12345 is therefore stored as
        /// 10.1235, and a reload returns the rounded figure.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PriceAfterVAT", DbType = "Money NOT NULL", UpdateCheck = UpdateCheck.Never)]
        public decimal PriceAfterVAT
        {
            get
            {
                return this._PriceAfterVAT;
            }
            set
            {
                // Decimal equality ignores scale. Assigning 1.50m when the field holds 1.5m counts
                // as no change: no events fire and the field keeps 1.5m.
                if ((this._PriceAfterVAT != value))
                {
                    this.SendPropertyChanging();
                    this._PriceAfterVAT = value;
                    this.SendPropertyChanged("PriceAfterVAT");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_WholePrice", DbType = "Money NOT NULL", UpdateCheck = UpdateCheck.Never)]
        public decimal WholePrice
        {
            get
            {
                return this._WholePrice;
            }
            set
            {
                if ((this._WholePrice != value))
                {
                    this.SendPropertyChanging();
                    this._WholePrice = value;
                    this.SendPropertyChanged("WholePrice");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SellPrice", DbType = "Money NOT NULL", UpdateCheck = UpdateCheck.Never)]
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
        /// SQL float maps to double. Because NaN != NaN is true, assigning NaN over a stored NaN
        /// still counts as a change and raises both events.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_InventoryMax", DbType = "Float NOT NULL", UpdateCheck = UpdateCheck.Never)]
        public double InventoryMax
        {
            get
            {
                return this._InventoryMax;
            }
            set
            {
                // Any other pair of doubles compares by value here, so 0.0 and -0.0 are treated as
                // equal and assigning one over the other is skipped.
                if ((this._InventoryMax != value))
                {
                    this.SendPropertyChanging();
                    this._InventoryMax = value;
                    this.SendPropertyChanged("InventoryMax");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_InventoryMin", DbType = "Float NOT NULL", UpdateCheck = UpdateCheck.Never)]
        public double InventoryMin
        {
            get
            {
                return this._InventoryMin;
            }
            set
            {
                if ((this._InventoryMin != value))
                {
                    this.SendPropertyChanging();
                    this._InventoryMin = value;
                    this.SendPropertyChanged("InventoryMin");
                }
            }
        }

        /// <summary>
        /// Account is nullable text, unlike Note further down, which is declared NOT NULL.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Account", DbType = "NVarChar(255)", UpdateCheck = UpdateCheck.Never)]
        public string Account
        {
            get
            {
                return this._Account;
            }
            set
            {
                if ((this._Account != value))
                {
                    this.SendPropertyChanging();
                    this._Account = value;
                    this.SendPropertyChanged("Account");
                }
            }
        }

        /// <summary>
        /// Int NOT NULL maps onto a non-nullable int, so a new instance holds 0 until it is set.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_VIn", DbType = "Int NOT NULL", UpdateCheck = UpdateCheck.Never)]
        public int VIn
        {
            get
            {
                return this._VIn;
            }
            set
            {
                if ((this._VIn != value))
                {
                    this.SendPropertyChanging();
                    this._VIn = value;
                    this.SendPropertyChanged("VIn");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_VOut", DbType = "Int NOT NULL", UpdateCheck = UpdateCheck.Never)]
        public int VOut
        {
            get
            {
                return this._VOut;
            }
            set
            {
                if ((this._VOut != value))
                {
                    this.SendPropertyChanging();
                    this._VOut = value;
                    this.SendPropertyChanged("VOut");
                }
            }
        }

        /// <summary>
        /// Note is NOT NULL here, whereas LogUserOpenView.Note is nullable. A new Material has a
        /// null Note, and it must be given a value before insert.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Note", DbType = "NVarChar(255) NOT NULL", CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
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
        /// Bit NOT NULL columns map onto bool, so a new instance starts with Locked, Disable and
        /// InValid all false.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Locked", DbType = "Bit NOT NULL", UpdateCheck = UpdateCheck.Never)]
        public bool Locked
        {
            get
            {
                return this._Locked;
            }
            set
            {
                if ((this._Locked != value))
                {
                    this.SendPropertyChanging();
                    this._Locked = value;
                    this.SendPropertyChanged("Locked");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Disable", DbType = "Bit NOT NULL", UpdateCheck = UpdateCheck.Never)]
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_MaterialType", DbType = "Int NOT NULL", UpdateCheck = UpdateCheck.Never)]
        public int MaterialType
        {
            get
            {
                return this._MaterialType;
            }
            set
            {
                if ((this._MaterialType != value))
                {
                    this.SendPropertyChanging();
                    this._MaterialType = value;
                    this.SendPropertyChanged("MaterialType");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_InValid", DbType = "Bit NOT NULL", UpdateCheck = UpdateCheck.Never)]
        public bool InValid
        {
            get
            {
                return this._InValid;
            }
            set
            {
                if ((this._InValid != value))
                {
                    this.SendPropertyChanging();
                    this._InValid = value;
                    this.SendPropertyChanged("InValid");
                }
            }
        }

        /// <summary>
        /// IsDbGenerated keeps this rowversion out of INSERT statements, and IsVersion makes it the
        /// value LINQ to SQL compares in the WHERE clause of updates and deletes. A mismatch there
        /// surfaces as a change conflict. AutoSync.Always reloads the new rowversion after every
        /// insert and update.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_TimeStamp", AutoSync = AutoSync.Always, DbType = "rowversion NOT NULL", CanBeNull = false, IsDbGenerated = true, IsVersion = true, UpdateCheck = UpdateCheck.Never)]
        public System.Data.Linq.Binary TimeStamp
        {
            get
            {
                return this._TimeStamp;
            }
            set
            {
                // The setter still raises both events when assigned, but the database generates
                // the column, so the assigned value is not what the server stores.
                if ((this._TimeStamp != value))
                {
                    this.SendPropertyChanging();
                    this._TimeStamp = value;
                    this.SendPropertyChanged("TimeStamp");
                }
            }
        }

        /// <summary>
        /// The before-VAT prices are separate stored Money columns; nothing in this class derives
        /// one price from another.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PriceBeforeVAT", DbType = "Money NOT NULL", UpdateCheck = UpdateCheck.Never)]
        public decimal PriceBeforeVAT
        {
            get
            {
                return this._PriceBeforeVAT;
            }
            set
            {
                if ((this._PriceBeforeVAT != value))
                {
                    this.SendPropertyChanging();
                    this._PriceBeforeVAT = value;
                    this.SendPropertyChanged("PriceBeforeVAT");
                }
            }
        }

        /// <summary>
        /// Int NOT NULL column, defaulting to 0 on a new instance.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_TiLeLai", DbType = "Int NOT NULL", UpdateCheck = UpdateCheck.Never)]
        public int TiLeLai
        {
            get
            {
                return this._TiLeLai;
            }
            set
            {
                if ((this._TiLeLai != value))
                {
                    this.SendPropertyChanging();
                    this._TiLeLai = value;
                    this.SendPropertyChanged("TiLeLai");
                }
            }
        }

        /// <summary>
        /// Distinct from TimeStamp: an ordinary 8-byte VarBinary that the client writes and the
        /// server does not generate or use for concurrency.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_TimeStampCode", DbType = "VarBinary(8)", UpdateCheck = UpdateCheck.Never)]
        public System.Data.Linq.Binary TimeStampCode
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ClientCode", DbType = "NVarChar(255)", UpdateCheck = UpdateCheck.Never)]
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SyncCode", DbType = "NVarChar(255)", UpdateCheck = UpdateCheck.Never)]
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
        /// Like the other Money columns, values beyond four decimal places are rounded when stored.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_WholePriceBeforeVAT", DbType = "Money NOT NULL", UpdateCheck = UpdateCheck.Never)]
        public decimal WholePriceBeforeVAT
        {
            get
            {
                return this._WholePriceBeforeVAT;
            }
            set
            {
                if ((this._WholePriceBeforeVAT != value))
                {
                    this.SendPropertyChanging();
                    this._WholePriceBeforeVAT = value;
                    this.SendPropertyChanged("WholePriceBeforeVAT");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SellPriceBeforeVAT", DbType = "Money NOT NULL", UpdateCheck = UpdateCheck.Never)]
        public decimal SellPriceBeforeVAT
        {
            get
            {
                return this._SellPriceBeforeVAT;
            }
            set
            {
                if ((this._SellPriceBeforeVAT != value))
                {
                    this.SendPropertyChanging();
                    this._SellPriceBeforeVAT = value;
                    this.SendPropertyChanged("SellPriceBeforeVAT");
                }
            }
        }

        /// <summary>
        /// The Image type holds binary data of any length, and null means no image. The != check
        /// compares the full byte contents, so its cost grows with the size of the image.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_MaterialImage", DbType = "Image", UpdateCheck = UpdateCheck.Never)]
        public System.Data.Linq.Binary MaterialImage
        {
            get
            {
                return this._MaterialImage;
            }
            set
            {
                if ((this._MaterialImage != value))
                {
                    this.SendPropertyChanging();
                    this._MaterialImage = value;
                    this.SendPropertyChanged("MaterialImage");
                }
            }
        }

        /// <summary>
        /// MethodImplOptions.Synchronized locks the instance while a handler is added or removed,
        /// so concurrent subscriptions on the same Material do not lose one another.
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                // Delegate += combines handlers. Subscribing the same handler twice makes it run
                // twice per notification.
                this.propertyChangingHandler += value;
            }
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                this.propertyChangingHandler -= value;
            }
        }

        public event PropertyChangedEventHandler PropertyChanged
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                this.propertyChangedHandler += value;
            }
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                this.propertyChangedHandler -= value;
            }
        }

        /// <summary>
        /// Sends the shared empty-name argument to every PropertyChanging subscriber. The setters
        /// call it before assigning, which is the only point at which a listener can still read the
        /// old value.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.propertyChangingHandler != null))
            {
                this.propertyChangingHandler(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Unlike the changing notification, each call allocates new arguments carrying the
        /// property's name, so subscribers learn which member changed.
        /// </summary>
        protected virtual void SendPropertyChanged(string propertyName)
        {
            if ((this.propertyChangedHandler != null))
            {
                this.propertyChangedHandler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <summary>
    /// Follows the same notification pattern as Material. Here, however, the key is an IDENTITY
    /// generated by the database, and MaterialId is a plain column that this class does not link to
    /// a Material instance.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name = "dbo.MaterialChangePrice")]
    public class MaterialChangePrice : INotifyPropertyChanging, INotifyPropertyChanged
    {
        private long _MaterialChangePriceId;

        private long _MaterialId;

        private string _MaterialCode;

        private string _MaterialName;

        private decimal _BuyPrice;

        private decimal _Wholesale;

        private decimal _SellPrice;

        /// <summary>
        /// A non-nullable DateTime, unlike the nullable times in LogUserOpenView.
        /// </summary>
        private System.DateTime _EffectDate;

        private bool _IsFinish;

        private string _Note;

        private System.Data.Linq.Binary _TimeStamp;

        private System.Data.Linq.Binary _TimeStampCode;

        private string _ClientCode;

        private string _SyncCode;

        private PropertyChangingEventHandler propertyChangingHandler;

        private PropertyChangedEventHandler propertyChangedHandler;

        /// <summary>
        /// Static and shared by every MaterialChangePrice, mirroring the same field in Material.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        /// <summary>
        /// A new instance has MaterialChangePriceId 0 and EffectDate equal to default(DateTime)
        /// until values are assigned.
        /// </summary>
        public MaterialChangePrice() {
        }

        /// <summary>
        /// IsDbGenerated keeps the key out of the INSERT, and AutoSync.OnInsert reads the generated
        /// value back after the insert only. For example, a new instance holds 0 before
        /// SubmitChanges and the server-assigned number after it. Later updates do not reload this
        /// column.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MaterialChangePriceId", AutoSync=AutoSync.OnInsert, DbType="BigInt NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
        public long MaterialChangePriceId {
            get {
                return this._MaterialChangePriceId;
            }
            set {
                if ((this._MaterialChangePriceId != value)) {
                    // The key setter raises events like any other property, but LINQ to SQL
                    // rejects a change to the key of an instance it is already tracking.
                    this.SendPropertyChanging();
                    this._MaterialChangePriceId = value;
                    this.SendPropertyChanged("MaterialChangePriceId");
                }
            }
        }
        
        /// <summary>
        /// A bare BigInt with no association mapping, so LINQ to SQL neither loads the matching
        /// Material nor checks that the row exists.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MaterialId", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
        public long MaterialId {
            get {
                return this._MaterialId;
            }
            set {
                if ((this._MaterialId != value)) {
                    this.SendPropertyChanging();
                    this._MaterialId = value;
                    this.SendPropertyChanged("MaterialId");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MaterialCode", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
        public string MaterialCode {
            get {
                return this._MaterialCode;
            }
            set {
                if ((this._MaterialCode != value)) {
                    this.SendPropertyChanging();
                    this._MaterialCode = value;
                    this.SendPropertyChanged("MaterialCode");
                }
            }
        }
        
        /// <summary>
        /// Non-nullable text like Material.MaterialName; null passes the setter and fails only when
        /// the row is written.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MaterialName", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
        public string MaterialName {
            get {
                return this._MaterialName;
            }
            set {
                if ((this._MaterialName != value)) {
                    this.SendPropertyChanging();
                    this._MaterialName = value;
                    this.SendPropertyChanged("MaterialName");
                }
            }
        }
        
        /// <summary>
        /// Money column: stored with four decimal places, and compared by value, so 2.0m and 2.00m
        /// count as equal.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BuyPrice", DbType="Money NOT NULL", UpdateCheck=UpdateCheck.Never)]
        public decimal BuyPrice {
            get {
                return this._BuyPrice;
            }
            set {
                if ((this._BuyPrice != value)) {
                    this.SendPropertyChanging();
                    this._BuyPrice = value;
                    this.SendPropertyChanged("BuyPrice");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Wholesale", DbType="Money NOT NULL", UpdateCheck=UpdateCheck.Never)]
        public decimal Wholesale {
            get {
                return this._Wholesale;
            }
            set {
                if ((this._Wholesale != value)) {
                    this.SendPropertyChanging();
                    this._Wholesale = value;
                    this.SendPropertyChanged("Wholesale");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SellPrice", DbType="Money NOT NULL", UpdateCheck=UpdateCheck.Never)]
        public decimal SellPrice {
            get {
                return this._SellPrice;
            }
            set {
                if ((this._SellPrice != value)) {
                    this.SendPropertyChanging();
                    this._SellPrice = value;
                    this.SendPropertyChanged("SellPrice");
                }
            }
        }
        
        /// <summary>
        /// SQL datetime cannot hold default(DateTime), so EffectDate must be set before the row is
        /// inserted.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EffectDate", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
        public System.DateTime EffectDate {
            get {
                return this._EffectDate;
            }
            set {
                // DateTime comparison uses ticks and ignores Kind, so reassigning the same instant
                // in a different Kind is treated as no change.
                if ((this._EffectDate != value)) {
                    this.SendPropertyChanging();
                    this._EffectDate = value;
                    this.SendPropertyChanged("EffectDate");
                }
            }
        }
        
        /// <summary>
        /// Bit NOT NULL maps onto a bool that starts false on a new instance.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsFinish", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
        public bool IsFinish {
            get {
                return this._IsFinish;
            }
            set {
                if ((this._IsFinish != value)) {
                    this.SendPropertyChanging();
                    this._IsFinish = value;
                    this.SendPropertyChanged("IsFinish");
                }
            }
        }
        
        /// <summary>
        /// Non-nullable text; a new instance holds null here until it is set.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Note", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
        public string Note {
            get {
                return this._Note;
            }
            set {
                if ((this._Note != value)) {
                    this.SendPropertyChanging();
                    this._Note = value;
                    this.SendPropertyChanged("Note");
                }
            }
        }
        
        /// <summary>
        /// Same rowversion mapping as Material.TimeStamp: generated by the server, used for
        /// concurrency checks, and reloaded after each insert and update.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TimeStamp", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]
        public System.Data.Linq.Binary TimeStamp {
            get {
                return this._TimeStamp;
            }
            set {
                if ((this._TimeStamp != value)) {
                    this.SendPropertyChanging();
                    this._TimeStamp = value;
                    this.SendPropertyChanged("TimeStamp");
                }
            }
        }
        
        /// <summary>
        /// An ordinary client-written 8-byte column, separate from the generated TimeStamp above.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TimeStampCode", DbType="VarBinary(8)", UpdateCheck=UpdateCheck.Never)]
        public System.Data.Linq.Binary TimeStampCode {
            get {
                return this._TimeStampCode;
            }
            set {
                if ((this._TimeStampCode != value)) {
                    this.SendPropertyChanging();
                    this._TimeStampCode = value;
                    this.SendPropertyChanged("TimeStampCode");
                }
            }
        }
        
        /// <summary>
        /// Nullable text with UpdateCheck.Never, so it plays no part in conflict detection.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ClientCode", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
        public string ClientCode {
            get {
                return this._ClientCode;
            }
            set {
                if ((this._ClientCode != value)) {
                    this.SendPropertyChanging();
                    this._ClientCode = value;
                    this.SendPropertyChanged("ClientCode");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SyncCode", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
        public string SyncCode {
            get {
                return this._SyncCode;
            }
            set {
                if ((this._SyncCode != value)) {
                    this.SendPropertyChanging();
                    this._SyncCode = value;
                    this.SendPropertyChanged("SyncCode");
                }
            }
        }

        /// <summary>
        /// Handler add and remove lock this instance, as in Material.
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                this.propertyChangingHandler += value;
            }
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                this.propertyChangingHandler -= value;
            }
        }

        public event PropertyChangedEventHandler PropertyChanged
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                this.propertyChangedHandler += value;
            }
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                this.propertyChangedHandler -= value;
            }
        }

        /// <summary>
        /// Called before each assignment with the shared empty-name argument, so a listener sees
        /// the object in its old state.
        /// </summary>
        protected virtual void SendPropertyChanging() {
            if ((this.propertyChangingHandler != null)) {
                this.propertyChangingHandler(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Called after the store with the literal property name from the setter, allocating new
        /// arguments on each call.
        /// </summary>
        protected virtual void SendPropertyChanged(string propertyName) {
            if ((this.propertyChangedHandler != null)) {
                this.propertyChangedHandler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
