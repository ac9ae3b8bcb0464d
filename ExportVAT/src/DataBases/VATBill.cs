namespace ExportVAT.DataBases
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.ComponentModel;
	using System;

	/// <summary>
	/// Maps one row of dbo.VATBill: the VAT invoice made out to a customer, with the buyer's name,
	/// company, address, code and tax code that ReportVAT4Bill filters on. Its lines come with it
	/// through VATBillDetails.
	/// </summary>
	[Table(Name="dbo.VATBill")]
	public class VATBill : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// One shared instance with an empty name, so PropertyChanging never says which property is
		/// changing.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		private long _VATBillId;

		private DateTime _EntDate;

		private string _Customer;

		private string _CompanyName;

		private string _Address;

		private string _CusCode;

		private string _TaxCode;

		private EntitySet<VATBillDetail> _VATBillDetails = new EntitySet<VATBillDetail>();

		/// <summary>
		/// Identity key: the database assigns it on insert, and AutoSync copies it back into this
		/// property. A value set before the insert is not written.
		/// </summary>
		[Column(Storage="_VATBillId", AutoSync=AutoSync.OnInsert, DbType="BigInt NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
		public long VATBillId
		{
			get
			{
				return this._VATBillId;
			}
			set
			{
				// Events fire only on a real change, so assigning the same value does not mark the
				// entity as modified.
				if ((this._VATBillId != value))
				{
					// Changing is raised before the store and Changed after it, so a change
					// tracker can keep the old value first.
					this.SendPropertyChanging();
					this._VATBillId = value;
					this.SendPropertyChanged("VATBillId");
				}
			}
		}

		/// <summary>
		/// UpdateCheck.Never keeps every column out of the optimistic concurrency check on update.
		/// </summary>
		[Column(Storage="_EntDate", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public DateTime EntDate
		{
			get
			{
				return this._EntDate;
			}
			set
			{
				if ((this._EntDate != value))
				{
					this.SendPropertyChanging();
					this._EntDate = value;
					this.SendPropertyChanged("EntDate");
				}
			}
		}

		/// <summary>
		/// Up to 255 characters, and NULL is allowed.
		/// </summary>
		[Column(Storage="_Customer", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string Customer
		{
			get
			{
				return this._Customer;
			}
			set
			{
				if ((this._Customer != value))
				{
					this.SendPropertyChanging();
					this._Customer = value;
					this.SendPropertyChanged("Customer");
				}
			}
		}

		[Column(Storage="_CompanyName", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string CompanyName
		{
			get
			{
				return this._CompanyName;
			}
			set
			{
				if ((this._CompanyName != value))
				{
					this.SendPropertyChanging();
					this._CompanyName = value;
					this.SendPropertyChanged("CompanyName");
				}
			}
		}

		[Column(Storage="_Address", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string Address
		{
			get
			{
				return this._Address;
			}
			set
			{
				if ((this._Address != value))
				{
					this.SendPropertyChanging();
					this._Address = value;
					this.SendPropertyChanged("Address");
				}
			}
		}

		/// <summary>
		/// CusCode and TaxCode allow up to 50 characters.
		/// </summary>
		[Column(Storage="_CusCode", DbType="NVarChar(50)", UpdateCheck=UpdateCheck.Never)]
		public string CusCode
		{
			get
			{
				return this._CusCode;
			}
			set
			{
				if ((this._CusCode != value))
				{
					this.SendPropertyChanging();
					this._CusCode = value;
					this.SendPropertyChanged("CusCode");
				}
			}
		}

		[Column(Storage="_TaxCode", DbType="NVarChar(50)", UpdateCheck=UpdateCheck.Never)]
		public string TaxCode
		{
			get
			{
				return this._TaxCode;
			}
			set
			{
				if ((this._TaxCode != value))
				{
					this.SendPropertyChanging();
					this._TaxCode = value;
					this.SendPropertyChanged("TaxCode");
				}
			}
		}

		/// <summary>
		/// Joins the VATBillId of this row to VATBillDetail.VATBillId.
		/// </summary>
		[Association(Name="VATBill_VATBillDetail", Storage="_VATBillDetails", ThisKey="VATBillId", OtherKey="VATBillId")]
		public EntitySet<VATBillDetail> VATBillDetails
		{
			get
			{
				return this._VATBillDetails;
			}
			set
			{
				// Assign replaces the contents of the existing set, so the same EntitySet instance
				// stays attached to this bill.
				this._VATBillDetails.Assign(value);
			}
		}

		public event PropertyChangingEventHandler PropertyChanging;

		public event PropertyChangedEventHandler PropertyChanged;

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

	/// <summary>
	/// Maps one row of dbo.VATBillDetail, a line of a VAT invoice, tied to its bill by VATBillId.
	/// </summary>
	[Table(Name="dbo.VATBillDetail")]
	public class VATBillDetail : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		private long _VATBillDetailId;

		private long _VATBillId;

		[Column(Storage="_VATBillDetailId", AutoSync=AutoSync.OnInsert, DbType="BigInt NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
		public long VATBillDetailId
		{
			get
			{
				return this._VATBillDetailId;
			}
			set
			{
				if ((this._VATBillDetailId != value))
				{
					this.SendPropertyChanging();
					this._VATBillDetailId = value;
					this.SendPropertyChanged("VATBillDetailId");
				}
			}
		}

		/// <summary>
		/// Foreign key to VATBill. It is set by id, since no association back to the bill is
		/// declared here.
		/// </summary>
		[Column(Storage="_VATBillId", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public long VATBillId
		{
			get
			{
				return this._VATBillId;
			}
			set
			{
				if ((this._VATBillId != value))
				{
					this.SendPropertyChanging();
					this._VATBillId = value;
					this.SendPropertyChanged("VATBillId");
				}
			}
		}

		public event PropertyChangingEventHandler PropertyChanging;

		public event PropertyChangedEventHandler PropertyChanged;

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
