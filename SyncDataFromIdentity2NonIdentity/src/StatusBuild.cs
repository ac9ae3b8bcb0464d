using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace SyncDataFromIdentity2NonIdentity.LinQDatas {
	/// <summary>
	/// Maps dbo.StatusBuild for the copy run: the key the copy carries over unchanged and the two
	/// row versions it compares (TimeStamp on the source, TimeStampCode on the copy).
	/// </summary>
	[Table(Name="dbo.StatusBuild")]
	public class StatusBuild : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		private long _StatusBuildId;
		private Binary _TimeStamp;
		private Binary _TimeStampCode;

		public StatusBuild()
		{
		}

		[Column(Storage="_StatusBuildId", DbType="BigInt NOT NULL", IsPrimaryKey=true, UpdateCheck=UpdateCheck.Never)]
		public long StatusBuildId
		{
			get { return this._StatusBuildId; }
			set
			{
				if (this._StatusBuildId != value)
				{
					this.SendPropertyChanging();
					this._StatusBuildId = value;
					this.SendPropertyChanged("StatusBuildId");
				}
			}
		}

		[Column(Storage="_TimeStamp", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]
		public Binary TimeStamp
		{
			get { return this._TimeStamp; }
			set
			{
				if (this._TimeStamp != value)
				{
					this.SendPropertyChanging();
					this._TimeStamp = value;
					this.SendPropertyChanged("TimeStamp");
				}
			}
		}

		[Column(Storage="_TimeStampCode", DbType="VarBinary(8)", UpdateCheck=UpdateCheck.Never)]
		public Binary TimeStampCode
		{
			get { return this._TimeStampCode; }
			set
			{
				if (this._TimeStampCode != value)
				{
					this.SendPropertyChanging();
					this._TimeStampCode = value;
					this.SendPropertyChanged("TimeStampCode");
				}
			}
		}

		public event PropertyChangingEventHandler PropertyChanging;

		public event PropertyChangedEventHandler PropertyChanged;

		protected virtual void SendPropertyChanging()
		{
			if (this.PropertyChanging != null)
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		protected virtual void SendPropertyChanged(String propertyName)
		{
			if (this.PropertyChanged != null)
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}

	/// <summary>
	/// dbo.LogLogin, dbo.Price, dbo.PriceLog and dbo.Shop are listed on the data context, but
	/// nothing in the program reads or writes their columns, so these rows carry none.
	/// </summary>
	[Table(Name="dbo.LogLogin")]
	public class LogLogin
	{
	}

	[Table(Name="dbo.Price")]
	public class Price
	{
	}

	[Table(Name="dbo.PriceLog")]
	public class PriceLog
	{
	}

	[Table(Name="dbo.Shop")]
	public class Shop
	{
	}
}
