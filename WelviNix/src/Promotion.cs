namespace WelviNix
{
    using System;
    using System.ComponentModel;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Runtime.Serialization;

    /// <summary>
    /// Row of dbo.Promotion: a give-away offer on one item between FromTime and ToTime, with its
    /// free items in PromotionDetails.
    /// </summary>
    [Table(Name = "dbo.Promotion")]
    [DataContract()]
    public class Promotion : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// One shared instance serves every change notice. Its empty name tells listeners only that
        /// some property of this row is about to change, which is all the change tracker needs
        /// before it copies the original values.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private long _PromotionId;
        private System.DateTime _FromTime;
        private System.DateTime _ToTime;
        private string _ItemCode;
        private string _ItemName;
        private string _Unit;
        private double _QuantityMin;
        private string _Note;
        private bool _InValid;
        private bool _Disable;
        private string _ClientCode;
        private string _SyncCode;
        private Binary _TimeStamp;
        private Binary _TimeStampCode;
        private EntitySet<PromotionDetail> _PromotionDetails;
        /// <summary>
        /// True only between OnSerializing and OnSerialized. While it is set, the PromotionDetails
        /// getter returns null for a set that was never loaded or assigned.
        /// </summary>
        private bool serializing;

        public Promotion()
        {
            this.Initialize();
        }

        /// <summary>
        /// The database fills this on insert and it is read back then (AutoSync.OnInsert), so a new
        /// Promotion reads 0 until it is submitted. Conflict checks rely on TimeStamp, not on this
        /// or any other column.
        /// </summary>
        [Column(Storage = "_PromotionId", AutoSync = AutoSync.OnInsert, DbType = "BigInt NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true, UpdateCheck = UpdateCheck.Never)]
        [DataMember(Order = 1)]
        public long PromotionId
        {
            get
            {
                return this._PromotionId;
            }
            set
            {
                // Assigning the current value raises no events, so the row is not marked changed.
                if ((this._PromotionId != value))
                {
                    // Changing must fire before the field is written; otherwise the tracker would
                    // take the new value as the original.
                    this.SendPropertyChanging();
                    this._PromotionId = value;
                    this.SendPropertyChanged("PromotionId");
                }
            }
        }

        [Column(Storage = "_FromTime", DbType = "DateTime NOT NULL", UpdateCheck = UpdateCheck.Never)]
        [DataMember(Order = 2)]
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
                    this.SendPropertyChanging();
                    this._FromTime = value;
                    this.SendPropertyChanged("FromTime");
                }
            }
        }

        [Column(Storage = "_ToTime", DbType = "DateTime NOT NULL", UpdateCheck = UpdateCheck.Never)]
        [DataMember(Order = 3)]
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
                    this.SendPropertyChanging();
                    this._ToTime = value;
                    this.SendPropertyChanged("ToTime");
                }
            }
        }

        [Column(Storage = "_ItemCode", DbType = "NVarChar(50) NOT NULL", CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
        [DataMember(Order = 4)]
        public string ItemCode
        {
            get
            {
                return this._ItemCode;
            }
            set
            {
                // String != compares ordinally, so a change in case alone counts as a change.
                if ((this._ItemCode != value))
                {
                    this.SendPropertyChanging();
                    this._ItemCode = value;
                    this.SendPropertyChanged("ItemCode");
                }
            }
        }

        [Column(Storage = "_ItemName", DbType = "NVarChar(255) NOT NULL", CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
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

        [Column(Storage = "_Unit", DbType = "NVarChar(50) NOT NULL", CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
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

        [Column(Storage = "_QuantityMin", DbType = "Float NOT NULL", UpdateCheck = UpdateCheck.Never)]
        [DataMember(Order = 7)]
        public double QuantityMin
        {
            get
            {
                return this._QuantityMin;
            }
            set
            {
                // This is a double comparison. NaN never equals itself, so assigning NaN over NaN
                // still raises both events. 0.0 and -0.0 compare equal, so swapping one for the
                // other raises none.
                if ((this._QuantityMin != value))
                {
                    this.SendPropertyChanging();
                    this._QuantityMin = value;
                    this.SendPropertyChanged("QuantityMin");
                }
            }
        }

        [Column(Storage = "_Note", DbType = "NVarChar(255) NOT NULL", CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
        [DataMember(Order = 8)]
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

        [Column(Storage = "_InValid", DbType = "Bit NOT NULL", UpdateCheck = UpdateCheck.Never)]
        [DataMember(Order = 9)]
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

        [Column(Storage = "_Disable", DbType = "Bit NOT NULL", UpdateCheck = UpdateCheck.Never)]
        [DataMember(Order = 10)]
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

        [Column(Storage="_ClientCode", DbType="NVarChar(255)", UpdateCheck = UpdateCheck.Never)]
        [DataMember(Order = 11)]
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

        [Column(Storage="_SyncCode", DbType="NVarChar(255)", UpdateCheck = UpdateCheck.Never)]
        [DataMember(Order = 12)]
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
        /// The database keeps this row version and the client never writes it. It is read back
        /// after every insert and update (AutoSync.Always) and sent with updates and deletes, so a
        /// row changed elsewhere since it was read is reported as a conflict.
        /// </summary>
        [Column(Storage="_TimeStamp", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 13)]
        public Binary TimeStamp
        {
            get
            {
                return this._TimeStamp;
            }
            set
            {
                // Binary values are compared by content, not by reference.
                if ((this._TimeStamp != value))
                {
                    this.SendPropertyChanging();
                    this._TimeStamp = value;
                    this.SendPropertyChanged("TimeStamp");
                }
            }
        }

        /// <summary>
        /// Same 8-byte width as TimeStamp, but an ordinary nullable column written by the client
        /// and not used for conflict checks.
        /// </summary>
        [Column(Storage="_TimeStampCode", DbType="VarBinary(8)", UpdateCheck = UpdateCheck.Never)]
        [DataMember(Order = 14)]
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

        /// <summary>
        /// Parent side of the link: the details whose PromotionId equals this PromotionId. Only
        /// this side is a data member, so a serialized graph runs from the parent down and never
        /// back.
        /// </summary>
        [Association(Name="Promotion_PromotionDetail", Storage="_PromotionDetails", ThisKey="PromotionId", OtherKey="PromotionId")]
        [DataMember(Order = 15, EmitDefaultValue = false)]
        public EntitySet<PromotionDetail> PromotionDetails
        {
            get
            {
                // During serialization a set that was never loaded or assigned yields null instead
                // of being enumerated, so writing the object does not query for its details. With
                // EmitDefaultValue false, the member is then left out.
                if ((this.serializing && (this._PromotionDetails.HasLoadedOrAssignedValues == false)))
                {
                    return null;
                }
                return this._PromotionDetails;
            }
            set
            {
                // Assign replaces the contents of the existing set rather than the set itself. The
                // attach and detach callbacks run for each detail added or removed.
                this._PromotionDetails.Assign(value);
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

        /// <summary>
        /// The set runs this when a detail is added. The detail's Promotion setter then copies
        /// PromotionId into it.
        /// </summary>
        private void attach_PromotionDetails(PromotionDetail entity)
        {
            // Adding a child is reported as a change of the parent as well.
            this.SendPropertyChanging();
            entity.Promotion = this;
        }

        /// <summary>
        /// The set runs this when a detail is removed. Clearing the detail's Promotion also sets
        /// its PromotionId to 0.
        /// </summary>
        private void detach_PromotionDetails(PromotionDetail entity)
        {
            this.SendPropertyChanging();
            entity.Promotion = null;
        }

        /// <summary>
        /// Shared by the constructor and deserialization: the data contract serializer runs no
        /// constructor, so the association holders are set up here.
        /// </summary>
        private void Initialize()
        {
            // Without this set, the PromotionDetails getter and setter would throw
            // NullReferenceException.
            this._PromotionDetails = new EntitySet<PromotionDetail>(new Action<PromotionDetail>(this.attach_PromotionDetails), new Action<PromotionDetail>(this.detach_PromotionDetails));
        }

        [OnDeserializing()]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void OnDeserializing(StreamingContext context)
        {
            this.Initialize();
        }

        [OnSerializing()]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void OnSerializing(StreamingContext context)
        {
            this.serializing = true;
        }

        [OnSerialized()]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void OnSerialized(StreamingContext context)
        {
            // Cleared after writing, so ordinary reads of PromotionDetails load on demand again.
            this.serializing = false;
        }
    }
}
