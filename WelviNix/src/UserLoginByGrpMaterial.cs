/*
 * Maps one row of the dbo.UserLoginByGrpMaterial table for LINQ to SQL. Each row links a user
 * (UserId, matched to LoginUserList.LoginId) to a material group (GrpMaterialId) and carries an
 * access level, a note and sync fields. Each scalar setter ignores an equal value; otherwise it
 * runs its partial Changing hook, raises PropertyChanging, stores the value, raises
 * PropertyChanged and runs the Changed hook, so a DataContext can track the edit. The two
 * foreign-key IDs are tied to EntityRef references, and Initialize must run from the constructor
 * and again before data-contract deserialization.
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
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.UserLoginByGrpMaterial")]
	[global::System.Runtime.Serialization.DataContractAttribute()]
	public partial class UserLoginByGrpMaterial : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// A single shared args object with an empty property name is sent for every
		/// PropertyChanging event, so listeners learn that this row is about to change but not
		/// which property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private long _UseLoginByGrpMaterialId;
		
		private long _UserId;
		
		private long _GrpMaterialId;
		
		private int _LevelAccess;
		
		private string _Note;
		
		private System.Data.Linq.Binary _TimeStamp;
		
		private string _ClientCode;
		
		private string _SyncCode;
		
		private System.Data.Linq.Binary _TimeStampCode;
		
		/// <summary>
		/// Holds the parent material group, if any. Its key is mirrored in _GrpMaterialId, and the
		/// GrpMaterial setter keeps the two in step.
		/// </summary>
		private EntityRef<GrpMaterial> _GrpMaterial;
		
		private EntityRef<LoginUserList> _LoginUserList;
		
    
    	public UserLoginByGrpMaterial()
		{
			this.Initialize();
		}
		
		/// <summary>
		/// Identity key generated by the database. IsDbGenerated keeps it out of inserts, and
		/// AutoSync.OnInsert reads the new value back after the insert, so a new object keeps its
		/// default until saved.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute(Order=1)]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UseLoginByGrpMaterialId", AutoSync=AutoSync.OnInsert, DbType="BigInt NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
		public long UseLoginByGrpMaterialId
		{
			get
			{
				return this._UseLoginByGrpMaterialId;
			}
			set
			{
				if ((this._UseLoginByGrpMaterialId != value))
				{
					this.OnUseLoginByGrpMaterialIdChanging(value);
					this.SendPropertyChanging();
					this._UseLoginByGrpMaterialId = value;
					this.SendPropertyChanged("UseLoginByGrpMaterialId");
					this.OnUseLoginByGrpMaterialIdChanged();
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
					// Once LoginUserList has been loaded or assigned, a new raw ID would disagree
					// with that object, so the setter throws. To change the user, assign
					// LoginUserList instead. Setting the same value never reaches this check.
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
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GrpMaterialId", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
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
					// Same guard as UserId: with GrpMaterial loaded or assigned, a different ID
					// throws.
					if (this._GrpMaterial.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnGrpMaterialIdChanging(value);
					this.SendPropertyChanging();
					this._GrpMaterialId = value;
					this.SendPropertyChanged("GrpMaterialId");
					this.OnGrpMaterialIdChanged();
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
					this.OnNoteChanging(value);
					this.SendPropertyChanging();
					this._Note = value;
					this.SendPropertyChanged("Note");
					this.OnNoteChanged();
				}
			}
		}
		
		/// <summary>
		/// A rowversion stamp that the server writes on each insert and update. IsVersion makes
		/// LINQ to SQL compare it on updates and deletes for optimistic concurrency, and
		/// AutoSync.Always reads it back after every save.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute(Order=6)]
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
		
		[global::System.Runtime.Serialization.DataMemberAttribute(Order=7)]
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
					this.OnSyncCodeChanging(value);
					this.SendPropertyChanging();
					this._SyncCode = value;
					this.SendPropertyChanged("SyncCode");
					this.OnSyncCodeChanged();
				}
			}
		}
		
		/// <summary>
		/// An ordinary nullable 8-byte column, not a version column. The database neither generates
		/// nor refreshes it, so it changes only when code sets it.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute(Order=9)]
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
		/// Not a DataMember, so a serialized copy carries GrpMaterialId but not the group object.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="GrpMaterial_UserLoginByGrpMaterial", Storage="_GrpMaterial", ThisKey="GrpMaterialId", OtherKey="GrpMaterialId", IsForeignKey=true)]
		public GrpMaterial GrpMaterial
		{
			get
			{
				return this._GrpMaterial.Entity;
			}
			set
			{
				GrpMaterial previousValue = this._GrpMaterial.Entity;
				// The second test lets an assignment through when it equals the current value but
				// the reference was never loaded or assigned, so the first assignment marks it as
				// assigned.
				if (((previousValue != value) 
							|| (this._GrpMaterial.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before this row is removed from the old group's
						// collection. Any call back into this setter during that removal therefore
						// sees null as the previous value and stops at the guard.
						this._GrpMaterial.Entity = null;
						previousValue.UserLoginByGrpMaterials.Remove(this);
					}
					this._GrpMaterial.Entity = value;
					if ((value != null))
					{
						value.UserLoginByGrpMaterials.Add(this);
						// The field is written directly because the GrpMaterialId setter would
						// throw now that the reference is assigned, so no GrpMaterialId events
						// fire. For example, a group with GrpMaterialId 42 sets the field to 42,
						// and null resets it to 0.
						this._GrpMaterialId = value.GrpMaterialId;
					}
					else
					{
						this._GrpMaterialId = default(long);
					}
					this.SendPropertyChanged("GrpMaterial");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="LoginUserList_UserLoginByGrpMaterial", Storage="_LoginUserList", ThisKey="UserId", OtherKey="LoginId", IsForeignKey=true)]
		public LoginUserList LoginUserList
		{
			get
			{
				return this._LoginUserList.Entity;
			}
			set
			{
				// Works like the GrpMaterial setter, but copies LoginUserList.LoginId into
				// _UserId; a user with LoginId 5 gives _UserId 5.
				LoginUserList previousValue = this._LoginUserList.Entity;
				if (((previousValue != value) 
							|| (this._LoginUserList.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._LoginUserList.Entity = null;
						previousValue.UserLoginByGrpMaterials.Remove(this);
					}
					this._LoginUserList.Entity = value;
					if ((value != null))
					{
						value.UserLoginByGrpMaterials.Add(this);
						this._UserId = value.LoginId;
					}
					else
					{
						this._UserId = default(long);
					}
					this.SendPropertyChanged("LoginUserList");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Raised before the field changes, so a tracking context can record the original values
		/// first.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Unlike the shared changing args, each call builds new args that carry the changed
		/// property name.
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
			// EntityRef is a struct, so default gives an empty reference with nothing loaded or
			// assigned. OnCreated then runs any hook defined in another part of this partial
			// class.
			this._GrpMaterial = default(EntityRef<GrpMaterial>);
			this._LoginUserList = default(EntityRef<LoginUserList>);
			OnCreated();
		}
		
		// This method is called by the constructor during deserialization
		[System.Runtime.Serialization.OnDeserializingAttribute()]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
		public void OnDeserializing(System.Runtime.Serialization.StreamingContext context)
		{
			// DataContractSerializer does not run constructors, so without this hook deserialized
			// objects would skip Initialize and OnCreated.
			Initialize();
		}
		/// <summary>
		/// If no other part of the class implements one of these hooks, calls to it do nothing.
		/// Each Changing hook receives the new value before it is stored.
		/// </summary>
		partial void OnCreated();
		partial void OnUseLoginByGrpMaterialIdChanging(long value);
		partial void OnUseLoginByGrpMaterialIdChanged();
		partial void OnUserIdChanging(long value);
		partial void OnUserIdChanged();
		partial void OnGrpMaterialIdChanging(long value);
		partial void OnGrpMaterialIdChanged();
		partial void OnLevelAccessChanging(int value);
		partial void OnLevelAccessChanged();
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
