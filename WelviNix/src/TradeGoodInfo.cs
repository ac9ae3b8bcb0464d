namespace WelviNix
{
    using System;
    using System.ComponentModel;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Runtime.Serialization;

    /// <summary>
    /// Row of dbo.TradeGoods as the views read it: the columns of TradeGood without the sync bookkeeping.
    /// </summary>
    [Table(Name = "dbo.TradeGoods")]
    [DataContract()]
    public class TradeGoodInfo : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// One args object serves every change, since the changing notice carries no property name.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private long _TradeGoodsId;
        private string _TradeGoodsCode;
        private string _TradeGoodsName;
        private string _Note;
        private bool _InValid;
        private bool _Disable;
        private EntitySet<TypeGoodInfo> _TypeGoodInfos;
        /// <summary>
        /// Set only between OnSerializing and OnSerialized; it makes the TypeGoodInfos getter
        /// report an unloaded set as null.
        /// </summary>
        private bool serializing;

        public TradeGoodInfo()
        {
            this.Initialize();
        }

        /// <summary>
        /// There is no version column and every column is UpdateCheck.Never, so UPDATE and DELETE
        /// match on the key alone and a concurrent change is overwritten without a conflict. The
        /// identity key holds 0 until the insert is submitted and read back.
        /// </summary>
        [Column(Storage="_TradeGoodsId", AutoSync=AutoSync.OnInsert, DbType="BigInt NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 1)]
        public long TradeGoodsId
        {
            get
            {
                return this._TradeGoodsId;
            }
            set
            {
                if ((this._TradeGoodsId != value))
                {
                    this.SendPropertyChanging();
                    this._TradeGoodsId = value;
                    this.SendPropertyChanged("TradeGoodsId");
                }
            }
        }

        /// <summary>
        /// The column is NOT NULL and limited to 50 characters; neither the length nor null is
        /// checked in this class.
        /// </summary>
        [Column(Storage="_TradeGoodsCode", DbType="NVarChar(50) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 2)]
        public string TradeGoodsCode
        {
            get
            {
                return this._TradeGoodsCode;
            }
            set
            {
                if ((this._TradeGoodsCode != value))
                {
                    this.SendPropertyChanging();
                    this._TradeGoodsCode = value;
                    this.SendPropertyChanged("TradeGoodsCode");
                }
            }
        }

        [Column(Storage="_TradeGoodsName", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 3)]
        public string TradeGoodsName
        {
            get
            {
                return this._TradeGoodsName;
            }
            set
            {
                if ((this._TradeGoodsName != value))
                {
                    this.SendPropertyChanging();
                    this._TradeGoodsName = value;
                    this.SendPropertyChanged("TradeGoodsName");
                }
            }
        }

        /// <summary>
        /// Note is NOT NULL as well, so an absent note has to be an empty string, not null.
        /// </summary>
        [Column(Storage="_Note", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 4)]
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

        [Column(Storage="_InValid", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 5)]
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

        [Column(Storage="_Disable", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 6)]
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

        [Association(Name="TradeGoodInfo_TypeGoodInfo", Storage="_TypeGoodInfos", ThisKey="TradeGoodsId", OtherKey="TradeGoodsId")]
        [DataMember(Order = 7, EmitDefaultValue = false)]
        public EntitySet<TypeGoodInfo> TypeGoodInfos
        {
            get
            {
                // While serializing, an unloaded set yields null and EmitDefaultValue=false omits
                // it, so serialization never starts a deferred load of TypeGoodInfos.
                if ((this.serializing && (this._TypeGoodInfos.HasLoadedOrAssignedValues == false)))
                {
                    return null;
                }
                return this._TypeGoodInfos;
            }
            set
            {
                this._TypeGoodInfos.Assign(value);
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

        private void attach_TypeGoodInfos(TypeGoodInfo entity)
        {
            // Raised before the back reference changes, so the tracker can capture this entity's
            // original state first.
            this.SendPropertyChanging();
            entity.TradeGoodInfo = this;
        }

        private void detach_TypeGoodInfos(TypeGoodInfo entity)
        {
            this.SendPropertyChanging();
            // Removing an item from the set clears its TradeGoodInfo reference through this
            // callback.
            entity.TradeGoodInfo = null;
        }

        /// <summary>
        /// Shared by the constructor and deserialization: the data contract serializer runs no
        /// constructor, so the association holders are set up here.
        /// </summary>
        private void Initialize()
        {
            this._TypeGoodInfos = new EntitySet<TypeGoodInfo>(new Action<TypeGoodInfo>(this.attach_TypeGoodInfos), new Action<TypeGoodInfo>(this.detach_TypeGoodInfos));
        }

        [OnDeserializing()]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void OnDeserializing(StreamingContext context)
        {
            // This runs before members are read, so the TypeGoodInfos setter has a set to Assign
            // into.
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
            this.serializing = false;
        }
    }
}
