/*
 * Defines LINQ to SQL entity classes for four tables: material-supplier links, unequal materials,
 * material stock and planned payment dates for stock output. Each class is a data contract and
 * raises change events, so a DataContext can track edits and DataContractSerializer can move rows
 * across the wire. Every scalar setter follows the same steps: compare, raise PropertyChanging,
 * assign the field, then raise PropertyChanged with the property name. Classes that hold foreign
 * keys pair each key with an EntityRef association whose setter keeps the key, the reference and
 * the parent's child collection in step. Initialize sets the EntityRef fields to their defaults
 * and runs from both the constructor and the OnDeserializing hook.
 */
namespace WelviNix {
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Runtime.Serialization;
	using System.ComponentModel;
	using System;


	/// <summary>
	/// Row linking one material to one supplier. It keeps its own copy of the material code and
	/// name next to the two foreign keys, and the setters do not copy those two values from
	/// MaterialInfo.
	/// </summary>
	[global::System.Runtime.Serialization.DataContractAttribute()]
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.MaterialSupplier")]
	public class MaterialSupplierInfo : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared args object with an empty property name, reused by every instance and every
		/// setter. Listeners learn only that some property is about to change, and no allocation is
		/// made per change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private long _MaterialSupId = 0;
		
		private long _MaterialId = 0;
		
		/// <summary>
		/// Starts as null although the column is NOT NULL with CanBeNull=false, so a value must be
		/// set before the row is inserted. MaterialName follows the same rule.
		/// </summary>
		private string _MaterialCode = null;
		
		private string _MaterialName = null;
		
		private long _SupplierId = 0;
		
		/// <summary>
		/// Holds the related supplier once it is loaded or assigned. Its HasLoadedOrAssignedValue
		/// flag decides whether SupplierId may still be written directly.
		/// </summary>
		private EntityRef<SupplierInfo> _SupplierInfo;

		private EntityRef<MaterialInfo> _MaterialInfo;
		
		public MaterialSupplierInfo()
		{
			this.Initialize();
		}

