/*
 * Maps the dbo.ConfigSync table to the ConfigSync entity for LINQ to SQL and exposes it through
 * ConfigSyncDataContext. Every property setter follows the same order: it skips unchanged values,
 * calls the partial Changing hook, raises PropertyChanging, stores the value, raises
 * PropertyChanged, then calls the partial Changed hook. The data context listens to these events
 * to track edits, so rows queried through ConfigSyncs have their changes written by SubmitChanges.
 * The attribute mapping is built once and shared through a static mapping source.
 */
#pragma warning disable 1591

namespace ServerConfigInfo.LinQ2SQL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.ConfigSync")]
	public partial class ConfigSync : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance with an empty property name is raised for every PropertyChanging, so
		/// no allocation happens per change, but listeners cannot tell from it which property is
		/// about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private long _ConfigSyncId;
		
		private string _TableName;
		
		private System.Nullable<bool> _Server2Client;
		
		private System.Nullable<bool> _Client2Server_CREATENEWID;
		
		private System.Nullable<bool> _Client2Server_MAPID;
		
		private string _Note;
		
		private System.Data.Linq.Binary _TimeStamp;
		
		private string _ClientCode;
		
		private string _SyncCode;

		#region 可扩展性方法定义
    /// <summary>
    /// These hooks have no bodies here, and the compiler removes a call to any hook that no other
    /// part of the class implements, so the setters cost nothing extra. Changing hooks receive the
    /// new value before it is stored.
    /// </summary>
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void OnConfigSyncIdChanging(long value);
    partial void OnConfigSyncIdChanged();
    partial void OnTableNameChanging(string value);
    partial void OnTableNameChanged();
    partial void OnServer2ClientChanging(System.Nullable<bool> value);
    partial void OnServer2ClientChanged();
    partial void OnClient2Server_CREATENEWIDChanging(System.Nullable<bool> value);
    partial void OnClient2Server_CREATENEWIDChanged();
    partial void OnClient2Server_MAPIDChanging(System.Nullable<bool> value);
    partial void OnClient2Server_MAPIDChanged();
    partial void OnNoteChanging(string value);
    partial void OnNoteChanged();
    partial void OnTimeStampChanging(System.Data.Linq.Binary value);
    partial void OnTimeStampChanged();
    partial void OnClientCodeChanging(string value);
    partial void OnClientCodeChanged();
    partial void OnSyncCodeChanging(string value);
    partial void OnSyncCodeChanged();
    #endregion
		
		public ConfigSync()
		{
			// Runs the OnCreated hook so another part of the partial class can initialise new
			// entities, including those LINQ to SQL builds from query results.
			OnCreated();
		}
		
		/// <summary>
		/// Identity key assigned by the database. AutoSync.OnInsert reads the generated value back
		/// after an insert, so on a new entity it stays 0 until SubmitChanges.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ConfigSyncId", AutoSync=AutoSync.OnInsert, DbType="BigInt NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
		public long ConfigSyncId
		{
			get
			{
				return this._ConfigSyncId;
			}
			set
			{
				if ((this._ConfigSyncId != value))
				{
					this.OnConfigSyncIdChanging(value);
					// PropertyChanging must fire before the field is overwritten, because LINQ to
					// SQL uses it to capture the original values; raising it afterwards would lose
					// the old value needed for the update.
					this.SendPropertyChanging();
					this._ConfigSyncId = value;
					this.SendPropertyChanged("ConfigSyncId");
					this.OnConfigSyncIdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TableName", DbType="NVarChar(250) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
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
					this.OnTableNameChanging(value);
					this.SendPropertyChanging();
					this._TableName = value;
					this.SendPropertyChanged("TableName");
					this.OnTableNameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Server2Client", DbType="Bit", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<bool> Server2Client
		{
			get
			{
				return this._Server2Client;
			}
			set
			{
				// The lifted comparison treats null as different from false, so changing null to
				// false, or back, still raises both events.
				if ((this._Server2Client != value))
				{
					this.OnServer2ClientChanging(value);
					this.SendPropertyChanging();
					this._Server2Client = value;
					this.SendPropertyChanged("Server2Client");
					this.OnServer2ClientChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Client2Server_CREATENEWID", DbType="Bit", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<bool> Client2Server_CREATENEWID
		{
			get
			{
				return this._Client2Server_CREATENEWID;
			}
			set
			{
				if ((this._Client2Server_CREATENEWID != value))
				{
					this.OnClient2Server_CREATENEWIDChanging(value);
					this.SendPropertyChanging();
					this._Client2Server_CREATENEWID = value;
					this.SendPropertyChanged("Client2Server_CREATENEWID");
					this.OnClient2Server_CREATENEWIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Client2Server_MAPID", DbType="Bit", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<bool> Client2Server_MAPID
		{
			get
			{
				return this._Client2Server_MAPID;
			}
			set
			{
				if ((this._Client2Server_MAPID != value))
				{
					this.OnClient2Server_MAPIDChanging(value);
					this.SendPropertyChanging();
					this._Client2Server_MAPID = value;
					this.SendPropertyChanged("Client2Server_MAPID");
					this.OnClient2Server_MAPIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Note", DbType="NVarChar(250)", UpdateCheck=UpdateCheck.Never)]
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
		/// Row version column. IsVersion makes LINQ to SQL use it for optimistic concurrency on
		/// update and delete, and AutoSync.Always reloads it after each insert and update. Every
		/// other column sets UpdateCheck.Never, so a conflicting edit is detected only through this
		/// value.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TimeStamp", AutoSync=AutoSync.Always, DbType="rowversion", IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ClientCode", DbType="NVarChar(250)", UpdateCheck=UpdateCheck.Never)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SyncCode", DbType="NVarChar(250)", UpdateCheck=UpdateCheck.Never)]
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
		/// Called from every setter before the assignment. With no subscribers, as on an entity no
		/// context tracks, it does nothing.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Unlike the changing event, this one carries the actual property name, so bound views can
		/// refresh just that property.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}

	[global::System.Data.Linq.Mapping.DatabaseAttribute(Name="SyvaFenStock")]
	public partial class ConfigSyncDataContext : global::System.Data.Linq.DataContext
	{

		/// <summary>
		/// Static, so the attribute mapping is built once and reused by contexts from the first
		/// three constructors. The last two take their own mapping source, whose parameter hides
		/// this field.
		/// </summary>
		private static System.Data.Linq.Mapping.MappingSource mappingSource = new AttributeMappingSource();

		#region 可扩展性方法定义
    partial void OnCreated();
    #endregion

		/// <summary>
		/// Takes the connection string from the application settings.
		/// </summary>
		public ConfigSyncDataContext() : 
				base(global::ServerConfigInfo.Properties.Settings.Default.SyvaFenStockConnectionString, mappingSource)
		{
			OnCreated();
		}

		public ConfigSyncDataContext(string connection) : 
				base(connection, mappingSource)
		{
			OnCreated();
		}

		public ConfigSyncDataContext(System.Data.IDbConnection connection) : 
				base(connection, mappingSource)
		{
			OnCreated();
		}

		public ConfigSyncDataContext(string connection, MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
			OnCreated();
		}

		public ConfigSyncDataContext(System.Data.IDbConnection connection, MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
			OnCreated();
		}
		
		/// <summary>
		/// Queries against this table return entities tracked by this context. Inserts and deletes
		/// on it are applied at SubmitChanges.
		/// </summary>
		public global::System.Data.Linq.Table<ConfigSync> ConfigSyncs
		{
			get
			{
				return this.GetTable<ConfigSync>();
			}
		}
	}
}
#pragma warning restore 1591
