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
	/// <summary>
	/// Loyalty card row in dbo.CustomerCard. Every setter writes only when the value differs,
	/// raising PropertyChanging before the write and PropertyChanged after it; LINQ to SQL change
	/// tracking and bound screens both rely on this.
	/// </summary>
	[Table(Name="dbo.CustomerCard")]
	[DataContract]
	public class CustomerCardInfo : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared args instance with an empty name, so PropertyChanging never says which
		/// property is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private long _CustomerCardId = 0;
		
		private string _ScanCode = null;
		
		private long _CardTypeId;
		
		private long _CusFriendlyId;

		private string _CusFriendCode;

		private string _CusFriendName;

		private System.Nullable<System.DateTime> _StartDate;

		private System.Nullable<System.DateTime> _EndDate;

		private string _Note = null;
		
		private EntitySet<CustomerPaymentInfo> _CustomerPaymentInfos;
		
		private EntityRef<CardTypeInfo> _CardTypeInfo;
		
		private EntityRef<CusFriendlyInfo> _CusFriendlyInfo;
		
		public CustomerCardInfo()
		{
			Initialize();
		}
		
		/// <summary>
		/// Identity key: the database assigns it on insert and AutoSync copies it back, so a new
		/// card holds 0 until it is submitted.
		/// </summary>
		[Column(Storage="_CustomerCardId", AutoSync=AutoSync.OnInsert, DbType="BigInt NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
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
		
		[Column(Storage="_ScanCode", DbType="NVarChar(50) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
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

        [DataMember(Order = 3)]
		[Column(Storage="_CardTypeId", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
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
					// Once the CardTypeInfo reference is loaded or assigned, the id must follow
					// that entity. Setting the id directly would let the two disagree, so it
					// throws; change the type through CardTypeInfo instead.
					if (this._CardTypeInfo.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._CardTypeId = value;
					this.SendPropertyChanged("CardTypeId");
				}
			}
		}
		
		[Column(Storage="_CusFriendlyId", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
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
					// Same rule as CardTypeId, guarded by the CusFriendlyInfo reference.
					if (this._CusFriendlyInfo.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._CusFriendlyId = value;
					this.SendPropertyChanged("CusFriendlyId");
				}
			}
		}
		
		[Column(Storage="_CusFriendCode", DbType="NVarChar(50) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 5)]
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
		
		[Column(Storage="_CusFriendName", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 6)]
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
		
		[Column(Storage="_StartDate", DbType="DateTime", UpdateCheck=UpdateCheck.Never)]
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
		
		[Column(Storage="_EndDate", DbType="DateTime", UpdateCheck=UpdateCheck.Never)]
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
		
		[Column(Storage="_Note", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 9)]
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

        [DataMember(Order = 10, EmitDefaultValue = false)]
		[Association(Name="CustomerCardInfo_CustomerPaymentInfo", Storage="_CustomerPaymentInfos", ThisKey="CustomerCardId", OtherKey="CustomerCardId")]
		public EntitySet<CustomerPaymentInfo> CustomerPaymentInfos
		{
			get 
			{
                // While serializing, a set that was never loaded or assigned returns null, so
                // EmitDefaultValue=false leaves it out. Otherwise the serializer would enumerate
                // it and start a deferred load.
                if (serializing && !this._CustomerPaymentInfos.HasLoadedOrAssignedValues)
                    return null; 
				return this._CustomerPaymentInfos; 
			}
			set
			{
				// Assign runs the attach and detach callbacks per entity, so each payment's
				// CustomerCardInfo keeps pointing at this card.
				this._CustomerPaymentInfos.Assign(value);
			}
		}
		
		[Association(Name="CardTypeInfo_CustomerCardInfo", Storage="_CardTypeInfo", ThisKey="CardTypeId", OtherKey="CardTypeId", IsForeignKey=true)]
		public CardTypeInfo CardTypeInfo
		{
			get
			{
				return this._CardTypeInfo.Entity;
			}
			set
			{
				CardTypeInfo previousValue = this._CardTypeInfo.Entity;
				// The second test lets the first assignment through even when the value equals the
				// current entity, for instance null. That marks the reference as assigned and
				// writes CardTypeId.
				if (((previousValue != value) 
							|| (this._CardTypeInfo.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Clearing the reference before Remove means a re-entrant set to null from
						// the old type's side finds nothing to change.
						this._CardTypeInfo.Entity = null;
						previousValue.CustomerCardInfos.Remove(this);
					}
					this._CardTypeInfo.Entity = value;
					if ((value != null))
					{
						value.CustomerCardInfos.Add(this);
						this._CardTypeId = value.CardTypeId;
					}
					else
					{
						// Null resets the foreign key to 0.
						this._CardTypeId = default(long);
					}
					this.SendPropertyChanged("CardTypeInfo");
				}
			}
		}
		
		[Association(Name="CusFriendlyInfo_CustomerCardInfo", Storage="_CusFriendlyInfo", ThisKey="CusFriendlyId", OtherKey="CusFriendlyId", IsForeignKey=true)]
		public CusFriendlyInfo CusFriendlyInfo
		{
			get
			{
				return this._CusFriendlyInfo.Entity;
			}
			set
			{
				CusFriendlyInfo previousValue = this._CusFriendlyInfo.Entity;
				// Same steps as CardTypeInfo, for the CusFriendlyInfo link.
				if (((previousValue != value) 
							|| (this._CusFriendlyInfo.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._CusFriendlyInfo.Entity = null;
						previousValue.CustomerCardInfos.Remove(this);
					}
					this._CusFriendlyInfo.Entity = value;
					if ((value != null))
					{
						value.CustomerCardInfos.Add(this);
						this._CusFriendlyId = value.CusFriendlyId;
					}
					else
					{
						this._CusFriendlyId = default(long);
					}
					this.SendPropertyChanged("CusFriendlyInfo");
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

        // Attach and detach functions are mandatory for a EntitySet member
        void attach_CustomerPaymentInfos(CustomerPaymentInfo entity)
        {
            // Changing is raised on this card first, so the change tracker records it before the
            // payment's back-reference moves.
            this.SendPropertyChanging();
            entity.CustomerCardInfo = this;
        }

        void detach_CustomerPaymentInfos(CustomerPaymentInfo entity)
        {
            this.SendPropertyChanging();
            entity.CustomerCardInfo = null;
        }

        void Initialize()
        {
            // Shared by the constructor and OnDeserializing, because DataContract deserialization
            // skips constructors. Without it the EntitySet would be null and have no attach or
            // detach callbacks.
            this._CustomerPaymentInfos = new EntitySet<CustomerPaymentInfo>(new Action<CustomerPaymentInfo>(this.attach_CustomerPaymentInfos), new Action<CustomerPaymentInfo>(this.detach_CustomerPaymentInfos));
            this._CardTypeInfo = default(EntityRef<CardTypeInfo>);
            this._CusFriendlyInfo = default(EntityRef<CusFriendlyInfo>);
        }

        /// <summary>
        /// True only between OnSerializing and OnSerialized, and read by CustomerPaymentInfos. It
        /// is not a data member.
        /// </summary>
        bool serializing = false;

        [OnDeserializing]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void OnDeserializing(StreamingContext context)
        {
            Initialize();
        }

        [OnSerializing]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void OnSerializing(StreamingContext context)
        {
            serializing = true;
        }

        [OnSerialized]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void OnSerialized(StreamingContext context)
        {
            serializing = false;
        }
	}
}
