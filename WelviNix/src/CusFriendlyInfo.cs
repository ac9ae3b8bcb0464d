/*
 * Maps one row of dbo.CusFriendly to an object for LINQ to SQL change tracking and DataContract
 * serialization. Column setters do nothing on an equal value. On a real change they raise
 * PropertyChanging before writing and PropertyChanged after. The name setter also drops a cached
 * value derived from the name by Converter.ToUnsign, so CusFriendlyNameUnsign recomputes it on its
 * next read. Two child sets, customer cards and use-mark records, are created in Initialize with
 * callbacks that point each added child back at this object. Between OnSerializing and
 * OnSerialized, the serializing flag makes unloaded child sets read as null.
 */
namespace WelviNix
{
    using System;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Runtime.Serialization;
    using System.ComponentModel;
    using VietnameseHelper;

    /// <summary>
    /// There are no comments for WelviNix.CusFriendlyInfo in the schema.
    /// </summary>
    [Table(Name = "dbo.CusFriendly")]
    [DataContract]
    public class CusFriendlyInfo : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// Database identity key; 0 on a new object until the generated value is read back after
        /// insert.
        /// </summary>
        private long _CusFriendlyId = 0L;
        private string _CusFriendlyCode = default(string);
        private string _CusFriendlyName = default(string);
        private DateTime _Birthday = default(DateTime);
        private string _Address = default(string);
        private string _IdentityCard = default(string);
        private string _Phone = default(string);
        private string _Email = default(string);
        private string _Note = default(string);

        /// <summary>
        /// Child sets start null; Initialize creates them in the constructor and again on
        /// deserialization.
        /// </summary>
        private EntitySet<CustomerCardInfo> _CustomerCardInfos;
        private EntitySet<CusFriendlyUseMarkInfo> _CusFriendlyUseMarkInfos;
        /// <summary>
        /// True only while this object is being serialized; read by the child-set getters.
        /// </summary>
        private bool serializing;
        /// <summary>
        /// Cache for CusFriendlyNameUnsign, where null means not yet computed. It has no Column or
        /// DataMember attribute, so it is never stored or serialized, and a deserialized object
        /// starts with it null.
        /// </summary>
        private string _CusFriendlyNameUnsign;

        public CusFriendlyInfo()
        {
            // Initialize must run before the child-set properties are used.
            this.Initialize();
        }

