namespace WelviNix
{
    using System;
    using System.ComponentModel;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Runtime.Serialization;

    /// <summary>
    /// Row of dbo.PromotionDetail as the views read it: the columns of PromotionDetail without the sync bookkeeping.
    /// </summary>
    [Table(Name = "dbo.PromotionDetail")]
    [DataContract()]
    public class PromotionDetailInfo : INotifyPropertyChanging, INotifyPropertyChanged
    {
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private long _PromotionDetailId;
        private long _PromotionId;
        private long _ItemId;
        private string _ItemCode;
        private string _Itemname;
        private double _PromotionQuantity;
        private string _Note;
        private bool _InValid;
        private EntityRef<MaterialInfo> _MaterialInfo;
        private EntityRef<PromotionInfo> _PromotionInfo;

        public PromotionDetailInfo()
        {
            this.Initialize();
        }

        /// <summary>
        /// This class maps no version column and every column has UpdateCheck.Never. An update or
        /// delete sent through it therefore matches the row by PromotionDetailId alone and reports
        /// no conflict.
        /// </summary>
        [Column(Storage="_PromotionDetailId", AutoSync=AutoSync.OnInsert, DbType="BigInt NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 1)]
        public long PromotionDetailId
        {
            get
            {
                return this._PromotionDetailId;
            }
            set
            {
                if ((this._PromotionDetailId != value))
                {
                    this.SendPropertyChanging();
                    this._PromotionDetailId = value;
                    this.SendPropertyChanged("PromotionDetailId");
                }
            }
        }

        /// <summary>
        /// Foreign key to PromotionInfo, under the same rule as PromotionDetail: set it directly
        /// only while PromotionInfo is unloaded.
        /// </summary>
        [Column(Storage="_PromotionId", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 2)]
        public long PromotionId
        {
            get
            {
                return this._PromotionId;
            }
            set
            {
                if ((this._PromotionId != value))
                {
                    // Throws once PromotionInfo is loaded or assigned, so the key and the
                    // reference cannot disagree. Change the parent through PromotionInfo instead.
                    if (this._PromotionInfo.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._PromotionId = value;
                    this.SendPropertyChanged("PromotionId");
                }
            }
        }

        [Column(Storage="_ItemId", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 3)]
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
                    // Same guard for ItemId against MaterialInfo.
                    if (this._MaterialInfo.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._ItemId = value;
                    this.SendPropertyChanged("ItemId");
                }
            }
        }

        [Column(Storage="_ItemCode", DbType="NVarChar(50) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 4)]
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

        /// <summary>
        /// Spelled Itemname, as in PromotionDetail.
        /// </summary>
        [Column(Storage="_Itemname", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 5)]
        public string Itemname
        {
            get
            {
                return this._Itemname;
            }
            set
            {
                if ((this._Itemname != value))
                {
                    this.SendPropertyChanging();
                    this._Itemname = value;
                    this.SendPropertyChanged("Itemname");
                }
            }
        }

        [Column(Storage="_PromotionQuantity", DbType="Float NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 6)]
        public double PromotionQuantity
        {
            get
            {
                return this._PromotionQuantity;
            }
            set
            {
                if ((this._PromotionQuantity != value))
                {
                    this.SendPropertyChanging();
                    this._PromotionQuantity = value;
                    this.SendPropertyChanged("PromotionQuantity");
                }
            }
        }

        [Column(Storage="_Note", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 7)]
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
        [DataMember(Order = 8)]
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

        /// <summary>
        /// Key ItemId, matched to MaterialInfo.MaterialId. It is not a data member, so only ItemId
        /// is serialized.
        /// </summary>
        [Association(Name="MaterialInfo_PromotionDetailInfo", Storage="_MaterialInfo", ThisKey="ItemId", OtherKey="MaterialId", IsForeignKey=true)]
        public MaterialInfo MaterialInfo
        {
            get
            {
                return this._MaterialInfo.Entity;
            }
            set
            {
                MaterialInfo previousValue = this._MaterialInfo.Entity;
                // This also runs for the same value when nothing was loaded or assigned. Setting
                // null then marks the reference assigned and sets ItemId to 0.
                if (((previousValue != value) 
                            || (this._MaterialInfo.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // The field is cleared, then set, before the parents' sets are touched, in
                        // the same order as PromotionDetail. A set callback that assigns this
                        // property back then finds it already in the target state.
                        this._MaterialInfo.Entity = null;
                        previousValue.PromotionDetailInfos.Remove(this);
                    }
                    this._MaterialInfo.Entity = value;
                    if ((value != null))
                    {
                        value.PromotionDetailInfos.Add(this);
                        // Copied from the parent as it stands now, so a parent not yet saved
                        // passes its current MaterialId.
                        this._ItemId = value.MaterialId;
                    }
                    else
                    {
                        this._ItemId = default(long);
                    }
                    this.SendPropertyChanged("MaterialInfo");
                }
            }
        }

        /// <summary>
        /// Child side of PromotionInfo.PromotionDetailInfos. It is not a data member, so the
        /// serialized graph does not loop back to the parent.
        /// </summary>
        [Association(Name="PromotionInfo_PromotionDetailInfo", Storage="_PromotionInfo", ThisKey="PromotionId", OtherKey="PromotionId", IsForeignKey=true)]
        public PromotionInfo PromotionInfo
        {
            get
            {
                return this._PromotionInfo.Entity;
            }
            set
            {
                PromotionInfo previousValue = this._PromotionInfo.Entity;
                if (((previousValue != value) 
                            || (this._PromotionInfo.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // Cleared before the removal so that any callback from the old parent's
                        // set finds this reference already null.
                        this._PromotionInfo.Entity = null;
                        previousValue.PromotionDetailInfos.Remove(this);
                    }
                    this._PromotionInfo.Entity = value;
                    if ((value != null))
                    {
                        value.PromotionDetailInfos.Add(this);
                        // The key is copied here. Once the reference is loaded, assigning it is
                        // the only way to change the parent, since the PromotionId setter would
                        // throw.
                        this._PromotionId = value.PromotionId;
                    }
                    else
                    {
                        // Without a parent, the key falls back to 0.
                        this._PromotionId = default(long);
                    }
                    this.SendPropertyChanged("PromotionInfo");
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

        /// <summary>
        /// Shared by the constructor and deserialization: the data contract serializer runs no
        /// constructor, so the association holders are set up here.
        /// </summary>
        private void Initialize()
        {
            // Empty references count as not loaded, so the key setters accept values during
            // deserialization, and both references start unloaded afterwards.
            this._MaterialInfo = default(EntityRef<MaterialInfo>);
            this._PromotionInfo = default(EntityRef<PromotionInfo>);
        }

        [OnDeserializing()]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void OnDeserializing(StreamingContext context)
        {
            // Runs before the serializer assigns PromotionId and ItemId, so those setters do not
            // throw.
            this.Initialize();
        }
    }
}
