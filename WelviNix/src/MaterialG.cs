/*
 * Maps rows of dbo.Material to a LINQ to SQL entity with 28 mapped columns, each also serialized
 * in a fixed DataMember order. Each column setter, and the unmapped IsChecked setter, skips an
 * unchanged value; otherwise it raises PropertyChanging, stores the value, then raises
 * PropertyChanged, so a DataContext sees the edit. Apart from the identity key, the rowversion
 * TimeStamp is the only value the database generates. Every column opts out of per-column update
 * checks, leaving concurrency to that version. Initialize is empty, so the constructor and
 * OnDeserializing set up no extra state, and IsChecked exists only in memory.
 */
using System;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq.Expressions;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace WelviNix
{
    /// <summary>
    /// Table binds the class to dbo.Material, and DataContract limits serialization to the members
    /// marked DataMember.
    /// </summary>
    [Table(Name="dbo.Material")]
    [DataContract]
    public class MaterialG : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// Shared by every PropertyChanging event, because SendPropertyChanging never names the
        /// property being changed.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        
        /// <summary>
        /// Each Column's Storage names one of these fields, and LINQ to SQL fills them directly
        /// when loading a row. The names must match exactly, and loading raises no change events.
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
        
        private System.Data.Linq.Binary _TimeStamp;
        
        private decimal _PriceBeforeVAT;
        
        private int _TiLeLai;
        
        private string _ClientCode;
        
        private string _SyncCode;
        
        private System.Data.Linq.Binary _TimeStampCode;
        
        private decimal _WholePriceBeforeVAT;
        
        private decimal _SellPriceBeforeVAT;
        
        private System.Data.Linq.Binary _MaterialImage;

        /// <summary>
        /// Every setter raises this event before writing. A DataContext subscribes to it to learn
        /// that an entity is about to change.
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging;
        
        public event PropertyChangedEventHandler PropertyChanged;
        
        #region Property

        /// <summary>
        /// The database assigns this identity key, and AutoSync.OnInsert copies it back after
        /// insert, so a new, unsaved material reads 0.
        /// </summary>
        [Column(Storage="_MaterialId", AutoSync=AutoSync.OnInsert, DbType="BigInt NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order=1)]
        public long MaterialId
        {
            get
            {
                return this._MaterialId;
            }
            set
            {
                // An equal value raises nothing. Otherwise PropertyChanging fires before the write
                // and PropertyChanged after it, in the same order as every other setter here.
                if ((this._MaterialId != value))
                {
                    this.SendPropertyChanging();
                    this._MaterialId = value;
                    this.SendPropertyChanged("MaterialId");
                }
            }
        }

        /// <summary>
        /// Bare BigInt NOT NULL with no Association attribute. Setting it changes only this column
        /// and loads no related row.
        /// </summary>
        [Column(Storage="_GrpMaterialId", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order=2)]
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
        
        /// <summary>
        /// NOT NULL with at most 100 characters, unlike the 255 allowed for MaterialName. A null
        /// code fails when changes are submitted.
        /// </summary>
        [Column(Storage="_MaterialCode", DbType="NVarChar(100) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order=3)]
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
        /// Assigning an equal string raises no events, because string != compares contents rather
        /// than references.
        /// </summary>
        [Column(Storage="_MaterialName", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order=4)]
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
        /// Like GrpMaterialId, this is a plain BigInt with no mapped association. It stays 0 on a
        /// new instance until set.
        /// </summary>
        [Column(Storage="_UnitId", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order=5)]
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
        /// NOT NULL text, and the constructor sets nothing here. Recipe must hold a string,
        /// possibly empty, before the row is inserted.
        /// </summary>
        [Column(Storage="_Recipe", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order=6)]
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
        /// Money NOT NULL maps to decimal. SQL Server money keeps four decimal places, and a
        /// material that never sets this stores 0.
        /// </summary>
        [Column(Storage="_PriceAfterVAT", DbType="Money NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order=7)]
        public decimal PriceAfterVAT
        {
            get
            {
                return this._PriceAfterVAT;
            }
            set
            {
                if ((this._PriceAfterVAT != value))
                {
                    this.SendPropertyChanging();
                    this._PriceAfterVAT = value;
                    this.SendPropertyChanged("PriceAfterVAT");
                }
            }
        }
        
        /// <summary>
        /// Separate from WholePriceBeforeVAT, and this class computes neither column from the
        /// other, so each must be assigned explicitly.
        /// </summary>
        [Column(Storage="_WholePrice", DbType="Money NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order=8)]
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
        
        /// <summary>
        /// Like WholePrice, this is stored exactly as assigned and is not derived from
        /// SellPriceBeforeVAT or any other price.
        /// </summary>
        [Column(Storage="_SellPrice", DbType="Money NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order=9)]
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
        /// Float maps to double. Because NaN != NaN is true, assigning NaN raises both events even
        /// when the field already holds NaN.
        /// </summary>
        [Column(Storage="_InventoryMax", DbType="Float NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order=10)]
        public double InventoryMax
        {
            get
            {
                return this._InventoryMax;
            }
            set
            {
                if ((this._InventoryMax != value))
                {
                    this.SendPropertyChanging();
                    this._InventoryMax = value;
                    this.SendPropertyChanged("InventoryMax");
                }
            }
        }
        
        /// <summary>
        /// Stored independently of InventoryMax. Nothing here checks that the minimum stays below
        /// the maximum.
        /// </summary>
        [Column(Storage="_InventoryMin", DbType="Float NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order=11)]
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
        /// NOT NULL with at most 50 characters, so a null or longer value fails when changes are
        /// submitted.
        /// </summary>
        [Column(Storage="_Account", DbType="NVarChar(50) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order=12)]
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
        /// Int NOT NULL with no range check in this class. Any int, negative or zero, is written as
        /// given.
        /// </summary>
        [Column(Storage="_VIn", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order=13)]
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
        
        /// <summary>
        /// Same mapping and behaviour as VIn, in the next DataMember position.
        /// </summary>
        [Column(Storage="_VOut", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order=14)]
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
        /// NOT NULL like the other strings except ClientCode and SyncCode, so a note must be a
        /// string, possibly empty, rather than null.
        /// </summary>
        [Column(Storage="_Note", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order=15)]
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
        /// Bit NOT NULL maps to bool. A new material starts with Locked, Disable and InValid all
        /// false.
        /// </summary>
        [Column(Storage="_Locked", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order=16)]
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
        
        /// <summary>
        /// Independent of Locked and InValid. No setter here changes one flag when another changes.
        /// </summary>
        [Column(Storage="_Disable", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order=17)]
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
        /// Int NOT NULL. This class gives its values no meaning or bounds.
        /// </summary>
        [Column(Storage="_MaterialType", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order=18)]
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
        
        [Column(Storage="_InValid", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order=19)]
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
        /// IsVersion makes this rowversion the concurrency token for updates and deletes, and
        /// AutoSync.Always re-reads it after each insert and update. Because every other column
        /// uses UpdateCheck.Never, this value alone detects a conflicting edit.
        /// </summary>
        [Column(Storage="_TimeStamp", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order=20)]
        public System.Data.Linq.Binary TimeStamp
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
        /// Not derived from PriceAfterVAT here. Both columns are stored exactly as set, so keeping
        /// them consistent is left to the caller.
        /// </summary>
        [Column(Storage="_PriceBeforeVAT", DbType="Money NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order=21)]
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
        /// Int NOT NULL stored as given, with no conversion or bounds applied.
        /// </summary>
        [Column(Storage="_TiLeLai", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order=22)]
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
        /// ClientCode and SyncCode are the only string columns here without NOT NULL, so null is a
        /// valid stored value for them.
        /// </summary>
        [Column(Storage="_ClientCode", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order=23)]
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
        [DataMember(Order=24)]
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
        /// Nullable VarBinary(8) that, unlike TimeStamp, the database does not generate. Whatever
        /// the application assigns, up to 8 bytes, is stored as is.
        /// </summary>
        [Column(Storage="_TimeStampCode", DbType="VarBinary(8)", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order=25)]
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
        
        /// <summary>
        /// Paired with WholePrice but set independently. No code here keeps the two in step.
        /// </summary>
        [Column(Storage="_WholePriceBeforeVAT", DbType="Money NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order=26)]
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
        
        /// <summary>
        /// Paired with SellPrice but set independently, like the other BeforeVAT columns.
        /// </summary>
        [Column(Storage="_SellPriceBeforeVAT", DbType="Money NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order=27)]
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
        /// Nullable Image column. Null means no image is stored, and that is the value on a new
        /// instance.
        /// </summary>
        [Column(Storage="_MaterialImage", DbType="Image", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order=28)]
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

        #endregion
        
        /// <summary>
        /// After construction, numbers are 0, bools false, and strings and binaries null until
        /// assigned.
        /// </summary>
        public MaterialG()
        {
            this.Initialize();
        }

        /// <summary>
        /// Does nothing when no handler is subscribed, so an entity not attached to a DataContext
        /// changes silently.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }
        
        /// <summary>
        /// Creates a new args object for each call, because it carries the name of the property
        /// that changed.
        /// </summary>
        protected virtual void SendPropertyChanged(string propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Empty. This entity has no entity sets or other state to build, for either new or
        /// deserialized instances.
        /// </summary>
        private void Initialize()
        {
        }
        
        [EditorBrowsable(EditorBrowsableState.Never)]
        [OnDeserializing()]
        public void OnDeserializing(StreamingContext context)
        {
            // DataContractSerializer does not call the constructor, so this callback runs before
            // members are filled, in its place.
            this.Initialize();
        }

        /// <summary>
        /// Neither a Column nor a DataMember, so this value lives only in memory. It is never saved
        /// to dbo.Material nor serialized, and any loaded or deserialized instance reads false.
        /// </summary>
        private bool _IsChecked = false;
        public bool IsChecked
        {
            get { return _IsChecked; }
            set
            {
                // Follows the same notification order as the mapped setters, so PropertyChanging
                // listeners are signalled even though no column changes.
                if (_IsChecked != value)
                {
                    this.SendPropertyChanging();
                    _IsChecked = value;
                    this.SendPropertyChanged("IsChecked");
                }
            }
        }
    }
}