        /// <summary>
        /// Property(Identity=True, Auto generated value) for CusFriendlyId
        /// </summary>
        [Column(Storage = "_CusFriendlyId", AutoSync = AutoSync.OnInsert, DbType = "BigInt NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true, UpdateCheck = UpdateCheck.Never)]
        [DataMember(Order = 1)]
        public long CusFriendlyId
        {
            get
            {
                return this._CusFriendlyId;
            }
            set
            {
                // An equal value returns at once with no events, so the change tracker records no
                // edit.
                if ((this._CusFriendlyId != value))
                {
                    // Changing is raised before the write so a listening DataContext can capture
                    // the old value.
                    this.SendPropertyChanging();
                    this._CusFriendlyId = value;
                    this.SendPropertyChanged("CusFriendlyId");
                }
            }
        }

        /// <summary>
        /// Property for CusFriendlyCode
        /// </summary>
        [Column(Storage = "_CusFriendlyCode", DbType = "NVarChar(50) NOT NULL", CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
        [DataMember(Order = 2)]
        public string CusFriendlyCode
        {
            get
            {
                return this._CusFriendlyCode;
            }
            set
            {
                if ((this._CusFriendlyCode != value))
                {
                    this.SendPropertyChanging();
                    this._CusFriendlyCode = value;
                    this.SendPropertyChanged("CusFriendlyCode");
                }
            }
        }

        /// <summary>
        /// Property for CusFriendlyName
        /// </summary>
        [Column(Storage = "_CusFriendlyName", DbType = "NVarChar(255) NOT NULL", CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
        [DataMember(Order = 3)]
        public string CusFriendlyName
        {
            get
            {
                return this._CusFriendlyName;
            }
            set
            {
                if ((this._CusFriendlyName != value))
                {
                    this.SendPropertyChanging();
                    this._CusFriendlyName = value;
                    // Clearing the cache ties it to the name. Example: after the name changes from
                    // one value to another, the next read of CusFriendlyNameUnsign calls
                    // Converter.ToUnsign on the new name instead of returning the old result.
                    this._CusFriendlyNameUnsign = null;
                    this.SendPropertyChanged("CusFriendlyName");
                }
            }
        }

        /// <summary>
        /// Property for Birthday
        /// </summary>
        [Column(Storage = "_Birthday", DbType = "DateTime NOT NULL", UpdateCheck = UpdateCheck.Never)]
        [DataMember(Order = 4)]
        public DateTime Birthday
        {
            get
            {
                return this._Birthday;
            }
            set
            {
                if ((this._Birthday != value))
                {
                    this.SendPropertyChanging();
                    this._Birthday = value;
                    this.SendPropertyChanged("Birthday");
                }
            }
        }

        /// <summary>
        /// Property for Address
        /// </summary>
        [Column(Storage = "_Address", DbType = "NVarChar(255) NOT NULL", CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
        [DataMember(Order = 5)]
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
        /// Property for IdentityCard
        /// </summary>
        [Column(Storage = "_IdentityCard", DbType = "NVarChar(255) NOT NULL", CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
        [DataMember(Order = 6)]
        public string IdentityCard
        {
            get
            {
                return this._IdentityCard;
            }
            set
            {
                if ((this._IdentityCard != value))
                {
                    this.SendPropertyChanging();
                    this._IdentityCard = value;
                    this.SendPropertyChanged("IdentityCard");
                }
            }
        }

        /// <summary>
        /// Property for Phone
        /// </summary>
        [Column(Storage = "_Phone", DbType = "NVarChar(255) NOT NULL", CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
        [DataMember(Order = 7)]
        public string Phone
        {
            // Same change-only-on-difference pattern as the other column setters.
            get { return this._Phone; }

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

        /// <summary>
        /// Property for Email
        /// </summary>
        [Column(Storage = "_Email", DbType = "NVarChar(255) NOT NULL", CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
        [DataMember(Order = 8)]
        public string Email
        {
            get { return this._Email; }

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

        /// <summary>
        /// Property for Note
        /// </summary>
        [Column(Storage = "_Note", DbType = "NVarChar(255) NOT NULL", CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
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

        /// <summary>
        /// Property for CustomerCardInfos
        /// </summary>
        [Association(Name = "CusFriendlyInfo_CustomerCardInfo", Storage = "_CustomerCardInfos", ThisKey = "CusFriendlyId", OtherKey = "CusFriendlyId")]
        [DataMember(Order = 10, EmitDefaultValue = false)]
        public EntitySet<CustomerCardInfo> CustomerCardInfos
        {
            get
            {
                // During serialization a set never loaded or assigned returns null, and
                // EmitDefaultValue = false then omits it. At other times the live set is always
                // returned.
                if ((this.serializing 
                            && (this._CustomerCardInfos.HasLoadedOrAssignedValues == false)))
                {
                    return null;
                }
                else
                {
                    return this._CustomerCardInfos;
                }
            }

            // Assign copies entities into the existing set instead of replacing the field, so the
            // attach and detach callbacks remain in place.
            set { this._CustomerCardInfos.Assign(value); }
        }

        /// <summary>
        /// Property for CusFriendlyUseMarkInfos
        /// </summary>
        [Association(Name = "CusFriendlyInfo_CusFriendlyUseMarkInfo", Storage = "_CusFriendlyUseMarkInfos", ThisKey = "CusFriendlyId", OtherKey = "CusFriendlyId")]
        [DataMember(Order = 11, EmitDefaultValue = false)]
        public EntitySet<CusFriendlyUseMarkInfo> CusFriendlyUseMarkInfos
        {
            get
            {
                // Same null-while-serializing rule as CustomerCardInfos.
                if ((this.serializing 
                            && (this._CusFriendlyUseMarkInfos.HasLoadedOrAssignedValues == false)))
                {
                    return null;
                }
                else
                {
                    return this._CusFriendlyUseMarkInfos;
                }
            }
            // Same Assign behaviour as CustomerCardInfos.
            set { this._CusFriendlyUseMarkInfos.Assign(value); }
        }

        #region INotifyPropertyChanging and INotifyPropertyChanged

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                // One shared args object with an empty name; handlers are told only that something
                // is about to change.
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                // Each call builds new args that carry the changed property's name.
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion

        /// <summary>
        /// Runs when a card is added to _CustomerCardInfos. It sets the card's reference back to
        /// this object so both sides agree.
        /// </summary>
        private void attach_CustomerCardInfos(CustomerCardInfo entity)
        {
            this.SendPropertyChanging();
            entity.CusFriendlyInfo = this;
        }

        /// <summary>
        /// Runs when a card is removed; clearing its reference detaches it.
        /// </summary>
        private void detach_CustomerCardInfos(CustomerCardInfo entity)
        {
            this.SendPropertyChanging();
            entity.CusFriendlyInfo = null;
        }

        /// <summary>
        /// Same attach and detach pairing, applied to the use-mark records.
        /// </summary>
        private void attach_CusFriendlyUseMarkInfos(CusFriendlyUseMarkInfo entity)
        {
            this.SendPropertyChanging();
            entity.CusFriendlyInfo = this;
        }

        private void detach_CusFriendlyUseMarkInfos(CusFriendlyUseMarkInfo entity)
        {
            this.SendPropertyChanging();
            entity.CusFriendlyInfo = null;
        }

        #region Entity initialization, etc

        /// <summary>
        /// Static and shared by every instance.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        /// <summary>
        /// Unlike the other entities, this one has no parent reference, so only the two sets are
        /// built here.
        /// </summary>
        private void Initialize()
        {
            this._CustomerCardInfos = new EntitySet<CustomerCardInfo>(new Action<CustomerCardInfo>(this.attach_CustomerCardInfos), new Action<CustomerCardInfo>(this.detach_CustomerCardInfos));
            this._CusFriendlyUseMarkInfos = new EntitySet<CusFriendlyUseMarkInfo>(new Action<CusFriendlyUseMarkInfo>(this.attach_CusFriendlyUseMarkInfos), new Action<CusFriendlyUseMarkInfo>(this.detach_CusFriendlyUseMarkInfos));
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Never)]
        [global::System.Runtime.Serialization.OnDeserializing]
        public void OnDeserializing(global::System.Runtime.Serialization.StreamingContext context)
        {
            // DataContract deserialization skips the constructor, so the child sets are recreated
            // here before member values arrive.
            this.Initialize();
        }

        [global::System.Runtime.Serialization.OnSerializing]
        [global::System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Never)]
        public void OnSerializing(global::System.Runtime.Serialization.StreamingContext context)
        {
            // From here until OnSerialized, unloaded child sets read as null.
            this.serializing = true;
        }

        [global::System.Runtime.Serialization.OnSerialized]
        [global::System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Never)]
        public void OnSerialized(global::System.Runtime.Serialization.StreamingContext context)
        {
            // Cleared after serialization so normal reads return the live sets.
            this.serializing = false;
        }

        #endregion

        /// <summary>
        /// Read-only and unmapped, so it is neither a database column nor a serialized member. It
        /// derives its value from CusFriendlyName through the cache field.
        /// </summary>
        public string CusFriendlyNameUnsign
        {
            get
            {
                // Computed from CusFriendlyName on first read and stored. Later reads return the
                // stored value until CusFriendlyName changes. If the conversion gives null, it
                // is retried on the next read.
                if(_CusFriendlyNameUnsign ==null)
                {
                    _CusFriendlyNameUnsign = Converter.ToUnsign(this.CusFriendlyName);
                }
                return _CusFriendlyNameUnsign;
            }
        }
    }
}
