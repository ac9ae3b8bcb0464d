/*
 * Maps one row of the dbo.UserLoginByStock table for LINQ to SQL, pairing a user (UserId, matched
 * to LoginUserListInfo.LoginId) with a stock (StockId) under an access level and a note. Scalar
 * setters ignore equal values; otherwise they bracket the store with partial hooks and
 * PropertyChanging/PropertyChanged events for change tracking. Each foreign-key ID is tied to an
 * EntityRef, and assigning the reference rewrites the ID field and moves this row between the
 * parents' UserLoginByStockInfos collections. No column is a version column and every column uses
 * UpdateCheck.Never, so updates carry no concurrency check.
 */
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.ComponentModel;
using System;
using System.Runtime.Serialization;

namespace WelviNix
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.UserLoginByStock")]
	[DataContract]
	public partial class UserLoginByStockInfo : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One args object with an empty property name is shared by every PropertyChanging event of
		/// every instance.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private EntityRef<LoginUserListInfo> _LoginUserListInfo;
		
		private EntityRef<StockInfo> _StockInfo;

		private long _UseLoginByStockId = 0;
		
		private long _UserId = 0;
		
		private long _StockId = 0;
		
		private int _LevelAccess = 0;
		
		private string _Note = null;
		
    
    	public UserLoginByStockInfo()
		{
			this.Initialize();
		}
		
		/// <summary>
		/// Identity key: left out of inserts and read back after the insert through
		/// AutoSync.OnInsert.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UseLoginByStockId", AutoSync=AutoSync.OnInsert, DbType="BigInt NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order=1)]
		public long UseLoginByStockId
		{
			get
			{
				return this._UseLoginByStockId;
			}
			set
			{
				if ((this._UseLoginByStockId != value))
				{
					this.OnUseLoginByStockIdChanging(value);
					this.SendPropertyChanging();
					this._UseLoginByStockId = value;
					this.SendPropertyChanged("UseLoginByStockId");
					this.OnUseLoginByStockIdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserId", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order=2)]
		public long UserId
		{
			get
			{
				return this._UserId;
			}
			set
			{
				if ((this._UserId != value))
				{
					// Once LoginUserListInfo has been loaded or assigned, changing the raw ID
					// would contradict it, so the setter throws. Assign LoginUserListInfo instead.
					if (this._LoginUserListInfo.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnUserIdChanging(value);
					this.SendPropertyChanging();
					this._UserId = value;
					this.SendPropertyChanged("UserId");
					this.OnUserIdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StockId", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order=3)]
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
					// Same guard for StockInfo: with the stock loaded or assigned, a different
					// StockId throws.
					if (this._StockInfo.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnStockIdChanging(value);
					this.SendPropertyChanging();
					this._StockId = value;
					this.SendPropertyChanged("StockId");
					this.OnStockIdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LevelAccess", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order=4)]
		public int LevelAccess
		{
			get
			{
				return this._LevelAccess;
			}
			set
			{
				if ((this._LevelAccess != value))
				{
					this.OnLevelAccessChanging(value);
					this.SendPropertyChanging();
					this._LevelAccess = value;
					this.SendPropertyChanged("LevelAccess");
					this.OnLevelAccessChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Note", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="LoginUserListInfo_UserLoginByStockInfo", Storage="_LoginUserListInfo", ThisKey="UserId", OtherKey="LoginId", IsForeignKey=true)]
		public LoginUserListInfo LoginUserListInfo
		{
			get
			{
				return this._LoginUserListInfo.Entity;
			}
			set
			{
				LoginUserListInfo previousValue = this._LoginUserListInfo.Entity;
				// Proceeds on a real change, or on the first assignment even if it equals the
				// current value, because that assignment is what marks the reference as assigned.
				if (((previousValue != value) 
							|| (this._LoginUserListInfo.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Clearing the reference before removal means any re-entry into this
						// setter from the old parent's collection sees no previous value and stops
						// at the guard.
						this._LoginUserListInfo.Entity = null;
						previousValue.UserLoginByStockInfos.Remove(this);
					}
					this._LoginUserListInfo.Entity = value;
					if ((value != null))
					{
						value.UserLoginByStockInfos.Add(this);
						// The ID field is written directly, skipping the UserId setter, which
						// would throw now that the reference is set. A user with LoginId 9 gives
						// _UserId 9, and null gives 0.
						this._UserId = value.LoginId;
					}
					else
					{
						this._UserId = default(long);
					}
					this.SendPropertyChanged("LoginUserListInfo");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="StockInfo_UserLoginByStockInfo", Storage="_StockInfo", ThisKey="StockId", OtherKey="StockId", IsForeignKey=true)]
		public StockInfo StockInfo
		{
			get
			{
				return this._StockInfo.Entity;
			}
			set
			{
				StockInfo previousValue = this._StockInfo.Entity;
				if (((previousValue != value) 
							|| (this._StockInfo.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._StockInfo.Entity = null;
						previousValue.UserLoginByStockInfos.Remove(this);
					}
					this._StockInfo.Entity = value;
					if ((value != null))
					{
						value.UserLoginByStockInfos.Add(this);
						// Copies the stock's key in the same way, so StockId always matches the
						// assigned StockInfo, or is 0 when it is cleared.
						this._StockId = value.StockId;
					}
					else
					{
						this._StockId = default(long);
					}
					this.SendPropertyChanged("StockInfo");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Fired before the store, so a tracking context can capture the old values.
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
		
		// Provides a name for the constructor that is not flagged as
		// a constructor to SerializationFormatter
		private void Initialize()
		{
			// Resets both references to empty structs with nothing loaded or assigned, then runs
			// the optional OnCreated hook.
			this._LoginUserListInfo = default(EntityRef<LoginUserListInfo>);
			this._StockInfo = default(EntityRef<StockInfo>);
			OnCreated();
		}
		
		// This method is called by the constructor during deserialization
		[System.Runtime.Serialization.OnDeserializingAttribute()]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
		public void OnDeserializing(System.Runtime.Serialization.StreamingContext context)
		{
			// Data-contract deserialization skips constructors, so this hook resets the references
			// and runs OnCreated.
			Initialize();
		}
		/// <summary>
		/// Hooks with no body here; they do nothing unless another part of the partial class
		/// implements them.
		/// </summary>
		partial void OnCreated();
		partial void OnUseLoginByStockIdChanging(long value);
		partial void OnUseLoginByStockIdChanged();
		partial void OnUserIdChanging(long value);
		partial void OnUserIdChanged();
		partial void OnStockIdChanging(long value);
		partial void OnStockIdChanged();
		partial void OnLevelAccessChanging(int value);
		partial void OnLevelAccessChanged();
		partial void OnNoteChanging(string value);
		partial void OnNoteChanged();
	}
}
