/*
 * Maps a row of dbo.Shelf for LINQ to SQL and DataContract serialization. A shelf belongs to one
 * Branch through BranchId and owns a MaterialShelfs set joined on ShelfId. Scalar setters skip
 * unchanged values and otherwise run the Changing hook, PropertyChanging, the store,
 * PropertyChanged and the Changed hook. The Branch reference keeps BranchId in step and locks it
 * once loaded or assigned, while the set's callbacks rewrite each MaterialShelf's Shelf reference.
 * Initialize prepares both for construction and deserialization, and a serializing flag keeps an
 * unloaded set out of the output.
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
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Shelf")]
	[DataContract]
    public partial class Shelf : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private long _ShelfId;
		
		private string _ShelfCode;
		
		private string _ShelfName;
		
		private string _Note;
		
		/// <summary>
		/// InValid and Disable are independent bit columns; nothing here keeps them consistent with
		/// each other.
		/// </summary>
		private bool _InValid;
		
		private bool _Disable;
		
		private System.Data.Linq.Binary _TimeStamp;
		
		/// <summary>
		/// Key of the owning branch, kept in step with _Branch by the Branch setter.
		/// </summary>
		private long _BranchId;
		
		private string _ClientCode;
		
		private string _SyncCode;
		
		private System.Data.Linq.Binary _TimeStampCode;
		
		/// <summary>
		/// Children joined on ShelfId; created in Initialize with attach and detach callbacks.
		/// </summary>
		private EntitySet<MaterialShelf> _MaterialShelfs;
		
		private EntityRef<Branch> _Branch;
		/// <summary>
		/// True only while the serializer writes this object; it gates what the MaterialShelfs
		/// getter returns.
		/// </summary>
		private bool serializing;

    #region Extensibility Method Definitions
    partial void OnCreated();
    partial void OnShelfIdChanging(long value);
    partial void OnShelfIdChanged();
    partial void OnShelfCodeChanging(string value);
    partial void OnShelfCodeChanged();
    partial void OnShelfNameChanging(string value);
    partial void OnShelfNameChanged();
    partial void OnNoteChanging(string value);
    partial void OnNoteChanged();
    partial void OnInValidChanging(bool value);
    partial void OnInValidChanged();
    partial void OnDisableChanging(bool value);
    partial void OnDisableChanged();
    partial void OnTimeStampChanging(System.Data.Linq.Binary value);
    partial void OnTimeStampChanged();
    partial void OnBranchIdChanging(long value);
    partial void OnBranchIdChanged();
    partial void OnClientCodeChanging(string value);
    partial void OnClientCodeChanged();
    partial void OnSyncCodeChanging(string value);
    partial void OnSyncCodeChanged();
    partial void OnTimeStampCodeChanging(System.Data.Linq.Binary value);
    partial void OnTimeStampCodeChanged();
    #endregion

        #pragma warning disable 0682
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
        #pragma warning restore 0682

		public Shelf()
		{
			this.Initialize();
		}
		
		/// <summary>
		/// Identity key assigned by the database and copied back after insert (AutoSync.OnInsert),
		/// so a new shelf reads 0 until it is submitted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ShelfId", AutoSync=AutoSync.OnInsert, DbType="BigInt NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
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
					this.OnShelfIdChanging(value);
					this.SendPropertyChanging();
					this._ShelfId = value;
					this.SendPropertyChanged("ShelfId");
					this.OnShelfIdChanged();
				}
			}
		}
		
		/// <summary>
		/// NOT NULL with at most 255 characters; the setter checks neither, and nothing here
		/// enforces uniqueness.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ShelfCode", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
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
					this.OnShelfCodeChanging(value);
					this.SendPropertyChanging();
					this._ShelfCode = value;
					this.SendPropertyChanged("ShelfCode");
					this.OnShelfCodeChanged();
				}
			}
		}
		
        [DataMember(Order=3)]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ShelfName", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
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
					this.OnShelfNameChanging(value);
					this.SendPropertyChanging();
					this._ShelfName = value;
					this.SendPropertyChanged("ShelfName");
					this.OnShelfNameChanged();
				}
			}
		}
		
        /// <summary>
        /// NOT NULL in the table, so a null note is rejected only by the database, not by the
        /// setter.
        /// </summary>
        [DataMember(Order=4)]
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
					this.OnNoteChanging(value);
					this.SendPropertyChanging();
					this._Note = value;
					this.SendPropertyChanged("Note");
					this.OnNoteChanged();
				}
			}
		}
		
        [DataMember(Order=5)]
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
					this.OnInValidChanging(value);
					this.SendPropertyChanging();
					this._InValid = value;
					this.SendPropertyChanged("InValid");
					this.OnInValidChanged();
				}
			}
		}
		
        [DataMember(Order=6)]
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
					this.OnDisableChanging(value);
					this.SendPropertyChanging();
					this._Disable = value;
					this.SendPropertyChanged("Disable");
					this.OnDisableChanged();
				}
			}
		}
		
        /// <summary>
        /// Rowversion for optimistic concurrency; every other column uses UpdateCheck.Never, so
        /// this is the only value compared on update and delete.
        /// </summary>
        [DataMember(Order=7)]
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
		
        /// <summary>
        /// Serialized even though Branch is not, so a deserialized shelf keeps its branch key
        /// without the branch entity.
        /// </summary>
        [DataMember(Order=8)]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BranchId", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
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
					// Once Branch is loaded or assigned, the id may change only through Branch.
					// Example: after s.Branch = b, setting s.BranchId = 7 throws, while s.Branch =
					// other updates the id.
					if (this._Branch.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnBranchIdChanging(value);
					this.SendPropertyChanging();
					this._BranchId = value;
					this.SendPropertyChanged("BranchId");
					this.OnBranchIdChanged();
				}
			}
		}
		
        [DataMember(Order=9)]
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
		
        [DataMember(Order=10)]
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
        /// Nullable 8-byte binary, written like any other column and not version-checked.
        /// </summary>
        [DataMember(Order=11)]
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
        /// EmitDefaultValue=false omits the member when the getter returns null, so only loaded or
        /// assigned children are serialized.
        /// </summary>
        [DataMember(Order=12, EmitDefaultValue=false)]
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Shelf_MaterialShelf", Storage="_MaterialShelfs", ThisKey="ShelfId", OtherKey="ShelfId")]
		public EntitySet<MaterialShelf> MaterialShelfs
		{
			get
			{
				// Example: a shelf read without its materials and then serialized has no
				// MaterialShelfs element, and serializing does not cause a database load.
				if ((serializing && (this._MaterialShelfs.HasLoadedOrAssignedValues == false)))
					return null;
				return this._MaterialShelfs;
			}
			set
			{
				// Assign swaps in the given entities; added and removed items pass through
				// attach_MaterialShelfs and detach_MaterialShelfs.
				this._MaterialShelfs.Assign(value);
			}
		}
		
		/// <summary>
		/// Not a DataMember, so only BranchId travels with a serialized shelf.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Branch_Shelf", Storage="_Branch", ThisKey="BranchId", OtherKey="BranchId", IsForeignKey=true)]
		public Branch Branch
		{
			get
			{
				return this._Branch.Entity;
			}
			set
			{
				Branch previousValue = this._Branch.Entity;
				// Also runs when the reference has never been loaded or assigned, so a first
				// Branch = null still marks it assigned and sets BranchId to 0.
				if (((previousValue != value) 
							|| (this._Branch.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before removing this shelf from the old
						// branch's Shelfs. A callback that sets Branch back to null then meets a
						// null, loaded reference and does nothing.
						this._Branch.Entity = null;
						previousValue.Shelfs.Remove(this);
					}
					this._Branch.Entity = value;
					if ((value != null))
					{
						// Adds this shelf to the new branch's Shelfs and writes the key to the
						// field directly, since the BranchId setter would throw now that the
						// reference is assigned; only the Branch event fires.
						value.Shelfs.Add(this);
						this._BranchId = value.BranchId;
					}
					else
					{
						// A shelf with no branch carries key 0, and 0 is what gets saved unless a
						// branch is assigned before submit.
						this._BranchId = default(long);
					}
					this.SendPropertyChanged("Branch");
				}
			}
		}
		
		/// <summary>
		/// Uses the shared empty args, so subscribers cannot tell which property is changing.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Allocates args carrying the name of the changed property.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// Called by the set when a MaterialShelf is added. It raises PropertyChanging on the
		/// shelf, then points the child's Shelf reference here.
		/// </summary>
		private void attach_MaterialShelfs(MaterialShelf entity)
		{
			this.SendPropertyChanging();
			entity.Shelf = this;
		}
		
		/// <summary>
		/// Called on removal; clears the child's Shelf reference so it no longer points at this
		/// shelf.
		/// </summary>
		private void detach_MaterialShelfs(MaterialShelf entity)
		{
			this.SendPropertyChanging();
			entity.Shelf = null;
		}
                
		/// <summary>
		/// Creates the set with its callbacks and empties the branch reference, then calls
		/// OnCreated; the constructor and OnDeserializing both use it.
		/// </summary>
		private void Initialize()
		{
			this._MaterialShelfs = new EntitySet<MaterialShelf>(new Action<MaterialShelf>(this.attach_MaterialShelfs), new Action<MaterialShelf>(this.detach_MaterialShelfs));
			this._Branch = default(EntityRef<Branch>);
			OnCreated();
		}
		
        /// <summary>
        /// DataContractSerializer skips constructors, so this pre-read callback is what gives a
        /// deserialized shelf a live MaterialShelfs set for its setter to Assign into.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Runtime.Serialization.OnDeserializingAttribute()]
		public void OnDeserializing(StreamingContext context)
		{
			this.Initialize();
		}
		
        /// <summary>
        /// Turns on null-for-unloaded reads of MaterialShelfs while the serializer runs.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Runtime.Serialization.OnSerializingAttribute()]
		public void OnSerializing(StreamingContext context)
		{
			this.serializing = true;
		}
		
        /// <summary>
        /// Ends serialization mode; reading an unloaded MaterialShelfs returns the set again.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Runtime.Serialization.OnSerializedAttribute()]
		public void OnSerialized(StreamingContext context)
		{
			this.serializing = false;
		}
	}
}
