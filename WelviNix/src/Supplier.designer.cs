#pragma warning disable 1591

namespace WelviNix
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;
  using System.Runtime.Serialization;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Supplier")]
  [DataContract]
	public partial class Supplier : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private long _SupplierId;
		
		private string _SupplierCode;
		
		private string _SupplierName;
		
		private string _Address;
		
		private string _TaxCode;
		
		private string _Phone;
		
		private string _Fax;
		
		private string _Email;
		
		private string _AccountBank;
		
		private string _Bank;
		
		private int _TypeId;
		
		private string _AccDebit;
		
		private decimal _DebtNorm;
		
		private string _Note;
		
		private bool _InValid;
		
		private bool _Disable;
		
		private System.Data.Linq.Binary _TimeStamp;
		
		private string _SupplierShortName;
		
		private string _SupplierEmployerName;
		
		private string _ClientCode;
		
		private string _SyncCode;
		
		private System.Data.Linq.Binary _TimeStampCode;
		
		private EntitySet<CustomerConfig4Sale> _CustomerConfig4Sales;
		
    private EntitySet<MaterialSupplier> _MaterialSuppliers;
    
    private EntitySet<SupplierDebt> _SupplierDebts;
    
    private EntitySet<UserLoginBySupplier> _UserLoginBySuppliers;
    
    private EntitySet<DiscountCusWholeSale> _DiscountCusWholeSales;
    
    private EntitySet<SalesCustomer> _SalesCustomers;
    
    private EntitySet<IOStock> _IOStocks;
    
    private EntitySet<OrderStock> _OrderStocks;
    
		private EntityRef<SupplierType> _SupplierType;

    private bool serializing;

    private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

    public Supplier()
		{
			this.Initialize();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SupplierId", AutoSync=AutoSync.OnInsert, DbType="BigInt NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
    [DataMember(Order=1)]
    public long SupplierId
		{
			get
			{
				return this._SupplierId;
			}
			set
			{
				if ((this._SupplierId != value))
				{
					this.OnSupplierIdChanging(value);
					this.SendPropertyChanging();
					this._SupplierId = value;
					this.SendPropertyChanged("SupplierId");
					this.OnSupplierIdChanged();
				}
			}
		}

    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SupplierCode", DbType = "NVarChar(255) NOT NULL", CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
    [DataMember(Order = 2)]
    public string SupplierCode
		{
			get
			{
				return this._SupplierCode;
			}
			set
			{
				if ((this._SupplierCode != value))
				{
					this.OnSupplierCodeChanging(value);
					this.SendPropertyChanging();
					this._SupplierCode = value;
					this.SendPropertyChanged("SupplierCode");
					this.OnSupplierCodeChanged();
				}
			}
		}

    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SupplierName", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
    [DataMember(Order=3)]
    public string SupplierName
		{
			get
			{
				return this._SupplierName;
			}
			set
			{
				if ((this._SupplierName != value))
				{
					this.OnSupplierNameChanging(value);
					this.SendPropertyChanging();
					this._SupplierName = value;
					this.SendPropertyChanged("SupplierName");
					this.OnSupplierNameChanged();
				}
			}
		}

    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Address", DbType = "NVarChar(255) NOT NULL", CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
    [DataMember(Order=4)]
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
					this.OnAddressChanging(value);
					this.SendPropertyChanging();
					this._Address = value;
					this.SendPropertyChanged("Address");
					this.OnAddressChanged();
				}
			}
		}

    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_TaxCode", DbType = "NVarChar(50) NOT NULL", CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
    [DataMember(Order = 5)]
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
					this.OnTaxCodeChanging(value);
					this.SendPropertyChanging();
					this._TaxCode = value;
					this.SendPropertyChanged("TaxCode");
					this.OnTaxCodeChanged();
				}
			}
		}

    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Phone", DbType = "NVarChar(255) NOT NULL", CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
    [DataMember(Order = 6)]
    public string Phone
		{
			get
			{
				return this._Phone;
			}
			set
			{
				if ((this._Phone != value))
				{
					this.OnPhoneChanging(value);
					this.SendPropertyChanging();
					this._Phone = value;
					this.SendPropertyChanged("Phone");
					this.OnPhoneChanged();
				}
			}
		}

    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Fax", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
    [DataMember(Order=7)]
    public string Fax
		{
			get
			{
				return this._Fax;
			}
			set
			{
				if ((this._Fax != value))
				{
					this.OnFaxChanging(value);
					this.SendPropertyChanging();
					this._Fax = value;
					this.SendPropertyChanged("Fax");
					this.OnFaxChanged();
				}
			}
		}

    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Email", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
    [DataMember(Order=8)]
    public string Email
		{
			get
			{
				return this._Email;
			}
			set
			{
				if ((this._Email != value))
				{
					this.OnEmailChanging(value);
					this.SendPropertyChanging();
					this._Email = value;
					this.SendPropertyChanged("Email");
					this.OnEmailChanged();
				}
			}
		}

    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountBank", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
    [DataMember(Order=9)]
    public string AccountBank
		{
			get
			{
				return this._AccountBank;
			}
			set
			{
				if ((this._AccountBank != value))
				{
					this.OnAccountBankChanging(value);
					this.SendPropertyChanging();
					this._AccountBank = value;
					this.SendPropertyChanged("AccountBank");
					this.OnAccountBankChanged();
				}
			}
		}

    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Bank", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
    [DataMember(Order=10)]
    public string Bank
		{
			get
			{
				return this._Bank;
			}
			set
			{
				if ((this._Bank != value))
				{
					this.OnBankChanging(value);
					this.SendPropertyChanging();
					this._Bank = value;
					this.SendPropertyChanged("Bank");
					this.OnBankChanged();
				}
			}
		}

    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_TypeId", DbType = "Int NOT NULL", UpdateCheck = UpdateCheck.Never)]
    [DataMember(Order=11)]
    public int TypeId
		{
			get
			{
				return this._TypeId;
			}
			set
			{
				if ((this._TypeId != value))
				{
					if (this._SupplierType.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnTypeIdChanging(value);
					this.SendPropertyChanging();
					this._TypeId = value;
					this.SendPropertyChanged("TypeId");
					this.OnTypeIdChanged();
				}
			}
		}
		
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_AccDebit", DbType = "NVarChar(255) NOT NULL", CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
    [DataMember(Order=12)]
    public string AccDebit
		{
			get
			{
				return this._AccDebit;
			}
			set
			{
				if ((this._AccDebit != value))
				{
					this.OnAccDebitChanging(value);
					this.SendPropertyChanging();
					this._AccDebit = value;
					this.SendPropertyChanged("AccDebit");
					this.OnAccDebitChanged();
				}
			}
		}

    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DebtNorm", DbType="Money NOT NULL", UpdateCheck=UpdateCheck.Never)]
    [DataMember(Order=13)]
    public decimal DebtNorm
		{
			get
			{
				return this._DebtNorm;
			}
			set
			{
				if ((this._DebtNorm != value))
				{
					this.OnDebtNormChanging(value);
					this.SendPropertyChanging();
					this._DebtNorm = value;
					this.SendPropertyChanged("DebtNorm");
					this.OnDebtNormChanged();
				}
			}
		}

    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Note", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
    [DataMember(Order=14)]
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
					this.OnNoteChanging(value);
					this.SendPropertyChanging();
					this._Note = value;
					this.SendPropertyChanged("Note");
					this.OnNoteChanged();
				}
			}
		}

    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InValid", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
    [DataMember(Order=15)]
    public bool InValid
		{
			get
			{
				return this._InValid;
			}
			set
			{
				if ((this._InValid != value))
				{
					this.OnInValidChanging(value);
					this.SendPropertyChanging();
					this._InValid = value;
					this.SendPropertyChanged("InValid");
					this.OnInValidChanged();
				}
			}
		}

    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Disable", DbType = "Bit NOT NULL", UpdateCheck = UpdateCheck.Never)]
    [DataMember(Order=16)]
    public bool Disable
		{
			get
			{
				return this._Disable;
			}
			set
			{
				if ((this._Disable != value))
				{
					this.OnDisableChanging(value);
					this.SendPropertyChanging();
					this._Disable = value;
					this.SendPropertyChanged("Disable");
					this.OnDisableChanged();
				}
			}
		}

    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_TimeStamp", AutoSync = AutoSync.Always, DbType = "rowversion NOT NULL", CanBeNull = false, IsDbGenerated = true, IsVersion = true, UpdateCheck = UpdateCheck.Never)]
    [DataMember(Order=17)]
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
					this.OnTimeStampChanging(value);
					this.SendPropertyChanging();
					this._TimeStamp = value;
					this.SendPropertyChanged("TimeStamp");
					this.OnTimeStampChanged();
				}
			}
		}
		
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SupplierShortName", DbType = "NVarChar(255) NOT NULL", CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
    [DataMember(Order=18)]
    public string SupplierShortName
		{
			get
			{
				return this._SupplierShortName;
			}
			set
			{
				if ((this._SupplierShortName != value))
				{
					this.OnSupplierShortNameChanging(value);
					this.SendPropertyChanging();
					this._SupplierShortName = value;
					this.SendPropertyChanged("SupplierShortName");
					this.OnSupplierShortNameChanged();
				}
			}
		}

    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SupplierEmployerName", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
    [DataMember(Order=19)]
    public string SupplierEmployerName
		{
			get
			{
				return this._SupplierEmployerName;
			}
			set
			{
				if ((this._SupplierEmployerName != value))
				{
					this.OnSupplierEmployerNameChanging(value);
					this.SendPropertyChanging();
					this._SupplierEmployerName = value;
					this.SendPropertyChanged("SupplierEmployerName");
					this.OnSupplierEmployerNameChanged();
				}
			}
		}

    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ClientCode", DbType = "NVarChar(255)", UpdateCheck = UpdateCheck.Never)]
    [DataMember(Order=20)]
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

    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SyncCode", DbType = "NVarChar(255)", UpdateCheck = UpdateCheck.Never)]
    [DataMember(Order=21)]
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
		
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_TimeStampCode", DbType = "VarBinary(8)", UpdateCheck = UpdateCheck.Never)]
    [DataMember(Order=22)]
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

    [global::System.Data.Linq.Mapping.AssociationAttribute(Name="Supplier_CustomerConfig4Sale", Storage="_CustomerConfig4Sales", ThisKey="SupplierId", OtherKey="CustomerId")]
    [DataMember(Order = 23, EmitDefaultValue = false)]
    public EntitySet<CustomerConfig4Sale> CustomerConfig4Sales
		{
			get
			{
        return this.serializing && !this._CustomerConfig4Sales.HasLoadedOrAssignedValues
          ? null
          : this._CustomerConfig4Sales;
      }
			set
			{
				this._CustomerConfig4Sales.Assign(value);
			}
		}
		
    [global::System.Data.Linq.Mapping.AssociationAttribute(Name="Supplier_MaterialSupplier", Storage="_MaterialSuppliers", ThisKey="SupplierId", OtherKey="SupplierId")]
    [DataMember(Order = 24, EmitDefaultValue = false)]
    public EntitySet<MaterialSupplier> MaterialSuppliers
		{
			get
			{
        return this.serializing && !this._MaterialSuppliers.HasLoadedOrAssignedValues
          ? null
          : this._MaterialSuppliers;
      }
			set
			{
				this._MaterialSuppliers.Assign(value);
			}
		}
		
    [global::System.Data.Linq.Mapping.AssociationAttribute(Name="Supplier_SupplierDebt", Storage="_SupplierDebts", ThisKey="SupplierId", OtherKey="SupplierId")]
    [DataMember(Order = 25, EmitDefaultValue = false)]
    public EntitySet<SupplierDebt> SupplierDebts
		{
			get
			{
        return this.serializing && !this._SupplierDebts.HasLoadedOrAssignedValues
          ? null
          : this._SupplierDebts;
      }
			set
			{
				this._SupplierDebts.Assign(value);
			}
		}
		
    [global::System.Data.Linq.Mapping.AssociationAttribute(Name="Supplier_UserLoginBySupplier", Storage="_UserLoginBySuppliers", ThisKey="SupplierId", OtherKey="SupplierId")]
    [DataMember(Order = 26, EmitDefaultValue = false)]
    public EntitySet<UserLoginBySupplier> UserLoginBySuppliers
		{
			get
			{
        return this.serializing && !this._UserLoginBySuppliers.HasLoadedOrAssignedValues
          ? null
          : this._UserLoginBySuppliers;
      }
			set
			{
				this._UserLoginBySuppliers.Assign(value);
			}
		}
		
    [global::System.Data.Linq.Mapping.AssociationAttribute(Name = "Supplier_DiscountCusWholeSale", Storage = "_DiscountCusWholeSales", ThisKey = "SupplierId", OtherKey = "CustomerId")]
    [DataMember(Order = 27, EmitDefaultValue = false)]
    public EntitySet<DiscountCusWholeSale> DiscountCusWholeSales
		{
			get
			{
        return this.serializing && !this._DiscountCusWholeSales.HasLoadedOrAssignedValues
          ? null
          : this._DiscountCusWholeSales;
      }
			set
			{
				this._DiscountCusWholeSales.Assign(value);
			}
		}
		
    [global::System.Data.Linq.Mapping.AssociationAttribute(Name="Supplier_SalesCustomer", Storage="_SalesCustomers", ThisKey="SupplierId", OtherKey="CustomerId")]
    [DataMember(Order = 28, EmitDefaultValue = false)]
    public EntitySet<SalesCustomer> SalesCustomers
		{
			get
			{
        return this.serializing && !this._SalesCustomers.HasLoadedOrAssignedValues
          ? null
          : this._SalesCustomers;
      }
			set
			{
				this._SalesCustomers.Assign(value);
			}
		}
		
    [global::System.Data.Linq.Mapping.AssociationAttribute(Name = "Supplier_IOStock", Storage = "_IOStocks", ThisKey = "SupplierId", OtherKey = "SupplierId")]
    [DataMember(Order = 29, EmitDefaultValue = false)]
    public EntitySet<IOStock> IOStocks
		{
			get
			{
        return this.serializing && !this._IOStocks.HasLoadedOrAssignedValues
          ? null
          : this._IOStocks;
      }
			set
			{
				this._IOStocks.Assign(value);
			}
		}
		
    [global::System.Data.Linq.Mapping.AssociationAttribute(Name="Supplier_OrderStock", Storage="_OrderStocks", ThisKey="SupplierId", OtherKey="SupplierId")]
    [DataMember(Order = 30, EmitDefaultValue = false)]
    public EntitySet<OrderStock> OrderStocks
		{
			get
			{
        return this.serializing && !this._OrderStocks.HasLoadedOrAssignedValues
          ? null
          : this._OrderStocks;
      }
			set
			{
				this._OrderStocks.Assign(value);
			}
		}
		
    [global::System.Data.Linq.Mapping.AssociationAttribute(Name="SupplierType_Supplier", Storage="_SupplierType", ThisKey="TypeId", OtherKey="TypeId", IsForeignKey=true)]
		public SupplierType SupplierType
		{
			get
			{
				return this._SupplierType.Entity;
			}
			set
			{
				SupplierType previousValue = this._SupplierType.Entity;
        if (((previousValue != value) 
            || (this._SupplierType.HasLoadedOrAssignedValue == false)))
        {
					this.OnSupplierTypeChanging(value);
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._SupplierType.Entity = null;
						previousValue.Suppliers.Remove(this);
					}
					this._SupplierType.Entity = value;
					if ((value != null))
					{
						value.Suppliers.Add(this);
						this._TypeId = value.TypeId;
					}
					else
					{
						this._TypeId = default(int);
					}
					this.SendPropertyChanged("SupplierType");
					this.OnSupplierTypeChanged();
				}
			}
		}

    public event PropertyChangingEventHandler PropertyChanging;
    public event PropertyChangedEventHandler PropertyChanged;

    protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
        this.PropertyChanging(this, Supplier.emptyChangingEventArgs);
      }
    }

    protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		private void attach_CustomerConfig4Sales(CustomerConfig4Sale entity)
		{
			this.SendPropertyChanging();
			entity.Supplier = this;
		}
		
		private void detach_CustomerConfig4Sales(CustomerConfig4Sale entity)
		{
			this.SendPropertyChanging();
			entity.Supplier = null;
		}
		
		private void attach_MaterialSuppliers(MaterialSupplier entity)
		{
			this.SendPropertyChanging();
			entity.Supplier = this;
		}
		
		private void detach_MaterialSuppliers(MaterialSupplier entity)
		{
			this.SendPropertyChanging();
			entity.Supplier = null;
		}
		
		private void attach_SupplierDebts(SupplierDebt entity)
		{
			this.SendPropertyChanging();
			entity.Supplier = this;
		}
		
		private void detach_SupplierDebts(SupplierDebt entity)
		{
			this.SendPropertyChanging();
			entity.Supplier = null;
		}
		
		private void attach_UserLoginBySuppliers(UserLoginBySupplier entity)
		{
			this.SendPropertyChanging();
			entity.Supplier = this;
		}
		
		private void detach_UserLoginBySuppliers(UserLoginBySupplier entity)
		{
			this.SendPropertyChanging();
			entity.Supplier = null;
		}
		
		private void attach_DiscountCusWholeSales(DiscountCusWholeSale entity)
		{
			this.SendPropertyChanging();
			entity.Supplier = this;
		}
		
		private void detach_DiscountCusWholeSales(DiscountCusWholeSale entity)
		{
			this.SendPropertyChanging();
			entity.Supplier = null;
		}
		
		private void attach_SalesCustomers(SalesCustomer entity)
		{
			this.SendPropertyChanging();
			entity.Supplier = this;
		}
		
		private void detach_SalesCustomers(SalesCustomer entity)
		{
			this.SendPropertyChanging();
			entity.Supplier = null;
		}
		
		private void attach_IOStocks(IOStock entity)
		{
			this.SendPropertyChanging();
			entity.Supplier = this;
		}
		
		private void detach_IOStocks(IOStock entity)
		{
			this.SendPropertyChanging();
			entity.Supplier = null;
		}
		
		private void attach_OrderStocks(OrderStock entity)
		{
			this.SendPropertyChanging();
			entity.Supplier = this;
		}
		
		private void detach_OrderStocks(OrderStock entity)
		{
			this.SendPropertyChanging();
			entity.Supplier = null;
		}

    private void Initialize()
    {
      _CustomerConfig4Sales = new EntitySet<CustomerConfig4Sale>(new Action<CustomerConfig4Sale>(this.attach_CustomerConfig4Sales), new Action<CustomerConfig4Sale>(this.detach_CustomerConfig4Sales));
      _MaterialSuppliers = new EntitySet<MaterialSupplier>(new Action<MaterialSupplier>(this.attach_MaterialSuppliers), new Action<MaterialSupplier>(this.detach_MaterialSuppliers));
      _SupplierDebts = new EntitySet<SupplierDebt>(new Action<SupplierDebt>(this.attach_SupplierDebts), new Action<SupplierDebt>(this.detach_SupplierDebts));
      _UserLoginBySuppliers = new EntitySet<UserLoginBySupplier>(new Action<UserLoginBySupplier>(this.attach_UserLoginBySuppliers), new Action<UserLoginBySupplier>(this.detach_UserLoginBySuppliers));
      _DiscountCusWholeSales = new EntitySet<DiscountCusWholeSale>(new Action<DiscountCusWholeSale>(this.attach_DiscountCusWholeSales), new Action<DiscountCusWholeSale>(this.detach_DiscountCusWholeSales));
      _SalesCustomers = new EntitySet<SalesCustomer>(new Action<SalesCustomer>(this.attach_SalesCustomers), new Action<SalesCustomer>(this.detach_SalesCustomers));
      _IOStocks = new EntitySet<IOStock>(new Action<IOStock>(this.attach_IOStocks), new Action<IOStock>(this.detach_IOStocks));
      _OrderStocks = new EntitySet<OrderStock>(new Action<OrderStock>(this.attach_OrderStocks), new Action<OrderStock>(this.detach_OrderStocks));
      _SupplierType = default(EntityRef<SupplierType>);
    }

    [global::System.Runtime.Serialization.OnDeserializing]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
    public void OnDeserializing(System.Runtime.Serialization.StreamingContext context)
    {
      this.Initialize();
    }

    [global::System.Runtime.Serialization.OnSerializing]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
    public void OnSerializing(System.Runtime.Serialization.StreamingContext context)
    {
      this.serializing = true;
    }

    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
    [global::System.Runtime.Serialization.OnSerialized]
    public void OnSerialized(System.Runtime.Serialization.StreamingContext context)
    {
      this.serializing = false;
    }

    #region Extensibility Method Definitions
    partial void OnClientCodeChanged();
    partial void OnClientCodeChanging(string value);
    partial void OnLoaded();
    partial void OnSupplierIdChanging(long value);
    partial void OnSupplierIdChanged();
    partial void OnSupplierCodeChanging(string value);
    partial void OnSupplierCodeChanged();
    partial void OnSupplierNameChanging(string value);
    partial void OnSupplierNameChanged();
    partial void OnAddressChanging(string value);
    partial void OnAddressChanged();
    partial void OnTaxCodeChanging(string value);
    partial void OnTaxCodeChanged();
    partial void OnPhoneChanging(string value);
    partial void OnPhoneChanged();
    partial void OnFaxChanging(string value);
    partial void OnFaxChanged();
    partial void OnEmailChanging(string value);
    partial void OnEmailChanged();
    partial void OnAccountBankChanging(string value);
    partial void OnAccountBankChanged();
    partial void OnBankChanging(string value);
    partial void OnBankChanged();
    partial void OnTypeIdChanging(int value);
    partial void OnTypeIdChanged();
    partial void OnAccDebitChanging(string value);
    partial void OnAccDebitChanged();
    partial void OnDebtNormChanging(decimal value);
    partial void OnDebtNormChanged();
    partial void OnNoteChanging(string value);
    partial void OnNoteChanged();
    partial void OnInValidChanging(bool value);
    partial void OnInValidChanged();
    partial void OnDisableChanging(bool value);
    partial void OnDisableChanged();
    partial void OnTimeStampChanging(System.Data.Linq.Binary value);
    partial void OnTimeStampChanged();
    partial void OnSupplierShortNameChanging(string value);
    partial void OnSupplierShortNameChanged();
    partial void OnSupplierEmployerNameChanging(string value);
    partial void OnSupplierEmployerNameChanged();
    partial void OnSyncCodeChanging(string value);
    partial void OnSyncCodeChanged();
    partial void OnTimeStampCodeChanging(System.Data.Linq.Binary value);
    partial void OnTimeStampCodeChanged();
    partial void OnSupplierTypeChanging(SupplierType value);
    partial void OnSupplierTypeChanged();
    #endregion

    public bool IsChecked
    {
      get { return _IsChecked; }
      set
      {
        if (_IsChecked != value)
        {
          SendPropertyChanging();
          _IsChecked = value;
          SendPropertyChanged("IsChecked");
        }
      }
    }

    private bool _IsChecked = false;
	}
}
#pragma warning restore 1591
