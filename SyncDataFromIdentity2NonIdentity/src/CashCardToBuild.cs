/*
 * Maps dbo.CashCardToBuild rows for LINQ to SQL with change notification. Each row pairs a
 * CashCardId with a BuildId and carries an Amount. The two ids together form the key and neither
 * is generated, so the caller must set both before inserting. Amount, ClientCode and SyncCode keep
 * the default UpdateCheck and are compared on update, while TimeStampCode is excluded.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
namespace SyncDataFromIdentity2NonIdentity.LinQDatas
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.CashCardToBuild")]
	public class CashCardToBuild : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private long _CashCardId;
		
		private long _BuildId;
		
		private decimal _Amount;
		
		private System.Data.Linq.Binary _TimeStampCode;
		
		private string _ClientCode;
		
		private string _SyncCode;

		#region 属性
		
		/// <summary>
		/// Together with BuildId this forms a two-column key, and the DataContext's identity cache
		/// tracks objects by the pair. Adding a second object whose pair is already tracked throws
		/// DuplicateKeyException, and changing a key member of a tracked object is rejected at
		/// submit.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CashCardId", DbType="BigInt NOT NULL", IsPrimaryKey=true)]
		public long CashCardId
		{
			get
			{
				return this._CashCardId;
			}
			set
			{
				if ((this._CashCardId != value))
				{
					this.SendPropertyChanging();
					this._CashCardId = value;
					this.SendPropertyChanged("CashCardId");
				}
			}
		}
		
		/// <summary>
		/// The second half of the key: card 5 with build 7 and card 5 with build 8 are separate
		/// rows.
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
					this.SendPropertyChanging();
					this._BuildId = value;
					this.SendPropertyChanged("BuildId");
				}
			}
		}
		
		/// <summary>
		/// Money NOT NULL maps to decimal. With the default UpdateCheck, the amount read earlier is
		/// part of the update's WHERE clause.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Amount", DbType="Money NOT NULL")]
		public decimal Amount
		{
			get
			{
				return this._Amount;
			}
			set
			{
				if ((this._Amount != value))
				{
					this.SendPropertyChanging();
					this._Amount = value;
					this.SendPropertyChanged("Amount");
				}
			}
		}
		
		/// <summary>
		/// UpdateCheck.Never leaves this column out of concurrency comparisons, unlike the other
		/// non-key columns.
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
					this.SendPropertyChanging();
					this._TimeStampCode = value;
					this.SendPropertyChanged("TimeStampCode");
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
		#endregion
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Raised before each assignment so the tracker can snapshot original values, including the
		/// key pair it must keep unchanged.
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
				// The name string passed by each setter is what handlers receive, so it must match
				// the property it reports.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
