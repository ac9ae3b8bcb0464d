/*
 * Maps one row of the dbo.BonusOnItem table to an object that LINQ to SQL can query, track and
 * write back. Each mapped property wraps a private field. Its setter runs a partial Changing hook,
 * raises PropertyChanging, stores the value, raises PropertyChanged and then runs a partial
 * Changed hook, so a DataContext tracking the object hears of each real change both before and
 * after it happens. The key is read back from the database after an insert. Every column except
 * TimeStampCode keeps the default update check.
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.BonusOnItem")]
	public partial class BonusOnItem : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared argument object with an empty property name, reused for every
		/// PropertyChanging raise, so a set allocates nothing for that event; handlers cannot tell
		/// from it which property is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private long _BonusOnItemId;
		
		private System.DateTime _FromTime;
		
		private System.DateTime _ToTime;
		
		private System.Nullable<long> _ItemId;
		
		private int _BonusType;
		
		private System.Nullable<int> _ItemGet;
		
		private System.Data.Linq.Binary _TimeStampCode;
		
		private string _ClientCode;
		
		private string _SyncCode;
		
    #region Extensibility Method Definitions
    /// <summary>
    /// Partial hooks that another part of this partial class may implement; any left unimplemented
    /// does nothing, so the setters below call them unconditionally. OnCreated runs as the last
    /// step of the constructor.
    /// </summary>
    partial void OnCreated();
    partial void OnBonusOnItemIdChanging(long value);
    partial void OnBonusOnItemIdChanged();
    partial void OnFromTimeChanging(System.DateTime value);
    partial void OnFromTimeChanged();
    partial void OnToTimeChanging(System.DateTime value);
    partial void OnToTimeChanged();
    partial void OnItemIdChanging(System.Nullable<long> value);
    partial void OnItemIdChanged();
    partial void OnBonusTypeChanging(int value);
    partial void OnBonusTypeChanged();
    partial void OnItemGetChanging(System.Nullable<int> value);
    partial void OnItemGetChanged();
    partial void OnTimeStampCodeChanging(System.Data.Linq.Binary value);
    partial void OnTimeStampCodeChanged();
    partial void OnClientCodeChanging(string value);
    partial void OnClientCodeChanged();
    partial void OnSyncCodeChanging(string value);
    partial void OnSyncCodeChanged();
    #endregion
		
		public BonusOnItem()
		{
			OnCreated();
		}
		
		/// <summary>
		/// AutoSync.OnInsert reads this column back from the database after an insert, so once
		/// SubmitChanges has inserted the row the property holds the stored identity value.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BonusOnItemId", AutoSync=AutoSync.OnInsert, DbType="BigInt NOT NULL IDENTITY", IsPrimaryKey=true)]
		public long BonusOnItemId
		{
			get
			{
				return this._BonusOnItemId;
			}
			set
			{
				// The guard skips hooks and events when the new value equals the stored one, so
				// assigning the same value again does not mark the object changed. Order matters
				// here: PropertyChanging fires while the field still holds the old value, which
				// lets a change tracker record the original before it is overwritten.
				if ((this._BonusOnItemId != value))
				{
					this.OnBonusOnItemIdChanging(value);
					this.SendPropertyChanging();
					this._BonusOnItemId = value;
					this.SendPropertyChanged("BonusOnItemId");
					this.OnBonusOnItemIdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FromTime", DbType="DateTime NOT NULL")]
		public System.DateTime FromTime
		{
			get
			{
				return this._FromTime;
			}
			set
			{
				if ((this._FromTime != value))
				{
					this.OnFromTimeChanging(value);
					this.SendPropertyChanging();
					this._FromTime = value;
					this.SendPropertyChanged("FromTime");
					this.OnFromTimeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ToTime", DbType="DateTime NOT NULL")]
		public System.DateTime ToTime
		{
			get
			{
				return this._ToTime;
			}
			set
			{
				if ((this._ToTime != value))
				{
					this.OnToTimeChanging(value);
					this.SendPropertyChanging();
					this._ToTime = value;
					this.SendPropertyChanged("ToTime");
					this.OnToTimeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ItemId", DbType="BigInt")]
		public System.Nullable<long> ItemId
		{
			get
			{
				return this._ItemId;
			}
			set
			{
				// Comparison of nullable values is lifted: null against null counts as equal and
				// raises nothing, while null against 5, or 5 against null, counts as a change.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BonusType", DbType="Int NOT NULL")]
		public int BonusType
		{
			get
			{
				return this._BonusType;
			}
			set
			{
				if ((this._BonusType != value))
				{
					this.OnBonusTypeChanging(value);
					this.SendPropertyChanging();
					this._BonusType = value;
					this.SendPropertyChanged("BonusType");
					this.OnBonusTypeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ItemGet", DbType="Int")]
		public System.Nullable<int> ItemGet
		{
			get
			{
				return this._ItemGet;
			}
			set
			{
				if ((this._ItemGet != value))
				{
					this.OnItemGetChanging(value);
					this.SendPropertyChanging();
					this._ItemGet = value;
					this.SendPropertyChanged("ItemGet");
					this.OnItemGetChanged();
				}
			}
		}
		
		/// <summary>
		/// UpdateCheck.Never leaves this column out of the conflict check that updates apply to the
		/// other columns. It is an ordinary writable VarBinary(8), not a value the server
		/// generates.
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
				// String != compares contents, so assigning an equal string built elsewhere raises
				// no events.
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
		/// Raises PropertyChanging only when at least one handler is attached; with none attached
		/// the call does nothing.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Builds a fresh argument naming the changed property, unlike the shared nameless one used
		/// for the changing event.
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
