namespace WelviNix
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;
	using System.Runtime.Serialization;
	/// <summary>
	/// Implementing both notification interfaces lets the context learn of each change from
	/// PropertyChanging. It then does not have to compare against a stored copy. Every setter must
	/// raise Changing before it assigns and Changed after.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.BuildDetail")]
	[DataContract()]
	public class BuildDetail : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance with an empty name serves every PropertyChanging call, so nothing is
		/// allocated per change. Listeners can't tell from it which property is changing.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private long _BuildDetailId;
		
		private System.DateTime _EntDate;
		
		private long _BuildId;
		
		private string _ItemCode;
		
		private string _ItemName;
		
		private string _Unit;
		
		private double _Quantity;
		
		private decimal _BuyPrice;
		
		private decimal _Price;
		
		private decimal _Discount;
		
		private System.Nullable<long> _DiscountOnItemId;
		
		private int _VAT;
		
		private decimal _TotalPrice;
		
		private long _GrpMaterialId;
		
		private long _TypeMaterialId;
		
		private long _TradeMaterialId;
		
		private long _UserId;
		
		private long _CounterId;
		
		private string _Note;
		
		private System.Nullable<long> _PromotionServiceId;
		
		private bool _PromotionType;

        private System.Nullable<long> _PromotionBuildDetailId;

		private int _ItemType;

		private string _ClientCode;

		private string _SyncCode;

		private System.Data.Linq.Binary _TimeStamp;

		private string _BuildNumber;

		private System.Data.Linq.Binary _TimeStampCode;

		private decimal _DiscountOnItemItemMoney;

		private decimal _DiscountOnItemItemPercent;

		private double _KitchenQuantityOfItem;

		private int _KitchenPrintCount;

		private int _KitchenFinishQuantityOfItem;

		/// <summary>
		/// The context subscribes to PropertyChanging on the rows it tracks. A row created with new
		/// and not yet attached has no handler, so its setters only update the fields.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;

		public event PropertyChangedEventHandler PropertyChanged;

		public BuildDetail()
		{
			// Initialize holds the reference setup so the constructor and OnDeserializing stay in
			// step. A new reference field added to this class must be reset there too.
			this.Initialize();
		}

		/// <summary>
		/// IDENTITY column, so the database assigns the value on insert. A value set before the
		/// insert is not sent. AutoSync.OnInsert overwrites it with the generated key after
		/// SubmitChanges.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BuildDetailId", AutoSync=AutoSync.OnInsert, DbType="BigInt NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order = 1)]
		public long BuildDetailId
		{
			get
			{
				return this._BuildDetailId;
			}
			set
			{
				// On a row the context is tracking, LINQ to SQL does not allow an identity member
				// to change, so giving a loaded row a new key makes SubmitChanges throw.
				if ((this._BuildDetailId != value))
				{
					// Changing is raised while the field still holds the old value, so the tracker
					// can copy the original state. Changed follows the assignment, so handlers
					// read the new value.
					this.SendPropertyChanging();
					this._BuildDetailId = value;
					this.SendPropertyChanged("BuildDetailId");
				}
			}
		}

		/// <summary>
		/// A new BuildDetail starts with EntDate at DateTime.MinValue (year 1). That is below year
		/// 1753, the lowest SQL datetime accepts, so an insert without EntDate set is rejected.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EntDate", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order = 2)]
		public System.DateTime EntDate
		{
			get
			{
				return this._EntDate;
			}
			set
			{
				// DateTime comparison looks at ticks only. A value that differs just in Kind,
				// Local against Utc, is treated as unchanged, and the old Kind stays.
				if ((this._EntDate != value))
				{
					this.SendPropertyChanging();
					this._EntDate = value;
					this.SendPropertyChanged("EntDate");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BuildId", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order = 3)]
		public long BuildId
		{
			get
			{
				return this._BuildId;
			}
			set
			{
				// BuildId has no reference property in this class, so it has no guard and any
				// value is accepted. Nothing here checks that a matching row exists.
				if ((this._BuildId != value))
				{
					this.SendPropertyChanging();
					this._BuildId = value;
					this.SendPropertyChanged("BuildId");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ItemCode", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order = 4)]
		public string ItemCode
		{
			get
			{
				return this._ItemCode;
			}
			set
			{
				// Strings compare by value, and null differs from an empty string. Replacing null
				// with "" therefore raises both events and stores an empty string rather than
				// NULL.
				if ((this._ItemCode != value))
				{
					this.SendPropertyChanging();
					this._ItemCode = value;
					this.SendPropertyChanged("ItemCode");
				}
			}
		}

		/// <summary>
		/// NOT NULL, so a row needs a name before insert, while ItemCode and Unit may stay null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ItemName", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order = 5)]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Unit", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order = 6)]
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
		/// SQL float and double are both 8-byte floating point, so values map one to one. NaN !=
		/// NaN is true, so assigning NaN raises both events every time, even when NaN is already
		/// stored.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Quantity", DbType="Float NOT NULL", UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order = 7)]
		public double Quantity
		{
			get
			{
				return this._Quantity;
			}
			set
			{
				if ((this._Quantity != value))
				{
					this.SendPropertyChanging();
					this._Quantity = value;
					this.SendPropertyChanged("Quantity");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BuyPrice", DbType="Money NOT NULL", UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order = 8)]
		public decimal BuyPrice
		{
			get
			{
				return this._BuyPrice;
			}
			set
			{
				if ((this._BuyPrice != value))
				{
					this.SendPropertyChanging();
					this._BuyPrice = value;
					this.SendPropertyChanged("BuyPrice");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Price", DbType="Money NOT NULL", UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order = 9)]
		public decimal Price
		{
			get
			{
				return this._Price;
			}
			set
			{
				// Decimal comparison ignores scale, so assigning 5.00m over 5.0m counts as no
				// change. It raises nothing and keeps the old scale.
				if ((this._Price != value))
				{
					this.SendPropertyChanging();
					this._Price = value;
					this.SendPropertyChanged("Price");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Discount", DbType="Money NOT NULL", UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order = 10)]
		public decimal Discount
		{
			get
			{
				return this._Discount;
			}
			set
			{
				if ((this._Discount != value))
				{
					this.SendPropertyChanging();
					this._Discount = value;
					this.SendPropertyChanged("Discount");
				}
			}
		}

		/// <summary>
		/// Nullable comparison treats null and null as equal and null against any number as
		/// unequal. Setting to or from null therefore raises both events.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DiscountOnItemId", DbType="BigInt", UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order = 11)]
		public System.Nullable<long> DiscountOnItemId
		{
			get
			{
				return this._DiscountOnItemId;
			}
			set
			{
				if ((this._DiscountOnItemId != value))
				{
					// After DisCountOnItem is loaded or assigned, the key changes only through
					// that reference, as with GrpMaterialId. While the reference is still empty,
					// any value including null is accepted.
					if (this._DisCountOnItem.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._DiscountOnItemId = value;
					this.SendPropertyChanged("DiscountOnItemId");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VAT", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order = 12)]
		public int VAT
		{
			get
			{
				return this._VAT;
			}
			set
			{
				if ((this._VAT != value))
				{
					this.SendPropertyChanging();
					this._VAT = value;
					this.SendPropertyChanged("VAT");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TotalPrice", DbType="Money NOT NULL", UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order = 13)]
		public decimal TotalPrice
		{
			get
			{
				return this._TotalPrice;
			}
			set
			{
				if ((this._TotalPrice != value))
				{
					this.SendPropertyChanging();
					this._TotalPrice = value;
					this.SendPropertyChanged("TotalPrice");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GrpMaterialId", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order = 14)]
		public long GrpMaterialId
		{
			get
			{
				return this._GrpMaterialId;
			}
			set
			{
				if ((this._GrpMaterialId != value))
				{
					// Once the reference has been loaded or assigned, the key may only change
					// through GrpMaterial. Changing it here would leave the key and the entity
					// pointing at different rows, so it throws instead. The check comes before
					// SendPropertyChanging, so a rejected change raises no events.
					if (this._GrpMaterial.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._GrpMaterialId = value;
					this.SendPropertyChanged("GrpMaterialId");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TypeMaterialId", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order = 15)]
		public long TypeMaterialId
		{
			get
			{
				return this._TypeMaterialId;
			}
			set
			{
				if ((this._TypeMaterialId != value))
				{
					// The guard is the TypeGood reference. Assigning TypeGood sets this key from
					// its TypeGoodsId.
					if (this._TypeGood.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._TypeMaterialId = value;
					this.SendPropertyChanged("TypeMaterialId");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TradeMaterialId", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order = 16)]
		public long TradeMaterialId
		{
			get
			{
				return this._TradeMaterialId;
			}
			set
			{
				if ((this._TradeMaterialId != value))
				{
					// The guard is the TradeGood reference. Assigning TradeGood sets this key from
					// its TradeGoodsId.
					if (this._TradeGood.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._TradeMaterialId = value;
					this.SendPropertyChanged("TradeMaterialId");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserId", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order = 17)]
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
					// The guard is the LoginUserList reference. Assigning it sets UserId from its
					// LoginId, not from a member named UserId.
					if (this._LoginUserList.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._UserId = value;
					this.SendPropertyChanged("UserId");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CounterId", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order = 18)]
		public long CounterId
		{
			get
			{
				return this._CounterId;
			}
			set
			{
				if ((this._CounterId != value))
				{
					if (this._Counter.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._CounterId = value;
					this.SendPropertyChanged("CounterId");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Note", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order = 19)]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PromotionServiceId", DbType="BigInt", UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order = 20)]
		public System.Nullable<long> PromotionServiceId
		{
			get
			{
				return this._PromotionServiceId;
			}
			set
			{
				// There is no reference property for this key, so any value or null is accepted
				// without a guard.
				if ((this._PromotionServiceId != value))
				{
					this.SendPropertyChanging();
					this._PromotionServiceId = value;
					this.SendPropertyChanged("PromotionServiceId");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PromotionType", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order = 21)]
		public bool PromotionType
		{
			get
			{
				return this._PromotionType;
			}
			set
			{
				if ((this._PromotionType != value))
				{
					this.SendPropertyChanging();
					this._PromotionType = value;
					this.SendPropertyChanged("PromotionType");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PromotionBuildDetailId", DbType="BigInt", UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order = 22)]
		public System.Nullable<long> PromotionBuildDetailId
		{
			get
			{
				return this._PromotionBuildDetailId;
			}
			set
			{
				// There is no reference property for this key, so any value or null is accepted
				// without a guard.
				if ((this._PromotionBuildDetailId != value))
				{
					this.SendPropertyChanging();
					this._PromotionBuildDetailId = value;
					this.SendPropertyChanged("PromotionBuildDetailId");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ItemType", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order = 23)]
		public int ItemType
		{
			get
			{
				return this._ItemType;
			}
			set
			{
				if ((this._ItemType != value))
				{
					this.SendPropertyChanging();
					this._ItemType = value;
					this.SendPropertyChanged("ItemType");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ClientCode", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order = 24)]
		public string ClientCode
		{
			get
			{
				return this._ClientCode;
			}
			set
			{
				// The constructor leaves this null. The column is NOT NULL, so a row inserted
				// without setting it fails.
				if ((this._ClientCode != value))
				{
					this.SendPropertyChanging();
					this._ClientCode = value;
					this.SendPropertyChanged("ClientCode");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SyncCode", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order = 25)]
		public string SyncCode
		{
			get
			{
				return this._SyncCode;
			}
			set
			{
				// The constructor leaves this null. The column is NOT NULL, so a row inserted
				// without setting it fails.
				if ((this._SyncCode != value))
				{
					this.SendPropertyChanging();
					this._SyncCode = value;
					this.SendPropertyChanged("SyncCode");
				}
			}
		}

		/// <summary>
		/// Besides the Build4Log rules, updates and deletes here include this column with the key
		/// in their conditions. A row changed since it was read then makes SubmitChanges throw a
		/// ChangeConflictException. Storage names the field, so LINQ to SQL writes the refreshed
		/// value straight into _TimeStamp without raising this setter's events.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TimeStamp", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order = 26)]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BuildNumber", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order = 27)]
		public string BuildNumber
		{
			get
			{
				return this._BuildNumber;
			}
			set
			{
				if ((this._BuildNumber != value))
				{
					this.SendPropertyChanging();
					this._BuildNumber = value;
					this.SendPropertyChanged("BuildNumber");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TimeStampCode", DbType="VarBinary(8)", UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order = 28)]
		public System.Data.Linq.Binary TimeStampCode
		{
			get
			{
				return this._TimeStampCode;
			}
			set
			{
				// Binary's != compares contents, so assigning a new Binary that holds the same
				// bytes raises no events. Two nulls also compare equal.
				if ((this._TimeStampCode != value))
				{
					this.SendPropertyChanging();
					this._TimeStampCode = value;
					this.SendPropertyChanged("TimeStampCode");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DiscountOnItemItemMoney", DbType="Money NOT NULL", UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order = 29)]
		public decimal DiscountOnItemItemMoney
		{
			get
			{
				return this._DiscountOnItemItemMoney;
			}
			set
			{
				if ((this._DiscountOnItemItemMoney != value))
				{
					this.SendPropertyChanging();
					this._DiscountOnItemItemMoney = value;
					this.SendPropertyChanged("DiscountOnItemItemMoney");
				}
			}
		}

		/// <summary>
		/// Money keeps four decimal places. A value with more fraction digits, such as 12.34567,
		/// does not read back unchanged.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DiscountOnItemItemPercent", DbType="Money NOT NULL", UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order = 30)]
		public decimal DiscountOnItemItemPercent
		{
			get
			{
				return this._DiscountOnItemItemPercent;
			}
			set
			{
				if ((this._DiscountOnItemItemPercent != value))
				{
					this.SendPropertyChanging();
					this._DiscountOnItemItemPercent = value;
					this.SendPropertyChanged("DiscountOnItemItemPercent");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_KitchenQuantityOfItem", DbType="Float NOT NULL", UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order = 31)]
		public double KitchenQuantityOfItem
		{
			get
			{
				return this._KitchenQuantityOfItem;
			}
			set
			{
				if ((this._KitchenQuantityOfItem != value))
				{
					this.SendPropertyChanging();
					this._KitchenQuantityOfItem = value;
					this.SendPropertyChanged("KitchenQuantityOfItem");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_KitchenPrintCount", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order = 32)]
		public int KitchenPrintCount
		{
			get
			{
				return this._KitchenPrintCount;
			}
			set
			{
				if ((this._KitchenPrintCount != value))
				{
					this.SendPropertyChanging();
					this._KitchenPrintCount = value;
					this.SendPropertyChanged("KitchenPrintCount");
				}
			}
		}

		/// <summary>
		/// Int column, so whole values only, unlike KitchenQuantityOfItem which is Float.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_KitchenFinishQuantityOfItem", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order = 33)]
		public int KitchenFinishQuantityOfItem
		{
			get
			{
				return this._KitchenFinishQuantityOfItem;
			}
			set
			{
				if ((this._KitchenFinishQuantityOfItem != value))
				{
					this.SendPropertyChanging();
					this._KitchenFinishQuantityOfItem = value;
					this.SendPropertyChanged("KitchenFinishQuantityOfItem");
				}
			}
		}

		/// <summary>
		/// Does nothing while no handler is attached; the context attaches one to the rows it
		/// tracks. Virtual, so a derived class can change how notifications go out.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		/// <summary>
		/// Builds new args on every call because each one carries the property name, unlike the
		/// shared Changing args.
		/// </summary>
		protected virtual void SendPropertyChanged(string propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		#region Associations
		/// <summary>
		/// None of these fields carries DataMember. Serialization sends the key columns but never
		/// the related entities, so after deserialization every reference starts empty.
		/// </summary>
		private EntityRef<Counter> _Counter;
		private EntityRef<LoginUserList> _LoginUserList;
		private EntityRef<GrpMaterial> _GrpMaterial;
		private EntityRef<TradeGood> _TradeGood;
		private EntityRef<TypeGood> _TypeGood;
		private EntityRef<DisCountOnItem> _DisCountOnItem;

		[Association(Name="Counter_BuildDetail", Storage="_Counter", ThisKey="CounterId", OtherKey="CounterId", IsForeignKey=true)]
		public Counter Counter
		{
			get
			{
				return this._Counter.Entity;
			}
			set
			{
				Counter previousValue = this._Counter.Entity;
				// The second test lets a null assignment still run on a reference that was never
				// loaded or assigned. That marks it as assigned and resets CounterId to 0.
				// Assigning the same entity again to a reference that is already set does nothing
				// and raises no events.
				if (((previousValue != value) 
							|| (this._Counter.HasLoadedOrAssignedValue == false)))
				{
					// Raised before either the reference or the key moves, so the tracker records
					// the old key value.
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before the old parent's collection is touched.
						// If that removal leads back into this setter, previousValue and value are
						// both null and the reference counts as assigned, so the nested call does
						// nothing.
						this._Counter.Entity = null;
						previousValue.BuildDetails.Remove(this);
					}
					this._Counter.Entity = value;
					if ((value != null))
					{
						// Adding this row to the new parent's BuildDetails keeps both sides
						// consistent in memory. Code that reads the parent's collection then sees
						// the row without a reload.
						value.BuildDetails.Add(this);
						// The key field is written directly rather than through CounterId, because
						// the reference was just assigned above and that setter would now throw
						// ForeignKeyReferenceAlreadyHasValueException. As a result no CounterId
						// events are raised; only "Counter" is reported below.
						this._CounterId = value.CounterId;
					}
					else
					{
						// With no parent the key falls back to 0, not null, since the column is
						// BigInt NOT NULL. A row saved this way carries CounterId 0.
						this._CounterId = default(long);
					}
					this.SendPropertyChanged("Counter");
				}
			}
		}

		[Association(Name="LoginUserList_BuildDetail", Storage="_LoginUserList", ThisKey="UserId", OtherKey="LoginId", IsForeignKey=true)]
		public LoginUserList LoginUserList
		{
			get
			{
				return this._LoginUserList.Entity;
			}
			set
			{
				LoginUserList previousValue = this._LoginUserList.Entity;
				if (((previousValue != value) 
							|| (this._LoginUserList.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._LoginUserList.Entity = null;
						previousValue.BuildDetails.Remove(this);
					}
					this._LoginUserList.Entity = value;
					if ((value != null))
					{
						value.BuildDetails.Add(this);
						this._UserId = value.LoginId;
					}
					else
					{
						this._UserId = default(long);
					}
					this.SendPropertyChanged("LoginUserList");
				}
			}
		}

		[Association(Name="GrpMaterial_BuildDetail", Storage="_GrpMaterial", ThisKey="GrpMaterialId", OtherKey="GrpMaterialId", IsForeignKey=true)]
		public GrpMaterial GrpMaterial
		{
			get
			{
				return this._GrpMaterial.Entity;
			}
			set
			{
				GrpMaterial previousValue = this._GrpMaterial.Entity;
				if (((previousValue != value) 
							|| (this._GrpMaterial.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._GrpMaterial.Entity = null;
						previousValue.BuildDetails.Remove(this);
					}
					this._GrpMaterial.Entity = value;
					if ((value != null))
					{
						value.BuildDetails.Add(this);
						this._GrpMaterialId = value.GrpMaterialId;
					}
					else
					{
						this._GrpMaterialId = default(long);
					}
					this.SendPropertyChanged("GrpMaterial");
				}
			}
		}

		[Association(Name="TradeGood_BuildDetail", Storage="_TradeGood", ThisKey="TradeMaterialId", OtherKey="TradeGoodsId", IsForeignKey=true)]
		public TradeGood TradeGood
		{
			get
			{
				return this._TradeGood.Entity;
			}
			set
			{
				TradeGood previousValue = this._TradeGood.Entity;
				if (((previousValue != value) 
							|| (this._TradeGood.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._TradeGood.Entity = null;
						previousValue.BuildDetails.Remove(this);
					}
					this._TradeGood.Entity = value;
					if ((value != null))
					{
						value.BuildDetails.Add(this);
						this._TradeMaterialId = value.TradeGoodsId;
					}
					else
					{
						this._TradeMaterialId = default(long);
					}
					this.SendPropertyChanged("TradeGood");
				}
			}
		}

		[Association(Name="TypeGood_BuildDetail", Storage="_TypeGood", ThisKey="TypeMaterialId", OtherKey="TypeGoodsId", IsForeignKey=true)]
		public TypeGood TypeGood
		{
			get
			{
				return this._TypeGood.Entity;
			}
			set
			{
				TypeGood previousValue = this._TypeGood.Entity;
				if (((previousValue != value) 
							|| (this._TypeGood.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._TypeGood.Entity = null;
						previousValue.BuildDetails.Remove(this);
					}
					this._TypeGood.Entity = value;
					if ((value != null))
					{
						value.BuildDetails.Add(this);
						this._TypeMaterialId = value.TypeGoodsId;
					}
					else
					{
						this._TypeMaterialId = default(long);
					}
					this.SendPropertyChanged("TypeGood");
				}
			}
		}

		[Association(Name="DisCountOnItem_BuildDetail", Storage="_DisCountOnItem", ThisKey="DiscountOnItemId", OtherKey="DisCountOnItemId", IsForeignKey=true)]
		public DisCountOnItem DisCountOnItem
		{
			get
			{
				return this._DisCountOnItem.Entity;
			}
			set
			{
				DisCountOnItem previousValue = this._DisCountOnItem.Entity;
				if (((previousValue != value) 
							|| (this._DisCountOnItem.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._DisCountOnItem.Entity = null;
						previousValue.BuildDetails.Remove(this);
					}
					this._DisCountOnItem.Entity = value;
					if ((value != null))
					{
						value.BuildDetails.Add(this);
						// The parent's key is copied at the moment of assignment. A later change
						// to that key is not carried over by this setter.
						this._DiscountOnItemId = value.DisCountOnItemId;
					}
					else
					{
						// Unlike the other keys, DiscountOnItemId is nullable, so clearing the
						// reference stores NULL rather than 0.
						this._DiscountOnItemId = default(System.Nullable<long>);
					}
					this.SendPropertyChanged("DisCountOnItem");
				}
			}
		}

		/// <summary>
		/// Shared by the constructor and deserialization: the data contract serializer runs no
		/// constructor, so the association holders are set up here.
		/// </summary>
		private void Initialize()
		{
			// default(EntityRef<T>) is an empty reference with no deferred source. Its
			// HasLoadedOrAssignedValue is false, so the key setters accept changes until a
			// reference is assigned.
			this._Counter = default(EntityRef<Counter>);
			this._LoginUserList = default(EntityRef<LoginUserList>);
			this._GrpMaterial = default(EntityRef<GrpMaterial>);
			this._TradeGood = default(EntityRef<TradeGood>);
			this._TypeGood = default(EntityRef<TypeGood>);
			this._DisCountOnItem = default(EntityRef<DisCountOnItem>);
		}

		/// <summary>
		/// Runs before the data members are filled in, so resetting the references here cannot
		/// overwrite values that were deserialized.
		/// </summary>
		[OnDeserializing()]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void OnDeserializing(StreamingContext context)
		{
			this.Initialize();
		}
		#endregion
	}
}
