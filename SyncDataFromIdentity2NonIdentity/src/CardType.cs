/*
 * Maps dbo.CardType rows for LINQ to SQL with change notification. Every setter compares the
 * values, raises PropertyChanging, assigns the field, then raises PropertyChanged with the
 * property name. A DataContext subscribes to these events to learn which tracked objects changed,
 * so SubmitChanges writes only modified objects. CardTypeId is an identity primary key that the
 * database assigns on insert, and the rowversion TimeStamp is refreshed from the server after
 * writes.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
namespace SyncDataFromIdentity2NonIdentity.LinQDatas
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.CardType")]
	public class CardType : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance with an empty property name serves every PropertyChanging event.
		/// Handlers learn that some property of this object is about to change, but not which one.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private long _CardTypeId;
		
		private string _CardTypeCode;
		
		private string _CardTypeName;
		
		private string _Note;
		
		private System.Data.Linq.Binary _TimeStamp;
		
		private System.Data.Linq.Binary _TimeStampCode;
		
		private string _ClientCode;
		
		private string _SyncCode;
		
		private int _Discount;

		#region 属性
		
		/// <summary>
		/// IDENTITY with AutoSync.OnInsert: an insert does not send this value, and after
		/// SubmitChanges the generated id is read back into it. Until then a new object holds 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CardTypeId", AutoSync=AutoSync.OnInsert, DbType="BigInt NOT NULL IDENTITY", IsPrimaryKey=true, UpdateCheck=UpdateCheck.Never)]
		public long CardTypeId
		{
			get
			{
				return this._CardTypeId;
			}
			set
			{
				if ((this._CardTypeId != value))
				{
					// The changing event must fire before the assignment, so the change tracker
					// can record the object's state before the new value lands. Firing it
					// afterwards would capture the already-changed value as the original.
					this.SendPropertyChanging();
					this._CardTypeId = value;
					this.SendPropertyChanged("CardTypeId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CardTypeCode", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string CardTypeCode
		{
			get
			{
				return this._CardTypeCode;
			}
			set
			{
				if ((this._CardTypeCode != value))
				{
					this.SendPropertyChanging();
					this._CardTypeCode = value;
					this.SendPropertyChanged("CardTypeCode");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CardTypeName", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public string CardTypeName
		{
			get
			{
				return this._CardTypeName;
			}
			set
			{
				if ((this._CardTypeName != value))
				{
					this.SendPropertyChanging();
					this._CardTypeName = value;
					this.SendPropertyChanged("CardTypeName");
				}
			}
		}
		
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
					this.SendPropertyChanging();
					this._Note = value;
					this.SendPropertyChanged("Note");
				}
			}
		}
		
		/// <summary>
		/// IsVersion makes this rowversion the concurrency check for updates and deletes. If
		/// another writer changed the row since it was read, SubmitChanges raises a change
		/// conflict. AutoSync.Always then copies the new server value back.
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
					this.SendPropertyChanging();
					this._TimeStamp = value;
					this.SendPropertyChanged("TimeStamp");
				}
			}
		}
		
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
					this.SendPropertyChanging();
					this._TimeStampCode = value;
					this.SendPropertyChanged("TimeStampCode");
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
					this.SendPropertyChanging();
					this._ClientCode = value;
					this.SendPropertyChanged("ClientCode");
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
					this.SendPropertyChanging();
					this._SyncCode = value;
					this.SendPropertyChanged("SyncCode");
				}
			}
		}
		
		/// <summary>
		/// Here Discount is an int column, unlike the money-typed Discount of BuildDetail4Log.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Discount", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int Discount
		{
			get
			{
				return this._Discount;
			}
			set
			{
				if ((this._Discount != value))
				{
					this.SendPropertyChanging();
					this._Discount = value;
					this.SendPropertyChanged("Discount");
				}
			}
		}
		#endregion
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Virtual so a subclass can intercept notifications. With no handler attached the call
		/// does nothing.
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
				// A new args object is built for each change, carrying the name passed by the
				// setter. That string must match the property's name for handlers that filter by
				// name.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
