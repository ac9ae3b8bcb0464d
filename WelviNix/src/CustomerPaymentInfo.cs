/*
 * Maps one row of dbo.CustomerPayment, holding an amount, a date and two foreign keys, for LINQ to
 * SQL and DataContract serialization. The CustomerCardInfo and BuildInfo references each keep
 * their key field and the parent's CustomerPaymentInfos set in step. The key setters throw once
 * the matching reference is loaded or assigned. Column setters raise PropertyChanging before and
 * PropertyChanged after a real change. With no child sets, there is no serializing flag, and
 * OnDeserializing only resets the two references.
 */
namespace WelviNix
{
    using System;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Runtime.Serialization;
    using System.ComponentModel;

    /// <summary>
    /// There are no comments for WelviNix.CustomerPaymentInfo in the schema.
    /// </summary>
    [Table(Name = "dbo.CustomerPayment")]
    [DataContract]
    public class CustomerPaymentInfo : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// Database identity key; 0 until read back after insert.
        /// </summary>
        private long _CustomerPaymentId = 0L;
        /// <summary>
        /// Foreign key to the customer card, written directly by the CustomerCardInfo setter.
        /// </summary>
        private long _CustomerCardId = 0L;
        /// <summary>
        /// Foreign key to the build, written directly by the BuildInfo setter.
        /// </summary>
        private long _BuildId = 0L;
        private DateTime _EntDate = default(DateTime);
        private decimal _BillMoney = (decimal) 0;

        /// <summary>
        /// Neither reference has a DataMember, so serialization carries only the two keys.
        /// </summary>
        private EntityRef<CustomerCardInfo> _CustomerCardInfo;
        private EntityRef<BuildInfo> _BuildInfo;

        /// <summary>
        /// Property(Identity=True, Auto generated value) for CustomerPaymentId
        /// </summary>
        [Column(Storage = "_CustomerPaymentId", AutoSync = AutoSync.OnInsert, DbType = "BigInt NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true, UpdateCheck = UpdateCheck.Never)]
        [DataMember(Order = 1)]
        public long CustomerPaymentId
        {
            get
            {
                return this._CustomerPaymentId;
            }
            set
            {
                if ((this._CustomerPaymentId != value))
                {
                    this.SendPropertyChanging();
                    this._CustomerPaymentId = value;
                    this.SendPropertyChanged("CustomerPaymentId");
                }
            }
        }

        /// <summary>
        /// Property for CustomerCardId
        /// </summary>
        [Column(Storage = "_CustomerCardId", DbType = "BigInt NOT NULL", UpdateCheck = UpdateCheck.Never)]
        [DataMember(Order = 2)]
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
                    // Once a card is loaded or assigned, this key may change only through
                    // CustomerCardInfo, so LINQ to SQL's exception is thrown.
                    if (this._CustomerCardInfo.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._CustomerCardId = value;
                    this.SendPropertyChanged("CustomerCardId");
                }
            }
        }

