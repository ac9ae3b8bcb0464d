/*
 * Maps one row of the dbo.Stock table to an object that LINQ to SQL can track and that a
 * DataContract serializer can send, keeping the scalar columns, eleven child collections and the
 * owning branch reference together. Every mapped setter runs the same steps: skip if unchanged,
 * call a partial hook, raise PropertyChanging, store, raise PropertyChanged, call the second hook.
 * Child collections are EntitySets whose attach and detach callbacks set the child's
 * back-reference, and the BranchInfo setter keeps the branch's StockInfos collection and BranchId
 * in step. Initialize builds this state and runs from both the constructor and deserialization. A
 * serializing flag makes collection getters return null for unloaded relations while serialization
 * runs.
 */
#pragma warning disable 1591

namespace WelviNix
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Runtime.Serialization;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;
	using System.Runtime.CompilerServices;
	using System.Data.SqlClient;
	using VietnameseHelper;

	[Table(Name="dbo.Stock")]
	[DataContract()]
	public partial class StockInfo : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance is passed on every PropertyChanging event, so handlers learn that
		/// something is about to change but not which property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Identity primary key; it stays 0 on a new object until an insert is submitted and the
		/// database value is read back.
		/// </summary>
		private long _StockId;
		
		/// <summary>
		/// Foreign key to the branch; it must agree with _BranchInfo whenever that reference has
		/// been loaded or assigned.
		/// </summary>
		private long _BranchId;
		
		private string _StockCode;

        private string _StockName;

        private string _Note;

        private string _AccountStock;

        /// <summary>
        /// InValid and Disable are separate NOT NULL bit columns, each with its own notification.
        /// </summary>
        private bool _InValid;

        private bool _Disable;

        /// <summary>
        /// Database rowversion used as the row's version column; the database writes it, so
        /// client-side writes are overwritten on refresh.
        /// </summary>
        private System.Data.Linq.Binary _TimeStamp;
		
		private System.Data.Linq.Binary _TimeStampCode;

        private string _ClientCode;

        private string _SyncCode;
		
		private bool _IsResellerOfMine;
		
		private string _StockManager;
		
		private int _IsResellerOfMine_Commission_Percent;
		
		private string _IsResellerOfMine_Name;

        /// <summary>
        /// The EntitySet fields are built in Initialize with this class's attach and detach
        /// callbacks, so they must not be replaced by assignment; the property setters call Assign
        /// instead.
        /// </summary>
        private EntitySet<CheckStockInfo> _CheckStockInfos;

        private EntitySet<InventoryInfo> _InventoryInfos;
		
		private EntitySet<UserLoginByStockInfo> _UserLoginByStockInfos;		

        private EntitySet<OrderStockInfo> _OrderStockInfos;

        private EntitySet<IOStockInfo> _IOStockInfos;

        /// <summary>
        /// ChangeStockInfo rows point at a stock twice: this set joins on their StockSource column,
        /// while _ChangeStockInfos joins on StockTaget.
        /// </summary>
        private EntitySet<ChangeStockInfo> _ChangeStock1s;
		
	    private EntitySet<ChangeStockInfo> _ChangeStockInfos;

        private EntitySet<OrderDetailInfo> _OrderDetailInfos;

        /// <summary>
        /// Same pairing as the ChangeStockInfo sets: _ChangeDetail1s joins on StockSource and
        /// _ChangeDetailInfos on StockTaget.
        /// </summary>
        private EntitySet<ChangeDetailInfo> _ChangeDetail1s;
		
		private EntitySet<ChangeDetailInfo> _ChangeDetailInfos;				

        private EntitySet<IODetailInfo> _IODetailInfos;

        /// <summary>
        /// Starts as the default EntityRef, which has no loaded or assigned value until LINQ to SQL
        /// loads it or the BranchInfo setter runs.
        /// </summary>
        private EntityRef<BranchInfo> _BranchInfo;

        /// <summary>
        /// True only between OnSerializing and OnSerialized; collection getters read it to hide
        /// relations that were never loaded.
        /// </summary>
        private bool serializing;
		#region Extensibility Method Definitions
    /// <summary>
    /// Partial method hooks: if no other part of the class defines them, their calls are dropped,
    /// so they cost nothing unless implemented. Each Changing hook receives the new value before
    /// the field changes.
    /// </summary>
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void OnStockIdChanging(long value);
    partial void OnStockIdChanged();
    partial void OnBranchIdChanging(long value);
    partial void OnBranchIdChanged();
    partial void OnStockCodeChanging(string value);
    partial void OnStockCodeChanged();
    partial void OnStockNameChanging(string value);
    partial void OnStockNameChanged();
    partial void OnNoteChanging(string value);
    partial void OnNoteChanged();
    partial void OnAccountStockChanging(string value);
    partial void OnAccountStockChanged();
    partial void OnInValidChanging(bool value);
    partial void OnInValidChanged();
    partial void OnDisableChanging(bool value);
    partial void OnDisableChanged();
    partial void OnTimeStampChanging(System.Data.Linq.Binary value);
    partial void OnTimeStampChanged();
    partial void OnTimeStampCodeChanging(System.Data.Linq.Binary value);
    partial void OnTimeStampCodeChanged();
    partial void OnClientCodeChanging(string value);
    partial void OnClientCodeChanged();
    partial void OnSyncCodeChanging(string value);
    partial void OnSyncCodeChanged();
    partial void OnIsResellerOfMineChanging(bool value);
    partial void OnIsResellerOfMineChanged();
    partial void OnStockManagerChanging(string value);
    partial void OnStockManagerChanged();
    partial void OnIsResellerOfMine_Commission_PercentChanging(int value);
    partial void OnIsResellerOfMine_Commission_PercentChanged();
    partial void OnIsResellerOfMine_NameChanging(string value);
    partial void OnIsResellerOfMine_NameChanged();
		#endregion
		
		/// <summary>
		/// Object construction and deserialization share Initialize so both paths end with the same
		/// collections and hooks in place.
		/// </summary>
		public StockInfo()
		{
			this.Initialize();
		}
		
		/// <summary>
		/// The key is generated by the database and synced back only on insert; UpdateCheck.Never
		/// keeps it out of the WHERE clause of updates.
		/// </summary>
		[Column(Storage="_StockId", AutoSync=AutoSync.OnInsert, DbType="BigInt NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order=1)]
		public long StockId
		{
			get
			{
				return this._StockId;
			}
			set
			{
				// The equality test means assigning the current value raises no events and calls
				// no hooks.
				if ((this._StockId != value))
				{
					this.OnStockIdChanging(value);
					this.SendPropertyChanging();
					this._StockId = value;
					this.SendPropertyChanged("StockId");
					this.OnStockIdChanged();
				}
			}
		}
		
		/// <summary>
		/// Like every column here except TimeStamp, this uses UpdateCheck.Never, so conflict
		/// detection on update rests on the rowversion alone.
		/// </summary>
		[DataMember(Order=2)]
		[Column(Storage="_BranchId", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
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
					// Once a BranchInfo is loaded or assigned, changing the key directly would
					// leave the id and the reference disagreeing, so it throws; to move the stock,
					// assign BranchInfo instead.
					if (this._BranchInfo.HasLoadedOrAssignedValue)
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
		
		/// <summary>
		/// NVarChar(50) NOT NULL with CanBeNull=false; the setter itself does no length or null
		/// check, so violations surface when changes are submitted.
		/// </summary>
		[Column(Storage="_StockCode", DbType="NVarChar(50) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order=3)]
		public string StockCode
		{
			get
			{
				return this._StockCode;
			}
			set
			{
				if ((this._StockCode != value))
				{
					this.OnStockCodeChanging(value);
					this.SendPropertyChanging();
					this._StockCode = value;
					this.SendPropertyChanged("StockCode");
					this.OnStockCodeChanged();
				}
			}
		}
		
		[Column(Storage="_StockName", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order=4)]
		public string StockName
		{
			get
			{
				return this._StockName;
			}
			set
			{
				if ((this._StockName != value))
				{
					this.OnStockNameChanging(value);
					this.SendPropertyChanging();
					this._StockName = value;
					// Clearing the cache makes the next StockNameUnsign read recompute from the
					// new name; without this it would keep returning text derived from the old
					// name.
					this._StockNameUnsign = null;
					this.SendPropertyChanged("StockName");
					this.OnStockNameChanged();
				}
			}
		}
		
		[Column(Storage="_Note", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order=5)]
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
		
		[DataMember(Order=6)]
		[Column(Storage="_AccountStock", DbType="NVarChar(50) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public string AccountStock
		{
			get
			{
				return this._AccountStock;
			}
			set
			{
				if ((this._AccountStock != value))
				{
					this.OnAccountStockChanging(value);
					this.SendPropertyChanging();
					this._AccountStock = value;
					this.SendPropertyChanged("AccountStock");
					this.OnAccountStockChanged();
				}
			}
		}
		
		[DataMember(Order=7)]
		[Column(Storage="_InValid", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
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
		
		[DataMember(Order=8)]
		[Column(Storage="_Disable", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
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
		/// IsVersion marks this as the concurrency token: updates and deletes compare it, and
		/// AutoSync.Always reloads it after every insert and update.
		/// </summary>
		[Column(Storage="_TimeStamp", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]		
		[DataMember(Order=9)]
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
		/// Nullable VarBinary(8), unlike TimeStamp; LINQ to SQL treats it as an ordinary column and
		/// does not generate or check it.
		/// </summary>
		[Column(Storage="_TimeStampCode", DbType="VarBinary(8)", UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order=10)]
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
		/// ClientCode and SyncCode are the only nullable string columns here; null is a valid
		/// stored value for them.
		/// </summary>
		[Column(Storage="_ClientCode", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order=11)]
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
		
		[Column(Storage="_SyncCode", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order=12)]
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
		
		[Column(Storage="_IsResellerOfMine", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order=13)]
		public bool IsResellerOfMine
		{
			get
			{
				return this._IsResellerOfMine;
			}
			set
			{
				if ((this._IsResellerOfMine != value))
				{
					this.OnIsResellerOfMineChanging(value);
					this.SendPropertyChanging();
					this._IsResellerOfMine = value;
					this.SendPropertyChanged("IsResellerOfMine");
					this.OnIsResellerOfMineChanged();
				}
			}
		}
		
		[Column(Storage="_StockManager", DbType="NVarChar(250) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order=14)]
		public string StockManager
		{
			get
			{
				return this._StockManager;
			}
			set
			{
				if ((this._StockManager != value))
				{
					this.OnStockManagerChanging(value);
					this.SendPropertyChanging();
					this._StockManager = value;
					this.SendPropertyChanged("StockManager");
					this.OnStockManagerChanged();
				}
			}
		}
		
		/// <summary>
		/// Stored as a plain int; the setter applies no range check, so values outside 0 to 100
		/// reach the database unchanged.
		/// </summary>
		[Column(Storage="_IsResellerOfMine_Commission_Percent", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order=15)]
		public int IsResellerOfMine_Commission_Percent
		{
			get
			{
				return this._IsResellerOfMine_Commission_Percent;
			}
			set
			{
				if ((this._IsResellerOfMine_Commission_Percent != value))
				{
					this.OnIsResellerOfMine_Commission_PercentChanging(value);
					this.SendPropertyChanging();
					this._IsResellerOfMine_Commission_Percent = value;
					this.SendPropertyChanged("IsResellerOfMine_Commission_Percent");
					this.OnIsResellerOfMine_Commission_PercentChanged();
				}
			}
		}
		
		[DataMember(Order=16)]
		[Column(Storage="_IsResellerOfMine_Name", DbType="NVarChar(250) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public string IsResellerOfMine_Name
		{
			get
			{
				return this._IsResellerOfMine_Name;
			}
			set
			{
				if ((this._IsResellerOfMine_Name != value))
				{
					this.OnIsResellerOfMine_NameChanging(value);
					this.SendPropertyChanging();
					this._IsResellerOfMine_Name = value;
					this.SendPropertyChanged("IsResellerOfMine_Name");
					this.OnIsResellerOfMine_NameChanged();
				}
			}
		}
		
		/// <summary>
		/// While serializing, a set that was never loaded or assigned returns null and
		/// EmitDefaultValue=false leaves it out, so serialization does not trigger a lazy load of
		/// every related row. Outside serialization the live set is returned, and reading it may
		/// load from the database.
		/// </summary>
		[Association(Name="StockInfo_CheckStockInfo", Storage="_CheckStockInfos", ThisKey="StockId", OtherKey="StockId")]
		[DataMember(Order=17, EmitDefaultValue=false)]
		public EntitySet<CheckStockInfo> CheckStockInfos
		{
			get
			{
				if ((this.serializing && (this._CheckStockInfos.HasLoadedOrAssignedValues == false)))
					return null;
				return this._CheckStockInfos;
			}
			set
			{
				// Assign replaces the set's contents; the attach and detach callbacks run for
				// entities added and removed.
				this._CheckStockInfos.Assign(value);
			}
		}
		
		[Association(Name="StockInfo_InventoryInfo", Storage="_InventoryInfos", ThisKey="StockId", OtherKey="StockId")]
		[DataMember(Order=18, EmitDefaultValue=false)]
		public EntitySet<InventoryInfo> InventoryInfos
		{
			get
			{
				if ((this.serializing && (this._InventoryInfos.HasLoadedOrAssignedValues == false)))
					return null;
				return this._InventoryInfos;
			}
			set
			{
				this._InventoryInfos.Assign(value);
			}
		}
		
		[Association(Name="StockInfo_UserLoginByStockInfo", Storage="_UserLoginByStockInfos", ThisKey="StockId", OtherKey="StockId")]
		[DataMember(Order=19, EmitDefaultValue=false)]
		public EntitySet<UserLoginByStockInfo> UserLoginByStockInfos
		{
			get
			{
				if ((this.serializing && (this._UserLoginByStockInfos.HasLoadedOrAssignedValues == false)))
					return null;
				return this._UserLoginByStockInfos;
			}
			set
			{
				this._UserLoginByStockInfos.Assign(value);
			}
		}
		
		[DataMember(Order=20, EmitDefaultValue=false)]
		[Association(Name="StockInfo_OrderStockInfo", Storage="_OrderStockInfos", ThisKey="StockId", OtherKey="StockId")]
		public EntitySet<OrderStockInfo> OrderStockInfos
		{
			get
			{
				if ((this.serializing && (this._OrderStockInfos.HasLoadedOrAssignedValues == false)))
					return null;
				return this._OrderStockInfos;
			}
			set
			{
				this._OrderStockInfos.Assign(value);
			}
		}
		
		[Association(Name="StockInfo_IOStockInfo", Storage="_IOStockInfos", ThisKey="StockId", OtherKey="StockId")]
		[DataMember(Order=21, EmitDefaultValue=false)]
		public EntitySet<IOStockInfo> IOStockInfos
		{
			get
			{
				if ((this.serializing && (this._IOStockInfos.HasLoadedOrAssignedValues == false)))
					return null;
				return this._IOStockInfos;
			}
			set
			{
				this._IOStockInfos.Assign(value);
			}
		}
		
		/// <summary>
		/// Joins ChangeStockInfo.StockSource to StockId; its attach callback sets the child's
		/// StockInfo reference.
		/// </summary>
		[DataMember(Order=22, EmitDefaultValue=false)]
		[Association(Name="StockInfo_ChangeStockInfo", Storage="_ChangeStock1s", ThisKey="StockId", OtherKey="StockSource")]
		public EntitySet<ChangeStockInfo> ChangeStock1s
		{
			get
			{
				if ((this.serializing && (this._ChangeStock1s.HasLoadedOrAssignedValues == false)))
					return null;
				return this._ChangeStock1s;
			}
			set
			{
				this._ChangeStock1s.Assign(value);
			}
		}
		
		/// <summary>
		/// Joins ChangeStockInfo.StockTaget to StockId; its attach callback sets StockInfo1 rather
		/// than StockInfo, keeping the two roles apart.
		/// </summary>
		[DataMember(Order=23, EmitDefaultValue=false)]
		[Association(Name="StockInfo_ChangeStockInfo1", Storage="_ChangeStockInfos", ThisKey="StockId", OtherKey="StockTaget")]
		public EntitySet<ChangeStockInfo> ChangeStockInfos
		{
			get
			{
				if ((this.serializing && (this._ChangeStockInfos.HasLoadedOrAssignedValues == false)))
					return null;
				return this._ChangeStockInfos;
			}
			set
			{
				this._ChangeStockInfos.Assign(value);
			}
		}
		
		[Association(Name="StockInfo_OrderDetailInfo", Storage="_OrderDetailInfos", ThisKey="StockId", OtherKey="StockId")]
		[DataMember(Order=24, EmitDefaultValue=false)]
		public EntitySet<OrderDetailInfo> OrderDetailInfos
		{
			get
			{
				if ((this.serializing && (this._OrderDetailInfos.HasLoadedOrAssignedValues == false)))
					return null;
				return this._OrderDetailInfos;
			}
			set
			{
				this._OrderDetailInfos.Assign(value);
			}
		}
		
		/// <summary>
		/// Source-side detail rows, joined on StockSource, wired to the child's StockInfo
		/// reference.
		/// </summary>
		[Association(Name="StockInfo_ChangeDetailInfo", Storage="_ChangeDetail1s", ThisKey="StockId", OtherKey="StockSource")]
		[DataMember(Order=25, EmitDefaultValue=false)]
		public EntitySet<ChangeDetailInfo> ChangeDetail1s
		{
			get
			{
				if ((this.serializing && (this._ChangeDetail1s.HasLoadedOrAssignedValues == false)))
					return null;
				return this._ChangeDetail1s;
			}
			set
			{
				this._ChangeDetail1s.Assign(value);
			}
		}
		
		/// <summary>
		/// Target-side detail rows, joined on StockTaget, wired to the child's StockInfo1
		/// reference.
		/// </summary>
		[Association(Name="StockInfo_ChangeDetailInfo1", Storage="_ChangeDetailInfos", ThisKey="StockId", OtherKey="StockTaget")]
		[DataMember(Order=26, EmitDefaultValue=false)]
		public EntitySet<ChangeDetailInfo> ChangeDetailInfos
		{
			get
			{
				if ((this.serializing && (this._ChangeDetailInfos.HasLoadedOrAssignedValues == false)))
					return null;
				return this._ChangeDetailInfos;
			}
			set
			{
				this._ChangeDetailInfos.Assign(value);
			}
		}
		
		[Association(Name="StockInfo_IODetailInfo", Storage="_IODetailInfos", ThisKey="StockId", OtherKey="StockId")]
		[DataMember(Order=27, EmitDefaultValue=false)]
		public EntitySet<IODetailInfo> IODetailInfos
		{
			get
			{
				if ((this.serializing && (this._IODetailInfos.HasLoadedOrAssignedValues == false)))
					return null;
				return this._IODetailInfos;
			}
			set
			{
				this._IODetailInfos.Assign(value);
			}
		}
		
		/// <summary>
		/// Not a DataMember, so the branch object is not serialized; only BranchId travels with the
		/// stock.
		/// </summary>
		[Association(Name="BranchInfo_StockInfo", Storage="_BranchInfo", ThisKey="BranchId", OtherKey="BranchId", IsForeignKey=true)]
		public BranchInfo BranchInfo
		{
			get
			{
				return this._BranchInfo.Entity;
			}
			set
			{
				BranchInfo previousValue = this._BranchInfo.Entity;
				// It proceeds even when the new value equals the old one if the reference was
				// never loaded or assigned, so the first assignment always records a value.
				if (((previousValue != value) 
							|| (this._BranchInfo.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					// Example moving branch 3 to branch 7: the link is cleared, the stock is
					// removed from branch 3's StockInfos, then added to branch 7's, and _BranchId
					// becomes 7.
					if ((previousValue != null))
					{
						// The reference is emptied before removing from the old collection so that
						// the old branch's detach handling finds this stock already unlinked.
						this._BranchInfo.Entity = null;
						previousValue.StockInfos.Remove(this);
					}
					this._BranchInfo.Entity = value;
					if ((value != null))
					{
						value.StockInfos.Add(this);
						// The field is written directly because the BranchId setter would throw
						// now that the reference is assigned; no BranchId change event is raised.
						this._BranchId = value.BranchId;
					}
					else
					{
						// Assigning null leaves no branch and resets the key to 0.
						this._BranchId = default(long);
					}
					this.SendPropertyChanged("BranchInfo");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Uses the shared empty arguments; called before each change so change trackers can
		/// capture original values.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Creates new arguments on each call, carrying the property name that changed.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// EntitySet calls this when a child is added; pointing the child's reference at this stock
		/// keeps both sides consistent.
		/// </summary>
		private void attach_CheckStockInfos(CheckStockInfo entity)
		{
			this.SendPropertyChanging();
			entity.StockInfo = this;
		}
		
		/// <summary>
		/// Called on removal; clearing the child's reference separates it from this stock.
		/// </summary>
		private void detach_CheckStockInfos(CheckStockInfo entity)
		{
			this.SendPropertyChanging();
			entity.StockInfo = null;
		}
		
		private void attach_InventoryInfos(InventoryInfo entity)
		{
			this.SendPropertyChanging();
			entity.StockInfo = this;
		}
		
		private void detach_InventoryInfos(InventoryInfo entity)
		{
			this.SendPropertyChanging();
			entity.StockInfo = null;
		}
		
		private void attach_UserLoginByStockInfos(UserLoginByStockInfo entity)
		{
			this.SendPropertyChanging();
			entity.StockInfo = this;
		}
		
		private void detach_UserLoginByStockInfos(UserLoginByStockInfo entity)
		{
			this.SendPropertyChanging();
			entity.StockInfo = null;
		}
		
		private void attach_OrderStockInfos(OrderStockInfo entity)
		{
			this.SendPropertyChanging();
			entity.StockInfo = this;
		}
		
		private void detach_OrderStockInfos(OrderStockInfo entity)
		{
			this.SendPropertyChanging();
			entity.StockInfo = null;
		}
		
		private void attach_IOStockInfos(IOStockInfo entity)
		{
			this.SendPropertyChanging();
			entity.StockInfo = this;
		}
		
		private void detach_IOStockInfos(IOStockInfo entity)
		{
			this.SendPropertyChanging();
			entity.StockInfo = null;
		}
		
		private void attach_ChangeStock1s(ChangeStockInfo entity)
		{
			this.SendPropertyChanging();
			entity.StockInfo = this;
		}
		
		private void detach_ChangeStock1s(ChangeStockInfo entity)
		{
			this.SendPropertyChanging();
			entity.StockInfo = null;
		}
		
		/// <summary>
		/// This set covers the target role, so the callback sets StockInfo1, not StockInfo.
		/// </summary>
		private void attach_ChangeStockInfos(ChangeStockInfo entity)
		{
			this.SendPropertyChanging();
			entity.StockInfo1 = this;
		}
		
		private void detach_ChangeStockInfos(ChangeStockInfo entity)
		{
			this.SendPropertyChanging();
			entity.StockInfo1 = null;
		}
		
		private void attach_OrderDetailInfos(OrderDetailInfo entity)
		{
			this.SendPropertyChanging();
			entity.StockInfo = this;
		}
		
		private void detach_OrderDetailInfos(OrderDetailInfo entity)
		{
			this.SendPropertyChanging();
			entity.StockInfo = null;
		}
		
		private void attach_ChangeDetail1s(ChangeDetailInfo entity)
		{
			this.SendPropertyChanging();
			entity.StockInfo = this;
		}
		
		private void detach_ChangeDetail1s(ChangeDetailInfo entity)
		{
			this.SendPropertyChanging();
			entity.StockInfo = null;
		}
		
		/// <summary>
		/// Target role again: the detail's StockInfo1 reference is set.
		/// </summary>
		private void attach_ChangeDetailInfos(ChangeDetailInfo entity)
		{
			this.SendPropertyChanging();
			entity.StockInfo1 = this;
		}
		
		private void detach_ChangeDetailInfos(ChangeDetailInfo entity)
		{
			this.SendPropertyChanging();
			entity.StockInfo1 = null;
		}
		
		private void attach_IODetailInfos(IODetailInfo entity)
		{
			this.SendPropertyChanging();
			entity.StockInfo = this;
		}
		
		private void detach_IODetailInfos(IODetailInfo entity)
		{
			this.SendPropertyChanging();
			entity.StockInfo = null;
		}

        /// <summary>
        /// Builds every EntitySet with its callbacks, resets the branch reference and then calls
        /// OnCreated, so the hook sees a fully wired object.
        /// </summary>
        private void Initialize()
        {
            this._CheckStockInfos = new EntitySet<CheckStockInfo>(new Action<CheckStockInfo>(this.attach_CheckStockInfos), new Action<CheckStockInfo>(this.detach_CheckStockInfos));
            this._InventoryInfos = new EntitySet<InventoryInfo>(new Action<InventoryInfo>(this.attach_InventoryInfos), new Action<InventoryInfo>(this.detach_InventoryInfos));
            this._UserLoginByStockInfos = new EntitySet<UserLoginByStockInfo>(new Action<UserLoginByStockInfo>(this.attach_UserLoginByStockInfos), new Action<UserLoginByStockInfo>(this.detach_UserLoginByStockInfos));
            this._OrderStockInfos = new EntitySet<OrderStockInfo>(new Action<OrderStockInfo>(this.attach_OrderStockInfos), new Action<OrderStockInfo>(this.detach_OrderStockInfos));
            this._IOStockInfos = new EntitySet<IOStockInfo>(new Action<IOStockInfo>(this.attach_IOStockInfos), new Action<IOStockInfo>(this.detach_IOStockInfos));
            this._ChangeStock1s = new EntitySet<ChangeStockInfo>(new Action<ChangeStockInfo>(this.attach_ChangeStock1s), new Action<ChangeStockInfo>(this.detach_ChangeStock1s));
            this._ChangeStockInfos = new EntitySet<ChangeStockInfo>(new Action<ChangeStockInfo>(this.attach_ChangeStockInfos), new Action<ChangeStockInfo>(this.detach_ChangeStockInfos));
            this._OrderDetailInfos = new EntitySet<OrderDetailInfo>(new Action<OrderDetailInfo>(this.attach_OrderDetailInfos), new Action<OrderDetailInfo>(this.detach_OrderDetailInfos));
            this._ChangeDetail1s = new EntitySet<ChangeDetailInfo>(new Action<ChangeDetailInfo>(this.attach_ChangeDetail1s), new Action<ChangeDetailInfo>(this.detach_ChangeDetail1s));
            this._ChangeDetailInfos = new EntitySet<ChangeDetailInfo>(new Action<ChangeDetailInfo>(this.attach_ChangeDetailInfos), new Action<ChangeDetailInfo>(this.detach_ChangeDetailInfos));
            this._IODetailInfos = new EntitySet<IODetailInfo>(new Action<IODetailInfo>(this.attach_IODetailInfos), new Action<IODetailInfo>(this.detach_IODetailInfos));
            this._BranchInfo = default(EntityRef<BranchInfo>);
            OnCreated();
        }

        /// <summary>
        /// DataContractSerializer creates objects without running constructors, so the sets would
        /// be null without this; it runs before members are filled in, so incoming collection
        /// values go through Assign into live sets.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [OnDeserializing]
        public void OnDeserializing(StreamingContext context)
        {
            this.Initialize();
        }

        /// <summary>
        /// Raised before serialization starts; sets the flag that makes unloaded collections return
        /// null.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [OnSerializing]
        public void OnSerializing(StreamingContext context)
        {
            this.serializing = true;
        }

        /// <summary>
        /// Clears the flag, so later reads of the collections behave normally and may lazy-load.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [OnSerialized]
        public void OnSerialized(StreamingContext context)
        {
            this.serializing = false;
        }
        /// <summary>
        /// Cache for StockNameUnsign; not a mapped column or data member, so it is neither stored
        /// nor serialized.
        /// </summary>
        string _StockNameUnsign;
        /// <summary>
        /// Read-only and derived from StockName through Converter.ToUnsign; if that call returns
        /// null, the value is recomputed on every read.
        /// </summary>
        public string StockNameUnsign
        {
            get
            {
                if (_StockNameUnsign == null)
                {
                    // The value is computed from StockName on first read and then kept until the
                    // StockName setter clears it.
                    _StockNameUnsign = Converter.ToUnsign(StockName);
                }
                return _StockNameUnsign;
            }
        }
        /// <summary>
        /// Not a column or data member, so it lives only in memory and is lost on reload or
        /// serialization.
        /// </summary>
        bool _IsChecked = false;
        public bool IsChecked
        {
            get { return _IsChecked; }
            set
            {
                if (_IsChecked != value)
                {
                    // It raises the same change events as the mapped properties, so bound
                    // listeners see it change.
                    this.SendPropertyChanging();
                    _IsChecked = value;
                    this.SendPropertyChanged("IsChecked");
                }
            }
        }
	}
}
#pragma warning restore 1591
