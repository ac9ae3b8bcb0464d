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
	[DataContractAttribute()]
	public class SupplierInfo : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private EntitySet<SupplierDebtInfo> _SupplierDebtInfos;
		
		private EntitySet<CustomerConfig4SaleInfo> _CustomerConfig4SaleInfos;
		
		private EntitySet<MaterialSupplierInfo> _MaterialSupplierInfos;
		
		private EntitySet<UserLoginBySupplierInfo> _UserLoginBySupplierInfos;
		
		private EntitySet<DiscountCusWholeSaleInfo> _DiscountCusWholeSaleInfos;
		
		private EntitySet<SalesCustomerInfo> _SalesCustomerInfos;
		
		private EntitySet<OrderStockInfo> _OrderStockInfos;
		
		private EntitySet<IOStockInfo> _IOStockInfos;
		
		private EntityRef<SupplierTypeInfo> _SupplierTypeInfo;
		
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
		
		private bool _IsChecked = false;

		private bool serializing = false;
		private string _SupplierNameUnsign;

	    public SupplierInfo()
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
					this.SendPropertyChanging();
					this._SupplierId = value;
					this.SendPropertyChanged("SupplierId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SupplierCode", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order=2)]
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
					this.SendPropertyChanging();
					this._SupplierCode = value;
					this.SendPropertyChanged("SupplierCode");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SupplierName", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 3)]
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
					this.SendPropertyChanging();
					this._SupplierName = value;
					this._SupplierNameUnsign = null;
					this.SendPropertyChanged("SupplierName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Address", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 4)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TaxCode", DbType="NVarChar(50) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order=5)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Phone", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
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
					this.SendPropertyChanging();
					this._Phone = value;
					this.SendPropertyChanged("Phone");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Fax", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 7)]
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
					this.SendPropertyChanging();
					this._Fax = value;
					this.SendPropertyChanged("Fax");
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
					this.SendPropertyChanging();
					this._Email = value;
					this.SendPropertyChanged("Email");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountBank", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 9)]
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
					this.SendPropertyChanging();
					this._AccountBank = value;
					this.SendPropertyChanged("AccountBank");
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
					this.SendPropertyChanging();
					this._Bank = value;
					this.SendPropertyChanged("Bank");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TypeId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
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
					if (this._SupplierTypeInfo.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._TypeId = value;
					this.SendPropertyChanged("TypeId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccDebit", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 12)]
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
					this.SendPropertyChanging();
					this._AccDebit = value;
					this.SendPropertyChanged("AccDebit");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DebtNorm", DbType="Money NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 13)]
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
					this.SendPropertyChanging();
					this._DebtNorm = value;
					this.SendPropertyChanged("DebtNorm");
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
					this.SendPropertyChanging();
					this._Note = value;
					this.SendPropertyChanged("Note");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InValid", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 15)]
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
					this.SendPropertyChanging();
					this._InValid = value;
					this.SendPropertyChanged("InValid");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Disable", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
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
					this.SendPropertyChanging();
					this._Disable = value;
					this.SendPropertyChanged("Disable");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TimeStamp", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]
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
					this.SendPropertyChanging();
					this._TimeStamp = value;
					this.SendPropertyChanged("TimeStamp");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SupplierShortName", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 18)]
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
					this.SendPropertyChanging();
					this._SupplierShortName = value;
					this.SendPropertyChanged("SupplierShortName");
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
					this.SendPropertyChanging();
					this._SupplierEmployerName = value;
					this.SendPropertyChanged("SupplierEmployerName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="SupplierInfo_SupplierDebtInfo", Storage="_SupplierDebtInfos", ThisKey="SupplierId", OtherKey="SupplierId")]
		[DataMember(Order=20, EmitDefaultValue=false)]        
        public EntitySet<SupplierDebtInfo> SupplierDebtInfos
		{
			get
			{
                if (serializing && !_SupplierDebtInfos.HasLoadedOrAssignedValues) return null;
				return this._SupplierDebtInfos;
			}
			set
			{
				this._SupplierDebtInfos.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="SupplierInfo_CustomerConfig4SaleInfo", Storage="_CustomerConfig4SaleInfos", ThisKey="SupplierId", OtherKey="CustomerId")]
		[DataMember(Order=21, EmitDefaultValue=false)]        
        public EntitySet<CustomerConfig4SaleInfo> CustomerConfig4SaleInfos
		{
			get
			{
                if (serializing && !_CustomerConfig4SaleInfos.HasLoadedOrAssignedValues) return null;
				return this._CustomerConfig4SaleInfos;
			}
			set
			{
				this._CustomerConfig4SaleInfos.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="SupplierInfo_MaterialSupplierInfo", Storage="_MaterialSupplierInfos", ThisKey="SupplierId", OtherKey="SupplierId")]
		[DataMember(Order=22, EmitDefaultValue=false)]        
        public EntitySet<MaterialSupplierInfo> MaterialSupplierInfos
		{
			get
			{
                if (serializing && !_MaterialSupplierInfos.HasLoadedOrAssignedValues) return null;
				return this._MaterialSupplierInfos;
			}
			set
			{
				this._MaterialSupplierInfos.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="SupplierInfo_UserLoginBySupplierInfo", Storage="_UserLoginBySupplierInfos", ThisKey="SupplierId", OtherKey="SupplierId")]
		[DataMember(Order=23, EmitDefaultValue=false)]        
        public EntitySet<UserLoginBySupplierInfo> UserLoginBySupplierInfos
		{
			get
			{
                if (serializing && !_UserLoginBySupplierInfos.HasLoadedOrAssignedValues) return null;
				return this._UserLoginBySupplierInfos;
			}
			set
			{
				this._UserLoginBySupplierInfos.Assign(value);
			}
		}
				
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="SupplierInfo_DiscountCusWholeSaleInfo", Storage="_DiscountCusWholeSaleInfos", ThisKey="SupplierId", OtherKey="CustomerId")]
		[DataMember(Order=24, EmitDefaultValue=false)]               
        public EntitySet<DiscountCusWholeSaleInfo> DiscountCusWholeSaleInfos
		{
			get
			{
				if (serializing && !_DiscountCusWholeSaleInfos.HasLoadedOrAssignedValues) return null;
				return this._DiscountCusWholeSaleInfos;
			}
			set
			{
				this._DiscountCusWholeSaleInfos.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="SupplierInfo_SalesCustomerInfo", Storage="_SalesCustomerInfos", ThisKey="SupplierId", OtherKey="CustomerId")]
		[DataMember(Order=25, EmitDefaultValue=false)]        
        public EntitySet<SalesCustomerInfo> SalesCustomerInfos
		{
			get
			{
                if (serializing && !_SalesCustomerInfos.HasLoadedOrAssignedValues) return null;
				return this._SalesCustomerInfos;
			}
			set
			{
				this._SalesCustomerInfos.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="SupplierInfo_OrderStockInfo", Storage="_OrderStockInfos", ThisKey="SupplierId", OtherKey="SupplierId")]
		[DataMember(Order=26, EmitDefaultValue=false)]        
        public EntitySet<OrderStockInfo> OrderStockInfos
		{
			get
			{
				if (serializing && !_OrderStockInfos.HasLoadedOrAssignedValues) return null;
				return this._OrderStockInfos;
			}
			set
			{
				this._OrderStockInfos.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="SupplierInfo_IOStockInfo", Storage="_IOStockInfos", ThisKey="SupplierId", OtherKey="SupplierId")]
		[DataMember(Order=27, EmitDefaultValue=false)]        
        public EntitySet<IOStockInfo> IOStockInfos
		{
			get
			{
                if (serializing && !_IOStockInfos.HasLoadedOrAssignedValues) return null;
				return this._IOStockInfos;
			}
			set
			{
				this._IOStockInfos.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="SupplierTypeInfo_SupplierInfo", Storage="_SupplierTypeInfo", ThisKey="TypeId", OtherKey="TypeId", IsForeignKey=true)]
		public SupplierTypeInfo SupplierTypeInfo
		{
			get
			{
				return this._SupplierTypeInfo.Entity;
			}
			set
			{
				SupplierTypeInfo previousValue = this._SupplierTypeInfo.Entity;
				if (((previousValue != value) 
							|| (this._SupplierTypeInfo.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._SupplierTypeInfo.Entity = null;
						previousValue.SupplierInfos.Remove(this);
					}
					this._SupplierTypeInfo.Entity = value;
					if ((value != null))
					{
						value.SupplierInfos.Add(this);
						this._TypeId = value.TypeId;
					}
					else
					{
						this._TypeId = default(int);
					}
					this.SendPropertyChanged("SupplierTypeInfo");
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
		
		private void attach_SupplierDebtInfos(SupplierDebtInfo entity)
		{
			this.SendPropertyChanging();
			entity.SupplierInfo = this;
		}
		
		private void detach_SupplierDebtInfos(SupplierDebtInfo entity)
		{
			this.SendPropertyChanging();
			entity.SupplierInfo = null;
		}
		
		private void attach_CustomerConfig4SaleInfos(CustomerConfig4SaleInfo entity)
		{
			this.SendPropertyChanging();
			entity.SupplierInfo = this;
		}
		
		private void detach_CustomerConfig4SaleInfos(CustomerConfig4SaleInfo entity)
		{
			this.SendPropertyChanging();
			entity.SupplierInfo = null;
		}
		
		private void attach_MaterialSupplierInfos(MaterialSupplierInfo entity)
		{
			this.SendPropertyChanging();
			entity.SupplierInfo = this;
		}
		
		private void detach_MaterialSupplierInfos(MaterialSupplierInfo entity)
		{
			this.SendPropertyChanging();
			entity.SupplierInfo = null;
		}
		
		private void attach_UserLoginBySupplierInfos(UserLoginBySupplierInfo entity)
		{
			this.SendPropertyChanging();
			entity.SupplierInfo = this;
		}
		
		private void detach_UserLoginBySupplierInfos(UserLoginBySupplierInfo entity)
		{
			this.SendPropertyChanging();
			entity.SupplierInfo = null;
		}
		
		private void attach_DiscountCusWholeSaleInfos(DiscountCusWholeSaleInfo entity)
		{
			this.SendPropertyChanging();
			entity.SupplierInfo = this;
		}
		
		private void detach_DiscountCusWholeSaleInfos(DiscountCusWholeSaleInfo entity)
		{
			this.SendPropertyChanging();
			entity.SupplierInfo = null;
		}
		
		private void attach_SalesCustomerInfos(SalesCustomerInfo entity)
		{
			this.SendPropertyChanging();
			entity.SupplierInfo = this;
		}
		
		private void detach_SalesCustomerInfos(SalesCustomerInfo entity)
		{
			this.SendPropertyChanging();
			entity.SupplierInfo = null;
		}
		
		private void attach_OrderStockInfos(OrderStockInfo entity)
		{
			this.SendPropertyChanging();
			entity.SupplierInfo = this;
		}
		
		private void detach_OrderStockInfos(OrderStockInfo entity)
		{
			this.SendPropertyChanging();
			entity.SupplierInfo = null;
		}
		
		private void attach_IOStockInfos(IOStockInfo entity)
		{
			this.SendPropertyChanging();
			entity.SupplierInfo = this;
		}
		
		private void detach_IOStockInfos(IOStockInfo entity)
		{
			this.SendPropertyChanging();
			entity.SupplierInfo = null;
		}
		
		private void Initialize()
		{
			this._SupplierDebtInfos = new EntitySet<SupplierDebtInfo>(new Action<SupplierDebtInfo>(this.attach_SupplierDebtInfos), new Action<SupplierDebtInfo>(this.detach_SupplierDebtInfos));
			this._CustomerConfig4SaleInfos = new EntitySet<CustomerConfig4SaleInfo>(new Action<CustomerConfig4SaleInfo>(this.attach_CustomerConfig4SaleInfos), new Action<CustomerConfig4SaleInfo>(this.detach_CustomerConfig4SaleInfos));
			this._MaterialSupplierInfos = new EntitySet<MaterialSupplierInfo>(new Action<MaterialSupplierInfo>(this.attach_MaterialSupplierInfos), new Action<MaterialSupplierInfo>(this.detach_MaterialSupplierInfos));
			this._UserLoginBySupplierInfos = new EntitySet<UserLoginBySupplierInfo>(new Action<UserLoginBySupplierInfo>(this.attach_UserLoginBySupplierInfos), new Action<UserLoginBySupplierInfo>(this.detach_UserLoginBySupplierInfos));
			this._DiscountCusWholeSaleInfos = new EntitySet<DiscountCusWholeSaleInfo>(new Action<DiscountCusWholeSaleInfo>(this.attach_DiscountCusWholeSaleInfos), new Action<DiscountCusWholeSaleInfo>(this.detach_DiscountCusWholeSaleInfos));
			this._SalesCustomerInfos = new EntitySet<SalesCustomerInfo>(new Action<SalesCustomerInfo>(this.attach_SalesCustomerInfos), new Action<SalesCustomerInfo>(this.detach_SalesCustomerInfos));
			this._OrderStockInfos = new EntitySet<OrderStockInfo>(new Action<OrderStockInfo>(this.attach_OrderStockInfos), new Action<OrderStockInfo>(this.detach_OrderStockInfos));
			this._IOStockInfos = new EntitySet<IOStockInfo>(new Action<IOStockInfo>(this.attach_IOStockInfos), new Action<IOStockInfo>(this.detach_IOStockInfos));
			this._SupplierTypeInfo = default(EntityRef<SupplierTypeInfo>);
		}

        [global::System.Runtime.Serialization.OnDeserializingAttribute()]
        [global::System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Never)]
        public void OnDeserializing(global::System.Runtime.Serialization.StreamingContext context)
        {
            this.Initialize();
        }

        [global::System.Runtime.Serialization.OnSerializingAttribute()]
        [global::System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Never)]
        public void OnSerializing(global::System.Runtime.Serialization.StreamingContext context)
        {
            serializing = true;
        }

        [global::System.Runtime.Serialization.OnSerializedAttribute()]
        [global::System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Never)]
        public void OnSerialized(global::System.Runtime.Serialization.StreamingContext context)
        {
            serializing = false;
        }


        public bool IsChecked
	    {
	        get { return _IsChecked; }
	        set
	        {
	            if (_IsChecked != value)
	            {
	                this.SendPropertyChanging();
	                _IsChecked = value;
	                this.SendPropertyChanged("IsChecked");
	            }
	        }
	    }

        public override string ToString()
        {
            return SupplierName;
        }

        public string SupplierNameUnsign
	    {
	        get
	        {
                if (_SupplierNameUnsign == null)
                {
                    _SupplierNameUnsign = VietnameseHelper.Converter.ToUnsign(SupplierName);
                }
                return _SupplierNameUnsign;
	        }
	    }

	}

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Discount4VipCard")]
    [DataContractAttribute()]
	public class Discount4VipCardInfo : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private EntityRef<MaterialInfo> _MaterialInfo;
		
		private long _Id;
		
		private long _MaterialId;
		
		public Discount4VipCardInfo()
		{
			this.Initialize();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Id", AutoSync=AutoSync.OnInsert, DbType="BigInt NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order=1)]
		public long Id
		{
			get
			{
				return this._Id;
			}
			set
			{
				if ((this._Id != value))
				{
					this.SendPropertyChanging();
					this._Id = value;
					this.SendPropertyChanged("Id");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MaterialId", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 2)]
		public long MaterialId
		{
			get
			{
				return this._MaterialId;
			}
			set
			{
				if ((this._MaterialId != value))
				{
					if (this._MaterialInfo.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._MaterialId = value;
					this.SendPropertyChanged("MaterialId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="MaterialInfo_Discount4VipCardInfo", Storage="_MaterialInfo", ThisKey="MaterialId", OtherKey="MaterialId", IsForeignKey=true)]
		public MaterialInfo MaterialInfo
		{
			get
			{
				return this._MaterialInfo.Entity;
			}
			set
			{
				MaterialInfo previousValue = this._MaterialInfo.Entity;
				if (((previousValue != value) 
							|| (this._MaterialInfo.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._MaterialInfo.Entity = null;
						previousValue.Discount4VipCardInfos.Remove(this);
					}
					this._MaterialInfo.Entity = value;
					if ((value != null))
					{
						value.Discount4VipCardInfos.Add(this);
						this._MaterialId = value.MaterialId;
					}
					else
					{
						this._MaterialId = default(long);
					}
					this.SendPropertyChanged("MaterialInfo");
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

        private void Initialize()
        {
            this._MaterialInfo = default(EntityRef<MaterialInfo>);
        }
		
		[global::System.Runtime.Serialization.OnDeserializingAttribute()]
        [global::System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Never)]
        public void OnDeserializing(global::System.Runtime.Serialization.StreamingContext context)
        {
            this.Initialize();
        }
	}
}
#pragma warning restore 1591
