/*
 * Maps rows of dbo.DisCountCardToBuild to a LINQ to SQL entity keyed by the pair DisCountCardId
 * and BuildId. Neither key column is database-generated, so the caller must set both before
 * insert. Setters follow the shared pattern of hooks around PropertyChanging and PropertyChanged.
 * With no version column, ClientCode and SyncCode stay under the default update check, while
 * TimeStampCode is excluded.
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.DisCountCardToBuild")]
	public partial class DisCountCardToBuild : INotifyPropertyChanging, INotifyPropertyChanged
	{		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private long _DisCountCardId;
		
		private long _BuildId;
		
		private System.Data.Linq.Binary _TimeStampCode;
		
		private string _ClientCode;
		
		private string _SyncCode;
		
    #region Extensibility Method Definitions
    partial void OnCreated();
    partial void OnDisCountCardIdChanging(long value);
    partial void OnDisCountCardIdChanged();
    partial void OnBuildIdChanging(long value);
    partial void OnBuildIdChanged();
    partial void OnTimeStampCodeChanging(System.Data.Linq.Binary value);
    partial void OnTimeStampCodeChanged();
    partial void OnClientCodeChanging(string value);
    partial void OnClientCodeChanged();
    partial void OnSyncCodeChanging(string value);
    partial void OnSyncCodeChanged();
    #endregion

		public DisCountCardToBuild()
		{
			OnCreated();
		}
		
		/// <summary>
		/// This is half of the composite key: a row is identified only by this value together with
		/// BuildId, so two objects with the same card and build map to the same row. LINQ to SQL
		/// does not allow key members of a tracked entity to change, so set both before the object
		/// is attached or inserted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DisCountCardId", DbType="BigInt NOT NULL", IsPrimaryKey=true)]
		public long DisCountCardId
		{
			get
			{
				return this._DisCountCardId;
			}
			set
			{
				if ((this._DisCountCardId != value))
				{
					this.OnDisCountCardIdChanging(value);
					this.SendPropertyChanging();
					this._DisCountCardId = value;
					this.SendPropertyChanged("DisCountCardId");
					this.OnDisCountCardIdChanged();
				}
			}
		}
		
		/// <summary>
		/// This is the second half of the composite key, and the same pair rule applies: card 5
		/// with build 1 and card 5 with build 2 are distinct rows.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BuildId", DbType="BigInt NOT NULL", IsPrimaryKey=true)]
		public long BuildId
		{
			get
			{
				return this._BuildId;
			}
			set
			{
				if ((this._BuildId != value))
				{
					this.OnBuildIdChanging(value);
					this.SendPropertyChanging();
					this._BuildId = value;
					this.SendPropertyChanged("BuildId");
					this.OnBuildIdChanged();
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
					this.OnTimeStampCodeChanging(value);
					this.SendPropertyChanging();
					this._TimeStampCode = value;
					this.SendPropertyChanged("TimeStampCode");
					this.OnTimeStampCodeChanged();
				}
			}
		}
		
		/// <summary>
		/// Under the default UpdateCheck.Always, its original value joins the key in the WHERE
		/// clause of updates and deletes, so a concurrent change to it raises a conflict.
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
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				// Sent before the store so change tracking can keep the original values, including
				// the key values used to find the row.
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
}
#pragma warning restore 1591
