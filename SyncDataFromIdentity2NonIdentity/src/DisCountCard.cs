/*
 * Maps rows of dbo.DisCountCard to a LINQ to SQL entity with the same setter pattern as the other
 * entities: unchanged values are ignored, hooks and PropertyChanging run before the field is
 * stored, and PropertyChanged runs after. The table has no version column, so every column except
 * TimeStampCode keeps the default UpdateCheck.Always. On update or delete, LINQ to SQL then puts
 * the original values of those columns in the WHERE clause. A row whose values changed in the
 * meantime causes a conflict instead of being overwritten.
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.DisCountCard")]
	public partial class DisCountCard : INotifyPropertyChanging, INotifyPropertyChanged
	{		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private long _DisCountCardId;
		
		private string _DisCountCardCode;
		
		private double _DisCountPercent;
		
		private System.Data.Linq.Binary _TimeStampCode;
		
		private string _ClientCode;
		
		private string _SyncCode;
		
    #region Extensibility Method Definitions
    /// <summary>
    /// These empty partial hooks compile away; implement them in another part of the class to react
    /// to creation or column changes.
    /// </summary>
    partial void OnCreated();
    partial void OnDisCountCardIdChanging(long value);
    partial void OnDisCountCardIdChanged();
    partial void OnDisCountCardCodeChanging(string value);
    partial void OnDisCountCardCodeChanged();
    partial void OnDisCountPercentChanging(double value);
    partial void OnDisCountPercentChanged();
    partial void OnTimeStampCodeChanging(System.Data.Linq.Binary value);
    partial void OnTimeStampCodeChanged();
    partial void OnClientCodeChanging(string value);
    partial void OnClientCodeChanged();
    partial void OnSyncCodeChanging(string value);
    partial void OnSyncCodeChanged();
    #endregion

		public DisCountCard()
		{
			OnCreated();
		}
		
		/// <summary>
		/// The identity key is read back after insert; as the key, it is always part of the WHERE
		/// clause that locates the row.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DisCountCardId", AutoSync=AutoSync.OnInsert, DbType="BigInt NOT NULL IDENTITY", IsPrimaryKey=true)]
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
		/// This column is nullable and checked on update: if another writer changed the code since
		/// this object was read, SubmitChanges reports a conflict.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DisCountCardCode", DbType="NVarChar(255)")]
		public string DisCountCardCode
		{
			get
			{
				return this._DisCountCardCode;
			}
			set
			{
				if ((this._DisCountCardCode != value))
				{
					this.OnDisCountCardCodeChanging(value);
					this.SendPropertyChanging();
					this._DisCountCardCode = value;
					this.SendPropertyChanged("DisCountCardCode");
					this.OnDisCountCardCodeChanged();
				}
			}
		}
		
		/// <summary>
		/// Uses double inequality, where NaN != NaN is true, so assigning NaN raises notifications
		/// on every call even when NaN is already stored.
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
					this.OnDisCountPercentChanging(value);
					this.SendPropertyChanging();
					this._DisCountPercent = value;
					this.SendPropertyChanged("DisCountPercent");
					this.OnDisCountPercentChanged();
				}
			}
		}
		
		/// <summary>
		/// This is the only column excluded from the conflict check, so a concurrent change to it
		/// alone does not make an update fail.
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
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				// Raised before the store so a tracking DataContext can snapshot the original
				// values that the concurrency check later compares against.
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
