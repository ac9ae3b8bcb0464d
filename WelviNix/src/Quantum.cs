/*
 * Maps one row of dbo.Quantum for LINQ to SQL and for DataContract serialization: a material, a
 * unit, quantities, prices and sync fields. Every setter runs the same sequence: skip an unchanged
 * value, call the partial Changing hook, raise PropertyChanging, store the field, raise
 * PropertyChanged with the property name, then call the Changed hook. The Unit and Material
 * references own their key fields. Assigning an entity copies its key into UnitConvert or
 * MaterialId, and once a reference is loaded or assigned the raw key setters throw. Initialize
 * must run both on construction and before deserialization so that the references start out empty.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace WelviNix
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Quantum")]
	[DataContract]
	public partial class Quantum : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared args object with an empty property name serves every PropertyChanging
		/// notification. Listeners learn that this object is about to change, but not which
		/// property, and no allocation happens per set.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private long _QuantumId;
		
		private string _ServiceCode;
		
		private long _MaterialId;
		
		private double _Converts;
		
		private double _Quantity;

		/// <summary>
		/// Key matched against Unit.UnitId by the Unit_Quantum association, whatever its name
		/// suggests; the Unit setter writes this field directly.
		/// </summary>
		private long _UnitConvert;
		
		/// <summary>
		/// Starts at zero. Like _MaterialCode and _MaterialName, it has no column or data member
		/// attribute, so LINQ to SQL neither loads nor saves it and the DataContract serializer
		/// skips it.
		/// </summary>
		private decimal _Price = 0;
		
		private decimal _TotalPrice;
		
		private string _Note;
		
		private System.Data.Linq.Binary _TimeStamp;
		
		private string _ClientCode;
		
		private string _SyncCode;
		
		private System.Data.Linq.Binary _TimeStampCode;
		
		/// <summary>
		/// Lazy references whose HasLoadedOrAssignedValue turns true once the entity is fetched or
		/// set; from then on the matching key property refuses direct changes.
		/// </summary>
		private EntityRef<Unit> _Unit;

        private EntityRef<Material> _Material;

        /// <summary>
        /// These two have no access modifier, so they are private, and they are unmapped and
        /// unserialized like _Price; they hold only what callers set in memory.
        /// </summary>
        string _MaterialCode;

        string _MaterialName;
		
    #region Extensibility Method Definitions
    /// <summary>
    /// Each Changing hook sees the incoming value before it is stored, and each Changed hook runs
    /// after the events; they do nothing unless another part of this partial class gives them a
    /// body.
    /// </summary>
    partial void OnCreated();
    partial void OnQuantumIdChanging(long value);
    partial void OnQuantumIdChanged();
    partial void OnServiceCodeChanging(string value);
    partial void OnServiceCodeChanged();
    partial void OnMaterialIdChanging(long value);
    partial void OnMaterialIdChanged();
    partial void OnConvertsChanging(double value);
    partial void OnConvertsChanged();
    partial void OnQuantityChanging(double value);
    partial void OnQuantityChanged();
    partial void OnUnitConvertChanging(long value);
    partial void OnUnitConvertChanged();
    partial void OnTotalPriceChanging(decimal value);
    partial void OnTotalPriceChanged();
    partial void OnNoteChanging(string value);
    partial void OnNoteChanged();
    partial void OnTimeStampChanging(System.Data.Linq.Binary value);
    partial void OnTimeStampChanged();
    partial void OnClientCodeChanging(string value);
    partial void OnClientCodeChanged();
    partial void OnSyncCodeChanging(string value);
    partial void OnSyncCodeChanged();
    partial void OnTimeStampCodeChanging(System.Data.Linq.Binary value);
    partial void OnTimeStampCodeChanged();
    partial void OnPriceChanging(decimal value);
    partial void OnPriceChanged();
    partial void OnMaterialCodeChanging(string value);
    partial void OnMaterialCodeChanged();
    partial void OnMaterialNameChanging(string value);
    partial void OnMaterialNameChanged();
    #endregion
		
    #pragma warning disable 0682
		/// <summary>
		/// Raised before any setter stores a value, so a DataContext tracking this entity can
		/// record original values before the change.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
    #pragma warning restore 0682
		
		/// <summary>
		/// Construction and deserialization both go through Initialize, so the references are reset
		/// and OnCreated runs on either path.
		/// </summary>
		public Quantum()
		{
			this.Initialize();
		}
		
		/// <summary>
		/// Identity primary key. The database assigns it, and AutoSync.OnInsert copies the
		/// generated value back after an insert, so a new Quantum reads 0 until it is submitted.
		/// UpdateCheck.Never on every column leaves concurrency checks to the TimeStamp version
		/// column.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_QuantumId", AutoSync=AutoSync.OnInsert, DbType="BigInt NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order=1)]
		public long QuantumId
		{
			get
			{
				return this._QuantumId;
			}
			set
			{
				// Assigning the current value again does nothing: no hooks, no events, and the
				// change tracker sees no modification.
				if ((this._QuantumId != value))
				{
					this.OnQuantumIdChanging(value);
					this.SendPropertyChanging();
					this._QuantumId = value;
					this.SendPropertyChanged("QuantumId");
					this.OnQuantumIdChanged();
				}
			}
		}
		
        /// <summary>
        /// The column is NOT NULL with at most 50 characters, but the setter itself checks neither
        /// null nor length.
        /// </summary>
        [DataMember(Order=2)]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ServiceCode", DbType="NVarChar(50) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public string ServiceCode
		{
			get
			{
				return this._ServiceCode;
			}
			set
			{
				if ((this._ServiceCode != value))
				{
					this.OnServiceCodeChanging(value);
					this.SendPropertyChanging();
					this._ServiceCode = value;
					this.SendPropertyChanged("ServiceCode");
					this.OnServiceCodeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MaterialId", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order=3)]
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
					// Once Material has been loaded or assigned, the key can change only through
					// the Material property, because a bare id change would disagree with the
					// referenced entity. Example: after q.Material = m, setting q.MaterialId = 5
					// throws ForeignKeyReferenceAlreadyHasValueException, while q.Material = other
					// updates the id.
					if (this._Material.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnMaterialIdChanging(value);
					this.SendPropertyChanging();
					this._MaterialId = value;
					this.SendPropertyChanged("MaterialId");
					this.OnMaterialIdChanged();
				}
			}
		}
		
		/// <summary>
		/// Converts and Quantity map to SQL float, so fractions are allowed; neither setter checks
		/// range, so zero or negative values pass through.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Converts", DbType="Float NOT NULL", UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order=4)]
		public double Converts
		{
			get
			{
				return this._Converts;
			}
			set
			{
				if ((this._Converts != value))
				{
					this.OnConvertsChanging(value);
					this.SendPropertyChanging();
					this._Converts = value;
					this.SendPropertyChanged("Converts");
					this.OnConvertsChanged();
				}
			}
		}

        [DataMember(Order=5)]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Quantity", DbType="Float NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public double Quantity
		{
			get
			{
				return this._Quantity;
			}
			set
			{
				if ((this._Quantity != value))
				{
					this.OnQuantityChanging(value);
					this.SendPropertyChanging();
					this._Quantity = value;
					this.SendPropertyChanged("Quantity");
					this.OnQuantityChanged();
				}
			}
		}
		
		/// <summary>
		/// Same lock as MaterialId: once Unit is loaded or assigned, change this key only by
		/// assigning Unit.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UnitConvert", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order=6)]
		public long UnitConvert
		{
			get
			{
				return this._UnitConvert;
			}
			set
			{
				if ((this._UnitConvert != value))
				{
					if (this._Unit.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnUnitConvertChanging(value);
					this.SendPropertyChanging();
					this._UnitConvert = value;
					this.SendPropertyChanged("UnitConvert");
					this.OnUnitConvertChanged();
				}
			}
		}
		
        /// <summary>
        /// Mapped to a money column. The setter stores whatever decimal it gets; nothing here
        /// derives it from Price or Quantity.
        /// </summary>
        [DataMember(Order=7)]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TotalPrice", DbType="Money NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public decimal TotalPrice
		{
			get
			{
				return this._TotalPrice;
			}
			set
			{
				if ((this._TotalPrice != value))
				{
					this.OnTotalPriceChanging(value);
					this.SendPropertyChanging();
					this._TotalPrice = value;
					this.SendPropertyChanged("TotalPrice");
					this.OnTotalPriceChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Note", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order=8)]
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
        /// Rowversion column marked IsVersion. The database produces it, and AutoSync.Always
        /// refreshes it after every insert and update. LINQ to SQL compares it on update and delete
        /// to detect concurrent edits, which is why every other column opts out with
        /// UpdateCheck.Never.
        /// </summary>
        [DataMember(Order=9)]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TimeStamp", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]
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
					this.OnTimeStampChanging(value);
					this.SendPropertyChanging();
					this._TimeStamp = value;
					this.SendPropertyChanged("TimeStamp");
					this.OnTimeStampChanged();
				}
			}
		}
		
        [DataMember(Order=10)]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ClientCode", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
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
					this.OnClientCodeChanging(value);
					this.SendPropertyChanging();
					this._ClientCode = value;
					this.SendPropertyChanged("ClientCode");
					this.OnClientCodeChanged();
				}
			}
		}
		
        [DataMember(Order=11)]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SyncCode", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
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
					this.OnSyncCodeChanging(value);
					this.SendPropertyChanging();
					this._SyncCode = value;
					this.SendPropertyChanged("SyncCode");
					this.OnSyncCodeChanged();
				}
			}
		}
		
        /// <summary>
        /// Nullable 8-byte binary. Unlike TimeStamp it is an ordinary column: not
        /// database-generated and not used for version checks.
        /// </summary>
        [DataMember(Order=12)]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TimeStampCode", DbType="VarBinary(8)", UpdateCheck=UpdateCheck.Never)]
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
					this.OnTimeStampCodeChanging(value);
					this.SendPropertyChanging();
					this._TimeStampCode = value;
					this.SendPropertyChanged("TimeStampCode");
					this.OnTimeStampCodeChanged();
				}
			}
		}
		
		/// <summary>
		/// Not a DataMember, so a serialized Quantum carries only the UnitConvert key, not the Unit
		/// itself.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Unit_Quantum", Storage="_Unit", ThisKey="UnitConvert", OtherKey="UnitId", IsForeignKey=true)]
		public Unit Unit
		{
			get
			{
				return this._Unit.Entity;
			}
			set
			{
				Unit previousValue = this._Unit.Entity;
				// The block also runs when the reference was never loaded or assigned, even if the
				// value matches, so the first assignment always marks it assigned. Example: on a
				// new Quantum, Unit = null passes this check and sets UnitConvert to 0.
				if (((previousValue != value) 
							|| (this._Unit.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before the old unit's collection is touched. If
						// that collection's remove callback sets Unit back to null, as the detach
						// callbacks in RuleUser and Shelf do for their children, the nested call
						// sees null against null on a loaded reference and does nothing.
						this._Unit.Entity = null;
						previousValue.Quantums.Remove(this);
					}
					this._Unit.Entity = value;
					if ((value != null))
					{
						// Adding to the new unit's Quantums keeps both sides of the relation in
						// step. The key goes straight into the field because the UnitConvert
						// setter would now throw, so no UnitConvert hooks or events fire, only the
						// Unit event.
						value.Quantums.Add(this);
						this._UnitConvert = value.UnitId;
					}
					else
					{
						// Clearing the unit resets the key to 0, and 0 is what gets saved unless
						// another unit is assigned first.
						this._UnitConvert = default(long);
					}
					this.SendPropertyChanged("Unit");
				}
			}
		}
		
		/// <summary>
		/// Follows the Unit protocol: clear and detach from the old material, add to the new one's
		/// Quantums, copy MaterialId into the field, or reset it to 0 on null. Not serialized.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Material_Quantum", Storage="_Material", ThisKey="MaterialId", OtherKey="MaterialId", IsForeignKey=true)]
		public Material Material
		{
			get
			{
				return this._Material.Entity;
			}
			set
			{
				Material previousValue = this._Material.Entity;
				if (((previousValue != value) 
							|| (this._Material.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Material.Entity = null;
						previousValue.Quantums.Remove(this);
					}
					this._Material.Entity = value;
					if ((value != null))
					{
						value.Quantums.Add(this);
						this._MaterialId = value.MaterialId;
					}
					else
					{
						this._MaterialId = default(long);
					}
					this.SendPropertyChanged("Material");
				}
			}
		}
		
		/// <summary>
		/// Virtual so a subclass can intercept the notification; with no subscribers it does
		/// nothing.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Unlike the changing notification, each call allocates args that carry the property name.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		

		/// <summary>
		/// Resets both references to empty EntityRefs, then calls OnCreated; the constructor and
		/// OnDeserializing both call it.
		/// </summary>
		private void Initialize()
		{
			this._Unit = default(EntityRef<Unit>);
			this._Material = default(EntityRef<Material>);
			OnCreated();
		}
		
        /// <summary>
        /// DataContractSerializer does not run constructors. This callback runs before members are
        /// read, so it is where a deserialized Quantum gets its references reset and OnCreated
        /// called.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Runtime.Serialization.OnDeserializingAttribute()]
		public void OnDeserializing(StreamingContext context)
		{
			this.Initialize();
		}

        /// <summary>
        /// Unmapped in-memory value, but its setter still raises PropertyChanging and
        /// PropertyChanged like a mapped property, so listeners see the change even though no
        /// column receives it.
        /// </summary>
        public decimal Price
        {
            get
            {
                return this._Price;
            }
            set
            {
                if ((this._Price != value))
                {
                    this.OnPriceChanging(value);
                    this.SendPropertyChanging();
                    this._Price = value;
                    this.SendPropertyChanged("Price");
                    this.OnPriceChanged();
                }
            }
        }

        /// <summary>
        /// Nothing here fills this from the Material reference; it holds only what callers assign.
        /// </summary>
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
        /// Like MaterialCode, an in-memory value that is neither persisted nor serialized.
        /// </summary>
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
                    this.OnMaterialNameChanging(value);
                    this.SendPropertyChanging();
                    this._MaterialName = value;
                    this.SendPropertyChanged("MaterialName");
                    this.OnMaterialNameChanged();
                }
            }
        }
	}
}
