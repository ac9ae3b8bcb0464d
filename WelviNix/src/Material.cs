/*
 * Maps one row of the dbo.Material table as a LINQ to SQL entity and also as a data contract that
 * can be serialized. Every mapped setter raises PropertyChanging before it writes and
 * PropertyChanged after, so an attached DataContext can track edits. Child collections are
 * EntitySets whose attach and detach callbacks set or clear each child's Material back-reference.
 * The GrpMaterial and Unit references keep their foreign-key ids in step and move this entity
 * between the parents' Materials collections. A serializing flag, set in OnSerializing and cleared
 * in OnSerialized, makes unloaded collections serialize as absent, and OnDeserializing rebuilds
 * the EntitySets because deserialization bypasses the constructor.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters;
using System.Runtime.Serialization.Json;

namespace WelviNix
{
	/// <summary>
	/// Every column below uses UpdateCheck.Never, so on update LINQ to SQL relies on the TimeStamp
	/// version column alone to detect conflicting edits, not on comparing old values of each
	/// column.
	/// </summary>
	[Table(Name="dbo.Material")]
	[DataContract]
	public class Material : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// The Column attributes name these fields as Storage, so LINQ to SQL fills them directly
		/// when it loads a row and skips the setters and their notifications.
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
		/// Holds the database rowversion, which LINQ to SQL writes back after each insert and
		/// update.
		/// </summary>
		private Binary _TimeStamp;
		private decimal _PriceBeforeVAT;
		private int _TiLeLai;
		private string _ClientCode;
		private string _SyncCode;
		private Binary _TimeStampCode;
		private decimal _WholePriceBeforeVAT;
		private decimal _SellPriceBeforeVAT;
		private Binary _MaterialImage;
		/// <summary>
		/// The EntitySet fields are created in Initialize rather than inline, so the
		/// deserialization path can build them again on an instance whose constructor never ran.
		/// </summary>
		private EntitySet<MaterialCodeEquivalent> _MaterialCodeEquivalents;
		private EntitySet<MaterialShelf> _MaterialShelfs;
		private EntitySet<MaterialSupplier> _MaterialSuppliers;
		private EntitySet<Quantum> _Quantums;
		private EntitySet<Discount4VipCard> _Discount4VipCards;
		private EntitySet<PromotionDetail> _PromotionDetails;
		private EntitySet<ItemDisplayByDate> _ItemDisplayByDates;
		/// <summary>
		/// A default EntityRef reports HasLoadedOrAssignedValue as false until a parent is loaded
		/// or assigned, and the foreign-key id setters check that flag.
		/// </summary>
		private EntityRef<GrpMaterial> _GrpMaterial;
		private EntityRef<Unit> _Unit;
		/// <summary>
		/// Set only between OnSerializing and OnSerialized. While it is true, the collection
		/// getters return null for sets that were never loaded.
		/// </summary>
		private bool serializing;

    /// <summary>
    /// Has no Column or DataMember attribute, so it is never saved to the table and never
    /// serialized. It starts at 0 on every new or loaded instance.
    /// </summary>
    private long _SupplierId = 0;

		/// <summary>
		/// Wires the EntitySets and resets the EntityRefs before any property can be used.
		/// </summary>
		public Material()
		{
			this.Initialize();
		}

		/// <summary>
		/// IsDbGenerated with AutoSync.OnInsert means the identity value the database assigns is
		/// read back into _MaterialId after an insert. Before that, a new entity keeps 0. Assigning
		/// an equal value raises no events, and the same holds for every scalar setter below.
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
				if ((this._MaterialId != value))
				{
					// PropertyChanging must come before the write so a change tracker can capture
					// the original state. PropertyChanged then names the property that changed.
					this.SendPropertyChanging();
					this._MaterialId = value;
					this.SendPropertyChanged("MaterialId");
				}
			}
		}

    /// <summary>
    /// Foreign key to the GrpMaterial parent, kept in step with the GrpMaterial property.
    /// </summary>
    [DataMember(Order = 2)]
    [Column(Storage = "_GrpMaterialId", DbType = "BigInt NOT NULL", UpdateCheck = UpdateCheck.Never)]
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
					// Once a GrpMaterial entity is loaded or assigned, changing the raw id would
					// leave it pointing at a different parent than the reference, so the setter
					// throws. Callers must assign the GrpMaterial property instead.
					if (this._GrpMaterial.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._GrpMaterialId = value;
					this.SendPropertyChanged("GrpMaterialId");
				}
			}
		}

    /// <summary>
    /// Database column is NOT NULL, so a null left here fails when the row is written. The same
    /// holds for MaterialName, Recipe, Account and Note.
    /// </summary>
    [DataMember(Order = 3)]
    [Column(Storage = "_MaterialCode", DbType = "NVarChar(100) NOT NULL", CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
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
    [DataMember(Order = 4)]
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
		/// Foreign key to the Unit parent. It follows the same rule as GrpMaterialId and throws
		/// once the Unit reference holds a value.
		/// </summary>
		[Column(Storage="_UnitId", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order = 5)]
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
					// Prevents the raw id from diverging from an already loaded or assigned Unit.
					// Set the Unit property to move the material to another unit.
					if (this._Unit.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._UnitId = value;
					this.SendPropertyChanged("UnitId");
				}
			}
		}

    [DataMember(Order = 6)]
    [Column(Storage = "_Recipe", DbType = "NVarChar(255) NOT NULL", CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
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
    /// Stored as a SQL money column and exposed as decimal. The other price properties here use the
    /// same mapping.
    /// </summary>
    [DataMember(Order = 7)]
    [Column(Storage = "_PriceAfterVAT", DbType = "Money NOT NULL", UpdateCheck = UpdateCheck.Never)]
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
		
		[Column(Storage="_WholePrice", DbType="Money NOT NULL", UpdateCheck=UpdateCheck.Never)]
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
					this.SendPropertyChanging();
					this._WholePrice = value;
					this.SendPropertyChanged("WholePrice");
				}
			}
		}
		
		[Column(Storage="_SellPrice", DbType="Money NOT NULL", UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order = 9)]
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
    /// The inventory bounds are SQL float columns exposed as double. Nothing in this class checks
    /// that InventoryMin is at most InventoryMax.
    /// </summary>
    [DataMember(Order = 10)]
    [Column(Storage = "_InventoryMax", DbType = "Float NOT NULL", UpdateCheck = UpdateCheck.Never)]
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

		[Column(Storage="_InventoryMin", DbType="Float NOT NULL", UpdateCheck=UpdateCheck.Never)]
    [DataMember(Order = 11)]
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

    [DataMember(Order = 12)]
    [Column(Storage = "_Account", DbType = "NVarChar(50) NOT NULL", CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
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
		
		[Column(Storage="_VIn", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order = 13)]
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
		
		[Column(Storage="_VOut", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
    [DataMember(Order = 14)]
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
		
		[Column(Storage="_Note", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
    [DataMember(Order = 15)]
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
		
		[Column(Storage="_Locked", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order = 16)]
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

    [Column(Storage = "_Disable", DbType = "Bit NOT NULL", UpdateCheck = UpdateCheck.Never)]
    [DataMember(Order = 17)]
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
		
		[Column(Storage="_MaterialType", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order = 18)]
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
		[DataMember(Order = 19)]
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
		/// The rowversion is database-generated and serves as the version column. AutoSync.Always
		/// re-reads it after every insert and update, so the value held here matches the row as
		/// last saved.
		/// </summary>
		[Column(Storage="_TimeStamp", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]
    [DataMember(Order = 20)]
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
		
		[Column(Storage="_PriceBeforeVAT", DbType="Money NOT NULL", UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order = 21)]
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
		
		[Column(Storage="_TiLeLai", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order = 22)]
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
		/// ClientCode, SyncCode, TimeStampCode and MaterialImage are the only columns without NOT
		/// NULL, so they alone may stay null when saving.
		/// </summary>
		[Column(Storage="_ClientCode", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
    [DataMember(Order = 23)]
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

    [DataMember(Order = 24)]
    [Column(Storage = "_SyncCode", DbType = "NVarChar(255)", UpdateCheck = UpdateCheck.Never)]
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
		/// Unlike TimeStamp, this is a plain VarBinary(8) column with no database generation or
		/// version role, so only code sets its value.
		/// </summary>
		[Column(Storage="_TimeStampCode", DbType="VarBinary(8)", UpdateCheck=UpdateCheck.Never)]
    [DataMember(Order = 25)]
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

		[DataMember(Order = 26)]
		[Column(Storage="_WholePriceBeforeVAT", DbType="Money NOT NULL", UpdateCheck=UpdateCheck.Never)]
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

    [Column(Storage = "_SellPriceBeforeVAT", DbType = "Money NOT NULL", UpdateCheck = UpdateCheck.Never)]
    [DataMember(Order = 27)]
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
    /// Mapped to a SQL image column and handled as a LINQ to SQL Binary, which wraps the byte
    /// content.
    /// </summary>
    [Column(Storage = "_MaterialImage", DbType = "Image", UpdateCheck = UpdateCheck.Never)]
    [DataMember(Order = 28)]
    public Binary MaterialImage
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
    /// While serializing, the getter returns null for a set that was never loaded or assigned. With
    /// EmitDefaultValue=false the member is then left out instead of going out empty, and no
    /// deferred load is triggered. The setter uses Assign, which replaces the set's contents and
    /// runs the attach and detach callbacks for the children involved.
    /// </summary>
    [Association(Name="Material_MaterialCodeEquivalent", Storage="_MaterialCodeEquivalents", ThisKey="MaterialId", OtherKey="MaterialId")]
    [DataMember(Order = 29, EmitDefaultValue = false)]
    public EntitySet<MaterialCodeEquivalent> MaterialCodeEquivalents
		{
			get
			{
			if ((this.serializing && !this._MaterialCodeEquivalents.HasLoadedOrAssignedValues))
			{
				return null;
			}
				return this._MaterialCodeEquivalents;
			}
			set
			{
				this._MaterialCodeEquivalents.Assign(value);
			}
		}

    /// <summary>
    /// Joins MaterialShelf rows on their MaterialId column. It follows the same
    /// null-while-serializing and Assign rules as MaterialCodeEquivalents.
    /// </summary>
    [Association(Name="Material_MaterialShelf", Storage="_MaterialShelfs", ThisKey="MaterialId", OtherKey="MaterialId")]
    [DataMember(Order = 30, EmitDefaultValue = false)]
    public EntitySet<MaterialShelf> MaterialShelfs
		{
			get
			{
			if ((this.serializing && !this._MaterialShelfs.HasLoadedOrAssignedValues))
			{
				return null;
			}
				return this._MaterialShelfs;
			}
			set
			{
				this._MaterialShelfs.Assign(value);
			}
		}

    /// <summary>
    /// Joins MaterialSupplier rows on MaterialId. An unloaded set is omitted during serialization.
    /// </summary>
    [DataMember(Order = 31, EmitDefaultValue = false)]
    [Association(Name = "Material_MaterialSupplier", Storage = "_MaterialSuppliers", ThisKey = "MaterialId", OtherKey = "MaterialId")]
    public EntitySet<MaterialSupplier> MaterialSuppliers
		{
			get
			{
			if ((this.serializing && !this._MaterialSuppliers.HasLoadedOrAssignedValues))
			{
				return null;
			}
				return this._MaterialSuppliers;
			}
			set
			{
				this._MaterialSuppliers.Assign(value);
			}
		}

    /// <summary>
    /// Joins Quantum rows on MaterialId, with the same serialization and Assign behaviour as the
    /// other collections.
    /// </summary>
    [DataMember(Order = 32, EmitDefaultValue = false)]
    [Association(Name = "Material_Quantum", Storage = "_Quantums", ThisKey = "MaterialId", OtherKey = "MaterialId")]
    public EntitySet<Quantum> Quantums
		{
			get
			{
			if ((this.serializing && !this._Quantums.HasLoadedOrAssignedValues))
			{
				return null;
			}
				return this._Quantums;
			}
			set
			{
				this._Quantums.Assign(value);
			}
		}

    /// <summary>
    /// Joins Discount4VipCard rows on MaterialId. An unloaded set is omitted during serialization.
    /// </summary>
    [Association(Name="Material_Discount4VipCard", Storage="_Discount4VipCards", ThisKey="MaterialId", OtherKey="MaterialId")]
    [DataMember(Order = 33, EmitDefaultValue = false)]
    public EntitySet<Discount4VipCard> Discount4VipCards
		{
			get
			{
			if ((this.serializing && !this._Discount4VipCards.HasLoadedOrAssignedValues))
			{
				return null;
			}
				return this._Discount4VipCards;
			}
			set
			{
				this._Discount4VipCards.Assign(value);
			}
		}

    /// <summary>
    /// The child key here is ItemId, not MaterialId, so PromotionDetail rows match when their
    /// ItemId equals this MaterialId.
    /// </summary>
    [Association(Name="Material_PromotionDetail", Storage="_PromotionDetails", ThisKey="MaterialId", OtherKey="ItemId")]
    [DataMember(Order = 34, EmitDefaultValue = false)]
    public EntitySet<PromotionDetail> PromotionDetails
		{
			get
			{
			if ((this.serializing && !this._PromotionDetails.HasLoadedOrAssignedValues))
			{
				return null;
			}
				return this._PromotionDetails;
			}
			set
			{
				this._PromotionDetails.Assign(value);
			}
		}

    /// <summary>
    /// Like PromotionDetails, this joins on the child's ItemId column rather than a MaterialId
    /// column.
    /// </summary>
    [Association(Name = "Material_ItemDisplayByDate", Storage = "_ItemDisplayByDates", ThisKey = "MaterialId", OtherKey = "ItemId")]
    [DataMember(Order = 35, EmitDefaultValue = false)]
    public EntitySet<ItemDisplayByDate> ItemDisplayByDates
		{
			get
			{
			if ((this.serializing && !this._ItemDisplayByDates.HasLoadedOrAssignedValues))
			{
				return null;
			}
				return this._ItemDisplayByDates;
			}
			set
			{
				this._ItemDisplayByDates.Assign(value);
			}
		}
		
		/// <summary>
		/// This reference has no DataMember, so the parent entity is not serialized, though the
		/// GrpMaterialId value is. The setter also runs when nothing was loaded yet, even if value
		/// equals the current null. A fresh entity assigned null therefore still raises events and
		/// sets GrpMaterialId to 0.
		/// </summary>
		[Association(Name="GrpMaterial_Material", Storage="_GrpMaterial", ThisKey="GrpMaterialId", OtherKey="GrpMaterialId", IsForeignKey=true)]
		public GrpMaterial GrpMaterial
		{
			get
			{
				return this._GrpMaterial.Entity;
			}
			set
			{
				GrpMaterial previousValue = this._GrpMaterial.Entity;
				if (((previousValue != value) 
							|| (this._GrpMaterial.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The old link is cleared and this entity removed from the old parent's
						// Materials before the new parent is set. The material is thus not listed
						// under two groups at once.
						this._GrpMaterial.Entity = null;
						previousValue.Materials.Remove(this);
					}
					this._GrpMaterial.Entity = value;
					if ((value != null))
					{
						value.Materials.Add(this);
						// Writes the backing field, not the GrpMaterialId property, because the
						// property would throw now that the reference holds a value. For example,
						// a parent with GrpMaterialId 7 leaves _GrpMaterialId at 7.
						this._GrpMaterialId = value.GrpMaterialId;
					}
					else
					{
						// Removing the parent resets the foreign key to 0.
						this._GrpMaterialId = default(long);
					}
					this.SendPropertyChanged("GrpMaterial");
				}
			}
		}

    /// <summary>
    /// Mirrors GrpMaterial. It is not serialized, and it keeps _UnitId and the Unit's Materials
    /// collection in step with the assigned Unit.
    /// </summary>
    [Association(Name = "Unit_Material", Storage = "_Unit", ThisKey = "UnitId", OtherKey = "UnitId", IsForeignKey = true)]
    public Unit Unit
		{
			get
			{
				return this._Unit.Entity;
			}
			set
			{
				Unit previousValue = this._Unit.Entity;
				if (((previousValue != value) 
							|| (this._Unit.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Detaches from the previous Unit before attaching to the new one, so the
						// material moves rather than being listed under both units.
						this._Unit.Entity = null;
						previousValue.Materials.Remove(this);
					}
					this._Unit.Entity = value;
					if ((value != null))
					{
						value.Materials.Add(this);
						// Copies the key into the field directly, because the UnitId setter throws
						// once _Unit holds a value.
						this._UnitId = value.UnitId;
					}
					else
					{
						this._UnitId = default(long);
					}
					this.SendPropertyChanged("Unit");
				}
			}
		}

    /// <summary>
    /// Raised before each change with an empty property name, so handlers cannot tell from this
    /// event which property is about to change.
    /// </summary>
    public event PropertyChangingEventHandler PropertyChanging;

    public event PropertyChangedEventHandler PropertyChanged;
		/// <summary>
		/// Reuses the single static empty-name args instance instead of allocating one per call. It
		/// is virtual, so subclasses can change how notifications are sent.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Allocates new args on each call so handlers receive the name of the property that
		/// changed.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// The EntitySet calls this when a child is added. It signals a pending change on this
		/// material, then sets the child's Material back-reference to this.
		/// </summary>
		private void attach_MaterialCodeEquivalents(MaterialCodeEquivalent entity)
		{
			this.SendPropertyChanging();
			entity.Material = this;
		}
		
		/// <summary>
		/// The EntitySet calls this when a child is removed. It clears the child's back-reference
		/// so the child no longer points at this material.
		/// </summary>
		private void detach_MaterialCodeEquivalents(MaterialCodeEquivalent entity)
		{
			this.SendPropertyChanging();
			entity.Material = null;
		}
		
		/// <summary>
		/// Attach callback for MaterialShelfs that points the shelf row back at this material.
		/// </summary>
		private void attach_MaterialShelfs(MaterialShelf entity)
		{
			this.SendPropertyChanging();
			entity.Material = this;
		}
		
		private void detach_MaterialShelfs(MaterialShelf entity)
		{
			this.SendPropertyChanging();
			entity.Material = null;
		}
		
		/// <summary>
		/// Attach callback for MaterialSuppliers that makes the supplier row reference this
		/// material.
		/// </summary>
		private void attach_MaterialSuppliers(MaterialSupplier entity)
		{
			this.SendPropertyChanging();
			entity.Material = this;
		}
		
		private void detach_MaterialSuppliers(MaterialSupplier entity)
		{
			this.SendPropertyChanging();
			entity.Material = null;
		}
		
		/// <summary>
		/// Attach callback for Quantums that sets the quantum's Material to this.
		/// </summary>
		private void attach_Quantums(Quantum entity)
		{
			this.SendPropertyChanging();
			entity.Material = this;
		}
		
		private void detach_Quantums(Quantum entity)
		{
			this.SendPropertyChanging();
			entity.Material = null;
		}
		
		/// <summary>
		/// Attach callback for Discount4VipCards that sets the discount row's Material to this.
		/// </summary>
		private void attach_Discount4VipCards(Discount4VipCard entity)
		{
			this.SendPropertyChanging();
			entity.Material = this;
		}
		
		private void detach_Discount4VipCards(Discount4VipCard entity)
		{
			this.SendPropertyChanging();
			entity.Material = null;
		}
		
		/// <summary>
		/// Attach callback for PromotionDetails. Setting Material is how the child's ItemId side of
		/// the association is linked.
		/// </summary>
		private void attach_PromotionDetails(PromotionDetail entity)
		{
			this.SendPropertyChanging();
			entity.Material = this;
		}
		
		private void detach_PromotionDetails(PromotionDetail entity)
		{
			this.SendPropertyChanging();
			entity.Material = null;
		}
		
		/// <summary>
		/// Attach callback for ItemDisplayByDates. Like PromotionDetails, it links through the
		/// child's Material property.
		/// </summary>
		private void attach_ItemDisplayByDates(ItemDisplayByDate entity)
		{
			this.SendPropertyChanging();
			entity.Material = this;
		}
		
		private void detach_ItemDisplayByDates(ItemDisplayByDate entity)
		{
			this.SendPropertyChanging();
			entity.Material = null;
		}

    /// <summary>
    /// Shared by every instance, because the empty name carries no per-property data.
    /// </summary>
    private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs("");

    /// <summary>
    /// Called by both the constructor and OnDeserializing. Each EntitySet is bound to this
    /// instance's attach and detach methods, so children added later get their back-reference. Both
    /// EntityRefs are reset to default, meaning no parent is loaded or assigned.
    /// </summary>
    private void Initialize()
    {
      _MaterialCodeEquivalents = new EntitySet<MaterialCodeEquivalent>(new Action<MaterialCodeEquivalent>(this.attach_MaterialCodeEquivalents), new Action<MaterialCodeEquivalent>(this.detach_MaterialCodeEquivalents));
      _MaterialShelfs = new EntitySet<MaterialShelf>(new Action<MaterialShelf>(this.attach_MaterialShelfs), new Action<MaterialShelf>(this.detach_MaterialShelfs));
      _MaterialSuppliers = new EntitySet<MaterialSupplier>(new Action<MaterialSupplier>(this.attach_MaterialSuppliers), new Action<MaterialSupplier>(this.detach_MaterialSuppliers));
      _Quantums = new EntitySet<Quantum>(new Action<Quantum>(this.attach_Quantums), new Action<Quantum>(this.detach_Quantums));
      _Discount4VipCards = new EntitySet<Discount4VipCard>(new Action<Discount4VipCard>(this.attach_Discount4VipCards), new Action<Discount4VipCard>(this.detach_Discount4VipCards));
      _PromotionDetails = new EntitySet<PromotionDetail>(new Action<PromotionDetail>(this.attach_PromotionDetails), new Action<PromotionDetail>(this.detach_PromotionDetails));
      _ItemDisplayByDates = new EntitySet<ItemDisplayByDate>(new Action<ItemDisplayByDate>(this.attach_ItemDisplayByDates), new Action<ItemDisplayByDate>(this.detach_ItemDisplayByDates));
      _GrpMaterial = default(EntityRef<GrpMaterial>);
      _Unit = default(EntityRef<Unit>);
    }
    #region Serialization handling

    /// <summary>
    /// DataContractSerializer does not run constructors, so without this call the EntitySet fields
    /// would be unset when the collection setters call Assign during deserialization.
    /// </summary>
    [OnDeserializing]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public void OnDeserializing(StreamingContext context)
    {
      Initialize();
    }

    /// <summary>
    /// From here until OnSerialized, the collection getters report unloaded sets as null.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [OnSerializing]
    public void OnSerializing(StreamingContext context)
    {
      serializing = true;
    }
    /// <summary>
    /// Clears the flag after serialization, so normal reads get the EntitySets again, which may
    /// trigger deferred loading.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [OnSerialized]
    public void OnSerialized(StreamingContext context)
    {
      serializing = false;
    }
    #endregion

    /// <summary>
    /// Raises the same change notifications as mapped properties. Its value is only kept in memory
    /// and returns to 0 on any reload or deserialization.
    /// </summary>
    public long SupplierId
    {
      get
      {
        return _SupplierId;
      }
      set
      {
        if ((this._SupplierId != value))
        {
          this.SendPropertyChanging();
          this._SupplierId = value;
          this.SendPropertyChanged("SupplierId");
        }
      }
    }
	}
}
