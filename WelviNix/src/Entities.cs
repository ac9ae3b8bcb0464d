/*
 * LINQ to SQL entity classes for the Unit, Shift and Shelf tables, which can also be serialized as
 * data contracts. Each scalar setter raises PropertyChanging, stores the value and raises
 * PropertyChanged, but only when the value actually differs. Child collections are EntitySets
 * whose attach and detach callbacks set the child's back-reference. While serializing, a
 * collection that has not been loaded is reported as null, so it is left out of the output instead
 * of being fetched. Initialize creates the association holders, and OnDeserializing runs it again
 * because the serializer does not call constructors.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace WelviNix
{
    /// <summary>
    /// Maps a row of dbo.Unit, which owns two child collections (QuantumInfos and MaterialInfos).
    /// Both collections are keyed by UnitId.
    /// </summary>
    [Table(Name="dbo.Unit")]
        [DataContract]
	public class UnitInfo : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private long _UnitId;

		private string _UnitName;

		private bool _InValid;

		private bool _Disable;

		/// <summary>
		/// Created in Initialize with attach_QuantumInfos and detach_QuantumInfos, so adding or
		/// removing a child updates that child's UnitInfo reference.
		/// </summary>
		private EntitySet<QuantumInfo> _QuantumInfos;

		private EntitySet<MaterialInfo> _MaterialInfos;

		/// <summary>
		/// True only between OnSerializing and OnSerialized. The collection getters read it to
		/// decide whether to hide unloaded sets.
		/// </summary>
		private bool serializing;

        /// <summary>
        /// Runs Initialize so both EntitySets exist before any property is touched, because the
        /// collection getters dereference them.
        /// </summary>
        public UnitInfo()
		{
			this.Initialize();
		}

		/// <summary>
		/// Identity primary key filled by the database. AutoSync.OnInsert copies the generated
		/// value back after insert, so it is 0 on a new, unsaved object. UpdateCheck.Never keeps
		/// it, like every column here, out of optimistic concurrency checks.
		/// </summary>
		[Column(Storage="_UnitId", AutoSync=AutoSync.OnInsert, DbType="BigInt NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true, UpdateCheck = UpdateCheck.Never)]
        [DataMember(Order=1)]
		public long UnitId
		{
			get
			{
				return this._UnitId;
			}
			set
			{
				// The inequality test stops redundant notifications. Setting UnitId from 5 to 5
				// raises no events, so the change tracker sees no modification.
				if ((this._UnitId != value))
				{
					// Changing must fire before the field is written, so a listener such as the
					// DataContext change tracker can capture the old state first.
					this.SendPropertyChanging();
					this._UnitId = value;
					this.SendPropertyChanged("UnitId");
				}
			}
		}

		[Column(Storage="_UnitName", DbType="NVarChar(50) NOT NULL", CanBeNull=false, UpdateCheck = UpdateCheck.Never)]
        [DataMember(Order=2)]
		public string UnitName
		{
			get
			{
				return this._UnitName;
			}
			set
			{
				// Strings compare by value with !=, so assigning equal text such as "Kg" over "Kg"
				// raises no events.
				if ((this._UnitName != value))
				{
					this.SendPropertyChanging();
					this._UnitName = value;
					this.SendPropertyChanged("UnitName");
				}
			}
		}

		[Column(Storage="_InValid", DbType="Bit NOT NULL", UpdateCheck = UpdateCheck.Never)]
        [DataMember(Order=3)]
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

		[Column(Storage="_Disable", DbType="Bit NOT NULL", UpdateCheck = UpdateCheck.Never)]
        [DataMember(Order=4)]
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
		/// Joins this UnitId to the QuantumInfo column named UnitConvert, not to a column named
		/// UnitId.
		/// </summary>
		[Association(Name="UnitInfo_QuantumInfo", Storage="_QuantumInfos", ThisKey="UnitId", OtherKey="UnitConvert")]
        [DataMember(EmitDefaultValue=false, Order=5)]
		public EntitySet<QuantumInfo> QuantumInfos
		{
			get
			{
                        // Outside serialization the set is always returned, and reading it may
                        // trigger a deferred load. During serialization an unloaded set yields
                        // null, which EmitDefaultValue=false then omits, so serializing a Unit
                        // does not pull its children from the database.
                        if (!this.serializing || _QuantumInfos.HasLoadedOrAssignedValues)
                            return this._QuantumInfos;
                        else
                            return null;
			}
			set
			{
				// Assign replaces the set's contents with the given items. The attach and detach
				// callbacks fire for the affected children.
				this._QuantumInfos.Assign(value);
			}
		}
		
		[Association(Name="UnitInfo_MaterialInfo", Storage="_MaterialInfos", ThisKey="UnitId", OtherKey="UnitId")]
        [DataMember(EmitDefaultValue=false, Order=6)]
		public EntitySet<MaterialInfo> MaterialInfos
		{
			get
			{
                        if (!this.serializing || _MaterialInfos.HasLoadedOrAssignedValues)
                            return this._MaterialInfos;
                        else
                            return null;
			}
			set
			{
				this._MaterialInfos.Assign(value);
			}
		}

		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Every instance passes the same shared args object with an empty property name, so no
		/// per-call allocation is needed.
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
		
		/// <summary>
		/// Invoked by the EntitySet when a child is added. Setting the child's UnitInfo keeps both
		/// sides of the relationship pointing at each other.
		/// </summary>
		private void attach_QuantumInfos(QuantumInfo entity)
		{
			this.SendPropertyChanging();
			entity.UnitInfo = this;
		}
		
		/// <summary>
		/// Invoked when a child is removed from the set. It clears the child's reference to this
		/// unit.
		/// </summary>
		private void detach_QuantumInfos(QuantumInfo entity)
		{
			this.SendPropertyChanging();
			entity.UnitInfo = null;
		}
		
		private void attach_MaterialInfos(MaterialInfo entity)
		{
			this.SendPropertyChanging();
			entity.UnitInfo = this;
		}
		
		private void detach_MaterialInfos(MaterialInfo entity)
		{
			this.SendPropertyChanging();
			entity.UnitInfo = null;
		}

        /// <summary>
        /// A single static instance whose empty name means that no specific property is named.
        /// SendPropertyChanging reuses it for every change.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        void Initialize()
        {
            // Wires each set to this instance's callbacks. Because a new EntitySet starts empty
            // and unloaded, calling this again discards any previous contents.
            _QuantumInfos = new EntitySet<QuantumInfo>(new Action<QuantumInfo>(attach_QuantumInfos), new Action<QuantumInfo>(detach_QuantumInfos));
            _MaterialInfos = new EntitySet<MaterialInfo>(new Action<MaterialInfo>(attach_MaterialInfos), new Action<MaterialInfo>(detach_MaterialInfos));
        }

        /// <summary>
        /// The data contract serializer creates the object without running the constructor. The
        /// sets must therefore be built here, before members are assigned, or the collection
        /// setters would dereference null.
        /// </summary>
        [global::System.Runtime.Serialization.OnDeserializing()]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        public void OnDeserializing(StreamingContext context)
        {
            Initialize();
        }

        /// <summary>
        /// Switches the collection getters into the mode that hides unloaded sets for the rest of
        /// this write.
        /// </summary>
        [global::System.Runtime.Serialization.OnSerializing()]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        public void OnSerializing(StreamingContext context)
        {
            serializing = true;
        }

        /// <summary>
        /// Restores normal getter behavior after the object has been written.
        /// </summary>
        [global::System.Runtime.Serialization.OnSerialized()]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        public void OnSerialized(StreamingContext context)
        {
            serializing = false;
        }
	}
    /// <summary>
    /// Maps a row of dbo.Shift. It has only scalar columns, so it needs no association or
    /// serialization-state handling.
    /// </summary>
    [global::System.Runtime.Serialization.DataContract()]
    [Table(Name="dbo.Shift")]
	public class ShiftInfo : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private long _ShiftId;
		
		private string _ShiftCode;
		
		private string _ShiftName;
		
		/// <summary>
		/// The start and end times are stored as separate hour and minute integers. The setters do
		/// not check ranges or require the end to come after the start.
		/// </summary>
		private int _FromHour;
		
		private int _FromMinute;
		
		private int _ToHour;
		
		private int _ToMinute;
		
		private string _Note;

        public ShiftInfo()
        {
            this.Initialize();
        }

        /// <summary>
        /// Database-generated identity key, read back after insert as with UnitId.
        /// </summary>
        [Column(Storage="_ShiftId", AutoSync=AutoSync.OnInsert, DbType="BigInt NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true, UpdateCheck = UpdateCheck.Never)]
        [DataMember(Order=1)]
		public long ShiftId
		{
			get
			{
				return this._ShiftId;
			}
			set
			{
				// As in the other entities, an unchanged value raises no change events.
				if ((this._ShiftId != value))
				{
					this.SendPropertyChanging();
					this._ShiftId = value;
					this.SendPropertyChanged("ShiftId");
				}
			}
		}
		
		[Column(Storage="_ShiftCode", DbType="NVarChar(50) NOT NULL", CanBeNull=false, UpdateCheck = UpdateCheck.Never)]
        [DataMember(Order=2)]
		public string ShiftCode
		{
			get
			{
				return this._ShiftCode;
			}
			set
			{
				if ((this._ShiftCode != value))
				{
					this.SendPropertyChanging();
					this._ShiftCode = value;
					this.SendPropertyChanged("ShiftCode");
				}
			}
		}
		
		[Column(Storage="_ShiftName", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck = UpdateCheck.Never)]
        [DataMember(Order=3)]
		public string ShiftName
		{
			get
			{
				return this._ShiftName;
			}
			set
			{
				if ((this._ShiftName != value))
				{
					this.SendPropertyChanging();
					this._ShiftName = value;
					this.SendPropertyChanged("ShiftName");
				}
			}
		}
		
		[Column(Storage="_FromHour", DbType="Int NOT NULL", UpdateCheck = UpdateCheck.Never)]
        [DataMember(Order=4)]
		public int FromHour
		{
			get
			{
				return this._FromHour;
			}
			set
			{
				if ((this._FromHour != value))
				{
					this.SendPropertyChanging();
					this._FromHour = value;
					this.SendPropertyChanged("FromHour");
				}
			}
		}
		
		[Column(Storage="_FromMinute", DbType="Int NOT NULL", UpdateCheck = UpdateCheck.Never)]
        [DataMember(Order=5)]
		public int FromMinute
		{
			get
			{
				return this._FromMinute;
			}
			set
			{
				if ((this._FromMinute != value))
				{
					this.SendPropertyChanging();
					this._FromMinute = value;
					this.SendPropertyChanged("FromMinute");
				}
			}
		}
		
		[Column(Storage="_ToHour", DbType="Int NOT NULL", UpdateCheck = UpdateCheck.Never)]
        [DataMember(Order=6)]
		public int ToHour
		{
			get
			{
				return this._ToHour;
			}
			set
			{
				if ((this._ToHour != value))
				{
					this.SendPropertyChanging();
					this._ToHour = value;
					this.SendPropertyChanged("ToHour");
				}
			}
		}
		
		[Column(Storage="_ToMinute", DbType="Int NOT NULL", UpdateCheck = UpdateCheck.Never)]
        [DataMember(Order=7)]
		public int ToMinute
		{
			get
			{
				return this._ToMinute;
			}
			set
			{
				if ((this._ToMinute != value))
				{
					this.SendPropertyChanging();
					this._ToMinute = value;
					this.SendPropertyChanged("ToMinute");
				}
			}
		}
		
		[Column(Storage="_Note", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck = UpdateCheck.Never)]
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
					this.SendPropertyChanging();
					this._Note = value;
					this.SendPropertyChanged("Note");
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

        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        /// <summary>
        /// Empty because the class has no associations. It is kept so the constructor and
        /// OnDeserializing follow the same pattern as the other entities.
        /// </summary>
        void Initialize()
        {
        }

        /// <summary>
        /// Calls the empty Initialize. It performs no setup, but it gives any future associations a
        /// place to be created on deserialization.
        /// </summary>
        [global::System.Runtime.Serialization.OnDeserializing()]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        public void OnDeserializing(StreamingContext context)
        {
            Initialize();
        }
    }
    /// <summary>
    /// Maps a row of dbo.Shelf. It owns a set of MaterialShelfInfo children and references its
    /// parent BranchInfo through BranchId.
    /// </summary>
    [global::System.Runtime.Serialization.DataContract()]
    [Table(Name="dbo.Shelf")]
	public class ShelfInfo : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private long _ShelfId;
		
		private string _ShelfCode;
		
		private string _ShelfName;
		
		private string _Note;
		
		private bool _InValid;
		
		private bool _Disable;
		
		/// <summary>
		/// Foreign key to the branch. It is kept in step with _BranchInfo by the BranchInfo setter.
		/// </summary>
		private long _BranchId;
		
		private EntitySet<MaterialShelfInfo> _MaterialShelfInfos;
		
		/// <summary>
		/// Holds the parent branch. The default value starts unloaded, with
		/// HasLoadedOrAssignedValue false.
		/// </summary>
		private EntityRef<BranchInfo> _BranchInfo;

		private bool serializing;

        public ShelfInfo()
        {
            this.Initialize();
        }

        [Column(Storage="_ShelfId", AutoSync=AutoSync.OnInsert, DbType="BigInt NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true, UpdateCheck = UpdateCheck.Never)]
        [DataMember(Order=1)]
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
		
		[Column(Storage="_ShelfCode", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck = UpdateCheck.Never)]
        [DataMember(Order=2)]
		public string ShelfCode
		{
			get
			{
				return this._ShelfCode;
			}
			set
			{
				if ((this._ShelfCode != value))
				{
					this.SendPropertyChanging();
					this._ShelfCode = value;
					this.SendPropertyChanged("ShelfCode");
				}
			}
		}
		
		[Column(Storage="_ShelfName", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck = UpdateCheck.Never)]
        [DataMember(Order=3)]
		public string ShelfName
		{
			get
			{
				return this._ShelfName;
			}
			set
			{
				if ((this._ShelfName != value))
				{
					this.SendPropertyChanging();
					this._ShelfName = value;
					this.SendPropertyChanged("ShelfName");
				}
			}
		}
		
		[Column(Storage="_Note", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck = UpdateCheck.Never)]
        [DataMember(Order=4)]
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
		
		[Column(Storage="_InValid", DbType="Bit NOT NULL", UpdateCheck = UpdateCheck.Never)]
        [DataMember(Order=5)]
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
		
		[Column(Storage="_Disable", DbType="Bit NOT NULL", UpdateCheck = UpdateCheck.Never)]
        [DataMember(Order=6)]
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
		/// Serialized, unlike BranchInfo, so a deserialized shelf carries only the key of its
		/// branch.
		/// </summary>
		[Column(Storage="_BranchId", DbType="BigInt NOT NULL", UpdateCheck = UpdateCheck.Never)]
        [DataMember(Order=7)]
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
					// Once the parent entity is loaded or assigned, changing the raw key would
					// make it disagree with that reference. The code therefore throws, and the
					// branch must be changed through BranchInfo instead.
					if (this._BranchInfo.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._BranchId = value;
					this.SendPropertyChanged("BranchId");
				}
			}
		}
		
		/// <summary>
		/// Children are matched to this shelf by ShelfId on both sides.
		/// </summary>
		[Association(Name="ShelfInfo_MaterialShelfInfo", Storage="_MaterialShelfInfos", ThisKey="ShelfId", OtherKey="ShelfId")]
        [DataMember(EmitDefaultValue=false, Order=8)]
		public EntitySet<MaterialShelfInfo> MaterialShelfInfos
		{
			get
			{
                        // Hides an unloaded child set during serialization, as UnitInfo does.
                        if (!this.serializing || _MaterialShelfInfos.HasLoadedOrAssignedValues)
                            return this._MaterialShelfInfos;
                        else
                            return null;
			}
			set
			{
				this._MaterialShelfInfos.Assign(value);
			}
		}
		
		/// <summary>
		/// Has no DataMember, so the parent branch is never serialized.
		/// </summary>
		[Association(Name="BranchInfo_ShelfInfo", Storage="_BranchInfo", ThisKey="BranchId", OtherKey="BranchId", IsForeignKey=true)]
		public BranchInfo BranchInfo
		{
			get
			{
				return this._BranchInfo.Entity;
			}
			set
			{
				BranchInfo previousValue = this._BranchInfo.Entity;
				// This also runs when the same value is assigned while the reference is still
				// unloaded. In that case the first assignment marks it as assigned and syncs
				// BranchId.
				if (((previousValue != value) 
							|| (this._BranchInfo.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before calling Remove. If the old branch's
						// detach callback sets this property to null, the nested call then sees no
						// change and returns without recursing.
						this._BranchInfo.Entity = null;
						previousValue.ShelfInfos.Remove(this);
					}
					// The new entity is stored before the Add. If the branch's attach callback
					// assigns this same branch back, the nested call finds it equal and stops.
					// Example: moving from branch 5 to branch 7 removes the shelf from 5's
					// ShelfInfos, adds it to 7's and sets _BranchId to 7.
					this._BranchInfo.Entity = value;
					if ((value != null))
					{
						value.ShelfInfos.Add(this);
						// Writes the field directly rather than through the BranchId setter, which
						// would throw now that the reference is assigned. Only a "BranchInfo"
						// change event is raised for this update.
						this._BranchId = value.BranchId;
					}
					else
					{
						// Detaching from any branch resets the key to 0.
						this._BranchId = default(long);
					}
					this.SendPropertyChanged("BranchInfo");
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
		/// Invoked when a MaterialShelfInfo is added to this shelf's set. It points the child back
		/// at this shelf.
		/// </summary>
		private void attach_MaterialShelfInfos(MaterialShelfInfo entity)
		{
			this.SendPropertyChanging();
			entity.ShelfInfo = this;
		}
		
		/// <summary>
		/// Invoked when a child leaves the set. It clears the child's shelf reference.
		/// </summary>
		private void detach_MaterialShelfInfos(MaterialShelfInfo entity)
		{
			this.SendPropertyChanging();
			entity.ShelfInfo = null;
		}

        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        void Initialize()
        {
            _MaterialShelfInfos = new EntitySet<MaterialShelfInfo>(new Action<MaterialShelfInfo>(attach_MaterialShelfInfos), new Action<MaterialShelfInfo>(detach_MaterialShelfInfos));
            // Resets the parent reference to unloaded. After deserialization, only BranchId
            // identifies the branch.
            _BranchInfo = default(EntityRef<BranchInfo>);
        }

        /// <summary>
        /// Rebuilds the child set and the empty branch reference, because the serializer bypasses
        /// the constructor.
        /// </summary>
        [global::System.Runtime.Serialization.OnDeserializing()]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        public void OnDeserializing(StreamingContext context)
        {
            Initialize();
        }

        /// <summary>
        /// Sets the flag that the MaterialShelfInfos getter checks, for the duration of this write.
        /// </summary>
        [global::System.Runtime.Serialization.OnSerializing()]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        public void OnSerializing(StreamingContext context)
        {
            serializing = true;
        }

        [global::System.Runtime.Serialization.OnSerialized()]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        public void OnSerialized(StreamingContext context)
        {
            serializing = false;
        }
	}
}
