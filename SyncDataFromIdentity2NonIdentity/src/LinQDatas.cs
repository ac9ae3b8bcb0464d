/*
 * Maps four SQL Server tables (DisCountOnItemDetail, GrpMaterial, GrpMenuItem,
 * InputStockDate4Payment) to LINQ to SQL entity classes, with one private field per column and a
 * public property that the attributes tie to that field. A property setter only acts when the
 * value really differs. It then calls an optional partial "Changing" hook, raises
 * PropertyChanging, stores the value, raises PropertyChanged and calls the partial "Changed" hook,
 * so a DataContext can track edits and submit them. The classes share no state with one another.
 * Warning 1591 (missing XML comment on a public member) is switched off here and restored after
 * the last class.
 */
#pragma warning disable 1591

namespace SyncDataFromIdentity2NonIdentity.LinQDatas
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.DisCountOnItemDetail")]
	public partial class DisCountOnItemDetail : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// One instance is shared by every PropertyChanging event this class raises, so a set
		/// allocates nothing for it. It carries an empty property name, so a listener cannot tell
		/// from the arguments which property is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Backs the primary key. LINQ to SQL uses it to build the WHERE clause of UPDATE and
		/// DELETE and to find an already loaded object for the same row.
		/// </summary>
		private long _DisCountOnItemDetailId;
		
		private long _DisCountOnItemId;
		
		/// <summary>
		/// The percentage is held as a double (SQL Float), but the amount in the next field is held
		/// as a decimal (SQL Money), so the two follow different rounding rules.
		/// </summary>
		private double _DisCountPercent;
		
		private decimal _DisCountValue;
		
		/// <summary>
		/// Maps a nullable VarBinary(8) column, so a stored value has at most 8 bytes. It is a
		/// separate column from any rowversion column.
		/// </summary>
		private System.Data.Linq.Binary _TimeStampCode;
		
		private string _ClientCode;
		
		private string _SyncCode;
		
		#region 可扩展性方法定义
    /// <summary>
    /// Partial methods with no implementing declaration are dropped by the C# compiler together
    /// with every call to them. LINQ to SQL calls OnLoaded after it fills an entity from a query
    /// and OnValidate before it submits an insert, update or delete, whenever another part of this
    /// partial class implements them.
    /// </summary>
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    /// <summary>
    /// Each property has one Changing/Changed pair. Changing receives the new value while the field
    /// still holds the old one. Changed runs after the field is updated and after PropertyChanged
    /// has been raised.
    /// </summary>
    partial void OnDisCountOnItemDetailIdChanging(long value);
    partial void OnDisCountOnItemDetailIdChanged();
    partial void OnDisCountOnItemIdChanging(long value);
    partial void OnDisCountOnItemIdChanged();
    partial void OnDisCountPercentChanging(double value);
    partial void OnDisCountPercentChanged();
    partial void OnDisCountValueChanging(decimal value);
    partial void OnDisCountValueChanged();
    partial void OnTimeStampCodeChanging(System.Data.Linq.Binary value);
    partial void OnTimeStampCodeChanged();
    partial void OnClientCodeChanging(string value);
    partial void OnClientCodeChanged();
    partial void OnSyncCodeChanging(string value);
    partial void OnSyncCodeChanged();
    #endregion
		
		/// <summary>
		/// LINQ to SQL also uses this parameterless constructor when it builds entities from query
		/// results. OnCreated therefore runs for loaded rows as well, before their fields are
		/// filled.
		/// </summary>
		public DisCountOnItemDetail()
		{
			OnCreated();
		}
		
		/// <summary>
		/// This class has no version column, and every column except TimeStampCode keeps the
		/// default update check. When LINQ to SQL submits an update, it therefore adds the original
		/// values of those columns to the WHERE clause. If any of them changed in the database, the
		/// update matches no row and a change conflict is reported.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DisCountOnItemDetailId", DbType="BigInt NOT NULL", IsPrimaryKey=true)]
		public long DisCountOnItemDetailId
		{
			get
			{
				return this._DisCountOnItemDetailId;
			}
			set
			{
				// When the new value equals the current one, nothing runs. No hook is called, no
				// event is raised and the change tracker does not see the entity as modified.
				if ((this._DisCountOnItemDetailId != value))
				{
					this.OnDisCountOnItemDetailIdChanging(value);
					// Raised before the field is overwritten. The DataContext's change tracker
					// takes its copy of the original values when this event fires, and it needs
					// that copy for the update check and for deciding which columns to write.
					// Moving this below the assignment would record the new value as the original.
					this.SendPropertyChanging();
					this._DisCountOnItemDetailId = value;
					// The property name is passed as a literal string, so renaming the property
					// without renaming this string makes listeners receive the old name.
					this.SendPropertyChanged("DisCountOnItemDetailId");
					this.OnDisCountOnItemDetailIdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DisCountOnItemId", DbType="BigInt NOT NULL")]
		public long DisCountOnItemId
		{
			get
			{
				return this._DisCountOnItemId;
			}
			set
			{
				if ((this._DisCountOnItemId != value))
				{
					this.OnDisCountOnItemIdChanging(value);
					this.SendPropertyChanging();
					this._DisCountOnItemId = value;
					this.SendPropertyChanged("DisCountOnItemId");
					this.OnDisCountOnItemIdChanged();
				}
			}
		}
		
		/// <summary>
		/// Float NOT NULL maps to a double. For this field the != guard is true whenever either
		/// side is NaN, so assigning NaN to a NaN field still runs the hooks and both events.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DisCountPercent", DbType="Float NOT NULL")]
		public double DisCountPercent
		{
			get
			{
				return this._DisCountPercent;
			}
			set
			{
				if ((this._DisCountPercent != value))
				{
					// Example: the field holds 10.0 and 12.5 is assigned. The order is
					// OnDisCountPercentChanging(12.5), then PropertyChanging, then the field
					// becomes 12.5, then PropertyChanged("DisCountPercent"), then
					// OnDisCountPercentChanged. Assigning 10.0 again does none of these.
					this.OnDisCountPercentChanging(value);
					this.SendPropertyChanging();
					this._DisCountPercent = value;
					this.SendPropertyChanged("DisCountPercent");
					this.OnDisCountPercentChanged();
				}
			}
		}
		
		/// <summary>
		/// The SQL Money type keeps four decimal places, so a decimal with more fractional digits
		/// does not come back unchanged after a round trip to the database.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DisCountValue", DbType="Money NOT NULL")]
		public decimal DisCountValue
		{
			get
			{
				return this._DisCountValue;
			}
			set
			{
				if ((this._DisCountValue != value))
				{
					this.OnDisCountValueChanging(value);
					this.SendPropertyChanging();
					this._DisCountValue = value;
					this.SendPropertyChanged("DisCountValue");
					this.OnDisCountValueChanged();
				}
			}
		}
		
		/// <summary>
		/// UpdateCheck.Never leaves this column out of the optimistic-concurrency WHERE clause, so
		/// another writer changing only this column does not cause a conflict here.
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
				// Binary defines == and != by content, so two different instances holding the same
				// bytes count as equal and do not fire the events. A null value and a non-null
				// value count as different.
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
		/// Nullable NVarChar(255), so null is stored as SQL NULL. The column holds at most 255
		/// characters.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ClientCode", DbType="NVarChar(255)")]
		public string ClientCode
		{
			get
			{
				return this._ClientCode;
			}
			set
			{
				// Strings are compared by content (ordinal), so assigning an equal string taken
				// from elsewhere is a no-op.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SyncCode", DbType="NVarChar(255)")]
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
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Checking for null first lets the property setters be used when nothing has subscribed,
		/// such as before the entity is attached to a DataContext. Derived classes can override
		/// this method to change or suppress the notification.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// A new args object is made for each call because it carries the specific property name.
		/// Listeners such as data binding rely on that name to refresh only the affected value.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.GrpMaterial")]
	public partial class GrpMaterial : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// Each entity class has its own static instance. It is shared by all GrpMaterial objects
		/// only.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private long _GrpMaterialId;
		
		private long _TypeGoodsId;
		
		private string _GrpMaterialCode;
		
		private string _GrpMaterialName;
		
		private string _Note;
		
		private bool _InValid;
		
		private bool _Disable;
		
		private System.Data.Linq.Binary _TimeStamp;
		
		private System.Data.Linq.Binary _TimeStampCode;
		
		private string _ClientCode;
		
		private string _SyncCode;
		
		#region 可扩展性方法定义
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void OnGrpMaterialIdChanging(long value);
    partial void OnGrpMaterialIdChanged();
    partial void OnTypeGoodsIdChanging(long value);
    partial void OnTypeGoodsIdChanged();
    partial void OnGrpMaterialCodeChanging(string value);
    partial void OnGrpMaterialCodeChanged();
    partial void OnGrpMaterialNameChanging(string value);
    partial void OnGrpMaterialNameChanged();
    partial void OnNoteChanging(string value);
    partial void OnNoteChanged();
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
    #endregion
		
		public GrpMaterial()
		{
			OnCreated();
		}
		
		/// <summary>
		/// In this class every mapped column sets UpdateCheck.Never, and TimeStamp is the version
		/// column. Optimistic concurrency on update and delete therefore rests only on the key plus
		/// the original TimeStamp, not on the other column values.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GrpMaterialId", DbType="BigInt NOT NULL", IsPrimaryKey=true, UpdateCheck=UpdateCheck.Never)]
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
					this.OnGrpMaterialIdChanging(value);
					this.SendPropertyChanging();
					this._GrpMaterialId = value;
					this.SendPropertyChanged("GrpMaterialId");
					this.OnGrpMaterialIdChanged();
				}
			}
		}
		
		/// <summary>
		/// TypeGoodsId is NOT NULL and non-nullable in C#. A new object that never sets it is
		/// inserted with 0.
		/// </summary>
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
					this.OnTypeGoodsIdChanging(value);
					this.SendPropertyChanging();
					this._TypeGoodsId = value;
					this.SendPropertyChanged("TypeGoodsId");
					this.OnTypeGoodsIdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GrpMaterialCode", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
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
					this.OnGrpMaterialCodeChanging(value);
					this.SendPropertyChanging();
					this._GrpMaterialCode = value;
					this.SendPropertyChanged("GrpMaterialCode");
					this.OnGrpMaterialCodeChanged();
				}
			}
		}
		
		/// <summary>
		/// CanBeNull=false together with NOT NULL means LINQ to SQL treats a null value as invalid
		/// for this column. A new object must get a name before SubmitChanges, because a string
		/// field starts out as null.
		/// </summary>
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
					this.OnGrpMaterialNameChanging(value);
					this.SendPropertyChanging();
					this._GrpMaterialName = value;
					this.SendPropertyChanged("GrpMaterialName");
					this.OnGrpMaterialNameChanged();
				}
			}
		}
		
		/// <summary>
		/// Note is also NOT NULL with CanBeNull=false, so use an empty string rather than null when
		/// there is no text.
		/// </summary>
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
		/// Bit NOT NULL maps to bool. A new object is inserted with false unless the property is
		/// set.
		/// </summary>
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
		/// Rowversion column that SQL Server changes on every write to the row. IsVersion makes
		/// LINQ to SQL compare its original value in the WHERE clause of UPDATE and DELETE.
		/// AutoSync.Always with IsDbGenerated makes LINQ to SQL read the server's new value back
		/// after each insert and update, and leave the column out of the values it writes.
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
				// Because the value is read back after each submit, anything assigned here before
				// a submit does not reach the database and is replaced by the server's value.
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
		/// Distinct from TimeStamp. This is an ordinary nullable VarBinary(8) column that LINQ to
		/// SQL writes like any other value and never generates or refreshes.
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
		
		/// <summary>
		/// Nullable, and like every column in this class it takes no part in the concurrency check.
		/// </summary>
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
	}

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.GrpMenuItem")]
	public partial class GrpMenuItem : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// The shared empty-name args for GrpMenuItem. Every changing notification from this class
		/// carries no property name.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private long _GrpMenuItemId;
		
		private System.Nullable<long> _TypeId;
		
		private string _GrpMenuItemCode;
		
		private string _GrpMenuItemName;
		
		private string _Note;
		
		private System.Data.Linq.Binary _TimeStamp;
		
		private System.Data.Linq.Binary _TimeStampCode;
		
		private string _ClientCode;
		
		private string _SyncCode;
		
		#region 可扩展性方法定义
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void OnGrpMenuItemIdChanging(long value);
    partial void OnGrpMenuItemIdChanged();
    partial void OnTypeIdChanging(System.Nullable<long> value);
    partial void OnTypeIdChanged();
    partial void OnGrpMenuItemCodeChanging(string value);
    partial void OnGrpMenuItemCodeChanged();
    partial void OnGrpMenuItemNameChanging(string value);
    partial void OnGrpMenuItemNameChanged();
    partial void OnNoteChanging(string value);
    partial void OnNoteChanged();
    partial void OnTimeStampChanging(System.Data.Linq.Binary value);
    partial void OnTimeStampChanged();
    partial void OnTimeStampCodeChanging(System.Data.Linq.Binary value);
    partial void OnTimeStampCodeChanged();
    partial void OnClientCodeChanging(string value);
    partial void OnClientCodeChanged();
    partial void OnSyncCodeChanging(string value);
    partial void OnSyncCodeChanged();
    #endregion
		
		public GrpMenuItem()
		{
			OnCreated();
		}
		
		/// <summary>
		/// GrpMenuItem is the only class here whose key is marked as database-generated. On insert
		/// LINQ to SQL leaves the column out of the INSERT and uses AutoSync.OnInsert to copy the
		/// new IDENTITY value into this field after SubmitChanges.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GrpMenuItemId", AutoSync=AutoSync.OnInsert, DbType="BigInt NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
		public long GrpMenuItemId
		{
			get
			{
				return this._GrpMenuItemId;
			}
			set
			{
				// Before the insert the key is usually 0. Setting it by hand on a new object does
				// not decide the stored key, because the column is generated and the value is read
				// back.
				if ((this._GrpMenuItemId != value))
				{
					this.OnGrpMenuItemIdChanging(value);
					this.SendPropertyChanging();
					this._GrpMenuItemId = value;
					this.SendPropertyChanged("GrpMenuItemId");
					this.OnGrpMenuItemIdChanged();
				}
			}
		}
		
		/// <summary>
		/// Nullable BigInt, so null maps to SQL NULL. It is the only nullable numeric column in
		/// these four classes.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TypeId", DbType="BigInt", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<long> TypeId
		{
			get
			{
				return this._TypeId;
			}
			set
			{
				// Lifted comparison on Nullable<long>: two nulls count as equal, so nothing fires.
				// Null compared with 5 counts as different, so all hooks and events fire.
				if ((this._TypeId != value))
				{
					this.OnTypeIdChanging(value);
					this.SendPropertyChanging();
					this._TypeId = value;
					this.SendPropertyChanged("TypeId");
					this.OnTypeIdChanged();
				}
			}
		}
		
		/// <summary>
		/// Code and name are nullable here, unlike GrpMaterialName in the class above, while Note
		/// still has to be non-null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GrpMenuItemCode", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string GrpMenuItemCode
		{
			get
			{
				return this._GrpMenuItemCode;
			}
			set
			{
				if ((this._GrpMenuItemCode != value))
				{
					this.OnGrpMenuItemCodeChanging(value);
					this.SendPropertyChanging();
					this._GrpMenuItemCode = value;
					this.SendPropertyChanged("GrpMenuItemCode");
					this.OnGrpMenuItemCodeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GrpMenuItemName", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string GrpMenuItemName
		{
			get
			{
				return this._GrpMenuItemName;
			}
			set
			{
				if ((this._GrpMenuItemName != value))
				{
					this.OnGrpMenuItemNameChanging(value);
					this.SendPropertyChanging();
					this._GrpMenuItemName = value;
					this.SendPropertyChanged("GrpMenuItemName");
					this.OnGrpMenuItemNameChanged();
				}
			}
		}
		
		/// <summary>
		/// NOT NULL with CanBeNull=false: a new GrpMenuItem needs a non-null Note before it is
		/// submitted.
		/// </summary>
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
		/// The same rowversion pattern as in GrpMaterial. The server sets it and it is read back
		/// after every insert and update. With all other columns on UpdateCheck.Never, this value
		/// and the key decide whether an update or delete finds its row.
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
		/// An ordinary nullable 8-byte binary column, written as supplied and never refreshed from
		/// the server.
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
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Derived classes can override this to change how the shared empty-name notification is
		/// raised.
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
	}

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.InputStockDate4Payment")]
	public partial class InputStockDate4Payment : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// The shared empty-name args for InputStockDate4Payment.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private long _Id;
		
		private long _IOStockId;
		
		private System.DateTime _DateWillPayment;
		
		private bool _IsPayment;
		
		private string _Note;
		
		private System.Data.Linq.Binary _TimeStamp;
		
		private string _ClientCode;
		
		private string _SyncCode;
		
		private System.Data.Linq.Binary _TimeStampCode;
		
		#region 可扩展性方法定义
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void OnIdChanging(long value);
    partial void OnIdChanged();
    partial void OnIOStockIdChanging(long value);
    partial void OnIOStockIdChanged();
    partial void OnDateWillPaymentChanging(System.DateTime value);
    partial void OnDateWillPaymentChanged();
    partial void OnIsPaymentChanging(bool value);
    partial void OnIsPaymentChanged();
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
    #endregion
		
		public InputStockDate4Payment()
		{
			OnCreated();
		}
		
		/// <summary>
		/// Id is the primary key and, in this mapping, is not flagged as database-generated. LINQ
		/// to SQL therefore treats the value held in the field as the key of a new object.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Id", DbType="BigInt NOT NULL IDENTITY", IsPrimaryKey=true, UpdateCheck=UpdateCheck.Never)]
		public long Id
		{
			get
			{
				return this._Id;
			}
			set
			{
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
		
		/// <summary>
		/// IOStockId is a required BigInt. It defaults to 0 when not set.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IOStockId", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public long IOStockId
		{
			get
			{
				return this._IOStockId;
			}
			set
			{
				if ((this._IOStockId != value))
				{
					this.OnIOStockIdChanging(value);
					this.SendPropertyChanging();
					this._IOStockId = value;
					this.SendPropertyChanged("IOStockId");
					this.OnIOStockIdChanged();
				}
			}
		}
		
		/// <summary>
		/// SQL DateTime starts in the year 1753, while default(DateTime) is 0001-01-01. A new
		/// object must get a real date here before SubmitChanges, or the server rejects the value.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DateWillPayment", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public System.DateTime DateWillPayment
		{
			get
			{
				return this._DateWillPayment;
			}
			set
			{
				// DateTime != compares ticks only, so two values at the same instant but with
				// different Kind count as equal and do not fire the events.
				if ((this._DateWillPayment != value))
				{
					this.OnDateWillPaymentChanging(value);
					this.SendPropertyChanging();
					this._DateWillPayment = value;
					this.SendPropertyChanged("DateWillPayment");
					this.OnDateWillPaymentChanged();
				}
			}
		}
		
		/// <summary>
		/// Bit NOT NULL maps to bool. It defaults to false for a new object.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsPayment", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool IsPayment
		{
			get
			{
				return this._IsPayment;
			}
			set
			{
				if ((this._IsPayment != value))
				{
					this.OnIsPaymentChanging(value);
					this.SendPropertyChanging();
					this._IsPayment = value;
					this.SendPropertyChanged("IsPayment");
					this.OnIsPaymentChanged();
				}
			}
		}
		
		/// <summary>
		/// Required non-null string, as in the other classes. Assign an empty string instead of
		/// leaving it null.
		/// </summary>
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
		/// Rowversion concurrency column: it is compared on update and delete and read back after
		/// each submit. This is the only check, because every other column here uses
		/// UpdateCheck.Never.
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
		/// The fields of this class are declared in a different order from the other classes, but
		/// LINQ to SQL maps each column through its Storage name, so the order has no effect on
		/// mapping.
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
		/// Raises the shared empty-name PropertyChanging event. Every setter in this class calls it
		/// before writing its field, so the change tracker can keep the old values.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Raised after the field holds the new value, so a handler that reads the property sees
		/// the updated value.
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
#pragma warning restore 1591