		/// <summary>
		/// The database generates the identity, and AutoSync.OnInsert copies the new value back
		/// into this field after an insert is submitted. UpdateCheck.Never keeps this column, like
		/// every column here, out of optimistic concurrency checks.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute(Order=1)]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MaterialSupId", AutoSync=AutoSync.OnInsert, DbType="BigInt NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
		public long MaterialSupId
		{
			get
			{
				return this._MaterialSupId;
			}
			set
			{
				// Assigning the current value raises no events, so the change tracker records
				// nothing.
				if ((this._MaterialSupId != value))
				{
					// PropertyChanging fires before the field changes so a tracker listening to it
					// can still capture the old state.
					this.SendPropertyChanging();
					this._MaterialSupId = value;
					this.SendPropertyChanged("MaterialSupId");
				}
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute(Order=2)]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MaterialId", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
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
					// Once a MaterialInfo has been loaded or assigned, the key can only change
					// through the MaterialInfo property. A direct write would leave the key and
					// the reference pointing at different rows, so it throws
					// ForeignKeyReferenceAlreadyHasValueException.
					if (this._MaterialInfo.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._MaterialId = value;
					this.SendPropertyChanged("MaterialId");
				}
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute(Order=3)]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MaterialCode", DbType="NVarChar(50) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public string MaterialCode
		{
			get
			{
				return this._MaterialCode;
			}
			set
			{
				// For strings, != compares contents, so assigning an equal but separate string
				// raises no events.
				if ((this._MaterialCode != value))
				{
					this.SendPropertyChanging();
					this._MaterialCode = value;
					this.SendPropertyChanged("MaterialCode");
				}
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute(Order=4)]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MaterialName", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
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
		
		[global::System.Runtime.Serialization.DataMemberAttribute(Order=5)]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SupplierId", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public long SupplierId
		{
			get
			{
				return this._SupplierId;
			}
			set
			{
				if ((this._SupplierId != value))
				{
					// Same lock as MaterialId: after SupplierInfo has a loaded or assigned value,
					// change the supplier through the SupplierInfo property.
					if (this._SupplierInfo.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._SupplierId = value;
					this.SendPropertyChanged("SupplierId");
				}
			}
		}
		
		/// <summary>
		/// Joins this row's SupplierId to SupplierInfo.SupplierId. IsForeignKey marks this side as
		/// the one that stores the key.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="SupplierInfo_MaterialSupplierInfo", Storage="_SupplierInfo", ThisKey="SupplierId", OtherKey="SupplierId", IsForeignKey=true)]
		public SupplierInfo SupplierInfo
		{
			get
			{
				return this._SupplierInfo.Entity;
			}
			set
			{
				SupplierInfo previousValue = this._SupplierInfo.Entity;
				// The second test lets an assignment through even when the value matches the
				// current one, as long as the reference was never loaded or assigned. For example,
				// a new unattached row with SupplierId 5 that is given SupplierInfo = null takes
				// the null branch below and ends with SupplierId 0.
				if (((previousValue != value) 
							|| (this._SupplierInfo.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					// The reference is cleared before the entity is removed from the old parent's
					// collection. If the setter is then called again with null, it finds nothing
					// to change and returns without repeating the work.
					if ((previousValue != null))
					{
						this._SupplierInfo.Entity = null;
						previousValue.MaterialSupplierInfos.Remove(this);
					}
					this._SupplierInfo.Entity = value;
					if ((value != null))
					{
						// Joins the new parent's collection and copies its key, for example
						// SupplierId 42 becomes _SupplierId 42. The field is written directly
						// because the SupplierId setter would now throw.
						value.MaterialSupplierInfos.Add(this);
						this._SupplierId = value.SupplierId;
					}
					else
					{
						// Removing the supplier resets the key to 0.
						this._SupplierId = default(long);
					}
					// Only "SupplierInfo" is announced. The matching change to SupplierId raises
					// no event of its own.
					this.SendPropertyChanged("SupplierInfo");
				}
			}
		}
		
		/// <summary>
		/// Same pattern as SupplierInfo, joining MaterialId to MaterialInfo.MaterialId and keeping
		/// MaterialInfo.MaterialSupplierInfos in step.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="MaterialInfo_MaterialSupplierInfo", Storage="_MaterialInfo", ThisKey="MaterialId", OtherKey="MaterialId", IsForeignKey=true)]
		public MaterialInfo MaterialInfo
		{
			get
			{
				return this._MaterialInfo.Entity;
			}
			set
			{
				MaterialInfo previousValue = this._MaterialInfo.Entity;
				// As with SupplierInfo, a never-loaded reference accepts even an equal value, so
				// assigning null clears MaterialId to 0.
				if (((previousValue != value) 
							|| (this._MaterialInfo.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._MaterialInfo.Entity = null;
						previousValue.MaterialSupplierInfos.Remove(this);
					}
					this._MaterialInfo.Entity = value;
					if ((value != null))
					{
						value.MaterialSupplierInfos.Add(this);
						// Direct field write, because the MaterialId setter would throw now that
						// the reference is assigned.
						this._MaterialId = value.MaterialId;
					}
					else
					{
						this._MaterialId = default(long);
					}
					this.SendPropertyChanged("MaterialInfo");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
	
		/// <summary>
		/// Raised before every field write. It always passes the shared empty-name args, so the
		/// property being changed is not named.
		/// </summary>
		protected virtual void SendPropertyChanging() 
		{
			if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }
        
        /// <summary>
        /// A new args object is created per call, carrying the exact property name given by the
        /// setter.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName) 
		{
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
		
		/// <summary>
		/// Puts both EntityRefs back to their default state: not loaded, not assigned, with no
		/// deferred source. The foreign key setters are writable again afterwards.
		/// </summary>
		private void Initialize() {
			this._SupplierInfo = default(EntityRef<SupplierInfo>);
			this._MaterialInfo = default(EntityRef<MaterialInfo>);
		}
		
		/// <summary>
		/// DataContractSerializer builds objects without running a constructor, so this hook runs
		/// Initialize before members are filled. The association properties carry no DataMember
		/// attribute, so related entities are not serialized and arrive unloaded.
		/// </summary>
		[global::System.Runtime.Serialization.OnDeserializingAttribute()]
		[global::System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Never)]
		public void OnDeserializing(StreamingContext context) {
			this.Initialize();
		}
	}
	
	/// <summary>
	/// Standalone row with no foreign keys or associations. Its pattern matches the other classes
	/// without any EntityRef handling.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.MaterialUnequal")]
	[global::System.Runtime.Serialization.DataContractAttribute()]
	public class MaterialUnequalInfo : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private long _MaterialUnequalId = 0;
		
		/// <summary>
		/// Null at first while the column is NOT NULL. MaterialName and Unit must also be set
		/// before insert.
		/// </summary>
		private string _MaterialCode = null;
		
		private string _MaterialName = null;
		
		private string _Unit = null;
		
		/// <summary>
		/// The SQL Money column maps to decimal, so prices keep exact decimal digits instead of
		/// binary rounding.
		/// </summary>
		private decimal _Price = 0;
		
		/// <summary>
		/// The SQL Float column maps to an 8-byte double.
		/// </summary>
		private double _QuantityUnequal = 0;
		
		public MaterialUnequalInfo()
		{
			this.Initialize();
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute(Order=1)]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MaterialUnequalId", AutoSync=AutoSync.OnInsert, DbType="BigInt NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
		public long MaterialUnequalId
		{
			get
			{
				return this._MaterialUnequalId;
			}
			set
			{
				if ((this._MaterialUnequalId != value))
				{
					this.SendPropertyChanging();
					this._MaterialUnequalId = value;
					this.SendPropertyChanged("MaterialUnequalId");
				}
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute(Order=2)]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MaterialCode", DbType="NVarChar(50) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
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
		
		[global::System.Runtime.Serialization.DataMemberAttribute(Order=3)]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MaterialName", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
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
		
		[global::System.Runtime.Serialization.DataMemberAttribute(Order=4)]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Unit", DbType="NVarChar(50) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public string Unit
		{
			get
			{
				return this._Unit;
			}
			set
			{
				if ((this._Unit != value))
				{
					this.SendPropertyChanging();
					this._Unit = value;
					this.SendPropertyChanged("Unit");
				}
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute(Order=5)]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Price", DbType="Money NOT NULL", UpdateCheck=UpdateCheck.Never)]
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
					this.SendPropertyChanging();
					this._Price = value;
					this.SendPropertyChanged("Price");
				}
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute(Order=6)]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_QuantityUnequal", DbType="Float NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public double QuantityUnequal
		{
			get
			{
				return this._QuantityUnequal;
			}
			set
			{
				// Double comparison: setting NaN over NaN still counts as a change, because NaN !=
				// NaN is true, so both events fire each time.
				if ((this._QuantityUnequal != value))
				{
					this.SendPropertyChanging();
					this._QuantityUnequal = value;
					this.SendPropertyChanged("QuantityUnequal");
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
		/// Empty because this class has no EntityRef fields. It exists so the constructor and
		/// OnDeserializing have the same shape as in the other classes.
		/// </summary>
		private void Initialize() {
		}
		
		[global::System.Runtime.Serialization.OnDeserializingAttribute()]
		[global::System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Never)]
		public void OnDeserializing(StreamingContext context) {
			this.Initialize();
		}
	}

	/// <summary>
	/// Stock row for an item code, carrying an active flag, a modification date, source fields, a
	/// database rowversion and three nullable columns. It has no associations.
	/// </summary>
	[global::System.Runtime.Serialization.DataContractAttribute()]
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.MaterialStock")]
	public class MaterialStock : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// No initializers here. The runtime's zero, false and null defaults give the same start as
		/// the explicit ones in the other classes.
		/// </summary>
		private long _MaterialStockID;
		
		private string _ItemCode;
		
		private long _StockId;
		
		private bool _IsActive;
		
		/// <summary>
		/// Defaults to DateTime.MinValue, which is earlier than SQL DateTime allows, so it must be
		/// set before insert.
		/// </summary>
		private System.DateTime _DateModified;
		
		private long _SourceActiveId;
		
		private string _SourceActiveCode;
		
		private string _SourceActiveDescription;
		
		private Binary _Timestamp;
		
		private string _ClientCode;
		
		private string _SyncCode;
		
		private Binary _TimeStampCode;
		
		public MaterialStock()
		{
			this.Initialize();
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute(Order=1)]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MaterialStockID", AutoSync=AutoSync.OnInsert, DbType="BigInt NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
		public long MaterialStockID
		{
			get
			{
				return this._MaterialStockID;
			}
			set
			{
				if ((this._MaterialStockID != value))
				{
					this.SendPropertyChanging();
					this._MaterialStockID = value;
					this.SendPropertyChanged("MaterialStockID");
				}
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute(Order=2)]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ItemCode", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public string ItemCode
		{
			get
			{
				return this._ItemCode;
			}
			set
			{
				if ((this._ItemCode != value))
				{
					this.SendPropertyChanging();
					this._ItemCode = value;
					this.SendPropertyChanged("ItemCode");
				}
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute(Order=3)]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StockId", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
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
					this.SendPropertyChanging();
					this._StockId = value;
					this.SendPropertyChanged("StockId");
				}
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute(Order=4)]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsActive", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool IsActive
		{
			get
			{
				return this._IsActive;
			}
			set
			{
				if ((this._IsActive != value))
				{
					this.SendPropertyChanging();
					this._IsActive = value;
					this.SendPropertyChanged("IsActive");
				}
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute(Order=5)]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DateModified", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public System.DateTime DateModified
		{
			get
			{
				return this._DateModified;
			}
			set
			{
				if ((this._DateModified != value))
				{
					this.SendPropertyChanging();
					this._DateModified = value;
					this.SendPropertyChanged("DateModified");
				}
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute(Order=6)]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SourceActiveId", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public long SourceActiveId
		{
			get
			{
				return this._SourceActiveId;
			}
			set
			{
				if ((this._SourceActiveId != value))
				{
					this.SendPropertyChanging();
					this._SourceActiveId = value;
					this.SendPropertyChanged("SourceActiveId");
				}
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute(Order=7)]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SourceActiveCode", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public string SourceActiveCode
		{
			get
			{
				return this._SourceActiveCode;
			}
			set
			{
				if ((this._SourceActiveCode != value))
				{
					this.SendPropertyChanging();
					this._SourceActiveCode = value;
					this.SendPropertyChanged("SourceActiveCode");
				}
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute(Order=8)]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SourceActiveDescription", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public string SourceActiveDescription
		{
			get
			{
				return this._SourceActiveDescription;
			}
			set
			{
				if ((this._SourceActiveDescription != value))
				{
					this.SendPropertyChanging();
					this._SourceActiveDescription = value;
					this.SendPropertyChanged("SourceActiveDescription");
				}
			}
		}
		
		/// <summary>
		/// IsVersion makes LINQ to SQL check this rowversion on update and delete instead of the
		/// individual columns. AutoSync.Always reloads it after every insert and update, and the
		/// database produces it.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute(Order=9)]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Timestamp", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]
		public Binary Timestamp
		{
			get
			{
				return this._Timestamp;
			}
			set
			{
				// Binary's equality operator is used, so an equal byte sequence in a new Binary
				// object raises no events.
				if ((this._Timestamp != value))
				{
					this.SendPropertyChanging();
					this._Timestamp = value;
					this.SendPropertyChanged("Timestamp");
				}
			}
		}
		
		/// <summary>
		/// The column has no NOT NULL and no CanBeNull=false, so null is a valid value for this
		/// field, for SyncCode and for TimeStampCode.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute(Order=10)]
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
					this.SendPropertyChanging();
					this._ClientCode = value;
					this.SendPropertyChanged("ClientCode");
				}
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute(Order=11)]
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
					this.SendPropertyChanging();
					this._SyncCode = value;
					this.SendPropertyChanged("SyncCode");
				}
			}
		}
		
		/// <summary>
		/// Unlike Timestamp, this is a plain nullable column of up to 8 bytes. The database neither
		/// generates nor syncs it, and it plays no part in concurrency checks.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute(Order=12)]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TimeStampCode", DbType="VarBinary(8)", UpdateCheck=UpdateCheck.Never)]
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
		
		private void Initialize() {
		}

		[global::System.Runtime.Serialization.OnDeserializingAttribute()]
		[global::System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Never)]
		public void OnDeserializing(StreamingContext context) {
			this.Initialize();
		}
	}

	/// <summary>
	/// Planned payment date for one stock entry, with a paid flag and a note. The IOStockInfo
	/// association keeps IOStockId in step with the parent and its OutputStockDate4PaymentInfos
	/// collection.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.OutputStockDate4Payment")]
	[global::System.Runtime.Serialization.DataContractAttribute()]
	public class OutputStockDate4PaymentInfo : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private long _Id = 0;
		
		private long _IOStockId = 0;
		
		/// <summary>
		/// DateTime's default is MinValue, earlier than the SQL DateTime range, so a real date must
		/// be assigned before insert.
		/// </summary>
		private System.DateTime _DateWillPayment = default(System.DateTime);
		
		private bool _IsPayment = false;
		
		/// <summary>
		/// Null by default while the column is NOT NULL, so the note must be set, even to an empty
		/// string, before insert.
		/// </summary>
		private string _Note = null;
		
		/// <summary>
		/// Tracks the parent stock entry. While it has a loaded or assigned value, IOStockId is
		/// read-only through its own setter.
		/// </summary>
		private EntityRef<IOStockInfo> _IOStockInfo;
		
		public OutputStockDate4PaymentInfo()
		{
			this.Initialize();
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute(Order=1)]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Id", AutoSync=AutoSync.OnInsert, DbType="BigInt NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
		public long Id
		{
			get
			{
				return this._Id;
			}
			set
			{
				if ((this._Id != value))
				{
					this.SendPropertyChanging();
					this._Id = value;
					this.SendPropertyChanged("Id");
				}
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute(Order=2)]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IOStockId", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public long IOStockId
		{
			get
			{
				return this._IOStockId;
			}
			set
			{
				if ((this._IOStockId != value))
				{
					// After IOStockInfo has been loaded or assigned, change the parent through
					// that property. A direct key write throws
					// ForeignKeyReferenceAlreadyHasValueException.
					if (this._IOStockInfo.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._IOStockId = value;
					this.SendPropertyChanged("IOStockId");
				}
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute(Order=3)]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DateWillPayment", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public System.DateTime DateWillPayment
		{
			get
			{
				return this._DateWillPayment;
			}
			set
			{
				if ((this._DateWillPayment != value))
				{
					this.SendPropertyChanging();
					this._DateWillPayment = value;
					this.SendPropertyChanged("DateWillPayment");
				}
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute(Order=4)]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsPayment", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool IsPayment
		{
			get
			{
				return this._IsPayment;
			}
			set
			{
				if ((this._IsPayment != value))
				{
					this.SendPropertyChanging();
					this._IsPayment = value;
					this.SendPropertyChanged("IsPayment");
				}
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute(Order=5)]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Note", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="IOStockInfo_OutputStockDate4PaymentInfo", Storage="_IOStockInfo", ThisKey="IOStockId", OtherKey="IOStockId", IsForeignKey=true)]
		public IOStockInfo IOStockInfo
		{
			get
			{
				return this._IOStockInfo.Entity;
			}
			set
			{
				IOStockInfo previousValue = this._IOStockInfo.Entity;
				// An unloaded reference accepts even an equal value, so assigning null to a new
				// row clears IOStockId to 0.
				if (((previousValue != value) 
							|| (this._IOStockInfo.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Clearing the reference before removing it from the old parent means a
						// repeat call with null finds nothing to change.
						this._IOStockInfo.Entity = null;
						previousValue.OutputStockDate4PaymentInfos.Remove(this);
					}
					this._IOStockInfo.Entity = value;
					if ((value != null))
					{
						value.OutputStockDate4PaymentInfos.Add(this);
						// Copies the parent's key straight into the field, because the IOStockId
						// setter would throw now that the reference is set.
						this._IOStockId = value.IOStockId;
					}
					else
					{
						this._IOStockId = default(long);
					}
					this.SendPropertyChanged("IOStockInfo");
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
		/// Resets the single EntityRef to unloaded and unassigned. It runs from the constructor and
		/// from OnDeserializing.
		/// </summary>
		private void Initialize() {
			this._IOStockInfo = default(EntityRef<IOStockInfo>);
		}
		
		/// <summary>
		/// Runs before DataContractSerializer fills members. The association is not a data member,
		/// so a deserialized row has IOStockId but no loaded IOStockInfo.
		/// </summary>
		[global::System.Runtime.Serialization.OnDeserializingAttribute()]
		[global::System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Never)]
		public void OnDeserializing(StreamingContext context) {
			this.Initialize();
		}
	}
}
#pragma warning restore 1591
