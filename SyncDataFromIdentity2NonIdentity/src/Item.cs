/*
 * Maps each row of the dbo.Item table to an Item object that LINQ to SQL can query, insert and
 * update. Each Column attribute ties a public property to a private field through Storage, so the
 * library fills the fields directly when it loads rows, and the setters run only for changes made
 * by calling code. Every setter runs the same steps in a fixed order: compare, call the Changing
 * hook, raise PropertyChanging, store, raise PropertyChanged, then call the Changed hook.
 */
namespace SyncDataFromIdentity2NonIdentity.LinQDatas
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Item")]
	public partial class Item : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One instance with an empty property name is shared by every property, so a pending
		/// change allocates nothing. Listeners to PropertyChanging therefore cannot tell which
		/// property is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private long _ItemId;
		
		private string _ItemCode;
		
		private string _ItemName;
		
		private System.Data.Linq.Binary _ItemImage;
		
		private System.Nullable<long> _ItemGroupId;
		
		private System.Data.Linq.Binary _TimeStampCode;
		
		private string _ClientCode;
		
		private string _SyncCode;
		
		#region Extensibility Method Definitions
		/// <summary>
		/// These are partial hooks. A declaration with no body elsewhere in the partial class makes
		/// each call to it do nothing, so the constructor and setters pay for a hook only once
		/// someone implements it.
		/// </summary>
		partial void OnCreated();
		partial void OnItemIdChanging(long value);
		partial void OnItemIdChanged();
		partial void OnItemCodeChanging(string value);
		partial void OnItemCodeChanged();
		partial void OnItemNameChanging(string value);
		partial void OnItemNameChanged();
		partial void OnItemImageChanging(System.Data.Linq.Binary value);
		partial void OnItemImageChanged();
		partial void OnItemGroupIdChanging(System.Nullable<long> value);
		partial void OnItemGroupIdChanged();
		partial void OnTimeStampCodeChanging(System.Data.Linq.Binary value);
		partial void OnTimeStampCodeChanged();
		partial void OnClientCodeChanging(string value);
		partial void OnClientCodeChanged();
		partial void OnSyncCodeChanging(string value);
		partial void OnSyncCodeChanged();
		#endregion
		
		public Item()
		{
			OnCreated();
		}
		
		/// <summary>
		/// AutoSync.OnInsert is set but IsDbGenerated is not, so LINQ to SQL treats the value held
		/// in _ItemId as column data for an insert. After the insert it reads the stored key back
		/// into the field.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ItemId", AutoSync=AutoSync.OnInsert, DbType="BigInt NOT NULL IDENTITY", IsPrimaryKey=true)]
		public long ItemId
		{
			get
			{
				return this._ItemId;
			}
			set
			{
				// An equal value returns before any hook or event runs, so assigning 5 to a key
				// that already holds 5 marks nothing as changed.
				if ((this._ItemId != value))
				{
					this.OnItemIdChanging(value);
					this.SendPropertyChanging();
					this._ItemId = value;
					this.SendPropertyChanged("ItemId");
					this.OnItemIdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ItemCode", DbType="NVarChar(255)")]
		public string ItemCode
		{
			get
			{
				return this._ItemCode;
			}
			set
			{
				if ((this._ItemCode != value))
				{
					this.OnItemCodeChanging(value);
					this.SendPropertyChanging();
					this._ItemCode = value;
					this.SendPropertyChanged("ItemCode");
					this.OnItemCodeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ItemName", DbType="NVarChar(255)")]
		public string ItemName
		{
			get
			{
				return this._ItemName;
			}
			set
			{
				if ((this._ItemName != value))
				{
					this.OnItemNameChanging(value);
					this.SendPropertyChanging();
					this._ItemName = value;
					this.SendPropertyChanged("ItemName");
					this.OnItemNameChanged();
				}
			}
		}
		
		/// <summary>
		/// UpdateCheck.Never keeps the image bytes out of the WHERE clause of an update. The
		/// columns here without that setting keep the default check, so an update whose original
		/// ItemCode, ItemName, ItemGroupId, ClientCode or SyncCode no longer matches the stored row
		/// raises a change conflict.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ItemImage", DbType="Image", UpdateCheck=UpdateCheck.Never)]
		public System.Data.Linq.Binary ItemImage
		{
			get
			{
				return this._ItemImage;
			}
			set
			{
				// Binary compares by content, so assigning a new Binary that holds the same bytes
				// counts as no change and raises no events.
				if ((this._ItemImage != value))
				{
					this.OnItemImageChanging(value);
					this.SendPropertyChanging();
					this._ItemImage = value;
					this.SendPropertyChanged("ItemImage");
					this.OnItemImageChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ItemGroupId", DbType="BigInt")]
		public System.Nullable<long> ItemGroupId
		{
			get
			{
				return this._ItemGroupId;
			}
			set
			{
				// Comparing null with null counts as equal. Going from null to 7, or from 7 to
				// null, counts as a change and raises both events.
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
		
		/// <summary>
		/// This is a plain column of at most 8 bytes, not a version member, so it changes only when
		/// code assigns it. It is not part of update checks.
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
		/// This runs before the field is written because LINQ to SQL's change tracking listens to
		/// PropertyChanging to copy the original values. Raising it after the assignment would let
		/// the tracker record the new value as the old one.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Fresh arguments carrying the property name are built on each call, so PropertyChanged
		/// listeners learn exactly which column changed.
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
