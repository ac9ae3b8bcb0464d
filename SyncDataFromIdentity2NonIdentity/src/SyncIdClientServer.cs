/*
 * Maps dbo.SyncIdClientServer rows to a LINQ to SQL entity. Each row holds a database-generated
 * bigint key, an int ObjectType, the two bigint values IdOnClient and IdOnServer, two optional
 * text codes and an eight-byte binary. Setters raise changing and changed notices only on a real
 * change. Most columns keep the default update check, so their original values guard every update
 * and delete.
 */
using System;
using System.Data.SqlClient;

namespace SyncDataFromIdentity2NonIdentity.LinQDatas
{
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.SyncIdClientServer")]
	public class SyncIdClientServer : global::System.ComponentModel.INotifyPropertyChanging, global::System.ComponentModel.INotifyPropertyChanged
	{
		
		/// <summary>
		/// One args object is reused for all changing notices of every instance.
		/// </summary>
		private static global::System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new global::System.ComponentModel.PropertyChangingEventArgs("");
		
		private long _Id;
		
		private int _ObjectType;
		
		private long _IdOnClient;
		
		private long _IdOnServer;
		
		private string _ClientCode;
		
		private global::System.Data.Linq.Binary _TimeStampCode;
		
		private string _SyncCode;
		
		
		public SyncIdClientServer()
		{
		}
		
		/// <summary>
		/// The IDENTITY column fills the key, so a new object holds 0 until its insert is
		/// submitted. AutoSync.OnInsert then copies the generated value back.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Id", AutoSync=global::System.Data.Linq.Mapping.AutoSync.OnInsert, DbType="BigInt NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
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
					// The changing notice goes out before the write so a tracker can keep the old
					// value.
					this.SendPropertyChanging();
					this._Id = value;
					this.SendPropertyChanged("Id");
				}
			}
		}
		
		/// <summary>
		/// This column sets no UpdateCheck, so the default, Always, applies, and the table has no
		/// IsVersion column. The original ObjectType, IdOnClient, IdOnServer, ClientCode and
		/// SyncCode values therefore go into the WHERE clause of each update and delete. A row
		/// changed elsewhere since it was read raises a change conflict.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ObjectType", DbType="Int NOT NULL")]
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
					this.SendPropertyChanging();
					this._ObjectType = value;
					this.SendPropertyChanged("ObjectType");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IdOnClient", DbType="BigInt NOT NULL")]
		public long IdOnClient
		{
			get
			{
				return this._IdOnClient;
			}
			set
			{
				if ((this._IdOnClient != value))
				{
					this.SendPropertyChanging();
					this._IdOnClient = value;
					this.SendPropertyChanged("IdOnClient");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IdOnServer", DbType="BigInt NOT NULL")]
		public long IdOnServer
		{
			get
			{
				return this._IdOnServer;
			}
			set
			{
				if ((this._IdOnServer != value))
				{
					this.SendPropertyChanging();
					this._IdOnServer = value;
					this.SendPropertyChanged("IdOnServer");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ClientCode", DbType="NVarChar(255)")]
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
		/// Marked UpdateCheck.Never, so it is the only non-key column left out of those conflict
		/// checks.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TimeStampCode", DbType="VarBinary(8)", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public global::System.Data.Linq.Binary TimeStampCode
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
					this.SendPropertyChanging();
					this._SyncCode = value;
					this.SendPropertyChanged("SyncCode");
				}
			}
		}
		
		public event global::System.ComponentModel.PropertyChangingEventHandler PropertyChanging;
		
		public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		

		
		/// <summary>
		/// With no subscribers, nothing is raised.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// New args per call carry the name of the changed property.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
