/*
 * Maps one row of the dbo.UserLoginBySupplier table for LINQ to SQL. Each row links a user
 * (UserId, matched to LoginUserList.LoginId) to a supplier (SupplierId) with an access level, an
 * object type, a note and sync fields. Each scalar setter ignores an equal value; otherwise it
 * runs its partial Changing hook, raises PropertyChanging, stores, raises PropertyChanged and runs
 * the Changed hook. The two foreign-key IDs are guarded by EntityRef references, whose setters
 * rewrite the ID field and keep both parents' UserLoginBySuppliers collections in step. Initialize
 * runs from the constructor and before data-contract deserialization.
 */
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.ComponentModel;
using System;

namespace WelviNix
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.UserLoginBySupplier")]
	[global::System.Runtime.Serialization.DataContractAttribute()]
	public partial class UserLoginBySupplier : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Shared args with an empty property name, reused for every PropertyChanging event, so
		/// listeners are not told which property changes.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private long _UseLoginBySupplierId;
		
		private long _UserId;
		
		private long _SupplierId;
		
		private int _LevelAccess;
		
		private int _ObjectType;
		
		private string _Note;
		
		private System.Data.Linq.Binary _TimeStamp;
		
		private string _ClientCode;
		
		private string _SyncCode;
		
		private System.Data.Linq.Binary _TimeStampCode;
		
		/// <summary>
		/// Holds the user row, if any; _UserId mirrors its LoginId through the LoginUserList
		/// setter.
		/// </summary>
		private EntityRef<LoginUserList> _LoginUserList;
		
		private EntityRef<Supplier> _Supplier;
		
    
    	public UserLoginBySupplier()
		{
			this.Initialize();
		}
		
		/// <summary>
		/// Identity key generated by the database. It is excluded from inserts, and
		/// AutoSync.OnInsert reads it back afterward, so an unsaved object keeps its default.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute(Order=1)]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UseLoginBySupplierId", AutoSync=AutoSync.OnInsert, DbType="BigInt NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
		public long UseLoginBySupplierId
		{
			get
			{
				return this._UseLoginBySupplierId;
			}
			set
			{
				if ((this._UseLoginBySupplierId != value))
				{
					this.OnUseLoginBySupplierIdChanging(value);
					this.SendPropertyChanging();
					this._UseLoginBySupplierId = value;
					this.SendPropertyChanged("UseLoginBySupplierId");
					this.OnUseLoginBySupplierIdChanged();
				}
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute(Order=2)]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserId", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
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
					// After LoginUserList is loaded or assigned, a new raw ID would disagree with
					// that object, so the setter throws. Change the user by assigning
					// LoginUserList instead.
					if (this._LoginUserList.HasLoadedOrAssignedValue)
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
		
		[global::System.Runtime.Serialization.DataMemberAttribute(Order=3)]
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
					// Same rule for Supplier: a different SupplierId throws once the Supplier
					// reference is loaded or assigned.
					if (this._Supplier.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnSupplierIdChanging(value);
					this.SendPropertyChanging();
					this._SupplierId = value;
					this.SendPropertyChanged("SupplierId");
					this.OnSupplierIdChanged();
				}
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute(Order=4)]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LevelAccess", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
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
		
		/// <summary>
		/// Stored as a plain int column; nothing in this class checks its value or range.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute(Order=5)]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ObjectType", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int ObjectType
		{
			get
			{
				return this._ObjectType;
			}
			set
			{
				if ((this._ObjectType != value))
				{
					this.OnObjectTypeChanging(value);
					this.SendPropertyChanging();
					this._ObjectType = value;
					this.SendPropertyChanged("ObjectType");
					this.OnObjectTypeChanged();
				}
			}
		}
		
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
					this.OnNoteChanging(value);
					this.SendPropertyChanging();
					this._Note = value;
					this.SendPropertyChanged("Note");
					this.OnNoteChanged();
				}
			}
		}
		
		/// <summary>
		/// The server sets this rowversion on every insert and update. IsVersion makes LINQ to SQL
		/// compare it when updating or deleting, so a row changed elsewhere since loading raises a
		/// conflict. AutoSync.Always refreshes it after each save.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute(Order=7)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ClientCode", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		[global::System.Runtime.Serialization.DataMemberAttribute(Order=8)]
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
		
		[global::System.Runtime.Serialization.DataMemberAttribute(Order=9)]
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
		/// An ordinary nullable 8-byte column. It is not generated or refreshed by the database, so
		/// only code changes it.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute(Order=10)]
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
		/// Association properties are not DataMembers, so serialized copies carry the IDs but not
		/// the related objects.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="LoginUserList_UserLoginBySupplier", Storage="_LoginUserList", ThisKey="UserId", OtherKey="LoginId", IsForeignKey=true)]
		public LoginUserList LoginUserList
		{
			get
			{
				return this._LoginUserList.Entity;
			}
			set
			{
				LoginUserList previousValue = this._LoginUserList.Entity;
				// Runs on a real change, or on a first assignment of the current value, since that
				// assignment is what marks the reference as assigned and enables the ID guard.
				if (((previousValue != value) 
							|| (this._LoginUserList.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Cleared before removal, so a call back into this setter while the old
						// user's collection removes this row finds no previous value and stops at
						// the guard.
						this._LoginUserList.Entity = null;
						previousValue.UserLoginBySuppliers.Remove(this);
					}
					this._LoginUserList.Entity = value;
					if ((value != null))
					{
						value.UserLoginBySuppliers.Add(this);
						// Written to the field, not the UserId property, which would throw now
						// that the reference is set. As a result, no UserId change events fire. A
						// user with LoginId 12 gives _UserId 12.
						this._UserId = value.LoginId;
					}
					else
					{
						// Detaching the user resets the ID to 0 rather than keeping the old key.
						this._UserId = default(long);
					}
					this.SendPropertyChanged("LoginUserList");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Supplier_UserLoginBySupplier", Storage="_Supplier", ThisKey="SupplierId", OtherKey="SupplierId", IsForeignKey=true)]
		public Supplier Supplier
		{
			get
			{
				return this._Supplier.Entity;
			}
			set
			{
				Supplier previousValue = this._Supplier.Entity;
				// Same flow as LoginUserList, applied to the supplier reference and its key.
				if (((previousValue != value) 
							|| (this._Supplier.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Clearing first keeps any re-entry from the old supplier's collection
						// from detaching this row a second time.
						this._Supplier.Entity = null;
						previousValue.UserLoginBySuppliers.Remove(this);
					}
					this._Supplier.Entity = value;
					if ((value != null))
					{
						value.UserLoginBySuppliers.Add(this);
						// For example, a supplier with SupplierId 30 sets _SupplierId to 30, and
						// assigning null later resets it to 0.
						this._SupplierId = value.SupplierId;
					}
					else
					{
						this._SupplierId = default(long);
					}
					this.SendPropertyChanged("Supplier");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Called before each field store, so a tracking context can keep the original values.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Builds new args for each call, carrying the changed property's name.
		/// </summary>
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
			// EntityRef is a struct, so default leaves each reference empty and not yet loaded or
			// assigned. OnCreated then runs any hook defined in another part of the class.
			this._LoginUserList = default(EntityRef<LoginUserList>);
			this._Supplier = default(EntityRef<Supplier>);
			OnCreated();
		}
		
		// This method is called by the constructor during deserialization
		[System.Runtime.Serialization.OnDeserializingAttribute()]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
		public void OnDeserializing(System.Runtime.Serialization.StreamingContext context)
		{
			// DataContractSerializer creates objects without running constructors, so this hook
			// gives them the same reset and OnCreated call.
			Initialize();
		}
		/// <summary>
		/// A hook that no other part of the partial class implements does nothing when called. Each
		/// Changing hook sees the new value while the old one is still stored.
		/// </summary>
		partial void OnCreated();
		partial void OnUseLoginBySupplierIdChanging(long value);
		partial void OnUseLoginBySupplierIdChanged();
		partial void OnUserIdChanging(long value);
		partial void OnUserIdChanged();
		partial void OnSupplierIdChanging(long value);
		partial void OnSupplierIdChanged();
		partial void OnLevelAccessChanging(int value);
		partial void OnLevelAccessChanged();
		partial void OnObjectTypeChanging(int value);
		partial void OnObjectTypeChanged();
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
	}
}
