namespace WelviNix {
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;
	using System.Runtime.Serialization;

    /// <summary>
    /// Maps one row of dbo.CustomerCard. CardType and CusFriendly carry no DataMember, so only
    /// their key columns travel in serialized form.
    /// </summary>
    [DataContractAttribute()]
    [TableAttribute(Name="dbo.CustomerCard")]
	public class CustomerCard : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private long _CustomerCardId;
		
		private string _ScanCode;
		
		private long _CardTypeId;
		
		private long _CusFriendlyId;
		
		private string _CusFriendCode;
		
		private string _CusFriendName;
		
		private System.Nullable<System.DateTime> _StartDate;
		
		private System.Nullable<System.DateTime> _EndDate;
		
		private string _Note;
		
		private System.Data.Linq.Binary _TimeStamp;
		
		private string _ClientCode;
		
		private string _SyncCode;

        private System.Data.Linq.Binary _TimeStampCode;

		
		private EntitySet<CustomerPayment> _CustomerPayments;
		
		private EntityRef<CardType> _CardType;
		
		private EntityRef<CusFriendly> _CusFriendly;

		private bool serializing;

        [ColumnAttribute(Storage="_CustomerCardId", AutoSync=AutoSync.OnInsert, DbType="BigInt NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order=1)]
		public long CustomerCardId
		{
			get
			{
				return this._CustomerCardId;
			}
			set
			{
				if ((this._CustomerCardId != value))
				{
					this.SendPropertyChanging();
					this._CustomerCardId = value;
					this.SendPropertyChanged("CustomerCardId");
				}
			}
		}
		
		[ColumnAttribute(Storage="_ScanCode", DbType="NVarChar(50) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order=2)]
		public string ScanCode
		{
			get
			{
				return this._ScanCode;
			}
			set
			{
				if ((this._ScanCode != value))
				{
					this.SendPropertyChanging();
					this._ScanCode = value;
					this.SendPropertyChanged("ScanCode");
				}
			}
		}
		
		[ColumnAttribute(Storage="_CardTypeId", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order=3)]
		public long CardTypeId
		{
			get
			{
				return this._CardTypeId;
			}
			set
			{
				if ((this._CardTypeId != value))
				{
					// Once the CardType reference is loaded or assigned, the key may only change
					// through the CardType property. Otherwise key and reference would disagree,
					// so LINQ to SQL's exception is thrown. Setting the same value skips this
					// check and never throws.
					if (this._CardType.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._CardTypeId = value;
					this.SendPropertyChanged("CardTypeId");
				}
			}
		}
		
		[ColumnAttribute(Storage="_CusFriendlyId", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order=4)]
		public long CusFriendlyId
		{
			get
			{
				return this._CusFriendlyId;
			}
			set
			{
				if ((this._CusFriendlyId != value))
				{
					// Same rule as CardTypeId, applied to the CusFriendly reference.
					if (this._CusFriendly.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._CusFriendlyId = value;
					this.SendPropertyChanged("CusFriendlyId");
				}
			}
		}
		
		[ColumnAttribute(Storage="_CusFriendCode", DbType="NVarChar(50) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order=5)]
		public string CusFriendCode
		{
			get
			{
				return this._CusFriendCode;
			}
			set
			{
				if ((this._CusFriendCode != value))
				{
					this.SendPropertyChanging();
					this._CusFriendCode = value;
					this.SendPropertyChanged("CusFriendCode");
				}
			}
		}
		
		[ColumnAttribute(Storage="_CusFriendName", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order=6)]
		public string CusFriendName
		{
			get
			{
				return this._CusFriendName;
			}
			set
			{
				if ((this._CusFriendName != value))
				{
					this.SendPropertyChanging();
					this._CusFriendName = value;
					this.SendPropertyChanged("CusFriendName");
				}
			}
		}
		
		[ColumnAttribute(Storage="_StartDate", DbType="DateTime", UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order=7)]
		public System.Nullable<System.DateTime> StartDate
		{
			get
			{
				return this._StartDate;
			}
			set
			{
				if ((this._StartDate != value))
				{
					this.SendPropertyChanging();
					this._StartDate = value;
					this.SendPropertyChanged("StartDate");
				}
			}
		}
		
		[ColumnAttribute(Storage="_EndDate", DbType="DateTime", UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order=8)]
		public System.Nullable<System.DateTime> EndDate
		{
			get
			{
				return this._EndDate;
			}
			set
			{
				if ((this._EndDate != value))
				{
					this.SendPropertyChanging();
					this._EndDate = value;
					this.SendPropertyChanged("EndDate");
				}
			}
		}
		
		[ColumnAttribute(Storage="_Note", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order=9)]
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
		
		/// <summary>
		/// Server-filled rowversion. IsVersion makes LINQ to SQL compare it in update and delete
		/// statements for optimistic concurrency. AutoSync.Always re-reads it after every insert
		/// and update, so any value set here is overwritten.
		/// </summary>
		[ColumnAttribute(Storage="_TimeStamp", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order=10)]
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
		
		[ColumnAttribute(Storage="_ClientCode", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order=11)]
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
		
		[ColumnAttribute(Storage="_SyncCode", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order=12)]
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
		
		/// <summary>
		/// Unlike TimeStamp, this column has no version or generated flags, so LINQ to SQL neither
		/// checks nor refreshes it. Only code that sets this property changes it.
		/// </summary>
		[ColumnAttribute(Storage="_TimeStampCode", DbType="VarBinary(8)", UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order=13)]
		public Binary TimeStampCode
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
		
		[AssociationAttribute(Name="CustomerCard_CustomerPayment", Storage="_CustomerPayments", ThisKey="CustomerCardId", OtherKey="CustomerCardId")]

		[DataMember(Order=14, EmitDefaultValue=false)]
		public EntitySet<CustomerPayment> CustomerPayments
		{
			get
			{
				// An unloaded payment set is reported as null during serialization so no deferred
				// load is triggered, and the member is omitted.
				return ((this.serializing
							&& (this._CustomerPayments.HasLoadedOrAssignedValues == false)) ? null : this._CustomerPayments);
			}
			set
			{
				this._CustomerPayments.Assign(value);
			}
		}
		
		[AssociationAttribute(Name="CardType_CustomerCard", Storage="_CardType", ThisKey="CardTypeId", OtherKey="CardTypeId", IsForeignKey=true)]
		public CardType CardType
		{
			get
			{
				return this._CardType.Entity;
			}
			set
			{
				CardType previousValue = this._CardType.Entity;
				// The loaded check lets a first assignment of null still run, which marks the
				// reference as assigned and sets the key to 0.
				if (((previousValue != value) 
							|| (this._CardType.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before Remove. The old parent's detach callback
						// then sets CardType to null, finds it already null and loaded, and
						// returns without recursing.
						this._CardType.Entity = null;
						previousValue.CustomerCards.Remove(this);
					}
					// The reference is stored before Add for the same reason. The parent's attach
					// callback assigns this same value back, which is then a no-op.
					this._CardType.Entity = value;
					if ((value != null))
					{
						value.CustomerCards.Add(this);
						this._CardTypeId = value.CardTypeId;
					}
					else
					{
						// Clearing the reference sets the key to 0, because the column is NOT NULL
						// and cannot hold null.
						this._CardTypeId = default(long);
					}
					this.SendPropertyChanged("CardType");
				}
			}
		}
		
		[AssociationAttribute(Name="CusFriendly_CustomerCard", Storage="_CusFriendly", ThisKey="CusFriendlyId", OtherKey="CusFriendlyId", IsForeignKey=true)]
		public CusFriendly CusFriendly
		{
			get
			{
				return this._CusFriendly.Entity;
			}
			set
			{
				CusFriendly previousValue = this._CusFriendly.Entity;
				if (((previousValue != value) 
							|| (this._CusFriendly.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Cleared before Remove so the old parent's callback does not re-enter
						// this setter.
						this._CusFriendly.Entity = null;
						previousValue.CustomerCards.Remove(this);
					}
					this._CusFriendly.Entity = value;
					if ((value != null))
					{
						value.CustomerCards.Add(this);
						this._CusFriendlyId = value.CusFriendlyId;
					}
					else
					{
						this._CusFriendlyId = default(long);
					}
					this.SendPropertyChanged("CusFriendly");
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

        private void attach_CustomerPayments(CustomerPayment entity)
        {
            this.SendPropertyChanging();
            entity.CustomerCard = this;
        }
        
        private void detach_CustomerPayments(CustomerPayment entity)
        {
            this.SendPropertyChanging();
            entity.CustomerCard = null;
        }

        public CustomerCard()
        {
            this.Initialize();
        }
        
        [OnDeserializing()]
        [EditorBrowsable(EditorBrowsableState.Never)]
		public void OnDeserializing(StreamingContext context) {
            this.Initialize();
        }
        
        [EditorBrowsable(EditorBrowsableState.Never)]
        [OnSerializing()]
		public void OnSerializing(StreamingContext context) {
			this.serializing = true;
        }
        
        [EditorBrowsable(EditorBrowsableState.Never)]
        [OnSerialized()]
		public void OnSerialized(StreamingContext context) {
			this.serializing = false;
        }

        private void Initialize()
        {
            this._CustomerPayments = new EntitySet<CustomerPayment>(new Action<CustomerPayment>(this.attach_CustomerPayments), new Action<CustomerPayment>(this.detach_CustomerPayments));
            // On deserialization this resets both references to the unloaded state, so the foreign
            // key setters accept the incoming key values.
            this._CardType = default(EntityRef<CardType>);
            this._CusFriendly = default(EntityRef<CusFriendly>);
        }
    }
}
