#pragma warning disable 1591

namespace WelviNix
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;
	using System.Runtime.Serialization;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.DisCountOnItem")]
	[DataContract]
	public partial class DisCountOnItemInfo : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private EntitySet<BuildDetailInfo> _BuildDetailInfos;

		private bool serializing;
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private event PropertyChangingEventHandler PropertyChangingEvent;
		
		private event PropertyChangedEventHandler PropertyChangedEvent;

        private long _DisCountOnItemId = 0;
		
		private System.DateTime _FromTime = default(System.DateTime);
		
		private System.DateTime _ToTime = default(System.DateTime);
		
		private long _ItemId = 0;
		
		private string _ItemCode = null;
		
		private string _ItemName = null;
		
		private string _Unit = null;
		
		private decimal _Price = 0;
		
		private double _QuantityMin = 0;
		
		private int _DiscountPerent = 0;
		
		private decimal _DiscountMoney = 0;
		
		private bool _InValid = false;
		
		private bool _Disable = false;
		
		private bool _IsActive = false;
		
		private int _DiscountType = 0;

        public DisCountOnItemInfo()
        {
            Initialize();
        }

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DisCountOnItemId", AutoSync=AutoSync.OnInsert, DbType="BigInt NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order=1)]
		public long DisCountOnItemId
		{
			get
			{
				return this._DisCountOnItemId;
			}
			set
			{
				if ((this._DisCountOnItemId != value))
				{
					this.OnDisCountOnItemIdChanging(value);
					this.SendPropertyChanging();
					this._DisCountOnItemId = value;
					this.SendPropertyChanged("DisCountOnItemId");
					this.OnDisCountOnItemIdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FromTime", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order=2)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ToTime", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order=3)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ItemId", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order=4)]
		public long ItemId
		{
			get
			{
				return this._ItemId;
			}
			set
			{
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ItemCode", DbType="NVarChar(50) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order=5)]
		public string ItemCode
		{
			get
			{
				return this._ItemCode;
			}
			set
			{
				if ((this._ItemCode != value))
				{
					this.OnItemCodeChanging(value);
					this.SendPropertyChanging();
					this._ItemCode = value;
					this.SendPropertyChanged("ItemCode");
					this.OnItemCodeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ItemName", DbType="NVarChar(50) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order=6)]
		public string ItemName
		{
			get
			{
				return this._ItemName;
			}
			set
			{
				if ((this._ItemName != value))
				{
					this.OnItemNameChanging(value);
					this.SendPropertyChanging();
					this._ItemName = value;
					this.SendPropertyChanged("ItemName");
					this.OnItemNameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Unit", DbType="NVarChar(50) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order=7)]
		public string Unit
		{
			get
			{
				return this._Unit;
			}
			set
			{
				if ((this._Unit != value))
				{
					this.OnUnitChanging(value);
					this.SendPropertyChanging();
					this._Unit = value;
					this.SendPropertyChanged("Unit");
					this.OnUnitChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Price", DbType="Money NOT NULL", UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order=8)]
		public decimal Price
		{
			get
			{
				return this._Price;
			}
			set
			{
				if ((this._Price != value))
				{
					this.OnPriceChanging(value);
					this.SendPropertyChanging();
					this._Price = value;
					this.SendPropertyChanged("Price");
					this.OnPriceChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_QuantityMin", DbType="Float NOT NULL", UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order=9)]
		public double QuantityMin
		{
			get
			{
				return this._QuantityMin;
			}
			set
			{
				if ((this._QuantityMin != value))
				{
					this.OnQuantityMinChanging(value);
					this.SendPropertyChanging();
					this._QuantityMin = value;
					this.SendPropertyChanged("QuantityMin");
					this.OnQuantityMinChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DiscountPerent", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order=10)]
		public int DiscountPerent
		{
			get
			{
				return this._DiscountPerent;
			}
			set
			{
				if ((this._DiscountPerent != value))
				{
					this.OnDiscountPerentChanging(value);
					this.SendPropertyChanging();
					this._DiscountPerent = value;
					this.SendPropertyChanged("DiscountPerent");
					this.OnDiscountPerentChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DiscountMoney", DbType="Money NOT NULL", UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order=11)]
		public decimal DiscountMoney
		{
			get
			{
				return this._DiscountMoney;
			}
			set
			{
				if ((this._DiscountMoney != value))
				{
					this.OnDiscountMoneyChanging(value);
					this.SendPropertyChanging();
					this._DiscountMoney = value;
					this.SendPropertyChanged("DiscountMoney");
					this.OnDiscountMoneyChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InValid", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order=12)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Disable", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order=13)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsActive", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order=14)]
		public bool IsActive
		{
			get
			{
				return this._IsActive;
			}
			set
			{
				if ((this._IsActive != value))
				{
					this.OnIsActiveChanging(value);
					this.SendPropertyChanging();
					this._IsActive = value;
					this.SendPropertyChanged("IsActive");
					this.OnIsActiveChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DiscountType", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order=15)]
		public int DiscountType
		{
			get
			{
				return this._DiscountType;
			}
			set
			{
				if ((this._DiscountType != value))
				{
					this.OnDiscountTypeChanging(value);
					this.SendPropertyChanging();
					this._DiscountType = value;
					this.SendPropertyChanged("DiscountType");
					this.OnDiscountTypeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="DisCountOnItemInfo_BuildDetailInfo", Storage="_BuildDetailInfos", ThisKey="DisCountOnItemId", OtherKey="DiscountOnItemId")]
		[DataMember(Order=16, EmitDefaultValue=false)]
		public EntitySet<BuildDetailInfo> BuildDetailInfos
		{
            get
            {
                if (this.serializing && !this._BuildDetailInfos.HasLoadedOrAssignedValues)
                {
                    return null;
                }
                return this._BuildDetailInfos;
            }
            set { this._BuildDetailInfos.Assign(value); }
		}

        [OnDeserializing]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void OnDeserializing(StreamingContext context)
        {
            this.Initialize();
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [OnSerializing]
        public void OnSerializing(StreamingContext context)
        {
            this.serializing = true;
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [OnSerialized]
        public void OnSerialized(StreamingContext context)
        {
            this.serializing = false;
        }
		
		public event PropertyChangingEventHandler PropertyChanging
		{
			add
			{
				this.PropertyChangingEvent += value;
			}
			remove
			{
				this.PropertyChangingEvent -= value;
			}
		}
		
		public event PropertyChangedEventHandler PropertyChanged
		{
			add
			{
				this.PropertyChangedEvent += value;
			}
			remove
			{
				this.PropertyChangedEvent -= value;
			}
		}
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChangingEvent != null))
			{
				this.PropertyChangingEvent(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChangedEvent != null))
			{
				this.PropertyChangedEvent(this, new PropertyChangedEventArgs(propertyName));
			}
		}

        #region Attachment handlers

        private void attach_BuildDetailInfos(BuildDetailInfo entity)
        {
            this.SendPropertyChanging();
            entity.DisCountOnItemInfo = this;
        }
        private void detach_BuildDetailInfos(BuildDetailInfo entity)
        {
            this.SendPropertyChanging();
            entity.DisCountOnItemInfo = null;
        }
        #endregion

        #region Partial methods
        partial void OnLoaded();
        partial void OnValidate(ChangeAction action);
        partial void OnCreated();
        partial void OnDisCountOnItemIdChanging(long value);
        partial void OnDisCountOnItemIdChanged();
        partial void OnFromTimeChanging(System.DateTime value);
        partial void OnFromTimeChanged();
        partial void OnToTimeChanging(System.DateTime value);
        partial void OnToTimeChanged();
        partial void OnItemIdChanging(long value);
        partial void OnItemIdChanged();
        partial void OnItemCodeChanging(string value);
        partial void OnItemCodeChanged();
        partial void OnItemNameChanging(string value);
        partial void OnItemNameChanged();
        partial void OnUnitChanging(string value);
        partial void OnUnitChanged();
        partial void OnPriceChanging(decimal value);
        partial void OnPriceChanged();
        partial void OnQuantityMinChanging(double value);
        partial void OnQuantityMinChanged();
        partial void OnDiscountPerentChanging(int value);
        partial void OnDiscountPerentChanged();
        partial void OnDiscountMoneyChanging(decimal value);
        partial void OnDiscountMoneyChanged();
        partial void OnInValidChanging(bool value);
        partial void OnInValidChanged();
        partial void OnDisableChanging(bool value);
        partial void OnDisableChanged();
        partial void OnIsActiveChanging(bool value);
        partial void OnIsActiveChanged();
        partial void OnDiscountTypeChanging(int value);
        partial void OnDiscountTypeChanged();


        private void Initialize()
		{
			this._BuildDetailInfos = new EntitySet<BuildDetailInfo>(new Action<BuildDetailInfo>(this.attach_BuildDetailInfos), new Action<BuildDetailInfo>(this.detach_BuildDetailInfos));
			OnCreated();
		}
        #endregion
    }
}
#pragma warning restore 1591
