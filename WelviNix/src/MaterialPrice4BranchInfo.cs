namespace WelviNix
{
    using System;
    using System.ComponentModel;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Runtime.Serialization;

    /// <summary>
    /// Row of dbo.MaterialPrice4Branch as the views read it: the columns of MaterialPrice4Branch without the sync bookkeeping.
    /// </summary>
    [Table(Name = "dbo.MaterialPrice4Branch")]
    [DataContract()]
    public class MaterialPrice4BranchInfo : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// One shared instance with an empty name: PropertyChanging never says which member is
        /// about to change, only that one is.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private long _ID;
        private long _BranchId;
        private string _MaterialCode;
        private decimal _SellPrice;
        private EntityRef<BranchInfo> _BranchInfo;

        public MaterialPrice4BranchInfo()
        {
            this.Initialize();
        }

        /// <summary>
        /// No version column and UpdateCheck.Never on every column, so updates and deletes of this
        /// row run without a concurrency check, and the last write wins.
        /// </summary>
        [Column(Storage="_ID", DbType="BigInt NOT NULL", IsPrimaryKey=true, UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 1)]
        public long ID
        {
            get
            {
                return this._ID;
            }
            set
            {
                if ((this._ID != value))
                {
                    // The changing event must fire before the field is written, because LINQ to
                    // SQL's change tracker keeps the original values when it sees it. Writing
                    // first would leave the edit out of the next submit.
                    this.SendPropertyChanging();
                    this._ID = value;
                    this.SendPropertyChanged("ID");
                }
            }
        }

        [Column(Storage="_BranchId", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 2)]
        public long BranchId
        {
            get
            {
                return this._BranchId;
            }
            set
            {
                if ((this._BranchId != value))
                {
                    // Once BranchInfo is loaded or assigned, BranchId follows it, and setting the
                    // key alone would let the two disagree. Change BranchInfo instead.
                    if (this._BranchInfo.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._BranchId = value;
                    this.SendPropertyChanged("BranchId");
                }
            }
        }

        [Column(Storage="_MaterialCode", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 3)]
        public string MaterialCode
        {
            get
            {
                return this._MaterialCode;
            }
            set
            {
                if ((this._MaterialCode != value))
                {
                    this.SendPropertyChanging();
                    this._MaterialCode = value;
                    this.SendPropertyChanged("MaterialCode");
                }
            }
        }

        /// <summary>
        /// Money keeps four decimal places, so 12.34567 is stored and read back as 12.3457.
        /// </summary>
        [Column(Storage="_SellPrice", DbType="Money NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 4)]
        public decimal SellPrice
        {
            get
            {
                return this._SellPrice;
            }
            set
            {
                if ((this._SellPrice != value))
                {
                    this.SendPropertyChanging();
                    this._SellPrice = value;
                    this.SendPropertyChanged("SellPrice");
                }
            }
        }

        [Association(Name="BranchInfo_MaterialPrice4BranchInfo", Storage="_BranchInfo", ThisKey="BranchId", OtherKey="BranchId", IsForeignKey=true)]
        public BranchInfo BranchInfo
        {
            get
            {
                return this._BranchInfo.Entity;
            }
            set
            {
                BranchInfo previousValue = this._BranchInfo.Entity;
                // This also runs when nothing is loaded or assigned yet, so assigning null to a
                // fresh row still zeroes BranchId and marks the reference as assigned.
                if (((previousValue != value) 
                            || (this._BranchInfo.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // Cleared before leaving the old branch's list, so a removal handler that
                        // sets this property back to null finds nothing left to change.
                        this._BranchInfo.Entity = null;
                        previousValue.MaterialPrice4BranchInfos.Remove(this);
                    }
                    this._BranchInfo.Entity = value;
                    if ((value != null))
                    {
                        value.MaterialPrice4BranchInfos.Add(this);
                        this._BranchId = value.BranchId;
                    }
                    else
                    {
                        // The column is NOT NULL, so without a new branch the row is submitted
                        // with 0 as BranchId.
                        this._BranchId = default(long);
                    }
                    this.SendPropertyChanged("BranchInfo");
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
            this._BranchInfo = default(EntityRef<BranchInfo>);
        }

        [OnDeserializing()]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void OnDeserializing(StreamingContext context)
        {
            this.Initialize();
        }
    }
}
