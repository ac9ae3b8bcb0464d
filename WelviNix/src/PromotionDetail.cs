namespace WelviNix
{
    using System;
    using System.ComponentModel;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Runtime.Serialization;

    /// <summary>
    /// Row of dbo.PromotionDetail: one free item (ItemId, PromotionQuantity of it) of a Promotion.
    /// A removed line is kept with InValid set.
    /// </summary>
    [Table(Name = "dbo.PromotionDetail")]
    [DataContract()]
    public class PromotionDetail : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// One shared, nameless argument for every change notice, as in Promotion.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private long _PromotionDetailId;
        private long _PromotionId;
        private long _ItemId;
        private string _ItemCode;
        private string _Itemname;
        private double _PromotionQuantity;
        private string _Note;
        private bool _InValid;
        private string _ClientCode;
        private string _SyncCode;
        private Binary _TimeStamp;
        private Binary _TimeStampCode;
        private EntityRef<Material> _Material;
        private EntityRef<Promotion> _Promotion;

        public PromotionDetail()
        {
            this.Initialize();
        }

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
        /// Foreign key to Promotion. Set it directly only while the Promotion reference is
        /// unloaded; otherwise assign Promotion, which keeps this value in step.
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
                    // Once the reference is loaded or assigned, changing the key alone would point
                    // it at a different row than Promotion, so the setter throws. Example: after
                    // reading detail.Promotion (PromotionId 5), setting PromotionId = 6 throws,
                    // while assigning another Promotion succeeds.
                    if (this._Promotion.HasLoadedOrAssignedValue)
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
                    // Same rule for ItemId against the Material reference.
                    if (this._Material.HasLoadedOrAssignedValue)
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
        /// The member is spelled Itemname, unlike ItemName in Promotion, and queries and data
        /// contracts use this spelling.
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

        [Column(Storage="_ClientCode", DbType="NVarChar(255)", UpdateCheck = UpdateCheck.Never)]
        [DataMember(Order = 9)]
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
        [DataMember(Order = 10)]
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
        /// Version column for conflict checks on this row, maintained by the database as on
        /// Promotion.
        /// </summary>
        [Column(Storage="_TimeStamp", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 11)]
        public Binary TimeStamp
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

        [Column(Storage="_TimeStampCode", DbType="VarBinary(8)", UpdateCheck = UpdateCheck.Never)]
        [DataMember(Order = 12)]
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
        /// Holds the foreign key ItemId, matched to MaterialId. It is not a data member, so
        /// serializing a detail sends ItemId but not the Material.
        /// </summary>
        [Association(Name="Material_PromotionDetail", Storage="_Material", ThisKey="ItemId", OtherKey="MaterialId", IsForeignKey=true)]
        public Material Material
        {
            get
            {
                return this._Material.Entity;
            }
            set
            {
                Material previousValue = this._Material.Entity;
                // This also runs for the same value when the reference was never loaded or
                // assigned. Setting null then marks it assigned and sets ItemId to 0.
                if (((previousValue != value) 
                            || (this._Material.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // The field is cleared before the detail leaves the old parent's set and
                        // filled before it joins the new one, in the same order as the Promotion
                        // setter below.
                        this._Material.Entity = null;
                        previousValue.PromotionDetails.Remove(this);
                    }
                    this._Material.Entity = value;
                    if ((value != null))
                    {
                        value.PromotionDetails.Add(this);
                        this._ItemId = value.MaterialId;
                    }
                    else
                    {
                        this._ItemId = default(long);
                    }
                    this.SendPropertyChanged("Material");
                }
            }
        }

        /// <summary>
        /// Child side of Promotion.PromotionDetails. It is not a data member, so the serialized
        /// graph has no cycle back to the parent.
        /// </summary>
        [Association(Name="Promotion_PromotionDetail", Storage="_Promotion", ThisKey="PromotionId", OtherKey="PromotionId", IsForeignKey=true)]
        public Promotion Promotion
        {
            get
            {
                return this._Promotion.Entity;
            }
            set
            {
                Promotion previousValue = this._Promotion.Entity;
                if (((previousValue != value) 
                            || (this._Promotion.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // Cleared before the removal, because Promotion's detach callback sets
                        // this reference to null. With the field already null, that call changes
                        // nothing.
                        this._Promotion.Entity = null;
                        previousValue.PromotionDetails.Remove(this);
                    }
                    // Set before the detail is added, because Promotion's attach callback assigns
                    // this same Promotion back. With the field already holding it and marked
                    // assigned, that call does nothing.
                    this._Promotion.Entity = value;
                    if ((value != null))
                    {
                        value.PromotionDetails.Add(this);
                        // The key is copied now. A Promotion not yet inserted still has
                        // PromotionId 0, so this detail carries 0 at this point.
                        this._PromotionId = value.PromotionId;
                    }
                    else
                    {
                        // Without a parent, the key falls back to 0.
                        this._PromotionId = default(long);
                    }
                    this.SendPropertyChanged("Promotion");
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
            // An empty EntityRef counts as not loaded, so the PromotionId and ItemId setters
            // accept values without throwing.
            this._Material = default(EntityRef<Material>);
            this._Promotion = default(EntityRef<Promotion>);
        }

        [OnDeserializing()]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void OnDeserializing(StreamingContext context)
        {
            // Both references are reset to empty before the serializer assigns PromotionId and
            // ItemId, so the key guards do not trip.
            this.Initialize();
        }
    }
}