        /// <summary>
        /// Property for BuildId
        /// </summary>
        [Column(Storage = "_BuildId", DbType = "BigInt NOT NULL", UpdateCheck = UpdateCheck.Never)]
        [DataMember(Order = 3)]
        public long BuildId
        {
            get
            {
                return this._BuildId;
            }
            set
            {
                if ((this._BuildId != value))
                {
                    // Same guard as CustomerCardId, applied to the build reference.
                    if (this._BuildInfo.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._BuildId = value;
                    this.SendPropertyChanged("BuildId");
                }
            }
        }

        /// <summary>
        /// Property for EntDate
        /// </summary>
        [Column(Storage = "_EntDate", DbType = "DateTime NOT NULL", UpdateCheck = UpdateCheck.Never)]
        [DataMember(Order = 4)]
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
        /// Property for BillMoney
        /// </summary>
        [Column(Storage = "_BillMoney", DbType = "Money NOT NULL", UpdateCheck = UpdateCheck.Never)]
        [DataMember(Order = 5)]
        public decimal BillMoney
        {
            get { return this._BillMoney; }

            set
            {
                // Equal amounts return early with no events.
                if ((this._BillMoney != value))
                {
                    this.SendPropertyChanging();
                    this._BillMoney = value;
                    this.SendPropertyChanged("BillMoney");
                }
            }
        }

        /// <summary>
        /// Property for CustomerCardInfo
        /// </summary>
        [Association(Name = "CustomerCardInfo_CustomerPaymentInfo", Storage = "_CustomerCardInfo", ThisKey = "CustomerCardId", OtherKey = "CustomerCardId", IsForeignKey = true)]
        public CustomerCardInfo CustomerCardInfo
        {
            get { return this._CustomerCardInfo.Entity; }

            set
            {
                CustomerCardInfo previousValue = this._CustomerCardInfo.Entity;
                // Proceeds on a different card, or when nothing has been loaded or assigned yet,
                // so the first assignment always goes through, even if it is null.
                if (((previousValue != value)
                            || (this._CustomerCardInfo.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // Cleared before leaving the old card's set, so a callback that assigns
                        // null back here finds the values equal and stops.
                        this._CustomerCardInfo.Entity = null;
                        previousValue.CustomerPaymentInfos.Remove(this);
                    }
                    this._CustomerCardInfo.Entity = value;
                    if ((value != null))
                    {
                        value.CustomerPaymentInfos.Add(this);
                        // Writes the field, not the property, whose guard would throw now that a
                        // card is assigned. Example: assigning card 12 adds this payment to card
                        // 12's CustomerPaymentInfos and sets CustomerCardId to 12.
                        this._CustomerCardId = value.CustomerCardId;
                    }
                    else
                    {
                        // With no card, the key falls back to 0.
                        this._CustomerCardId = default(long);
                    }
                    this.SendPropertyChanged("CustomerCardInfo");
                }
            }
        }

        /// <summary>
        /// Property for BuildInfo
        /// </summary>
        [Association(Name = "BuildInfo_CustomerPaymentInfo", Storage = "_BuildInfo", ThisKey = "BuildId", OtherKey = "BuildId", IsForeignKey = true)]
        public BuildInfo BuildInfo
        {
            get { return this._BuildInfo.Entity; }

            set
            {
                BuildInfo previousValue = this._BuildInfo.Entity;
                if (((previousValue != value)
                            || (this._BuildInfo.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // Cleared before leaving the old build's set, so a callback that assigns
                        // null back here does nothing.
                        this._BuildInfo.Entity = null;
                        previousValue.CustomerPaymentInfos.Remove(this);
                    }
                    this._BuildInfo.Entity = value;
                    if ((value != null))
                    {
                        value.CustomerPaymentInfos.Add(this);
                        // Written as a field for the same reason as CustomerCardId. Setting
                        // BuildInfo to null below resets BuildId to 0.
                        this._BuildId = value.BuildId;
                    }
                    else
                    {
                        this._BuildId = default(long);
                    }
                    this.SendPropertyChanged("BuildInfo");
                }
            }
        }

        #region INotifyPropertyChanging and INotifyPropertyChanged

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                // One shared args object with an empty property name.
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

        #endregion

        public CustomerPaymentInfo()
        {
            // Puts both references into their empty state.
            this.Initialize();
        }

        #region Entity initialization, etc

        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private void Initialize()
        {
            this._CustomerCardInfo = default(EntityRef<CustomerCardInfo>);
            this._BuildInfo = default(EntityRef<BuildInfo>);
        }

        [global::System.Runtime.Serialization.OnDeserializing]
        [global::System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Never)]
        public void OnDeserializing(global::System.Runtime.Serialization.StreamingContext context)
        {
            // Deserialization skips the constructor, so the references are reset here.
            this.Initialize();
        }

        #endregion
    }
}
