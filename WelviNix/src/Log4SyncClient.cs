/*
 * Maps each row of the dbo.Log4SyncClient table to an object for LINQ to SQL, keeping one private
 * field per column that the library writes directly when it loads rows. All columns set
 * UpdateCheck.Never, and TimeStamp is marked IsVersion, so an update detects conflicts through the
 * key and rowversion alone. AutoSync.Always re-reads that rowversion after each insert and update.
 * Each setter returns early on an equal value; otherwise it raises PropertyChanging before the
 * store and PropertyChanged after it. The tracker needs that order to record original values.
 */
namespace WelviNix
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Log4SyncClient")]
	public partial class Log4SyncClient : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// A single argument object with an empty property name, created once and shared by every
		/// setter. It saves an allocation per change but hides which property is changing.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private long _Id;
		
		private long _ObjectId;
		
		private int _ObjectType;
		
		private string _ObjectUniqueOld;
		
		private string _ObjectUniqueNew;
		
		private int _ActionType;
		
		private string _ClientCode;
		
		/// <summary>
		/// Left unset, this is DateTime.MinValue, which SQL datetime cannot hold, so an insert
		/// fails until ActionDate gets a real value.
		/// </summary>
		private System.DateTime _ActionDate;
		
		/// <summary>
		/// A new object starts at false, and that is the value inserted unless Status is changed.
		/// </summary>
		private bool _Status;
		
		private string _Note;
		
		/// <summary>
		/// Starts at 0, and the NOT NULL column stores 0 when the count is never assigned.
		/// </summary>
		private int _NumOfSendClient;
		
		private string _SyncCode;
		
		private string _RefSyncCode;
		
		/// <summary>
		/// Null on a new object, then filled by AutoSync.Always with the rowversion the database
		/// wrote on insert, and again after each update.
		/// </summary>
		private System.Data.Linq.Binary _TimeStamp;
		
		private string _ReasonFail;
		
		private string _ObjectRefFail;
		
		private System.Nullable<long> _UserId;
		
		private string _UserName;
		
		private string _ObjectDescription;
		
		private System.Data.Linq.Binary _TimeStampCode;
		
		#region Extensibility Method Definitions
		/// <summary>
		/// Partial hooks with no effect unless the partial class implements them. A Changing hook
		/// sees the incoming value while the field still has the old one.
		/// </summary>
		partial void OnCreated();
		partial void OnIdChanging(long value);
		partial void OnIdChanged();
		partial void OnObjectIdChanging(long value);
		partial void OnObjectIdChanged();
		partial void OnObjectTypeChanging(int value);
		partial void OnObjectTypeChanged();
		partial void OnObjectUniqueOldChanging(string value);
		partial void OnObjectUniqueOldChanged();
		partial void OnObjectUniqueNewChanging(string value);
		partial void OnObjectUniqueNewChanged();
		partial void OnActionTypeChanging(int value);
		partial void OnActionTypeChanged();
		partial void OnClientCodeChanging(string value);
		partial void OnClientCodeChanged();
		partial void OnActionDateChanging(System.DateTime value);
		partial void OnActionDateChanged();
		partial void OnStatusChanging(bool value);
		partial void OnStatusChanged();
		partial void OnNoteChanging(string value);
		partial void OnNoteChanged();
		partial void OnNumOfSendClientChanging(int value);
		partial void OnNumOfSendClientChanged();
		partial void OnSyncCodeChanging(string value);
		partial void OnSyncCodeChanged();
		partial void OnRefSyncCodeChanging(string value);
		partial void OnRefSyncCodeChanged();
		partial void OnTimeStampChanging(System.Data.Linq.Binary value);
		partial void OnTimeStampChanged();
		partial void OnReasonFailChanging(string value);
		partial void OnReasonFailChanged();
		partial void OnObjectRefFailChanging(string value);
		partial void OnObjectRefFailChanged();
		partial void OnUserIdChanging(System.Nullable<long> value);
		partial void OnUserIdChanged();
		partial void OnUserNameChanging(string value);
		partial void OnUserNameChanged();
		partial void OnObjectDescriptionChanging(string value);
		partial void OnObjectDescriptionChanged();
		partial void OnTimeStampCodeChanging(System.Data.Linq.Binary value);
		partial void OnTimeStampCodeChanged();
		#endregion
		
		public Log4SyncClient()
		{
			OnCreated();
		}
		
		/// <summary>
		/// The database identity generates this key: a new row holds 0 until the insert is
		/// submitted, and AutoSync.OnInsert then reads the stored value back into it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Id", AutoSync=AutoSync.OnInsert, DbType="BigInt NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
		public long Id
		{
			get
			{
				return this._Id;
			}
			set
			{
				// Assigning the value already held skips the hooks and both events, so the row is
				// not marked as modified.
				if ((this._Id != value))
				{
					this.OnIdChanging(value);
					this.SendPropertyChanging();
					this._Id = value;
					this.SendPropertyChanged("Id");
					this.OnIdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ObjectId", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public long ObjectId
		{
			get
			{
				return this._ObjectId;
			}
			set
			{
				if ((this._ObjectId != value))
				{
					this.OnObjectIdChanging(value);
					this.SendPropertyChanging();
					this._ObjectId = value;
					this.SendPropertyChanged("ObjectId");
					this.OnObjectIdChanged();
				}
			}
		}
		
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
		
		/// <summary>
		/// This column and the other NOT NULL strings set CanBeNull=false. A null left in any of
		/// them makes the server refuse the insert, while an empty string passes.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ObjectUniqueOld", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public string ObjectUniqueOld
		{
			get
			{
				return this._ObjectUniqueOld;
			}
			set
			{
				if ((this._ObjectUniqueOld != value))
				{
					this.OnObjectUniqueOldChanging(value);
					this.SendPropertyChanging();
					this._ObjectUniqueOld = value;
					this.SendPropertyChanged("ObjectUniqueOld");
					this.OnObjectUniqueOldChanged();
				}
			}
		}
		
		/// <summary>
		/// NChar(255) pads every stored value to 255 characters. "X9" reads back as "X9" plus 253
		/// spaces, so comparing it with the unpadded string, in this setter or elsewhere, finds a
		/// difference.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ObjectUniqueNew", DbType="NChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public string ObjectUniqueNew
		{
			get
			{
				return this._ObjectUniqueNew;
			}
			set
			{
				if ((this._ObjectUniqueNew != value))
				{
					this.OnObjectUniqueNewChanging(value);
					this.SendPropertyChanging();
					this._ObjectUniqueNew = value;
					this.SendPropertyChanged("ObjectUniqueNew");
					this.OnObjectUniqueNewChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ActionType", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int ActionType
		{
			get
			{
				return this._ActionType;
			}
			set
			{
				if ((this._ActionType != value))
				{
					this.OnActionTypeChanging(value);
					this.SendPropertyChanging();
					this._ActionType = value;
					this.SendPropertyChanged("ActionType");
					this.OnActionTypeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ClientCode", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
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
		
		/// <summary>
		/// Needs a value inside the SQL datetime range before SubmitChanges, because the DateTime
		/// default falls outside it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ActionDate", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public System.DateTime ActionDate
		{
			get
			{
				return this._ActionDate;
			}
			set
			{
				if ((this._ActionDate != value))
				{
					this.OnActionDateChanging(value);
					this.SendPropertyChanging();
					this._ActionDate = value;
					this.SendPropertyChanged("ActionDate");
					this.OnActionDateChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Status", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool Status
		{
			get
			{
				return this._Status;
			}
			set
			{
				if ((this._Status != value))
				{
					this.OnStatusChanging(value);
					this.SendPropertyChanging();
					this._Status = value;
					this.SendPropertyChanged("Status");
					this.OnStatusChanged();
				}
			}
		}
		
		/// <summary>
		/// NVarChar(MAX) allows any length, but the column is NOT NULL, so a new row needs at least
		/// an empty string here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Note", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NumOfSendClient", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int NumOfSendClient
		{
			get
			{
				return this._NumOfSendClient;
			}
			set
			{
				if ((this._NumOfSendClient != value))
				{
					this.OnNumOfSendClientChanging(value);
					this.SendPropertyChanging();
					this._NumOfSendClient = value;
					this.SendPropertyChanged("NumOfSendClient");
					this.OnNumOfSendClientChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SyncCode", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RefSyncCode", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public string RefSyncCode
		{
			get
			{
				return this._RefSyncCode;
			}
			set
			{
				if ((this._RefSyncCode != value))
				{
					this.OnRefSyncCodeChanging(value);
					this.SendPropertyChanging();
					this._RefSyncCode = value;
					this.SendPropertyChanged("RefSyncCode");
					this.OnRefSyncCodeChanged();
				}
			}
		}
		
		/// <summary>
		/// IsVersion makes this the concurrency token: updates match on Id plus the original
		/// TimeStamp, and a row rewritten elsewhere matches nothing, so SubmitChanges raises a
		/// change conflict. IsDbGenerated keeps it out of INSERT statements, and AutoSync.Always
		/// reloads it after each write.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TimeStamp", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]
		public System.Data.Linq.Binary TimeStamp
		{
			get
			{
				return this._TimeStamp;
			}
			set
			{
				// Binary compares content, so an identical byte sequence in a new Binary leaves
				// the field and events unchanged.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReasonFail", DbType="NVarChar(MAX)", UpdateCheck=UpdateCheck.Never)]
		public string ReasonFail
		{
			get
			{
				return this._ReasonFail;
			}
			set
			{
				if ((this._ReasonFail != value))
				{
					this.OnReasonFailChanging(value);
					this.SendPropertyChanging();
					this._ReasonFail = value;
					this.SendPropertyChanged("ReasonFail");
					this.OnReasonFailChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ObjectRefFail", DbType="NVarChar(MAX)", UpdateCheck=UpdateCheck.Never)]
		public string ObjectRefFail
		{
			get
			{
				return this._ObjectRefFail;
			}
			set
			{
				if ((this._ObjectRefFail != value))
				{
					this.OnObjectRefFailChanging(value);
					this.SendPropertyChanging();
					this._ObjectRefFail = value;
					this.SendPropertyChanged("ObjectRefFail");
					this.OnObjectRefFailChanged();
				}
			}
		}
		
		/// <summary>
		/// Null against null counts as equal. A move between null and a number such as 42 counts as
		/// a change.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserId", DbType="BigInt", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<long> UserId
		{
			get
			{
				return this._UserId;
			}
			set
			{
				if ((this._UserId != value))
				{
					this.OnUserIdChanging(value);
					this.SendPropertyChanging();
					this._UserId = value;
					this.SendPropertyChanged("UserId");
					this.OnUserIdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserName", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string UserName
		{
			get
			{
				return this._UserName;
			}
			set
			{
				if ((this._UserName != value))
				{
					this.OnUserNameChanging(value);
					this.SendPropertyChanging();
					this._UserName = value;
					this.SendPropertyChanged("UserName");
					this.OnUserNameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ObjectDescription", DbType="NVarChar(MAX)", UpdateCheck=UpdateCheck.Never)]
		public string ObjectDescription
		{
			get
			{
				return this._ObjectDescription;
			}
			set
			{
				if ((this._ObjectDescription != value))
				{
					this.OnObjectDescriptionChanging(value);
					this.SendPropertyChanging();
					this._ObjectDescription = value;
					this.SendPropertyChanged("ObjectDescription");
					this.OnObjectDescriptionChanged();
				}
			}
		}
		
		/// <summary>
		/// This holds at most 8 bytes. Not being the version member, it changes only through this
		/// setter and plays no part in conflict checks.
		/// </summary>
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
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// PropertyChanging is raised before the store so LINQ to SQL's tracker can snapshot the
		/// original row. Raising it later would hand the tracker the new value as the old one.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Builds arguments naming the changed property on each call, and only when someone is
		/// subscribed to PropertyChanged.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
