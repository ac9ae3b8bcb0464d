/*
 * Maps rows of dbo.ResTable and dbo.StatusTable to LINQ to SQL entity classes that also serialize
 * as data contracts, plus ResTableInfo, a narrower second mapping of dbo.ResTable that links to
 * Info-suffixed related types. Each scalar setter compares the new value with the stored one and,
 * only on a change, raises PropertyChanging, stores the value, then raises PropertyChanged, which
 * is how a DataContext notices edits. Foreign-key pairs are kept consistent from both ends: a
 * reference setter moves the row between parent collections and copies the parent's key, while
 * EntitySet callbacks set the child's back reference. A serializing flag, raised and cleared by
 * the serialization callbacks, makes child-collection getters return null when nothing was loaded,
 * and deserialization re-runs Initialize because the constructor is skipped.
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
	/// Entity for one dbo.ResTable row, linked to its Build children through TableId, to a Branch
	/// through AreaId, and to a StatusTable through StatusId.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.ResTable")]
	[global::System.Runtime.Serialization.DataContractAttribute()]
	public class ResTable : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// A single shared instance with an empty property name, reused by every
		/// SendPropertyChanging call, so listeners learn that some property is about to change but
		/// not which one, and no object is allocated per setter call.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private long _TableId;
		
		private long _AreaId;
		
		private string _TableCode;
		
		private string _TableName;
		
		private int _StatusId;
		
		private string _Note;
		
		private System.Data.Linq.Binary _TimeStamp;
		
		private string _SyncCode;
		
		private string _ClientCode;

		private System.Data.Linq.Binary _TimeStampCode;

		/// <summary>
		/// Created in Initialize with the attach_Builds and detach_Builds callbacks. Those
		/// callbacks are what give each added Build its back reference.
		/// </summary>
		private EntitySet<Build> _Builds;

		/// <summary>
		/// Starts as a default EntityRef, so HasLoadedOrAssignedValue stays false until the Branch
		/// setter runs or a DataContext loads the reference.
		/// </summary>
		private EntityRef<Branch> _Branch;

		private EntityRef<StatusTable> _StatusTable;

    /// <summary>
    /// True only between OnSerializing and OnSerialized. Builds reads it to decide whether to hide
    /// an unloaded collection.
    /// </summary>
    private bool serializing;
		
		/// <summary>
		/// Runs Initialize so the collection and references exist before any property is touched.
		/// </summary>
		public ResTable()
		{
			this.Initialize();
		}
		
		/// <summary>
		/// Identity primary key filled in by the database. AutoSync.OnInsert reads the generated
		/// value back after the insert is submitted, so a new, unsaved row reports 0.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute(Order=1)]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TableId", AutoSync=AutoSync.OnInsert, DbType="BigInt NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
		public long TableId
		{
			get
			{
				return this._TableId;
			}
			set
			{
				// Assigning the value already held raises no events and marks nothing as changed.
				// The same guard appears in every scalar setter below.
				if ((this._TableId != value))
				{
					this.SendPropertyChanging();
					this._TableId = value;
					this.SendPropertyChanged("TableId");
				}
			}
		}
		
		/// <summary>
		/// Holds the BranchId of the linked Branch; the Branch association uses this column as its
		/// key.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute(Order=2)]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AreaId", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public long AreaId
		{
			get
			{
				return this._AreaId;
			}
			set
			{
				if ((this._AreaId != value))
				{
					// Once a Branch has been loaded or assigned, the raw key can no longer be
					// edited, because it would then disagree with the reference. To move the row,
					// assign Branch instead, which rewrites this field itself.
					if (this._Branch.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._AreaId = value;
					this.SendPropertyChanged("AreaId");
				}
			}
		}
		
		/// <summary>
		/// NVarChar(50) NOT NULL, so a value longer than 50 characters or null cannot be stored in
		/// the column.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute(Order=3)]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TableCode", DbType="NVarChar(50) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public string TableCode
		{
			get
			{
				return this._TableCode;
			}
			set
			{
				if ((this._TableCode != value))
				{
					this.SendPropertyChanging();
					this._TableCode = value;
					this.SendPropertyChanged("TableCode");
				}
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute(Order=4)]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TableName", DbType="NVarChar(50) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public string TableName
		{
			get
			{
				return this._TableName;
			}
			set
			{
				if ((this._TableName != value))
				{
					this.SendPropertyChanging();
					this._TableName = value;
					this.SendPropertyChanged("TableName");
				}
			}
		}
		
		/// <summary>
		/// Holds the StatusId of the linked StatusTable row, used as the key of the StatusTable
		/// association.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute(Order=5)]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StatusId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int StatusId
		{
			get
			{
				return this._StatusId;
			}
			set
			{
				if ((this._StatusId != value))
				{
					// Same rule as AreaId: after StatusTable has been loaded or assigned, StatusId
					// must change through the StatusTable setter.
					if (this._StatusTable.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._StatusId = value;
					this.SendPropertyChanged("StatusId");
				}
			}
		}
		
		/// <summary>
		/// The column is NOT NULL, so a row must carry a non-null Note, at most 255 characters,
		/// when it is written.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute(Order=6)]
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
		
		/// <summary>
		/// SQL Server rowversion marked IsVersion, so LINQ to SQL compares it to detect concurrent
		/// edits on update and delete. AutoSync.Always reloads it after every insert and update, so
		/// the value held here is the one the database last produced.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute(Order=7)]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TimeStamp", AutoSync=AutoSync.Always, CanBeNull=false, DbType="rowversion NOT NULL", IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]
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
		
		[global::System.Runtime.Serialization.DataMemberAttribute(Order=8)]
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

    /// <summary>
    /// Unlike TimeStamp, this is an ordinary nullable column of up to 8 bytes. It is neither
    /// generated nor used for version checks, so whatever is assigned is written as it is.
    /// </summary>
    [global::System.Runtime.Serialization.DataMemberAttribute(Order = 10)]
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
					this.SendPropertyChanging();
					this._TimeStampCode = value;
					this.SendPropertyChanged("TimeStampCode");
				}
			}
		}
		
		/// <summary>
		/// EmitDefaultValue=false drops this member from the serialized output whenever the getter
		/// returns null.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute(Order=11, EmitDefaultValue=false)]
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="ResTable_Build", Storage="_Builds", ThisKey="TableId", OtherKey="TableId")]
		public EntitySet<Build> Builds
		{
			get
			{
        // While serializing, an unloaded set is reported as null. The serializer then skips it
        // instead of enumerating it, which on an attached entity would fetch the child rows.
        if (this.serializing && !this._Builds.HasLoadedOrAssignedValues)
            return null;
        return this._Builds;
			}
			set
			{
				// Assign copies the given items into the existing set rather than replacing the
				// field, so the set created in Initialize, with its callbacks, stays in place.
				this._Builds.Assign(value);
			}
		}
		
		/// <summary>
		/// Many-to-one link: this row's AreaId matches Branch.BranchId. The setter keeps AreaId,
		/// the reference and the Branch's ResTables collection in step.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Branch_ResTable", Storage="_Branch", ThisKey="AreaId", OtherKey="BranchId", IsForeignKey=true)]
		public Branch Branch
		{
			get
			{
				return this._Branch.Entity;
			}
			set
			{
				Branch previousValue = this._Branch.Entity;
				// The second test lets the very first assignment go ahead even when the value
				// equals the current one. For example, assigning null to a never-loaded reference
				// still marks it assigned and resets AreaId to 0.
				if (((previousValue != value) 
							|| (this._Branch.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before Remove. If removal calls back into this
						// setter, the guard then sees nothing left to change.
						this._Branch.Entity = null;
						previousValue.ResTables.Remove(this);
					}
					this._Branch.Entity = value;
					if ((value != null))
					{
						// By the time Add runs, the new Branch is already stored. A re-entrant
						// assignment of the same Branch from the collection therefore finds
						// nothing to do.
						value.ResTables.Add(this);
						// The key follows the reference. Assigning a Branch whose BranchId is 7
						// sets AreaId to 7 without going through the AreaId setter and its guard.
						this._AreaId = value.BranchId;
					}
					else
					{
						// With no Branch, the key falls back to 0.
						this._AreaId = default(long);
					}
					this.SendPropertyChanged("Branch");
				}
			}
		}
		
		/// <summary>
		/// Many-to-one link: StatusId matches StatusTable.StatusId. Its collection side is
		/// StatusTable.ResTables, whose callbacks are shown below.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="StatusTable_ResTable", Storage="_StatusTable", ThisKey="StatusId", OtherKey="StatusId", IsForeignKey=true)]
		public StatusTable StatusTable
		{
			get
			{
				return this._StatusTable.Entity;
			}
			set
			{
				StatusTable previousValue = this._StatusTable.Entity;
				// Traced with the StatusTable class: ResTables.Add(this) runs attach_ResTables,
				// which sets this.StatusTable = value again. At that point the stored entity
				// equals value and is marked assigned, so this condition is false and the call
				// stops.
				if (((previousValue != value) 
							|| (this._StatusTable.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Remove runs detach_ResTables, which assigns null back into this setter.
						// Because the entity is already null and assigned, that nested call does
						// nothing.
						this._StatusTable.Entity = null;
						previousValue.ResTables.Remove(this);
					}
					this._StatusTable.Entity = value;
					if ((value != null))
					{
						value.ResTables.Add(this);
						// For example, a StatusTable with StatusId 3 leaves this row with StatusId
						// 3. Clearing the reference sets StatusId to 0.
						this._StatusId = value.StatusId;
					}
					else
					{
						this._StatusId = default(int);
					}
					this.SendPropertyChanged("StatusTable");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Raised before a field changes. Every setter calls it, and nothing happens when no
		/// handler is subscribed.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Unlike the changing event, each call gets fresh event args that carry the property name.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

    /// <summary>
    /// Called by _Builds when a Build is added. It announces a change on this row, then points the
    /// Build back at this row.
    /// </summary>
    private void attach_Builds(Build entity)
		{
			this.SendPropertyChanging();
			entity.ResTable = this;
		}
		
		/// <summary>
		/// Called by _Builds when a Build is removed. It clears that Build's back reference to this
		/// row.
		/// </summary>
		private void detach_Builds(Build entity)
		{
			this.SendPropertyChanging();
			entity.ResTable = null;
		}
		/// <summary>
		/// Shared by the constructor and OnDeserializing, so both routes start with the same empty
		/// collection and unassigned references.
		/// </summary>
		private void Initialize()
        {
            _Builds = new EntitySet<Build>(new Action<Build>(this.attach_Builds), new Action<Build>(this.detach_Builds));
            // Explicitly resetting the references marks them as not loaded or assigned, which
            // re-enables the AreaId and StatusId setters.
            _Branch = default(EntityRef<Branch>);
            _StatusTable = default(EntityRef<StatusTable>);
        }
		/// <summary>
		/// The data contract serializer builds the object without running the constructor. Calling
		/// Initialize here, before any members are read, keeps _Builds from being null when its
		/// setter calls Assign.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Never)]
        [global::System.Runtime.Serialization.OnDeserializingAttribute()]
        public void OnDeserializing(StreamingContext context)
        {
            Initialize();
        }
        /// <summary>
        /// Turns on the null-for-unloaded behavior of Builds for the duration of serialization.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Never)]
        [global::System.Runtime.Serialization.OnSerializingAttribute()]
        public void OnSerializing(StreamingContext context)
        {
            this.serializing = true;
        }
        /// <summary>
        /// Restores normal getters once serialization ends, so later reads of Builds return the set
        /// again.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Never)]
        [global::System.Runtime.Serialization.OnSerializedAttribute()]
        public void OnSerialized(StreamingContext context)
        {
            this.serializing = false;
        }
        }

    /// <summary>
    /// Entity for a dbo.StatusTable row. It is the one side of the StatusId link, and its ResTables
    /// collection lists every ResTable row that points at it.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.StatusTable")]
    [global::System.Runtime.Serialization.DataContractAttribute()]
	public class StatusTable : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _StatusId;
		
		private string _StatusDiscription;

		private System.Data.Linq.Binary _TimeStamp;
		
		private string _ClientCode;
		
		private string _SyncCode;
		
		private System.Data.Linq.Binary _TimeStampCode;
		
		/// <summary>
		/// Created in Initialize with attach_ResTables and detach_ResTables. Those callbacks drive
		/// the ResTable.StatusTable setter.
		/// </summary>
		private EntitySet<ResTable> _ResTables;

    private bool serializing;
		
		public StatusTable()
		{
			this.Initialize();
		}
		
		/// <summary>
		/// Primary key that the database does not generate, so the caller must supply it. Child
		/// rows copy the value when they are linked and do not follow a later change here.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute(Order=1)]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StatusId", DbType="Int NOT NULL", IsPrimaryKey=true, UpdateCheck=UpdateCheck.Never)]
		public int StatusId
		{
			get
			{
				return this._StatusId;
			}
			set
			{
				if ((this._StatusId != value))
				{
					this.SendPropertyChanging();
					this._StatusId = value;
					this.SendPropertyChanged("StatusId");
				}
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute(Order=2)]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StatusDiscription", DbType="NVarChar(50) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public string StatusDiscription
		{
			get
			{
				return this._StatusDiscription;
			}
			set
			{
				if ((this._StatusDiscription != value))
				{
					this.SendPropertyChanging();
					this._StatusDiscription = value;
					this.SendPropertyChanged("StatusDiscription");
				}
			}
		}
		
		/// <summary>
		/// Same rowversion handling as ResTable.TimeStamp: used for concurrency checks and reloaded
		/// after every insert and update.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute(Order=3)]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TimeStamp", AutoSync=AutoSync.Always, CanBeNull=false, DbType="rowversion NOT NULL", IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]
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
		
		[global::System.Runtime.Serialization.DataMemberAttribute(Order=4)]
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
		
		[global::System.Runtime.Serialization.DataMemberAttribute(Order=5)]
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
		
		[global::System.Runtime.Serialization.DataMemberAttribute(Order=6)]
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
					this.SendPropertyChanging();
					this._TimeStampCode = value;
					this.SendPropertyChanged("TimeStampCode");
				}
			}
		}
		
		/// <summary>
		/// Child collection keyed on StatusId. EmitDefaultValue=false together with the getter
		/// below leaves it out of serialized output when it was never loaded.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute(Order=7, EmitDefaultValue=false)]
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="StatusTable_ResTable", Storage="_ResTables", ThisKey="StatusId", OtherKey="StatusId")]
		public EntitySet<ResTable> ResTables
		{
			get
			{
        // While serializing, an unloaded collection is reported as null, so the serializer neither
        // writes it nor enumerates it.
        if (this.serializing && !this._ResTables.HasLoadedOrAssignedValues)
            return null;
        return this._ResTables;
			}
			set
			{
				// Copies the items into the existing set, keeping the callbacks created in
				// Initialize.
				this._ResTables.Assign(value);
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
    /// Runs when a ResTable is added to ResTables. Setting its StatusTable removes it from any
    /// previous status's collection and copies this StatusId into it; the nested Add then finds the
    /// link already in place and stops.
    /// </summary>
    private void attach_ResTables(ResTable entity)
		{
			this.SendPropertyChanging();
			entity.StatusTable = this;
		}
		
		/// <summary>
		/// Runs when a ResTable is removed from ResTables. Assigning null through its setter resets
		/// that row's StatusId to 0.
		/// </summary>
		private void detach_ResTables(ResTable entity)
		{
			this.SendPropertyChanging();
			entity.StatusTable = null;
		}
		/// <summary>
		/// This class holds no EntityRef fields, so only the collection needs creating.
		/// </summary>
		private void Initialize()
        {
            _ResTables = new EntitySet<ResTable>(new Action<ResTable>(this.attach_ResTables), new Action<ResTable>(this.detach_ResTables));
        }
		/// <summary>
		/// Recreates the collection, which the serializer would otherwise leave null because the
		/// constructor is skipped.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Never)]
        [global::System.Runtime.Serialization.OnDeserializingAttribute()]
        public void OnDeserializing(StreamingContext context)
        {
            Initialize();
        }
        /// <summary>
        /// Turns on the null-for-unloaded behavior of ResTables during serialization.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Never)]
        [global::System.Runtime.Serialization.OnSerializingAttribute()]
        public void OnSerializing(StreamingContext context)
        {
            this.serializing = true;
        }
        /// <summary>
        /// Ends that behavior so ResTables returns the live set again.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Never)]
        [global::System.Runtime.Serialization.OnSerializedAttribute()]
        public void OnSerialized(StreamingContext context)
        {
            this.serializing = false;
        }
        }

    /// <summary>
    /// A second mapping of dbo.ResTable that covers only the key, AreaId, TableCode, TableName,
    /// StatusId and Note columns, without TimeStamp, SyncCode, ClientCode or TimeStampCode. It
    /// links to BuildInfo, BranchInfo and StatusTableInfo, and adds a cached value derived from
    /// TableName.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute()]
    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.ResTable")]
    public class ResTableInfo : INotifyPropertyChanging, INotifyPropertyChanged
    {
        
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private EntitySet<BuildInfo> _BuildInfos;

        private EntityRef<BranchInfo> _BranchInfo;

        private EntityRef<StatusTableInfo> _StatusTableInfo;
        /// <summary>
        /// These explicit starting values are the same as the type defaults, so a new instance
        /// begins with key 0 and null strings.
        /// </summary>
        private long _TableId = 0L;

        private long _AreaId = 0L;

        private string _TableCode = null;

        private string _TableName = null;

        private int _StatusId = 0;

        private string _Note = null;

        private bool serializing;

        public ResTableInfo()
        {
            this.Initialize();
        }

        /// <summary>
        /// Identity primary key, read back after the insert is submitted. It is 0 until then.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(Order = 1)]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_TableId", AutoSync = AutoSync.OnInsert, DbType = "BigInt NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true, UpdateCheck = UpdateCheck.Never)]
        public long TableId
        {
            get
            {
                return this._TableId;
            }
            set
            {
                if ((this._TableId != value))
                {
                    this.SendPropertyChanging();
                    this._TableId = value;
                    this.SendPropertyChanged("TableId");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute(Order = 2)]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_AreaId", DbType = "BigInt NOT NULL", UpdateCheck = UpdateCheck.Never)]
        public long AreaId
        {
            get
            {
                return this._AreaId;
            }
            set
            {
                if ((this._AreaId != value))
                {
                    // Once BranchInfo has been loaded or assigned, AreaId can only change through
                    // the BranchInfo setter.
                    if (this._BranchInfo.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._AreaId = value;
                    this.SendPropertyChanged("AreaId");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute(Order = 3)]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_TableCode", DbType = "NVarChar(50) NOT NULL", CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
        public string TableCode
        {
            get
            {
                return this._TableCode;
            }
            set
            {
                if ((this._TableCode != value))
                {
                    this.SendPropertyChanging();
                    this._TableCode = value;
                    this.SendPropertyChanged("TableCode");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute(Order = 4)]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_TableName", DbType = "NVarChar(50) NOT NULL", CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
        public string TableName
        {
            get
            {
                return this._TableName;
            }
            set
            {
                if ((this._TableName != value))
                {
                    this.SendPropertyChanging();
                    this._TableName = value;
                    // Clearing the cache makes the next read of ResTableNameUnsign recompute from
                    // the new name. Without this step it would keep returning the value derived
                    // from the old name.
                    this._ResTableNameUnsign = null;
                    this.SendPropertyChanged("TableName");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute(Order = 5)]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_StatusId", DbType = "Int NOT NULL", UpdateCheck = UpdateCheck.Never)]
        public int StatusId
        {
            get
            {
                return this._StatusId;
            }
            set
            {
                if ((this._StatusId != value))
                {
                    // Once StatusTableInfo has been loaded or assigned, StatusId can only change
                    // through the StatusTableInfo setter.
                    if (this._StatusTableInfo.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._StatusId = value;
                    this.SendPropertyChanged("StatusId");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute(Order = 6)]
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
        /// Child BuildInfo rows whose TableId equals this one. The collection is left out of
        /// serialized output while unloaded.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(Order = 7, EmitDefaultValue = false)]
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name = "ResTableInfo_BuildInfo", Storage = "_BuildInfos", ThisKey = "TableId", OtherKey = "TableId")]
        public EntitySet<BuildInfo> BuildInfos
        {
            get
            {
                // Returning null while serializing an unloaded set keeps the serializer from
                // enumerating it and, because EmitDefaultValue is false, omits the member.
                if ((serializing && !this._BuildInfos.HasLoadedOrAssignedValues))
                    return null;
                return this._BuildInfos;
            }
            set
            {
                this._BuildInfos.Assign(value);
            }
        }

        /// <summary>
        /// Many-to-one link from AreaId to BranchInfo.BranchId. It uses the same remove, store, add
        /// and copy-key sequence as ResTable.Branch.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name = "BranchInfo_ResTableInfo", Storage = "_BranchInfo", ThisKey = "AreaId", OtherKey = "BranchId", IsForeignKey = true)]
        public BranchInfo BranchInfo
        {
            get
            {
                return this._BranchInfo.Entity;
            }
            set
            {
                BranchInfo previousValue = this._BranchInfo.Entity;
                // The HasLoadedOrAssignedValue test lets a first assignment proceed even when the
                // value equals the current one, such as null on a fresh instance, which marks the
                // reference assigned.
                if (((previousValue != value)
                            || (this._BranchInfo.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // Clearing before Remove lets any re-entrant assignment triggered by the
                        // removal find nothing to change.
                        this._BranchInfo.Entity = null;
                        previousValue.ResTableInfos.Remove(this);
                    }
                    this._BranchInfo.Entity = value;
                    if ((value != null))
                    {
                        value.ResTableInfos.Add(this);
                        // The key follows the reference. A BranchInfo with BranchId 12 leaves
                        // AreaId at 12, and assigning null leaves 0.
                        this._AreaId = value.BranchId;
                    }
                    else
                    {
                        this._AreaId = default(long);
                    }
                    this.SendPropertyChanged("BranchInfo");
                }
            }
        }

        /// <summary>
        /// Many-to-one link from StatusId to StatusTableInfo.StatusId. It keeps the key, the
        /// reference and the parent's ResTableInfos collection aligned.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name = "StatusTableInfo_ResTableInfo", Storage = "_StatusTableInfo", ThisKey = "StatusId", OtherKey = "StatusId", IsForeignKey = true)]
        public StatusTableInfo StatusTableInfo
        {
            get
            {
                return this._StatusTableInfo.Entity;
            }
            set
            {
                // Same sequence as BranchInfo: detach from the old parent, store the new one,
                // attach, then copy StatusId, or reset it to 0 when null is assigned.
                StatusTableInfo previousValue = this._StatusTableInfo.Entity;
                if (((previousValue != value)
                            || (this._StatusTableInfo.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._StatusTableInfo.Entity = null;
                        previousValue.ResTableInfos.Remove(this);
                    }
                    this._StatusTableInfo.Entity = value;
                    if ((value != null))
                    {
                        value.ResTableInfos.Add(this);
                        this._StatusId = value.StatusId;
                    }
                    else
                    {
                        this._StatusId = default(int);
                    }
                    this.SendPropertyChanged("StatusTableInfo");
                }
            }
        }

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Sends the shared empty-name args before any field changes, and does nothing when there
        /// are no subscribers.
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
        /// Called by _BuildInfos when a BuildInfo is added. It announces a change here and points
        /// the child back at this row.
        /// </summary>
        private void attach_BuildInfos(BuildInfo entity)
        {
            this.SendPropertyChanging();
            entity.ResTableInfo = this;
        }

        /// <summary>
        /// Called by _BuildInfos when a BuildInfo is removed. It clears that child's back
        /// reference.
        /// </summary>
        private void detach_BuildInfos(BuildInfo entity)
        {
            this.SendPropertyChanging();
            entity.ResTableInfo = null;
        }
        /// <summary>
        /// Shared by the constructor and OnDeserializing. It creates the collection with its
        /// callbacks and leaves both references unassigned.
        /// </summary>
        private void Initialize()
        {
            _BuildInfos = new EntitySet<BuildInfo>(new Action<BuildInfo>(this.attach_BuildInfos), new Action<BuildInfo>(this.detach_BuildInfos));
            _BranchInfo = default(EntityRef<BranchInfo>);
            _StatusTableInfo = default(EntityRef<StatusTableInfo>);
        }
        /// <summary>
        /// The serializer skips the constructor, so this recreates the collection and references
        /// before any member values are read.
        /// </summary>
        [OnDeserializing()]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void OnDeserializing(StreamingContext context)
        {
            Initialize();
        }
        /// <summary>
        /// Makes BuildInfos report null for an unloaded set while serialization runs.
        /// </summary>
        [OnSerializing()]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void OnSerializing(StreamingContext context)
        {
            this.serializing = true;
        }
        /// <summary>
        /// Returns BuildInfos to normal behavior after serialization.
        /// </summary>
        [OnSerialized()]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void OnSerialized(StreamingContext context)
        {
            this.serializing = false;
        }

        /// <summary>
        /// Cache for ResTableNameUnsign, where null means not yet computed. It is neither a mapped
        /// column nor a data member, so it is never stored or serialized and starts out null after
        /// deserialization.
        /// </summary>
        private string _ResTableNameUnsign;

        /// <summary>
        /// Read-only value produced by passing TableName to VietnameseHelper.Converter.ToUnsign. If
        /// the converter returns null, nothing is cached and the conversion runs again on the next
        /// read.
        /// </summary>
        public string ResTableNameUnsign
        {
            get {
                // Computed on the first read and then kept until a TableName assignment clears it.
                if (_ResTableNameUnsign == null)
                    _ResTableNameUnsign = VietnameseHelper.Converter.ToUnsign(TableName);
                return _ResTableNameUnsign;
            }
        }
    }
}
