/*
 * Maps each row of the dbo.ItemGroup table to an ItemGroup object for LINQ to SQL, with one
 * private field per column that the library fills directly on load. The key comes from the
 * database: a new group holds 0 until SubmitChanges inserts it, and the generated identity is then
 * copied back. Each setter skips equal values. Otherwise it raises PropertyChanging before storing
 * and PropertyChanged after, so change tracking records the original value first.
 */
namespace SyncDataFromIdentity2NonIdentity.LinQDatas
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.ItemGroup")]
	public partial class ItemGroup : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// This empty-name argument object is created once for the type and reused for every
		/// pending-change notification. The name gives listeners no hint of which property is
		/// changing.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private long _ItemGroupId;
		
		private string _ItemGroupName;
		
		private System.Data.Linq.Binary _ItemGroupImage;
		
		private string _ItemGroupNote;
		
		private System.Data.Linq.Binary _TimeStampCode;
		
		private string _ClientCode;
		
		private string _SyncCode;
		
		#region Extensibility Method Definitions
		/// <summary>
		/// These hooks do nothing unless another declaration of this partial class gives them a
		/// body. The setters call the Changing hook before the events and the Changed hook after
		/// them.
		/// </summary>
		partial void OnCreated();
		partial void OnItemGroupIdChanging(long value);
		partial void OnItemGroupIdChanged();
		partial void OnItemGroupNameChanging(string value);
		partial void OnItemGroupNameChanged();
		partial void OnItemGroupImageChanging(System.Data.Linq.Binary value);
		partial void OnItemGroupImageChanged();
		partial void OnItemGroupNoteChanging(string value);
		partial void OnItemGroupNoteChanged();
		partial void OnTimeStampCodeChanging(System.Data.Linq.Binary value);
		partial void OnTimeStampCodeChanged();
		partial void OnClientCodeChanging(string value);
		partial void OnClientCodeChanged();
		partial void OnSyncCodeChanging(string value);
		partial void OnSyncCodeChanged();
		#endregion
		
		public ItemGroup()
		{
			OnCreated();
		}
		
		/// <summary>
		/// IsDbGenerated leaves this column out of the INSERT statement, so any value assigned
		/// before the insert is not written. AutoSync.OnInsert then replaces it with the identity
		/// the database produced.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ItemGroupId", AutoSync=AutoSync.OnInsert, DbType="BigInt NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public long ItemGroupId
		{
			get
			{
				return this._ItemGroupId;
			}
			set
			{
				// Setting the current value again is a no-op: no hooks run and nothing is marked
				// dirty.
				if ((this._ItemGroupId != value))
				{
					this.OnItemGroupIdChanging(value);
					this.SendPropertyChanging();
					this._ItemGroupId = value;
					this.SendPropertyChanged("ItemGroupId");
					this.OnItemGroupIdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ItemGroupName", DbType="NVarChar(255)")]
		public string ItemGroupName
		{
			get
			{
				return this._ItemGroupName;
			}
			set
			{
				if ((this._ItemGroupName != value))
				{
					this.OnItemGroupNameChanging(value);
					this.SendPropertyChanging();
					this._ItemGroupName = value;
					this.SendPropertyChanged("ItemGroupName");
					this.OnItemGroupNameChanged();
				}
			}
		}
		
		/// <summary>
		/// UpdateCheck.Never keeps the image out of the WHERE clause of an update. The other
		/// columns without that setting still take part in the default optimistic check, and a
		/// mismatch there raises a change conflict.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ItemGroupImage", DbType="Image", UpdateCheck=UpdateCheck.Never)]
		public System.Data.Linq.Binary ItemGroupImage
		{
			get
			{
				return this._ItemGroupImage;
			}
			set
			{
				// Binary equality compares the bytes, so a different Binary object with identical
				// content leaves the field and the events untouched.
				if ((this._ItemGroupImage != value))
				{
					this.OnItemGroupImageChanging(value);
					this.SendPropertyChanging();
					this._ItemGroupImage = value;
					this.SendPropertyChanged("ItemGroupImage");
					this.OnItemGroupImageChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ItemGroupNote", DbType="NVarChar(255)")]
		public string ItemGroupNote
		{
			get
			{
				return this._ItemGroupNote;
			}
			set
			{
				if ((this._ItemGroupNote != value))
				{
					this.OnItemGroupNoteChanging(value);
					this.SendPropertyChanging();
					this._ItemGroupNote = value;
					this.SendPropertyChanged("ItemGroupNote");
					this.OnItemGroupNoteChanged();
				}
			}
		}
		
		/// <summary>
		/// This column holds at most 8 bytes. It is a plain value that changes only when code
		/// assigns it, with no automatic refresh and no role in update checks.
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
		/// This fires while the field still holds the old value, which is when LINQ to SQL's
		/// tracker captures the original state of the row.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// A new PropertyChangedEventArgs with the column's property name is built on each call. No
		/// listener means no allocation.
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
