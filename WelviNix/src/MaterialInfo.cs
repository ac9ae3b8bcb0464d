/*
 * Maps one row of the dbo.Material table to a LINQ to SQL entity that can also be sent through the
 * DataContract serializer. Each property setter follows one path. If the value is unchanged it
 * does nothing. Otherwise it raises PropertyChanging, stores the value and raises PropertyChanged,
 * and the column-backed setters also call optional partial hooks around those steps. Lookup values
 * such as group, supplier, shelf and unit names sit beside the mapped columns but are not columns.
 * Seven child collections and two parent references keep both ends of each relation linked through
 * callbacks that Initialize sets up on construction and again before deserialization. A
 * serializing flag, set and cleared by the serialization callbacks, makes unloaded child
 * collections read as null so they are left out of the output.
 */
namespace WelviNix
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;
    using System.Data.Common;
    using System.Data.Linq.SqlClient;
    using System.Runtime.Serialization;
    using VietnameseHelper;
	using System.Runtime.CompilerServices;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Material")]
    [DataContract]
	public partial class MaterialInfo : INotifyPropertyChanging, INotifyPropertyChanged
	{
        /// <summary>
        /// One instance is shared by every SendPropertyChanging call on every MaterialInfo. It
        /// names no particular property, so a PropertyChanging listener learns only that this
        /// object is about to change, not which member.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        /// <summary>
        /// Cache behind MaterialNameUnsign. The MaterialName setter resets it to null, so the next
        /// read converts the new name.
        /// </summary>
        private string _MaterialNameUnsign;
        /// <summary>
        /// Selection flag kept only in memory. It has no column mapping, and its backing field
        /// _IsChecked, declared further down, carries no DataMember, so the flag is neither saved
        /// to the database nor serialized.
        /// </summary>
        public bool IsChecked
        {
            get { return _IsChecked; }
            set
            {
                if (_IsChecked != value)
                {
                    this.SendPropertyChanging();
                    this._IsChecked = value;
                    this.SendPropertyChanged("IsChecked");
                }
            }
        }
        #region Extended Properties

        /// <summary>
        /// Read-only and computed. No PropertyChanged is ever raised under this name, so a bound
        /// view only sees a new value if it re-reads this property when it is notified of a
        /// MaterialName change.
        /// </summary>
        public string MaterialNameUnsign
        {
            get
            {
                // Converted from _MaterialName on first read and cached until the name changes. If
                // the conversion returns null, nothing is cached and the next read converts again.
                // This property is neither a column nor a data member.
                if (_MaterialNameUnsign == null)
                {
                    _MaterialNameUnsign = Converter.ToUnsign(this._MaterialName);
                }
                return _MaterialNameUnsign;
            }
        }
        /// <summary>
        /// Private fields marked DataMember are serialized under their own field names, such as
        /// _GrpMaterialCode. Because they have no Order, the serializer writes them before the
        /// ordered members 1 to 31. A value missing from an incoming payload is left at the field's
        /// default.
        /// </summary>
        [DataMember]
        private string _GrpMaterialCode = string.Empty;
        [DataMember]
        private string _GrpMaterialName = string.Empty;
        /// <summary>
        /// The fields from here to _StockId carry neither DataMember nor a column mapping, so they
        /// live only in memory. The DataContract serializer builds objects without running the
        /// constructor or field initializers. After deserialization these strings therefore read
        /// null instead of string.Empty, and the ids read 0.
        /// </summary>
        private long _TypeGoodsId = 0;
        private string _TypeGoodsCode = string.Empty;
        private string _TypeGoodsName = string.Empty;
        private long _TradeGoodsId = 0;
        private string _TradeGoodsCode = string.Empty;
        private string _TradeGoodsName = string.Empty;
        /// <summary>
        /// Supplier id, code and name travel with the data contract but are not stored in
        /// dbo.Material, so SubmitChanges writes nothing for them.
        /// </summary>
        [DataMember]
        private long _SupplierId = 0;
        [DataMember]
        private string _SupplierCode = string.Empty;
        [DataMember]
        private string _SupplierName = string.Empty;
        private long _ShelfId = 0;
        private string _ShelfCode = string.Empty;
        private string _ShelfName = string.Empty;
        private string _UnitName = string.Empty;
        private long _StockId = 0;

        /// <summary>
        /// The extended setters raise the same two notifications as the column setters but call no
        /// partial hooks. Since these members are unmapped, changing them gives LINQ to SQL no
        /// column to write.
        /// </summary>
        public string GrpMaterialCode
        {
            get { return _GrpMaterialCode; }
            set
            {
                // Strings compare by value here, so assigning an equal string raises no events.
                // Assigning null over string.Empty counts as a change and raises both.
                if (_GrpMaterialCode != value)
                {
                    this.SendPropertyChanging();
                    this._GrpMaterialCode = value;
                    this.SendPropertyChanged("GrpMaterialCode");
                }
            }
        }
        public string GrpMaterialName
        {
            get { return _GrpMaterialName; }
            set
            {
                if (_GrpMaterialName != value)
                {
                    this.SendPropertyChanging();
                    this._GrpMaterialName = value;
                    this.SendPropertyChanged("GrpMaterialName");
                }
            }
        }
        /// <summary>
        /// Only this id changes. The matching TypeGoodsCode and TypeGoodsName are separate
        /// properties and are not updated with it, so the caller keeps the three consistent.
        /// </summary>
        public long TypeGoodsId
        {
            get { return _TypeGoodsId; }
            set
            {
                if (_TypeGoodsId != value)
                {
                    this.SendPropertyChanging();
                    this._TypeGoodsId = value;
                    this.SendPropertyChanged("TypeGoodsId");
                }
            }
        }
        public string TypeGoodsCode
        {
            get { return _TypeGoodsCode; }
            set
            {
                if (_TypeGoodsCode != value)
                {
                    this.SendPropertyChanging();
                    this._TypeGoodsCode = value;
                    this.SendPropertyChanged("TypeGoodsCode");
                }
            }
        }
        public string TypeGoodsName
        {
            get { return _TypeGoodsName; }
            set
            {
                if (_TypeGoodsName != value)
                {
                    this.SendPropertyChanging();
                    this._TypeGoodsName = value;
                    this.SendPropertyChanged("TypeGoodsName");
                }
            }
        }
        public long TradeGoodsId
        {
            get { return _TradeGoodsId; }
            set
            {
                if (_TradeGoodsId != value)
                {
                    this.SendPropertyChanging();
                    this._TradeGoodsId = value;
                    this.SendPropertyChanged("TradeGoodsId");
                }
            }
        }
        public string TradeGoodsCode
        {
            get { return _TradeGoodsCode; }
            set
            {
                if (_TradeGoodsCode != value)
                {
                    this.SendPropertyChanging();
                    this._TradeGoodsCode = value;
                    this.SendPropertyChanged("TradeGoodsCode");
                }
            }
        }
        public string TradeGoodsName
        {
            get { return _TradeGoodsName; }
            set
            {
                if (_TradeGoodsName != value)
                {
                    this.SendPropertyChanging();
                    this._TradeGoodsName = value;
                    this.SendPropertyChanged("TradeGoodsName");
                }
            }
        }
        /// <summary>
        /// Among the extended values only SupplierId, SupplierCode, SupplierName, GrpMaterialCode,
        /// GrpMaterialName and SerialNumber are serialized. A receiving side gets the TypeGoods,
        /// TradeGoods, shelf, unit and stock values as null or 0.
        /// </summary>
        public long SupplierId
        {
            get { return _SupplierId; }
            set
            {
                if (_SupplierId != value)
                {
                    this.SendPropertyChanging();
                    this._SupplierId = value;
                    this.SendPropertyChanged("SupplierId");
                }
            }
        }
        public string SupplierCode
        {
            get { return _SupplierCode; }
            set
            {
                if (_SupplierCode != value)
                {
                    this.SendPropertyChanging();
                    this._SupplierCode = value;
                    this.SendPropertyChanged("SupplierCode");
                }
            }
        }
        public string SupplierName
        {
            get { return _SupplierName; }
            set
            {
                if (_SupplierName != value)
                {
                    this.SendPropertyChanging();
                    this._SupplierName = value;
                    this.SendPropertyChanged("SupplierName");
                }
            }
        }
        public long ShelfId
        {
            get { return _ShelfId; }
            set
            {
                if (_ShelfId != value)
                {
                    this.SendPropertyChanging();
                    this._ShelfId = value;
                    this.SendPropertyChanged("ShelfId");
                }
            }
        }
        public string ShelfCode
        {
            get { return _ShelfCode; }
            set
            {
                if (_ShelfCode != value)
                {
                    this.SendPropertyChanging();
                    this._ShelfCode = value;
                    this.SendPropertyChanged("ShelfCode");
                }
            }
        }
        public string ShelfName
        {
            get { return _ShelfName; }
            set
            {
                if (_ShelfName != value)
                {
                    this.SendPropertyChanging();
                    this._ShelfName = value;
                    this.SendPropertyChanged("ShelfName");
                }
            }
        }
        public string UnitName
        {
            get { return _UnitName; }
            set
            {
                if (_UnitName != value)
                {
                    this.SendPropertyChanging();
                    this._UnitName = value;
                    this.SendPropertyChanged("UnitName");
                }
            }
        }
        public long StockId
        {
            get { return _StockId; }
            set
            {
                if (_StockId != value)
                {
                    this.SendPropertyChanging();
                    this._StockId = value;
                    this.SendPropertyChanged("StockId");
                }
            }
        }
        /// <summary>
        /// Serialized under its field name like the other unordered extended fields. It has no
        /// column, so it is not read from or written to dbo.Material.
        /// </summary>
        [DataMember]
        private string _SerialNumber = string.Empty;
        public string SerialNumber
        {
            get { return _SerialNumber; }
            set
            {
                if (_SerialNumber != value)
                {
                    this.SendPropertyChanging();
                    this._SerialNumber = value;
                    this.SendPropertyChanged("SerialNumber");
                }
            }
        }
        #endregion

        #region Constructiors
        /// <summary>
        /// Field initializers run first, then Initialize creates the child sets. Every association
        /// getter and setter dereferences those sets, so they must exist before any of them is
        /// used.
        /// </summary>
        public MaterialInfo()
		{
			this.Initialize();
		}
        #endregion
        #region Properties
        private long _MaterialId = 0;
		
		/// <summary>
		/// The key is an identity column. IsDbGenerated leaves it out of inserts, and
		/// AutoSync.OnInsert writes the generated value back into the Storage field _MaterialId
		/// after the insert, so a new entity reads 0 until SubmitChanges. This and every other
		/// column here use UpdateCheck.Never, so updates are matched on the key alone and no
		/// column's original value is compared.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MaterialId", AutoSync=AutoSync.OnInsert, DbType="BigInt NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 1)]
        public long MaterialId
		{
            get
            {
                return this._MaterialId;
            }
            set
            {
                if (this._MaterialId != value)
                {
                    // The Changing hook runs while the field still holds the old value and
                    // receives the proposed one. The Changed hook runs after PropertyChanged, when
                    // the new value is visible.
                    this.OnMaterialIdChanging(value);
                    // PropertyChanging comes before the write so a tracker listening to it can
                    // still capture the old state of the object.
                    this.SendPropertyChanging();
                    this._MaterialId = value;
                    this.SendPropertyChanged("MaterialId");
                    this.OnMaterialIdChanged();
                }
            }
        }
		
		/// <summary>
		/// Foreign key to the group row. It is kept in step with the GrpMaterialInfo reference
		/// below, which writes this field directly.
		/// </summary>
		private long _GrpMaterialId = 0;
		[DataMember(Order = 2)]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GrpMaterialId", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
        public long GrpMaterialId
		{
            get
            {
                return this._GrpMaterialId;
            }
            set
            {
                if (this._GrpMaterialId != value)
                {
					// Once the group entity has been loaded or assigned, the key cannot be changed
					// on its own, because the key and the referenced entity would then disagree.
					// Change GrpMaterialInfo instead. For example, with group 5 loaded, setting 7
					// throws, while setting 5 again exits at the equality test. The check comes
					// before the hooks and notifications, so a rejected change raises nothing.
					if (this._GrpMaterialInfo.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
                    this.OnGrpMaterialIdChanging(value);
                    this.SendPropertyChanging();
                    this._GrpMaterialId = value;
                    this.SendPropertyChanged("GrpMaterialId");
                    this.OnGrpMaterialIdChanged();
                }
            }
        }

		/// <summary>
		/// Starts null, although the column is NOT NULL with CanBeNull=false. A new material needs
		/// a code assigned before its row is inserted, and the same holds for MaterialName, Recipe,
		/// Account and Note.
		/// </summary>
		private string _MaterialCode = null;

		[DataMember(Order = 3)]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_MaterialCode", DbType = "NVarChar(100) NOT NULL", CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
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
					this.OnMaterialCodeChanging(value);
					this.SendPropertyChanging();
					this._MaterialCode = value;
					this.SendPropertyChanged("MaterialCode");
					this.OnMaterialCodeChanged();
				}
			}
		}
		
		/// <summary>
		/// Starts null as well, so on a fresh instance MaterialNameUnsign converts a null name.
		/// </summary>
		private string _MaterialName = null;
		[DataMember(Order = 4)]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MaterialName", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
        public string MaterialName
		{
            get
            {
                return this._MaterialName;
            }
            set
            {
                if (this._MaterialName != value)
                {
                    this.OnMaterialNameChanging(value);
                    this.SendPropertyChanging();
                    this._MaterialName = value;
                    // The cache is reset before PropertyChanged fires, so a handler that reads
                    // MaterialNameUnsign during the notification gets the conversion of the new
                    // name, not the old cached one.
                    this._MaterialNameUnsign = null;
                    this.SendPropertyChanged("MaterialName");
                    this.OnMaterialNameChanged();
                }
            }
        }
		
		/// <summary>
		/// Foreign key to the unit row, tied to the UnitInfo reference in the same way that
		/// GrpMaterialId is tied to GrpMaterialInfo.
		/// </summary>
		private long _UnitId = 0;
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UnitId", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order = 5)]
        public long UnitId
		{
            get
            {
                return this._UnitId;
            }
            set
            {
                if (this._UnitId != value)
                {
					// Same rule as for GrpMaterialId: once UnitInfo is loaded or assigned, the raw
					// key cannot move, and the unit is changed through UnitInfo.
					if (this._UnitInfo.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
                    this.OnUnitIdChanging(value);
                    this.SendPropertyChanging();
                    this._UnitId = value;
                    this.SendPropertyChanged("UnitId");
                    this.OnUnitIdChanged();
                }
            }
        }
		
		private string _Recipe = null;

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Recipe", DbType = "NVarChar(255) NOT NULL", CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
		[DataMember(Order = 6)]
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
                    this.OnRecipeChanging(value);
                    this.SendPropertyChanging();
                    this._Recipe = value;
                    this.SendPropertyChanged("Recipe");
                    this.OnRecipeChanged();
                }
            }
        }
		
		/// <summary>
		/// Money columns map to decimal, so prices keep exact decimal digits. No relation between
		/// the before-VAT and after-VAT prices, or between sell and whole prices, is enforced by
		/// this class; each setter stores what it is given.
		/// </summary>
		private decimal _PriceAfterVAT = 0;
		[DataMember(Order = 7)]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PriceAfterVAT", DbType="Money NOT NULL", UpdateCheck=UpdateCheck.Never)]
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
                    this.OnPriceAfterVATChanging(value);
                    this.SendPropertyChanging();
                    this._PriceAfterVAT = value;
                    this.SendPropertyChanged("PriceAfterVAT");
                    this.OnPriceAfterVATChanged();
                }
            }
        }
		
		private decimal _WholePrice = 0;
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_WholePrice", DbType="Money NOT NULL", UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order = 8)]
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
                    this.OnWholePriceChanging(value);
                    this.SendPropertyChanging();
                    this._WholePrice = value;
                    this.SendPropertyChanged("WholePrice");
                    this.OnWholePriceChanged();
                }
            }
        }
		
		private decimal _SellPrice = 0;
		[DataMember(Order = 9)]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SellPrice", DbType="Money NOT NULL", UpdateCheck=UpdateCheck.Never)]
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
                    this.OnSellPriceChanging(value);
                    this.SendPropertyChanging();
                    this._SellPrice = value;
                    this.SendPropertyChanged("SellPrice");
                    this.OnSellPriceChanged();
                }
            }
        }

		/// <summary>
		/// Inventory limits are double, matching the SQL Float column. The != test treats NaN as
		/// never equal to itself, so assigning NaN over NaN still counts as a change and raises
		/// events each time.
		/// </summary>
		private double _InventoryMax = 0;
		
		[DataMember(Order = 10)]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InventoryMax", DbType="Float NOT NULL", UpdateCheck=UpdateCheck.Never)]
        public double InventoryMax
		{
            get
            {
                return this._InventoryMax;
            }
            set
            {
                if (this._InventoryMax != value)
                {
                    this.OnInventoryMaxChanging(value);
                    this.SendPropertyChanging();
                    this._InventoryMax = value;
                    this.SendPropertyChanged("InventoryMax");
                    this.OnInventoryMaxChanged();
                }
            }
        }
		
		/// <summary>
		/// No check keeps InventoryMin at or below InventoryMax; each setter accepts any value
		/// independently.
		/// </summary>
		private double _InventoryMin = 0;
		
		[DataMember(Order = 11)]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InventoryMin", DbType="Float NOT NULL", UpdateCheck=UpdateCheck.Never)]
        public double InventoryMin
		{
            get
            {
                return this._InventoryMin;
            }
            set
            {
                if (this._InventoryMin != value)
                {
                    this.OnInventoryMinChanging(value);
                    this.SendPropertyChanging();
                    this._InventoryMin = value;
                    this.SendPropertyChanged("InventoryMin");
                    this.OnInventoryMinChanged();
                }
            }
        }

		/// <summary>
		/// Required string column limited to 50 characters by its DbType. The length is not checked
		/// here, so an overlong value is only rejected when the database receives it.
		/// </summary>
		private string _Account = null;
		[DataMember(Order = 12)]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Account", DbType="NVarChar(50) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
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
                    this.OnAccountChanging(value);
                    this.SendPropertyChanging();
                    this._Account = value;
                    this.SendPropertyChanged("Account");
                    this.OnAccountChanged();
                }
            }
        }
		
		/// <summary>
		/// VIn and VOut are plain Int columns with no range check in this class.
		/// </summary>
		private int _VIn = 0;
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VIn", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order = 13)]
        public int VIn
		{
            get
            {
                return this._VIn;
            }
            set
            {
                if (this._VIn != value)
                {
                    this.OnVInChanging(value);
                    this.SendPropertyChanging();
                    this._VIn = value;
                    this.SendPropertyChanged("VIn");
                    this.OnVInChanged();
                }
            }
        }
		
		private int _VOut = 0;
		
		[DataMember(Order = 14)]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VOut", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
        public int VOut
		{
            get
            {
                return this._VOut;
            }
            set
            {
                if (this._VOut != value)
                {
                    this.OnVOutChanging(value);
                    this.SendPropertyChanging();
                    this._VOut = value;
                    this.SendPropertyChanged("VOut");
                    this.OnVOutChanged();
                }
            }
        }

        /// <summary>
        /// Required column like MaterialCode. A new entity must have it set before insert, even if
        /// only to an empty string.
        /// </summary>
        private string _Note = null;
        [DataMember(Order = 15)]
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
                    this.OnNoteChanging(value);
                    this.SendPropertyChanging();
                    this._Note = value;
                    this.SendPropertyChanged("Note");
                    this.OnNoteChanged();
                }
            }
        }
		
		/// <summary>
		/// Locked, Disable and InValid are three independent Bit columns. Nothing here ties them
		/// together or makes a locked or disabled material refuse edits to its other properties.
		/// </summary>
		private bool _Locked = false;
		
		[DataMember(Order = 16)]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Locked", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
        public bool Locked
		{
            get
            {
                return this._Locked;
            }
            set
            {
                if (this._Locked != value)
                {
                    this.OnLockedChanging(value);
                    this.SendPropertyChanging();
                    this._Locked = value;
                    this.SendPropertyChanged("Locked");
                    this.OnLockedChanged();
                }
            }
        }
		
		private bool _Disable = false;
		
		[DataMember(Order = 17)]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Disable", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
        public bool Disable
		{
            get
            {
                return this._Disable;
            }
            set
            {
                if (this._Disable != value)
                {
                    this.OnDisableChanging(value);
                    this.SendPropertyChanging();
                    this._Disable = value;
                    this.SendPropertyChanged("Disable");
                    this.OnDisableChanged();
                }
            }
        }
		
		/// <summary>
		/// Stored as a bare int. No set of allowed values is checked here.
		/// </summary>
		private int _MaterialType = 0;
		[DataMember(Order = 18)]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MaterialType", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
        public int MaterialType
		{
            get
            {
                return this._MaterialType;
            }
            set
            {
                if (this._MaterialType != value)
                {
                    this.OnMaterialTypeChanging(value);
                    this.SendPropertyChanging();
                    this._MaterialType = value;
                    this.SendPropertyChanged("MaterialType");
                    this.OnMaterialTypeChanged();
                }
            }
        }
		
		private bool _InValid = false;
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InValid", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order = 19)]
        public bool InValid
		{
            get
            {
                return this._InValid;
            }
            set
            {
                if (this._InValid != value)
                {
                    this.OnInValidChanging(value);
                    this.SendPropertyChanging();
                    this._InValid = value;
                    this.SendPropertyChanged("InValid");
                    this.OnInValidChanged();
                }
            }
        }
		
		private decimal _PriceBeforeVAT = 0;
		[DataMember(Order = 20)]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PriceBeforeVAT", DbType="Money NOT NULL", UpdateCheck=UpdateCheck.Never)]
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
                    this.OnPriceBeforeVATChanging(value);
                    this.SendPropertyChanging();
                    this._PriceBeforeVAT = value;
                    this.SendPropertyChanged("PriceBeforeVAT");
                    this.OnPriceBeforeVATChanged();
                }
            }
        }
		
		/// <summary>
		/// TiLeLai is a plain Int column. None of the price properties is recomputed when it
		/// changes.
		/// </summary>
		private int _TiLeLai = 0;
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TiLeLai", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order = 21)]
        public int TiLeLai
		{
            get
            {
                return this._TiLeLai;
            }
            set
            {
                if (this._TiLeLai != value)
                {
                    this.OnTiLeLaiChanging(value);
                    this.SendPropertyChanging();
                    this._TiLeLai = value;
                    this.SendPropertyChanged("TiLeLai");
                    this.OnTiLeLaiChanged();
                }
            }
        }
		
		private decimal _WholePriceBeforeVAT = 0;
		[DataMember(Order = 22)]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_WholePriceBeforeVAT", DbType="Money NOT NULL", UpdateCheck=UpdateCheck.Never)]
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
                    this.OnWholePriceBeforeVATChanging(value);
                    this.SendPropertyChanging();
                    this._WholePriceBeforeVAT = value;
                    this.SendPropertyChanged("WholePriceBeforeVAT");
                    this.OnWholePriceBeforeVATChanged();
                }
            }
        }
		
		private decimal _SellPriceBeforeVAT = 0;
		
		[DataMember(Order = 23)]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SellPriceBeforeVAT", DbType="Money NOT NULL", UpdateCheck=UpdateCheck.Never)]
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
                    this.OnSellPriceBeforeVATChanging(value);
                    this.SendPropertyChanging();
                    this._SellPriceBeforeVAT = value;
                    this.SendPropertyChanged("SellPriceBeforeVAT");
                    this.OnSellPriceBeforeVATChanged();
                }
            }
        }
		
		/// <summary>
		/// The image column has no NOT NULL in its DbType, so null means no image. Binary defines
		/// != by content, so assigning a new Binary with the same bytes raises no events.
		/// </summary>
		private System.Data.Linq.Binary _MaterialImage = null;
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MaterialImage", DbType="Image", UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order = 24)]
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
                    this.OnMaterialImageChanging(value);
                    this.SendPropertyChanging();
                    this._MaterialImage = value;
                    this.SendPropertyChanged("MaterialImage");
                    this.OnMaterialImageChanged();
                }
            }
        }

        /// <summary>
        /// Backing field for IsChecked. It has no DataMember, so a deserialized object starts
        /// unchecked.
        /// </summary>
        private bool _IsChecked = false;

		#endregion
		#region ServicceData
		/// <summary>
		/// While serializing, an unloaded and unassigned set reads as null, and
		/// EmitDefaultValue=false then leaves the member out of the output. Enumerating an unloaded
		/// EntitySet could start a deferred load through its DataContext, so this keeps
		/// serialization from querying the database. Outside serialization the real set is
		/// returned.
		/// </summary>
		[DataMember(Order = 25, EmitDefaultValue=false)]
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="MaterialInfo_MaterialCodeEquivalentInfo", Storage="_MaterialCodeEquivalentInfos", ThisKey="MaterialId", OtherKey="MaterialId")]
        public EntitySet<MaterialCodeEquivalentInfo> MaterialCodeEquivalentInfos
		{
            get
            {
                if (this.serializing && !this._MaterialCodeEquivalentInfos.HasLoadedOrAssignedValues)
                {
                    return null;
                }
                return this._MaterialCodeEquivalentInfos;
            }
            set
            {
                // Assign replaces the set's contents with the given items. On deserialization the
                // serializer calls this setter with the received children, which relies on
                // OnDeserializing having already created _MaterialCodeEquivalentInfos through
                // Initialize.
                this._MaterialCodeEquivalentInfos.Assign(value);
            }
        }
		
		[DataMember(Order = 26, EmitDefaultValue=false)]
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="MaterialInfo_MaterialShelfInfo", Storage="_MaterialShelfInfos", ThisKey="MaterialId", OtherKey="MaterialId")]
        public EntitySet<MaterialShelfInfo> MaterialShelfInfos
		{
            get
            {
                if (this.serializing && !this._MaterialShelfInfos.HasLoadedOrAssignedValues)
                {
                    return null;
                }
                return this._MaterialShelfInfos;
            }
            set
            {
                this._MaterialShelfInfos.Assign(value);
            }
        }
		
		[DataMember(Order = 27, EmitDefaultValue=false)]
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="MaterialInfo_MaterialSupplierInfo", Storage="_MaterialSupplierInfos", ThisKey="MaterialId", OtherKey="MaterialId")]
        public EntitySet<MaterialSupplierInfo> MaterialSupplierInfos
		{
            get
            {
                if (this.serializing && !this._MaterialSupplierInfos.HasLoadedOrAssignedValues)
                {
                    return null;
                }
                return this._MaterialSupplierInfos;
            }
            set
            {
                this._MaterialSupplierInfos.Assign(value);
            }
        }
		
		[DataMember(Order = 28, EmitDefaultValue=false)]
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="MaterialInfo_QuantumInfo", Storage="_QuantumInfos", ThisKey="MaterialId", OtherKey="MaterialId")]
        public EntitySet<QuantumInfo> QuantumInfos
		{
            get
            {
                if (this.serializing && !this._QuantumInfos.HasLoadedOrAssignedValues)
                {
                    return null;
                }
                return this._QuantumInfos;
            }
            set
            {
                this._QuantumInfos.Assign(value);
            }
        }
		
		[DataMember(Order = 29, EmitDefaultValue=false)]
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="MaterialInfo_Discount4VipCardInfo", Storage="_Discount4VipCardInfos", ThisKey="MaterialId", OtherKey="MaterialId")]
        public EntitySet<Discount4VipCardInfo> Discount4VipCardInfos
		{
            get
            {
                if (this.serializing && !this._Discount4VipCardInfos.HasLoadedOrAssignedValues)
                {
                    return null;
                }
                return this._Discount4VipCardInfos;
            }
            set
            {
                this._Discount4VipCardInfos.Assign(value);
            }
        }
		
		/// <summary>
		/// These children are matched by their ItemId rather than by MaterialId. A promotion detail
		/// belongs to this material when its ItemId equals this MaterialId.
		/// </summary>
		[DataMember(Order = 30, EmitDefaultValue=false)]
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="MaterialInfo_PromotionDetailInfo", Storage="_PromotionDetailInfos", ThisKey="MaterialId", OtherKey="ItemId")]
        public EntitySet<PromotionDetailInfo> PromotionDetailInfos
		{
            get
            {
                if (this.serializing && !this._PromotionDetailInfos.HasLoadedOrAssignedValues)
                {
                    return null;
                }
                return this._PromotionDetailInfos;
            }
            set
            {
                this._PromotionDetailInfos.Assign(value);
            }
        }
		
		/// <summary>
		/// Also keyed on ItemId, like PromotionDetailInfos, with the same null-while-serializing
		/// rule in the getter.
		/// </summary>
		[DataMember(Order = 31, EmitDefaultValue=false)]
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="MaterialInfo_ItemDisplayByDateInfo", Storage="_ItemDisplayByDateInfos", ThisKey="MaterialId", OtherKey="ItemId")]
        public EntitySet<ItemDisplayByDateInfo> ItemDisplayByDateInfos
		{
            get
            {
                if (this.serializing && !this._ItemDisplayByDateInfos.HasLoadedOrAssignedValues)
                {
                    return null;
                }
                return this._ItemDisplayByDateInfos;
            }
            set
            {
                this._ItemDisplayByDateInfos.Assign(value);
            }
        }
        #endregion
        /// <summary>
        /// Backing sets are created in Initialize. Each EntitySet calls the matching attach or
        /// detach method below when an item is added or removed.
        /// </summary>
        private EntitySet<MaterialCodeEquivalentInfo> _MaterialCodeEquivalentInfos;
		
		private EntitySet<MaterialShelfInfo> _MaterialShelfInfos;
		
		private EntitySet<MaterialSupplierInfo> _MaterialSupplierInfos;
		
		private EntitySet<QuantumInfo> _QuantumInfos;
		
		private EntitySet<Discount4VipCardInfo> _Discount4VipCardInfos;
		
		private EntitySet<PromotionDetailInfo> _PromotionDetailInfos;
		
		private EntitySet<ItemDisplayByDateInfo> _ItemDisplayByDateInfos;
		
		/// <summary>
		/// Parent references. A default EntityRef holds no entity and reports
		/// HasLoadedOrAssignedValue as false until a parent is loaded or assigned, which is what
		/// the two foreign-key setters test.
		/// </summary>
		private EntityRef<GrpMaterialInfo> _GrpMaterialInfo;
		
		private EntityRef<UnitInfo> _UnitInfo;

        #region Extensibility Method Definitions
		/// <summary>
		/// Optional partial hooks, one Changing and one Changed pair per mapped column. Where no
		/// implementing declaration exists, the compiler removes both the declaration and every
		/// call to it.
		/// </summary>
		partial void OnMaterialIdChanging(long value);
        partial void OnMaterialIdChanged();
        partial void OnGrpMaterialIdChanging(long value);
        partial void OnGrpMaterialIdChanged();
        partial void OnMaterialCodeChanging(string value);
        partial void OnMaterialCodeChanged();
        partial void OnMaterialNameChanging(string value);
        partial void OnMaterialNameChanged();
        partial void OnUnitIdChanging(long value);
        partial void OnUnitIdChanged();
        partial void OnRecipeChanging(string value);
        partial void OnRecipeChanged();
        partial void OnPriceAfterVATChanging(decimal value);
        partial void OnPriceAfterVATChanged();
        partial void OnWholePriceChanging(decimal value);
        partial void OnWholePriceChanged();
        partial void OnSellPriceChanging(decimal value);
        partial void OnSellPriceChanged();
        partial void OnInventoryMaxChanging(double value);
        partial void OnInventoryMaxChanged();
        partial void OnInventoryMinChanging(double value);
        partial void OnInventoryMinChanged();
        partial void OnAccountChanging(string value);
        partial void OnAccountChanged();
        partial void OnVInChanging(int value);
        partial void OnVInChanged();
        partial void OnVOutChanging(int value);
        partial void OnVOutChanged();
        partial void OnNoteChanging(string value);
        partial void OnNoteChanged();
        partial void OnLockedChanging(bool value);
        partial void OnLockedChanged();
        partial void OnDisableChanging(bool value);
        partial void OnDisableChanged();
        partial void OnMaterialTypeChanging(int value);
        partial void OnMaterialTypeChanged();
        partial void OnInValidChanging(bool value);
        partial void OnInValidChanged();
        partial void OnPriceBeforeVATChanging(decimal value);
        partial void OnPriceBeforeVATChanged();
        partial void OnTiLeLaiChanging(int value);
        partial void OnTiLeLaiChanged();
        partial void OnWholePriceBeforeVATChanging(decimal value);
        partial void OnWholePriceBeforeVATChanged();
        partial void OnSellPriceBeforeVATChanging(decimal value);
        partial void OnSellPriceBeforeVATChanged();
        partial void OnMaterialImageChanging(global::System.Data.Linq.Binary value);
        partial void OnMaterialImageChanged();
        #endregion
        /// <summary>
        /// Called when an item is added to _MaterialCodeEquivalentInfos. PropertyChanging marks
        /// this material as changing for any listener, then the child's MaterialInfo reference is
        /// pointed back here so both sides of the relation agree.
        /// </summary>
        private void attach_MaterialCodeEquivalentInfos(MaterialCodeEquivalentInfo entity)
		{
			this.SendPropertyChanging();
			entity.MaterialInfo = this;
        }
		
		/// <summary>
		/// Called when an item is removed. Clearing the child's MaterialInfo leaves that child
		/// linked to no material.
		/// </summary>
		private void detach_MaterialCodeEquivalentInfos(MaterialCodeEquivalentInfo entity)
		{
			this.SendPropertyChanging();
			entity.MaterialInfo = null;
        }
		
		/// <summary>
		/// The remaining attach and detach pairs repeat the same two steps for their own child
		/// type.
		/// </summary>
		private void attach_MaterialShelfInfos(MaterialShelfInfo entity)
		{
			this.SendPropertyChanging();
			entity.MaterialInfo = this;
        }
		
		private void detach_MaterialShelfInfos(MaterialShelfInfo entity)
		{
			this.SendPropertyChanging();
			entity.MaterialInfo = null;
        }
		
		private void attach_MaterialSupplierInfos(MaterialSupplierInfo entity)
		{
			this.SendPropertyChanging();
			entity.MaterialInfo = this;
        }
		
		private void detach_MaterialSupplierInfos(MaterialSupplierInfo entity)
		{
			this.SendPropertyChanging();
			entity.MaterialInfo = null;
        }
		
		private void attach_QuantumInfos(QuantumInfo entity)
		{
			this.SendPropertyChanging();
			entity.MaterialInfo = this;
        }
		
		private void detach_QuantumInfos(QuantumInfo entity)
		{
			this.SendPropertyChanging();
			entity.MaterialInfo = null;
        }
		
		private void attach_Discount4VipCardInfos(Discount4VipCardInfo entity)
		{
			this.SendPropertyChanging();
			entity.MaterialInfo = this;
        }
		
		private void detach_Discount4VipCardInfos(Discount4VipCardInfo entity)
		{
			this.SendPropertyChanging();
			entity.MaterialInfo = null;
        }
		
		private void attach_PromotionDetailInfos(PromotionDetailInfo entity)
		{
			this.SendPropertyChanging();
			entity.MaterialInfo = this;
        }
		
		private void detach_PromotionDetailInfos(PromotionDetailInfo entity)
		{
			this.SendPropertyChanging();
			entity.MaterialInfo = null;
        }
		
		private void attach_ItemDisplayByDateInfos(ItemDisplayByDateInfo entity)
		{
			this.SendPropertyChanging();
			entity.MaterialInfo = this;
        }
		
		private void detach_ItemDisplayByDateInfos(ItemDisplayByDateInfo entity)
		{
			this.SendPropertyChanging();
			entity.MaterialInfo = null;
        }
		#region Foreign Properties
        /// <summary>
        /// Parent side of the group relation. IsForeignKey marks GrpMaterialId on this entity as
        /// the column that holds the key.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="GrpMaterialInfo_MaterialInfo", Storage="_GrpMaterialInfo", ThisKey="GrpMaterialId", OtherKey="GrpMaterialId", IsForeignKey=true)]
        public GrpMaterialInfo GrpMaterialInfo
		{
            get
            {
                return this._GrpMaterialInfo.Entity;
            }
            set
            {
                GrpMaterialInfo previousValue = this._GrpMaterialInfo.Entity;
                // The body runs when the group differs, or when the reference was never loaded or
                // assigned. For example, on a new instance even setting null enters, because
                // HasLoadedOrAssignedValue is false. After that the reference counts as assigned,
                // and GrpMaterialId can no longer be changed directly.
                if (((previousValue != value) 
                            || (this._GrpMaterialInfo.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // The reference is cleared, then this material is taken out of the old
                        // group's MaterialInfos, so the old link is gone on both sides before the
                        // new group is set.
                        this._GrpMaterialInfo.Entity = null;
                        previousValue.MaterialInfos.Remove(this);
                    }
                    this._GrpMaterialInfo.Entity = value;
                    if ((value != null))
                    {
                        // Joining the new group's MaterialInfos keeps the inverse side in step.
                        // The key is written straight into the field, bypassing the GrpMaterialId
                        // setter, whose check would now throw, and raising no GrpMaterialId
                        // notification. A group with GrpMaterialId 5 leaves _GrpMaterialId at 5.
                        value.MaterialInfos.Add(this);
                        this._GrpMaterialId = value.GrpMaterialId;
                    }
                    else
                    {
                        // With no group assigned, the key falls back to 0.
                        this._GrpMaterialId = default(long);
                    }
                    this.SendPropertyChanged("GrpMaterialInfo");
                }
            }
        }
		
		/// <summary>
		/// Parent side of the unit relation. It uses the same steps as GrpMaterialInfo and keeps
		/// UnitId in step with the referenced unit.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="UnitInfo_MaterialInfo", Storage="_UnitInfo", ThisKey="UnitId", OtherKey="UnitId", IsForeignKey=true)]
        public UnitInfo UnitInfo
		{
            get
            {
                return this._UnitInfo.Entity;
            }
            set
            {
                UnitInfo previousValue = this._UnitInfo.Entity;
                if (((previousValue != value) 
                            || (this._UnitInfo.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._UnitInfo.Entity = null;
                        previousValue.MaterialInfos.Remove(this);
                    }
                    this._UnitInfo.Entity = value;
                    if ((value != null))
                    {
                        value.MaterialInfos.Add(this);
                        // The key is copied from the unit without going through the UnitId setter,
                        // so only a UnitInfo notification is raised.
                        this._UnitId = value.UnitId;
                    }
                    else
                    {
                        // Clearing the unit sets the key to 0.
                        this._UnitId = default(long);
                    }
                    this.SendPropertyChanged("UnitInfo");
                }
            }
        }
        #endregion
        /// <summary>
        /// Raised through SendPropertyChanging before any member or child set changes. A LINQ to
        /// SQL change tracker can use it to snapshot the entity before the first edit.
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging;
      #region Sig class
      /// <summary>
      /// The DataContract serializer does not run the constructor. Without this call the EntitySet
      /// fields would stay null, and the association setters, which call Assign, would fail while
      /// data is read in.
      /// </summary>
      [global::System.Runtime.Serialization.OnDeserializingAttribute()]
      [global::System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Never)]
      public void OnDeserializing(StreamingContext context)
      {
          Initialize();
      }
      /// <summary>
      /// Sets the flag read by the association getters just before this object is written.
      /// OnSerialized clears it afterwards.
      /// </summary>
      [global::System.Runtime.Serialization.OnSerializingAttribute()]
      [global::System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Never)]
      public void OnSerializing(StreamingContext context)
      {
          serializing = true;
      }
      
      /// <summary>
      /// Clears the flag, so later reads return the real sets again, including loading them on
      /// demand.
      /// </summary>
      [global::System.Runtime.Serialization.OnSerializedAttribute()]
      [global::System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Never)]
      public void OnSerialized(StreamingContext context)
      {
          serializing = false;
      }
      #endregion Sig class
      
      /// <summary>
      /// Builds each EntitySet with its attach and detach callbacks and resets both parent
      /// references to unloaded. Calling it on an object that already holds children replaces those
      /// sets with empty ones and drops any loaded parents.
      /// </summary>
      private void Initialize()
      {
          this._MaterialCodeEquivalentInfos = new EntitySet<MaterialCodeEquivalentInfo>(new Action<MaterialCodeEquivalentInfo>(this.attach_MaterialCodeEquivalentInfos), new Action<MaterialCodeEquivalentInfo>(this.detach_MaterialCodeEquivalentInfos));
          this._MaterialShelfInfos = new EntitySet<MaterialShelfInfo>(new Action<MaterialShelfInfo>(this.attach_MaterialShelfInfos), new Action<MaterialShelfInfo>(this.detach_MaterialShelfInfos));
          this._MaterialSupplierInfos = new EntitySet<MaterialSupplierInfo>(new Action<MaterialSupplierInfo>(this.attach_MaterialSupplierInfos), new Action<MaterialSupplierInfo>(this.detach_MaterialSupplierInfos));
          this._QuantumInfos = new EntitySet<QuantumInfo>(new Action<QuantumInfo>(this.attach_QuantumInfos), new Action<QuantumInfo>(this.detach_QuantumInfos));
          this._Discount4VipCardInfos = new EntitySet<Discount4VipCardInfo>(new Action<Discount4VipCardInfo>(this.attach_Discount4VipCardInfos), new Action<Discount4VipCardInfo>(this.detach_Discount4VipCardInfos));
          this._PromotionDetailInfos = new EntitySet<PromotionDetailInfo>(new Action<PromotionDetailInfo>(this.attach_PromotionDetailInfos), new Action<PromotionDetailInfo>(this.detach_PromotionDetailInfos));
          this._ItemDisplayByDateInfos = new EntitySet<ItemDisplayByDateInfo>(new Action<ItemDisplayByDateInfo>(this.attach_ItemDisplayByDateInfos), new Action<ItemDisplayByDateInfo>(this.detach_ItemDisplayByDateInfos));
          // A default EntityRef leaves the reference unloaded, so the key setters accept changes
          // until a parent is loaded or assigned.
          this._GrpMaterialInfo = default(EntityRef<GrpMaterialInfo>);
          this._UnitInfo = default(EntityRef<UnitInfo>);
      }
      
      public event PropertyChangedEventHandler PropertyChanged;
      /// <summary>
      /// Virtual, so a subclass can change how the notice is sent. Each changing setter calls it
      /// once, before the field is written, and the attach and detach callbacks call it as well.
      /// </summary>
      protected virtual void SendPropertyChanging()
      {
          if ((this.PropertyChanging != null))
          {
              this.PropertyChanging(this, emptyChangingEventArgs);
          }
      }
      
      /// <summary>
      /// Allocates new args per call carrying the changed property's name. The reference setters
      /// pass GrpMaterialInfo or UnitInfo, not the key names they also update.
      /// </summary>
      protected virtual void SendPropertyChanged(String propertyName)
      {
          if ((this.PropertyChanged != null))
          {
              this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
          }
      }

      /// <summary>
      /// Meaningful only while this object is being written. NonSerialized excludes it from binary
      /// formatters, and without DataMember the DataContract serializer skips it too, so every copy
      /// starts with it false.
      /// </summary>
      [NonSerialized]
      private bool serializing = false;
	}
}
#pragma warning restore 1591
