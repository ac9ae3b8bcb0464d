/*
 * Maps dbo.CashCard rows for LINQ to SQL, with the same notify-then-assign setters so a
 * DataContext tracks changes. CashCardId is an identity key that the database fills in on insert.
 * There is no rowversion column here, and most columns keep the default UpdateCheck, so optimistic
 * concurrency compares original column values.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
namespace SyncDataFromIdentity2NonIdentity.LinQDatas
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.CashCard")]
	public class CashCard : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private long _CashCardId;
		
		private string _CashCardCode;
		
		private System.Nullable<decimal> _TotalValue;
		
		private System.Data.Linq.Binary _TimeStampCode;
		
		private string _ClientCode;
		
		private string _SyncCode;

		#region 属性
		
		/// <summary>
		/// The database assigns this on insert, and AutoSync.OnInsert reads it back after
		/// SubmitChanges. A new card holds 0 until then.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CashCardId", AutoSync=AutoSync.OnInsert, DbType="BigInt NOT NULL IDENTITY", IsPrimaryKey=true)]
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
		/// No UpdateCheck is given, so it defaults to Always. On update or delete, LINQ to SQL puts
		/// the value read earlier into the WHERE clause. If another writer changed the row, no row
		/// matches and SubmitChanges reports a change conflict.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CashCardCode", DbType="NVarChar(255)")]
		public string CashCardCode
		{
			get
			{
				return this._CashCardCode;
			}
			set
			{
				if ((this._CashCardCode != value))
				{
					this.SendPropertyChanging();
					this._CashCardCode = value;
					this.SendPropertyChanged("CashCardCode");
				}
			}
		}
		
		/// <summary>
		/// Nullable money maps to decimal?, so a card can have no total at all, which is distinct
		/// from a total of zero.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TotalValue", DbType="Money")]
		public System.Nullable<decimal> TotalValue
		{
			get
			{
				return this._TotalValue;
			}
			set
			{
				if ((this._TotalValue != value))
				{
					this.SendPropertyChanging();
					this._TotalValue = value;
					this.SendPropertyChanged("TotalValue");
				}
			}
		}
		
		/// <summary>
		/// Only TimeStampCode opts out with UpdateCheck.Never, so a concurrent change to this
		/// column alone does not cause an update conflict.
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
		/// Firing before the assignment lets the change tracker keep the original values that those
		/// WHERE comparisons use.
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
}
