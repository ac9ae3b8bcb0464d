/*
 * Maps the dbo.GrpMaterial table twice for LINQ to SQL. GrpMaterial carries every column,
 * including the rowversion and sync fields. GrpMaterialInfo maps the same table without TimeStamp,
 * ClientCode, SyncCode and TimeStampCode, and links to the Info variants of the related entities.
 * In both types each setter raises PropertyChanging before the store and PropertyChanged after it,
 * and does nothing when the value is equal, so the DataContext change tracker sees only real
 * edits. Child EntitySets call back into attach/detach methods that set each child's
 * back-reference, and the parent-reference setter keeps both sides and the foreign-key id in step.
 * A serializing flag and Initialize adapt the types to data contract serialization, which does not
 * run constructors.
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
	using System.Runtime.Serialization;

	/// <summary>
	/// Full mapping of the row. It is the only type here with the rowversion column, so it is the
	/// one whose updates LINQ to SQL can check for concurrent edits.
	/// </summary>
	[Table(Name="dbo.GrpMaterial")]
	[global::System.Runtime.Serialization.DataContractAttribute()]
	public class GrpMaterial : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance with an empty property name is passed on every PropertyChanging
		/// raise, so no allocation is needed per change; listeners therefore cannot tell from it
		/// which property is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private long _GrpMaterialId;
		
		private long _TypeGoodsId;
		
		private string _GrpMaterialCode;
		
		private string _GrpMaterialName;
		
		private string _Note;
		
		private bool _InValid;
		
		private bool _Disable;

		
		/// <summary>
		/// Holds the database rowversion for this row; it is filled only by the database, never
		/// computed here.
		/// </summary>
		private System.Data.Linq.Binary _TimeStamp;
		
		private string _ClientCode;
		
		private string _SyncCode;
		
		/// <summary>
		/// Unlike TimeStamp, this column is a plain nullable VarBinary(8) that is not generated by
		/// the database, so it keeps whatever value the code assigns.
		/// </summary>
		private System.Data.Linq.Binary _TimeStampCode;
		
		/// <summary>
		/// Each EntitySet holds the child rows whose GrpMaterialId equals this row's key; all four
		/// are created in Initialize with callbacks that keep the child's back-reference set.
		/// </summary>
		private EntitySet<Inventory> _Inventories;
		
		private EntitySet<UserLoginByGrpMaterial> _UserLoginByGrpMaterials;
		
		private EntitySet<Material> _Materials;
		
		private EntitySet<BuildDetail> _BuildDetails;
		
		/// <summary>
		/// A default EntityRef has no loaded or assigned value; TypeGoodsId and TypeGood both test
		/// HasLoadedOrAssignedValue to decide whether the id may be changed directly.
		/// </summary>
		private EntityRef<TypeGood> _TypeGood;
		
		/// <summary>
		/// True only between OnSerializing and OnSerialized; the collection getters read it to hide
		/// sets that were never loaded.
		/// </summary>
		private bool serializing;

        [global::System.Runtime.Serialization.OnDeserializingAttribute()]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        public void OnDeserializing(StreamingContext context)
        {
            // DataContractSerializer does not run the constructor, so without this call the
            // EntitySet fields would stay null and the collection getters and setters would throw
            // on the deserialized object.
            this.Initialize();
        }

        [global::System.Runtime.Serialization.OnSerializingAttribute()]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        public void OnSerializing(StreamingContext context)
        {
            // Set before members are read so the collection getters can return null for unloaded
            // sets during this pass.
            this.serializing = true;
        }

        [global::System.Runtime.Serialization.OnSerializedAttribute()]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        public void OnSerialized(StreamingContext context)
        {
            // Cleared after the pass so normal access returns the real EntitySet again, including
            // for sets that were not loaded.
            this.serializing = false;
        }

		public GrpMaterial()
		{
			// Creates the EntitySets and their callbacks; the same routine runs on
			// deserialization, so both paths start from one state.
			this.Initialize();
		}

		/// <summary>
		/// Identity primary key generated by the database; AutoSync.OnInsert reads the new value
		/// back into _GrpMaterialId after an insert, so it is 0 on a new object until it is
		/// submitted.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GrpMaterialId", AutoSync=AutoSync.OnInsert, DbType="BigInt NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
		public long GrpMaterialId
		{
            get
            {
                return this._GrpMaterialId;
            }
            set
            {
                // The equality guard skips the change notifications when the same id is assigned
                // again, so the tracker does not mark the row dirty.
                if ((this._GrpMaterialId != value))
                {
                    this.SendPropertyChanging();
                    this._GrpMaterialId = value;
                    this.SendPropertyChanged("GrpMaterialId");
                }
            }
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TypeGoodsId", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public long TypeGoodsId
		{
			get
			{
				return this._TypeGoodsId;
			}
			set
			{
				if ((this._TypeGoodsId != value))
				{
					// Once the TypeGood reference has been loaded or assigned, the id must be
					// changed through that property; a direct change here would leave the id and
					// the reference disagreeing, so it throws instead.
					if (this._TypeGood.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					// The changing event has to fire before the store so the change tracker can
					// record the original state first.
					this.SendPropertyChanging();
					this._TypeGoodsId = value;
					this.SendPropertyChanged("TypeGoodsId");
				}
			}
		}
		
		/// <summary>
		/// The mapping declares NOT NULL with at most 50 characters; the setter checks neither, so
		/// a null or over-long value is only refused when the database receives it.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GrpMaterialCode", DbType="NVarChar(50) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public string GrpMaterialCode
		{
			get
			{
				return this._GrpMaterialCode;
			}
			set
			{
				// String != compares contents, so assigning an equal string built elsewhere raises
				// no events.
				if ((this._GrpMaterialCode != value))
				{
					this.SendPropertyChanging();
					this._GrpMaterialCode = value;
					this.SendPropertyChanged("GrpMaterialCode");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GrpMaterialName", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		[global::System.Runtime.Serialization.DataMemberAttribute(Order=4)]
		public string GrpMaterialName
		{
			get
			{
				return this._GrpMaterialName;
			}
			set
			{
				if ((this._GrpMaterialName != value))
				{
					this.SendPropertyChanging();
					this._GrpMaterialName = value;
					this.SendPropertyChanged("GrpMaterialName");
				}
			}
        }

        /// <summary>
        /// Declared NOT NULL like the code and name columns, so a row needs a non-null Note, even
        /// an empty one, to be stored.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Note", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
        [global::System.Runtime.Serialization.DataMemberAttribute(Order=5)]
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
        /// A plain stored flag; nothing in this type reads it or changes other members from it.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InValid", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [global::System.Runtime.Serialization.DataMemberAttribute(Order=6)]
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
		
		[global::System.Runtime.Serialization.DataMemberAttribute(Order=7)]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Disable", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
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
        /// Rowversion column used as the version: IsVersion makes LINQ to SQL compare it on update
        /// and delete, and AutoSync.Always re-reads it after each insert and update, so assigning
        /// it by hand has no lasting effect on the database.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TimeStamp", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]
        [global::System.Runtime.Serialization.DataMemberAttribute(Order=8)]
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
		/// ClientCode, SyncCode and TimeStampCode are nullable and exist only on this full type.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute(Order=9)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SyncCode", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		[global::System.Runtime.Serialization.DataMemberAttribute(Order=10)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TimeStampCode", DbType="VarBinary(8)", UpdateCheck=UpdateCheck.Never)]
		[global::System.Runtime.Serialization.DataMemberAttribute(Order=11)]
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
		/// EmitDefaultValue=false together with the null the getter returns while serializing
		/// leaves this member out of the payload when the set was never loaded.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute(Order=12, EmitDefaultValue=false)]
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="GrpMaterial_Inventory", Storage="_Inventories", ThisKey="GrpMaterialId", OtherKey="GrpMaterialId")]
		public EntitySet<Inventory> Inventories
        {
            get
            {
                // Returning null during serialization stops the serializer from enumerating the
                // set, which would otherwise load it from the database; a set that is loaded or
                // assigned, even an empty one, is still written.
                if ((this.serializing && (this._Inventories.HasLoadedOrAssignedValues == false)))
                {
                    return null;
                }
                return this._Inventories;
            }
            set
            {
                // Assign replaces the contents of the existing EntitySet instead of swapping the
                // field, so the attach/detach callbacks wired in Initialize stay in place.
                this._Inventories.Assign(value);
            }
        }
		
		/// <summary>
		/// Same serialization rule as Inventories: the set is omitted when it was neither loaded
		/// nor assigned.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute(Order=13, EmitDefaultValue=false)]
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="GrpMaterial_UserLoginByGrpMaterial", Storage="_UserLoginByGrpMaterials", ThisKey="GrpMaterialId", OtherKey="GrpMaterialId")]
		public EntitySet<UserLoginByGrpMaterial> UserLoginByGrpMaterials
        {
            get
            {
                if ((this.serializing && (this._UserLoginByGrpMaterials.HasLoadedOrAssignedValues == false)))
                {
                    return null;
                }
                return this._UserLoginByGrpMaterials;
            }
            set
            {
                this._UserLoginByGrpMaterials.Assign(value);
            }
        }
		
		/// <summary>
		/// Children in Material whose GrpMaterialId matches this row; same null-while-serializing
		/// rule as the other sets.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute(Order=14, EmitDefaultValue=false)]
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="GrpMaterial_Material", Storage="_Materials", ThisKey="GrpMaterialId", OtherKey="GrpMaterialId")]
		public EntitySet<Material> Materials
        {
            get
            {
                if ((this.serializing && (this._Materials.HasLoadedOrAssignedValues == false)))
                {
                    return null;
                }
                return this._Materials;
            }
            set
            {
                this._Materials.Assign(value);
            }
        }
		
		/// <summary>
		/// Same pattern for BuildDetail rows keyed by GrpMaterialId.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute(Order=15, EmitDefaultValue=false)]
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="GrpMaterial_BuildDetail", Storage="_BuildDetails", ThisKey="GrpMaterialId", OtherKey="GrpMaterialId")]
		public EntitySet<BuildDetail> BuildDetails
        {
            get
            {
                if ((this.serializing && (this._BuildDetails.HasLoadedOrAssignedValues == false)))
                {
                    return null;
                }
                return this._BuildDetails;
            }
            set
            {
                this._BuildDetails.Assign(value);
            }
        }
		
		/// <summary>
		/// Foreign-key side of the link to TypeGood; it has no DataMember attribute, so the related
		/// TypeGood is never serialized with this row, only TypeGoodsId.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="TypeGood_GrpMaterial", Storage="_TypeGood", ThisKey="TypeGoodsId", OtherKey="TypeGoodsId", IsForeignKey=true)]
		public TypeGood TypeGood
		{
			get
			{
				return this._TypeGood.Entity;
			}
			set
			{
				TypeGood previousValue = this._TypeGood.Entity;
				// The second test lets the first assignment go through even when it equals the
				// current entity (for example null on a new object), which marks the reference as
				// assigned.
				if (((previousValue != value) 
							|| (this._TypeGood.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					// The reference is cleared before the old parent's collection is edited, so if
					// that removal calls back into this setter with null it finds previousValue
					// equal to value and returns without work.
					if ((previousValue != null))
					{
						this._TypeGood.Entity = null;
						previousValue.GrpMaterials.Remove(this);
					}
					// Storing the new entity before adding to value.GrpMaterials means a call back
					// from that collection sees no change and does not recurse.
					this._TypeGood.Entity = value;
					if ((value != null))
					{
						value.GrpMaterials.Add(this);
						// The field is written directly because the TypeGoodsId setter would throw
						// now that the reference is assigned; e.g. assigning a TypeGood with
						// TypeGoodsId 7 leaves TypeGoodsId at 7.
						this._TypeGoodsId = value.TypeGoodsId;
					}
					else
					{
						// Clearing the reference resets the id to 0 instead of keeping the old
						// parent's id.
						this._TypeGoodsId = default(long);
					}
					this.SendPropertyChanged("TypeGood");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Each subscriber gets the shared empty-name args; when nobody is subscribed the call does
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
		/// A fresh args object carries the property name; listeners see the value already stored.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// Runs when an Inventory is added to Inventories; setting the child's GrpMaterial makes
		/// the child point back at this row, and the changing event tells the tracker this parent
		/// is being modified.
		/// </summary>
		private void attach_Inventories(Inventory entity)
		{
			this.SendPropertyChanging();
			entity.GrpMaterial = this;
		}
		
		/// <summary>
		/// Runs when an Inventory leaves the set; nulling the child's reference detaches it from
		/// this row on the child side too.
		/// </summary>
		private void detach_Inventories(Inventory entity)
		{
			this.SendPropertyChanging();
			entity.GrpMaterial = null;
		}
		
		/// <summary>
		/// Same attach step for UserLoginByGrpMaterial children.
		/// </summary>
		private void attach_UserLoginByGrpMaterials(UserLoginByGrpMaterial entity)
		{
			this.SendPropertyChanging();
			entity.GrpMaterial = this;
		}
		
		private void detach_UserLoginByGrpMaterials(UserLoginByGrpMaterial entity)
		{
			this.SendPropertyChanging();
			entity.GrpMaterial = null;
		}
		
		/// <summary>
		/// Same attach step for Material children; the detach below mirrors it by nulling the
		/// child's reference.
		/// </summary>
		private void attach_Materials(Material entity)
		{
			this.SendPropertyChanging();
			entity.GrpMaterial = this;
		}
		
		private void detach_Materials(Material entity)
		{
			this.SendPropertyChanging();
			entity.GrpMaterial = null;
		}
		
		/// <summary>
		/// Same attach step for BuildDetail children.
		/// </summary>
		private void attach_BuildDetails(BuildDetail entity)
		{
			this.SendPropertyChanging();
			entity.GrpMaterial = this;
		}
		
		private void detach_BuildDetails(BuildDetail entity)
		{
			this.SendPropertyChanging();
			entity.GrpMaterial = null;
		}

        /// <summary>
        /// Shared by the constructor and OnDeserializing; each set is bound to this instance's
        /// callbacks, so the sets must be created per object rather than copied from elsewhere.
        /// </summary>
        private void Initialize()
        {
            this._Inventories = new EntitySet<Inventory>(new Action<Inventory>(this.attach_Inventories), new Action<Inventory>(this.detach_Inventories));
			this._UserLoginByGrpMaterials = new EntitySet<UserLoginByGrpMaterial>(new Action<UserLoginByGrpMaterial>(this.attach_UserLoginByGrpMaterials), new Action<UserLoginByGrpMaterial>(this.detach_UserLoginByGrpMaterials));
			this._Materials = new EntitySet<Material>(new Action<Material>(this.attach_Materials), new Action<Material>(this.detach_Materials));
			this._BuildDetails = new EntitySet<BuildDetail>(new Action<BuildDetail>(this.attach_BuildDetails), new Action<BuildDetail>(this.detach_BuildDetails));
			// Resets the reference to its unassigned default, so after deserialization TypeGoodsId
			// can again be set directly.
			this._TypeGood = default(EntityRef<TypeGood>);
		}
	}

	/// <summary>
	/// Maps the same table as GrpMaterial without the version and sync columns. Every mapped column
	/// is UpdateCheck.Never and none is a version, so updates made through this type carry no
	/// concurrency check.
	/// </summary>
	[global::System.Runtime.Serialization.DataContractAttribute()]
	[Table(Name="dbo.GrpMaterial")]
	public class GrpMaterialInfo : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Shared empty-name args, as in GrpMaterial.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private long _GrpMaterialId;
		
		private long _TypeGoodsId;
		
		private string _GrpMaterialCode;
		
		private string _GrpMaterialName;
		
		private string _Note;
		
		private bool _InValid;
		
		private bool _Disable;
		
		/// <summary>
		/// Child sets and the parent reference here use the Info types, so a GrpMaterialInfo graph
		/// never mixes with GrpMaterial objects.
		/// </summary>
		private EntitySet<InventoryInfo> _InventoryInfos;
		
		private EntitySet<UserLoginByGrpMaterialInfo> _UserLoginByGrpMaterialInfos;
		
		private EntitySet<MaterialInfo> _MaterialInfos;
		
		private EntitySet<BuildDetailInfo> _BuildDetailInfos;
		
		private EntityRef<TypeGoodInfo> _TypeGoodInfo;
		
		/// <summary>
		/// Same role as in GrpMaterial: true only while a serialization pass is running.
		/// </summary>
		private bool serializing;

        [OnDeserializing()]
        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        public void OnDeserializing(StreamingContext context)
        {
            // Rebuilds the EntitySets because the constructor is skipped on deserialization.
            this.Initialize();
        }

        [OnSerializing()]
        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        public void OnSerializing(StreamingContext context)
        {
            this.serializing = true;
        }

        [OnSerialized()]
        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        public void OnSerialized(StreamingContext context)
        {
            this.serializing = false;
        }

		public GrpMaterialInfo()
		{
			this.Initialize();
		}

		/// <summary>
		/// Identity key read back after insert, as in GrpMaterial.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GrpMaterialId", AutoSync=AutoSync.OnInsert, DbType="BigInt NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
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

        [global::System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TypeGoodsId", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
        public long TypeGoodsId
        {
            get
            {
                return this._TypeGoodsId;
            }
            set
            {
                if ((this._TypeGoodsId != value))
                {
                    // Throws once TypeGoodInfo is loaded or assigned, so the id and reference
                    // cannot disagree.
                    if (this._TypeGoodInfo.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._TypeGoodsId = value;
                    this.SendPropertyChanged("TypeGoodsId");
                }
            }
        }
		
		/// <summary>
		/// Scalar columns from here to Disable map identically to GrpMaterial, with the same NOT
		/// NULL declarations and equality-guarded notifications.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GrpMaterialCode", DbType="NVarChar(50) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public string GrpMaterialCode
		{
			get
			{
				return this._GrpMaterialCode;
			}
			set
			{
				if ((this._GrpMaterialCode != value))
				{
					this.SendPropertyChanging();
					this._GrpMaterialCode = value;
					this.SendPropertyChanged("GrpMaterialCode");
				}
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute(Order=4)]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GrpMaterialName", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public string GrpMaterialName
		{
			get
			{
				return this._GrpMaterialName;
			}
			set
			{
				if ((this._GrpMaterialName != value))
				{
					this.SendPropertyChanging();
					this._GrpMaterialName = value;
					this.SendPropertyChanged("GrpMaterialName");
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
		
		[global::System.Runtime.Serialization.DataMemberAttribute(Order=6)]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InValid", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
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
		
		[global::System.Runtime.Serialization.DataMemberAttribute(Order=7)]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Disable", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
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
		/// Data member orders continue at 8 because this type has no TimeStamp or sync members; as
		/// in GrpMaterial, the set is omitted when it was not loaded.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute(Order=8, EmitDefaultValue=false)]
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="GrpMaterialInfo_InventoryInfo", Storage="_InventoryInfos", ThisKey="GrpMaterialId", OtherKey="GrpMaterialId")]
		public EntitySet<InventoryInfo> InventoryInfos
        {
            get
            {
                // Returning null here keeps serialization from loading the set from the database.
                if ((this.serializing && (this._InventoryInfos.HasLoadedOrAssignedValues == false)))
                {
                    return null;
                }
                return this._InventoryInfos;
            }
            set
            {
                // Contents are replaced inside the existing set so its callbacks are kept.
                this._InventoryInfos.Assign(value);
            }
        }
		
		[global::System.Runtime.Serialization.DataMemberAttribute(Order=9, EmitDefaultValue=false)]
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="GrpMaterialInfo_UserLoginByGrpMaterialInfo", Storage="_UserLoginByGrpMaterialInfos", ThisKey="GrpMaterialId", OtherKey="GrpMaterialId")]
		public EntitySet<UserLoginByGrpMaterialInfo> UserLoginByGrpMaterialInfos
        {
            get
            {
                if ((this.serializing && (this._UserLoginByGrpMaterialInfos.HasLoadedOrAssignedValues == false)))
                {
                    return null;
                }
                return this._UserLoginByGrpMaterialInfos;
            }
            set
            {
                this._UserLoginByGrpMaterialInfos.Assign(value);
            }
        }
		
		[global::System.Runtime.Serialization.DataMemberAttribute(Order=10, EmitDefaultValue=false)]
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="GrpMaterialInfo_MaterialInfo", Storage="_MaterialInfos", ThisKey="GrpMaterialId", OtherKey="GrpMaterialId")]
		public EntitySet<MaterialInfo> MaterialInfos
        {
            get
            {
                if ((this.serializing && (this._MaterialInfos.HasLoadedOrAssignedValues == false)))
                {
                    return null;
                }
                return this._MaterialInfos;
            }
            set
            {
                this._MaterialInfos.Assign(value);
            }
        }
		
		[global::System.Runtime.Serialization.DataMemberAttribute(Order=11, EmitDefaultValue=false)]
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="GrpMaterialInfo_BuildDetailInfo", Storage="_BuildDetailInfos", ThisKey="GrpMaterialId", OtherKey="GrpMaterialId")]
		public EntitySet<BuildDetailInfo> BuildDetailInfos
        {
            get
            {
                if ((this.serializing && (this._BuildDetailInfos.HasLoadedOrAssignedValues == false)))
                {
                    return null;
                }
                return this._BuildDetailInfos;
            }
            set
            {
                this._BuildDetailInfos.Assign(value);
            }
        }
		
		/// <summary>
		/// Not a data member, so the related TypeGoodInfo is not serialized, only TypeGoodsId.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="TypeGoodInfo_GrpMaterialInfo", Storage="_TypeGoodInfo", ThisKey="TypeGoodsId", OtherKey="TypeGoodsId", IsForeignKey=true)]
		public TypeGoodInfo TypeGoodInfo
		{
			get
			{
				return this._TypeGoodInfo.Entity;
			}
			set
			{
				TypeGoodInfo previousValue = this._TypeGoodInfo.Entity;
				// Also proceeds when the reference has never been assigned, so the first
				// assignment is always recorded.
				if (((previousValue != value) 
							|| (this._TypeGoodInfo.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Cleared before removal from the old parent so a call back into this
						// setter is a no-op.
						this._TypeGoodInfo.Entity = null;
						previousValue.GrpMaterialInfos.Remove(this);
					}
					// Set before the add to value.GrpMaterialInfos so a call back from that
					// collection finds nothing to change.
					this._TypeGoodInfo.Entity = value;
					if ((value != null))
					{
						value.GrpMaterialInfos.Add(this);
						// Written to the field because the TypeGoodsId setter would throw once the
						// reference is assigned.
						this._TypeGoodsId = value.TypeGoodsId;
					}
					else
					{
						// A null parent resets the id to 0.
						this._TypeGoodsId = default(long);
					}
					this.SendPropertyChanged("TypeGoodInfo");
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
		/// Keeps the child's GrpMaterialInfo pointing at this row whenever it is added to
		/// InventoryInfos.
		/// </summary>
		private void attach_InventoryInfos(InventoryInfo entity)
		{
			this.SendPropertyChanging();
			entity.GrpMaterialInfo = this;
		}
		
		/// <summary>
		/// Detaches the child on its side when it leaves the set.
		/// </summary>
		private void detach_InventoryInfos(InventoryInfo entity)
		{
			this.SendPropertyChanging();
			entity.GrpMaterialInfo = null;
		}
		
		/// <summary>
		/// The same attach and detach pairs follow for the user-login, material and build-detail
		/// Info children.
		/// </summary>
		private void attach_UserLoginByGrpMaterialInfos(UserLoginByGrpMaterialInfo entity)
		{
			this.SendPropertyChanging();
			entity.GrpMaterialInfo = this;
		}
		
		private void detach_UserLoginByGrpMaterialInfos(UserLoginByGrpMaterialInfo entity)
		{
			this.SendPropertyChanging();
			entity.GrpMaterialInfo = null;
		}
		
		private void attach_MaterialInfos(MaterialInfo entity)
		{
			this.SendPropertyChanging();
			entity.GrpMaterialInfo = this;
		}
		
		private void detach_MaterialInfos(MaterialInfo entity)
		{
			this.SendPropertyChanging();
			entity.GrpMaterialInfo = null;
		}
		
		private void attach_BuildDetailInfos(BuildDetailInfo entity)
		{
			this.SendPropertyChanging();
			entity.GrpMaterialInfo = this;
		}
		
		private void detach_BuildDetailInfos(BuildDetailInfo entity)
		{
			this.SendPropertyChanging();
			entity.GrpMaterialInfo = null;
		}

        /// <summary>
        /// Same setup as GrpMaterial.Initialize, with every set bound to this instance's Info
        /// callbacks.
        /// </summary>
        private void Initialize()
        {
            this._InventoryInfos = new EntitySet<InventoryInfo>(new Action<InventoryInfo>(this.attach_InventoryInfos), new Action<InventoryInfo>(this.detach_InventoryInfos));
			this._UserLoginByGrpMaterialInfos = new EntitySet<UserLoginByGrpMaterialInfo>(new Action<UserLoginByGrpMaterialInfo>(this.attach_UserLoginByGrpMaterialInfos), new Action<UserLoginByGrpMaterialInfo>(this.detach_UserLoginByGrpMaterialInfos));
			this._MaterialInfos = new EntitySet<MaterialInfo>(new Action<MaterialInfo>(this.attach_MaterialInfos), new Action<MaterialInfo>(this.detach_MaterialInfos));
			this._BuildDetailInfos = new EntitySet<BuildDetailInfo>(new Action<BuildDetailInfo>(this.attach_BuildDetailInfos), new Action<BuildDetailInfo>(this.detach_BuildDetailInfos));
			// Leaves TypeGoodInfo unassigned so TypeGoodsId can be set directly until a reference
			// is loaded or assigned.
			this._TypeGoodInfo = default(EntityRef<TypeGoodInfo>);
		}
	}
}
