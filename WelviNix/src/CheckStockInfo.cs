/*
 * Maps one row of dbo.CheckStock to a LINQ to SQL entity that can also be serialized as a data
 * contract. Each setter compares the incoming value with the stored field and, only when they
 * differ, raises PropertyChanging, writes the field, then raises PropertyChanged with the property
 * name, so a change tracker or binding sees each real edit once. Two foreign keys, StockId and
 * UserId, are paired with EntityRef fields. The association setters keep the key, the reference
 * and the other entity's CheckStockInfos collection in step. The plain key setters refuse a new
 * key once the matching reference has been loaded or assigned.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace WelviNix
{
	[Table(Name="dbo.CheckStock")]
	[DataContractAttribute()]
	public class CheckStockInfo : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// One shared, name-less argument object is reused for every PropertyChanging event, so
		/// listeners learn only that some property on this instance is about to change, not which
		/// one.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        /// <summary>
        /// Stays 0 for a new entity until the database assigns the identity value on insert.
        /// </summary>
        private long _CheckStockId = 0;
		private long _StockId = 0;
		private string _StockCode = null;
		private string _StockName = null;
		private DateTime _EntDate = default(DateTime);
		private string _ItemCode = null;
		private string _ItemName = null;
		private string _Unit = null;
		private decimal _InventoryPrice = 0;
		private float _InventoryQuantity = 0;
		private float _RealQuantity = 0;
        /// <summary>
        /// Stored exactly as given; nothing in this class derives it from InventoryQuantity or
        /// RealQuantity.
        /// </summary>
        private float _DistanceQuantity = 0;
        private long _UserId = 0;
		
		/// <summary>
		/// Backing references for the two associations; a default EntityRef holds no entity and
		/// reports no loaded or assigned value until the association setter or a load fills it.
		/// </summary>
		private EntityRef<LoginUserListInfo> _LoginUserListInfo;
        private EntityRef<StockInfo> _StockInfo;

		public CheckStockInfo()
		{
			// Shared with OnDeserializing so the references start from the same empty state
			// whichever way the object is created.
			this.Initialize();
		}

		/// <summary>
		/// AutoSync.OnInsert with IsDbGenerated makes the identity column read back into
		/// _CheckStockId after an insert; UpdateCheck.Never keeps it, like every column here, out
		/// of optimistic concurrency checks.
		/// </summary>
		[DataMember(Order = 1)]
        [Column(Storage = "_CheckStockId", AutoSync = AutoSync.OnInsert, DbType="BigInt NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true, UpdateCheck = UpdateCheck.Never)]
        public long CheckStockId
        {
            get
            {
                return this._CheckStockId;
            }
            set
            {
                if ((this._CheckStockId != value))
                {
                    // Raised before the field changes so a subscriber can capture the entity's
                    // state as it was.
                    this.SendPropertyChanging();
                    this._CheckStockId = value;
                    this.SendPropertyChanged("CheckStockId");
                }
            }
        }
		
		[DataMember(Order = 2)]
		[Column(Storage="_StockId", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public long StockId
		{
			get
			{
				return this._StockId;
			}
			set
			{
				if ((this._StockId != value))
				{
					// Once a StockInfo is loaded or assigned, the key must follow that reference,
					// so a direct change here throws instead of letting StockId and StockInfo
					// disagree; change StockInfo instead.
					if (this._StockInfo.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._StockId = value;
					this.SendPropertyChanged("StockId");
				}
			}
		}
		
		/// <summary>
		/// The mapping declares NVarChar(250) NOT NULL, but the setter checks neither length nor
		/// null; an over-long or null value surfaces only when the database write is attempted.
		/// </summary>
		[DataMember(Order = 3)]
		[Column(Storage="_StockCode", DbType="NVarChar(250) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public string StockCode
		{
			get
			{
				return this._StockCode;
			}
			set
			{
				if ((this._StockCode != value))
				{
					this.SendPropertyChanging();
					this._StockCode = value;
					this.SendPropertyChanged("StockCode");
				}
			}
		}
		
		[DataMember(Order = 4)]
		[Column(Storage="_StockName", DbType="NVarChar(250) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public string StockName
		{
			get
			{
				return this._StockName;
			}
			set
			{
				if ((this._StockName != value))
				{
					this.SendPropertyChanging();
					this._StockName = value;
					this.SendPropertyChanged("StockName");
				}
			}
		}
		
		[DataMember(Order = 5)]
		[Column(Storage="_EntDate", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public System.DateTime EntDate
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
		
		[DataMember(Order = 6)]
		[Column(Storage="_ItemCode", DbType="NVarChar(250) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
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
					this.SendPropertyChanging();
					this._ItemCode = value;
					this.SendPropertyChanged("ItemCode");
				}
			}
		}
		
		[DataMember(Order = 7)]
		[Column(Storage="_ItemName", DbType="NVarChar(250) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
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
					this.SendPropertyChanging();
					this._ItemName = value;
					this.SendPropertyChanged("ItemName");
				}
			}
		}
		
		[DataMember(Order = 8)]
		[Column(Storage="_Unit", DbType="NVarChar(250) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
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
					this.SendPropertyChanging();
					this._Unit = value;
					this.SendPropertyChanged("Unit");
				}
			}
		}
		
		/// <summary>
		/// Money maps to decimal, so prices keep exact decimal digits rather than binary floating
		/// point.
		/// </summary>
		[DataMember(Order = 9)]
		[Column(Storage="_InventoryPrice", DbType="Money NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public decimal InventoryPrice
		{
			get
			{
				return this._InventoryPrice;
			}
			set
			{
				if ((this._InventoryPrice != value))
				{
					this.SendPropertyChanging();
					this._InventoryPrice = value;
					this.SendPropertyChanged("InventoryPrice");
				}
			}
		}
		
		[DataMember(Order = 10)]
		[Column(Storage="_InventoryQuantity", DbType="Real NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public float InventoryQuantity
		{
			get
			{
				return this._InventoryQuantity;
			}
			set
			{
				// With float, a NaN never equals itself, so assigning NaN raises both events on
				// every call even if the field already holds NaN.
				if ((this._InventoryQuantity != value))
				{
					this.SendPropertyChanging();
					this._InventoryQuantity = value;
					this.SendPropertyChanged("InventoryQuantity");
				}
			}
		}
		
		[DataMember(Order = 11)]
		[Column(Storage="_RealQuantity", DbType="Real NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public float RealQuantity
		{
			get
			{
				return this._RealQuantity;
			}
			set
			{
				if ((this._RealQuantity != value))
				{
					this.SendPropertyChanging();
					this._RealQuantity = value;
					this.SendPropertyChanged("RealQuantity");
				}
			}
		}
		
		[DataMember(Order = 12)]
		[Column(Storage="_DistanceQuantity", DbType="Real NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public float DistanceQuantity
		{
			get
			{
				return this._DistanceQuantity;
			}
			set
			{
				if ((this._DistanceQuantity != value))
				{
					this.SendPropertyChanging();
					this._DistanceQuantity = value;
					this.SendPropertyChanged("DistanceQuantity");
				}
			}
		}
		
		[DataMember(Order = 13)]
		[Column(Storage="_UserId", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
        public long UserId
		{
			get
			{
				return this._UserId;
			}
			set
			{
				if ((this._UserId != value))
				{
					// Same guard as StockId: once LoginUserListInfo holds a loaded or assigned
					// user, UserId can be changed only through that reference.
					if (this._LoginUserListInfo.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._UserId = value;
					this.SendPropertyChanged("UserId");
				}
			}
		}

        /// <summary>
        /// Joins this row's UserId to LoginId on the user; it carries no DataMember, so the user is
        /// not serialized with the row and only UserId travels.
        /// </summary>
        [Association(Name = "LoginUserListInfo_CheckStockInfo", Storage = "_LoginUserListInfo", ThisKey = "UserId", OtherKey = "LoginId", IsForeignKey = true)]
        public LoginUserListInfo LoginUserListInfo
        {
            get
            {
                return this._LoginUserListInfo.Entity;
            }
            set
            {
                LoginUserListInfo previousValue = this._LoginUserListInfo.Entity;
                // Continues when the user differs, or when the reference has never been loaded or
                // assigned, so assigning null to an untouched reference still marks it as
                // assigned.
                if (((previousValue != value) || (this._LoginUserListInfo.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // Clearing Entity before calling Remove means a re-entrant assignment of
                        // null from the old user's collection finds nothing to detach and the
                        // condition above stops it.
                        this._LoginUserListInfo.Entity = null;
                        previousValue.CheckStockInfos.Remove(this);
                    }
                    this._LoginUserListInfo.Entity = value;
                    if ((value != null))
                    {
                        value.CheckStockInfos.Add(this);
                        // Writes the field, not the UserId property, because that setter would
                        // throw now that the reference holds a value; for example a user with
                        // LoginId 12 leaves UserId at 12.
                        this._UserId = value.LoginId;
                    }
                    else
                    {
                        // Removing the user resets the key to 0 rather than leaving the old id.
                        this._UserId = default(long);
                    }
                    this.SendPropertyChanged("LoginUserListInfo");
                }
            }
        }
        
        [Association(Name="StockInfo_CheckStockInfo", Storage="_StockInfo", ThisKey="StockId", OtherKey="StockId", IsForeignKey=true)]
		public StockInfo StockInfo
		{
			get
			{
				return this._StockInfo.Entity;
			}
			set
			{
                StockInfo previousValue = this._StockInfo.Entity;
				// Same pattern as LoginUserListInfo: proceed on a different stock, or on the first
				// load or assignment even if the value is null.
				if (((previousValue != value) 
							|| (this._StockInfo.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._StockInfo.Entity = null;
						previousValue.CheckStockInfos.Remove(this);
					}
					this._StockInfo.Entity = value;
					if ((value != null))
					{
						value.CheckStockInfos.Add(this);
						// Copies the key straight into the field; assigning a StockInfo whose
						// StockId is 7 leaves StockId at 7, and assigning null below sets it to 0.
						this._StockId = value.StockId;
					}
					else
					{
						this._StockId = default(long);
					}
					this.SendPropertyChanged("StockInfo");
				}
			}
		}

        /// <summary>
        /// Both events are raised only through the two Send methods below, and only from setters
        /// whose value actually changed.
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging;
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Virtual so a subclass can intercept every change notification; a null check skips
        /// raising when nobody has subscribed.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if (this.PropertyChanging != null)
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }
        
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                // A new argument object is created per call because, unlike the changing event, it
                // carries the property name.
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Resets both EntityRef fields to their empty default, dropping any reference held before.
        /// </summary>
        private void Initialize()
        {
            this._StockInfo = default(EntityRef<StockInfo>);
            this._LoginUserListInfo = default(EntityRef<LoginUserListInfo>);
        }

        /// <summary>
        /// The data contract serializer creates the object without running the constructor, so this
        /// hook runs Initialize before member values are filled in.
        /// </summary>
        [global::System.Runtime.Serialization.OnDeserializing()]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public void OnDeserializing(StreamingContext context)
        {
            this.Initialize();
        }
	}
}
