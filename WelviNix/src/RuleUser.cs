/*
 * Maps a row of dbo.RuleUser for LINQ to SQL and DataContract serialization. Its setters skip
 * unchanged values and otherwise run the Changing hook, PropertyChanging, the store,
 * PropertyChanged and the Changed hook. LoginUserLists is the one side of the
 * RuleUser_LoginUserList relation, joined on RuleId, and its add and remove callbacks rewrite each
 * child's RuleUser reference. A serializing flag, set and cleared by the serialization callbacks,
 * makes a never-loaded set read as null, so writing the object out does not pull in its children.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace WelviNix
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.RuleUser")]
	[DataContract]
    public partial class RuleUser : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _RuleId;
		
		private string _RuleName;
		
		private System.Data.Linq.Binary _TimeStamp;
		
		private string _ClientCode;
		
		private string _SyncCode;
		
		private System.Data.Linq.Binary _TimeStampCode;
		
		private EntitySet<LoginUserList> _LoginUserLists;
		/// <summary>
		/// True only between OnSerializing and OnSerialized. It is not a DataMember, so a
		/// deserialized RuleUser starts with false.
		/// </summary>
		private bool serializing;

    #region Extensibility Method Definitions
    partial void OnCreated();
    partial void OnRuleIdChanging(int value);
    partial void OnRuleIdChanged();
    partial void OnRuleNameChanging(string value);
    partial void OnRuleNameChanged();
    partial void OnTimeStampChanging(System.Data.Linq.Binary value);
    partial void OnTimeStampChanged();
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
		
		public RuleUser()
		{
			this.Initialize();
		}
		
		/// <summary>
		/// Primary key supplied by the caller, not the database (no IDENTITY, no IsDbGenerated), so
		/// it must be set before insert; an unset id is inserted as 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RuleId", DbType="Int NOT NULL", IsPrimaryKey=true, UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order=1)]
		public int RuleId
		{
			get
			{
				return this._RuleId;
			}
			set
			{
				if ((this._RuleId != value))
				{
					this.OnRuleIdChanging(value);
					this.SendPropertyChanging();
					this._RuleId = value;
					this.SendPropertyChanged("RuleId");
					this.OnRuleIdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RuleName", DbType="NVarChar(50) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order=2)]
		public string RuleName
		{
			get
			{
				return this._RuleName;
			}
			set
			{
				if ((this._RuleName != value))
				{
					this.OnRuleNameChanging(value);
					this.SendPropertyChanging();
					this._RuleName = value;
					this.SendPropertyChanged("RuleName");
					this.OnRuleNameChanged();
				}
			}
		}
		
        /// <summary>
        /// Rowversion used for optimistic concurrency; the database produces it and AutoSync.Always
        /// refreshes it after each insert and update.
        /// </summary>
        [DataMember(Order=3)]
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
		
        [DataMember(Order=4)]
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
		
        [DataMember(Order=5)]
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
		
        [DataMember(Order=6)]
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
        /// EmitDefaultValue=false drops this member whenever the getter returns null. Combined with
        /// the serializing check, children are written only if they were already loaded or
        /// assigned, and serialization does not trigger a deferred load.
        /// </summary>
        [DataMember(Order=7, EmitDefaultValue=false)]
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="RuleUser_LoginUserList", Storage="_LoginUserLists", ThisKey="RuleId", OtherKey="RuleId")]
		public EntitySet<LoginUserList> LoginUserLists
		{
			get
			{
				// Example: a RuleUser read without its children and then serialized yields no
				// LoginUserLists element. After the set has been loaded or assigned,
				// HasLoadedOrAssignedValues is true and its items are written.
				if ((serializing && (this._LoginUserLists.HasLoadedOrAssignedValues == false)))
					return null;
				return this._LoginUserLists;
			}
			set
			{
				// Assign replaces the set's contents, so entities added and removed pass through
				// the attach and detach callbacks; the set must already exist, which Initialize
				// ensures.
				this._LoginUserLists.Assign(value);
			}
		}
		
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
		/// The set calls this when a LoginUserList is added. It raises PropertyChanging on this
		/// user, then points the child's RuleUser here so both sides agree.
		/// </summary>
		private void attach_LoginUserLists(LoginUserList entity)
		{
			this.SendPropertyChanging();
			entity.RuleUser = this;
		}
		
		/// <summary>
		/// Runs on removal from the set and clears the child's RuleUser reference.
		/// </summary>
		private void detach_LoginUserLists(LoginUserList entity)
		{
			this.SendPropertyChanging();
			entity.RuleUser = null;
		}
                
		/// <summary>
		/// Builds the set here rather than in a field initializer, so a deserialized object, which
		/// skips the constructor, still gets a set with both callbacks wired.
		/// </summary>
		private void Initialize()
		{
			this._LoginUserLists = new EntitySet<LoginUserList>(new Action<LoginUserList>(this.attach_LoginUserLists), new Action<LoginUserList>(this.detach_LoginUserLists));
			OnCreated();
		}
		
        /// <summary>
        /// Runs before members are read, so the LoginUserLists setter finds a live set to Assign
        /// into instead of null.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Runtime.Serialization.OnDeserializingAttribute()]
		public void OnDeserializing(StreamingContext context)
		{
			this.Initialize();
		}
		
        /// <summary>
        /// Turns on the null-for-unloaded behaviour of LoginUserLists for the duration of
        /// serialization.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Runtime.Serialization.OnSerializingAttribute()]
		public void OnSerializing(StreamingContext context)
		{
			this.serializing = true;
		}
		
        /// <summary>
        /// Restores normal access, after which an unloaded LoginUserLists is returned, and may
        /// load, on read.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Runtime.Serialization.OnSerializedAttribute()]
		public void OnSerialized(StreamingContext context)
		{
			this.serializing = false;
		}
	}
}
